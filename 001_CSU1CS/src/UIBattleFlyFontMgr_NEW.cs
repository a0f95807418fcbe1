/*
 * Keeps a list of floating "+count" labels. Create adds one, Update ages each label every frame
 * and repositions it through Place, and entries are removed once their time reaches lifeTime.
 * Place projects the label's world point through U1SceneObjs.U1MainCamera, raises it by a growing
 * pixel offset and lowers its alpha in step.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Floating battle numbers (on the UI camera): Create shows "+count" above a unit (its height plus
/// overHeadPixel), rising riseSpeed pixels a second and fading out over lifeTime; a dead unit's
/// numbers stay where they are; Release clears them all.
/// </summary>
public class UIBattleFlyFontMgr_NEW : MonoBehaviour
{
    public float lifeTime = 1.0f;
    public float riseSpeed = 60.0f;

    class FlyFont
    {
        public GameObject go;
        public Text text;
        public Transform target;
        public int netID;
        public int fontType;
        public Vector3 worldPos;
        public float height;
        public float overHeadPixel;
        public float time;
    }

    List<FlyFont> fonts = new List<FlyFont>();

    public void Create(int count, int fontType, Transform target, int netID, float height, float overHeadPixel)
    {
        // With no target there is no position to start from, so nothing is created.
        if (target == null)
        {
            return;
        }
        FlyFont font = new FlyFont();
        font.go = new GameObject("flyfont_" + netID);
        // Passing false parents the label without keeping its world position; Place sets that
        // position straight after.
        font.go.transform.SetParent(transform, false);
        font.text = font.go.AddComponent<Text>();
        font.text.text = "+" + count;
        font.target = target;
        font.netID = netID;
        font.fontType = fontType;
        font.worldPos = target.position;
        font.height = height;
        font.overHeadPixel = overHeadPixel;
        font.time = 0f;
        fonts.Add(font);
        // Positions the label at once, so it does not sit at the parent origin until the next
        // Update.
        Place(font);
    }

    public void NotifyDead(int netID)
    {
        for (int i = 0; i < fonts.Count; ++i)
        {
            if (fonts[i].netID == netID)
            {
                // Every label with a matching netID loses its target, so Place keeps using the
                // last stored worldPos.
                fonts[i].target = null;
            }
        }
    }

    public void Release()
    {
        for (int i = 0; i < fonts.Count; ++i)
        {
            Destroy(fonts[i].go);
        }
        fonts.Clear();
    }

    void Place(FlyFont font)
    {
        if (font.target != null)
        {
            font.worldPos = font.target.position;
        }
        Camera cam = U1SceneObjs.U1MainCamera;
        // Without a camera, worldPos is used directly as the screen position.
        Vector3 screen = cam != null ? cam.WorldToScreenPoint(font.worldPos + Vector3.up * font.height) : font.worldPos;
        // With overHeadPixel 40, riseSpeed 60 and time 0.5, y rises by 40 + 30 = 70 pixels.
        screen.y += font.overHeadPixel + riseSpeed * font.time;
        font.go.transform.position = screen;
        Color c = font.text.color;
        // With time 0.5 and lifeTime 1, alpha is 1 - 0.5 = 0.5, and it reaches 0 at lifeTime.
        c.a = 1f - Mathf.Clamp01(font.time / lifeTime);
        font.text.color = c;
    }

    void Update()
    {
        float dt = Time.deltaTime;
        // Iterating backward keeps RemoveAt from shifting entries that have not been visited yet.
        for (int i = fonts.Count - 1; i >= 0; --i)
        {
            FlyFont font = fonts[i];
            font.time += dt;
            // A label whose GameObject was destroyed elsewhere compares null and is dropped here
            // too.
            if (font.time >= lifeTime || font.go == null)
            {
                if (font.go != null)
                {
                    Destroy(font.go);
                }
                fonts.RemoveAt(i);
                continue;
            }
            Place(font);
        }
    }

    void OnDestroy()
    {
        Release();
    }
}
