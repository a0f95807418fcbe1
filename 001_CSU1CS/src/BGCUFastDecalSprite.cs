using UnityEngine;

/// <summary>
/// One sprite of a fast-decal canvas (overhead bars): its own node under the canvas with size,
/// fill, colour and position.
/// </summary>
public class BGCUFastDecalSprite : MonoBehaviour
{
    public Vector2 size = Vector2.one;
    public float fillAmount = 1f;
    public Color color = Color.white;
    public BGCUFastDecalCanvas canvasRoot;

    public Transform fdTransform
    {
        get { return transform; }
    }

    public Vector2 anchoredPosition
    {
        get { return transform.localPosition; }
        set { transform.localPosition = new Vector3(value.x, value.y, transform.localPosition.z); }
    }

    public Vector3 anchoredPosition3D
    {
        get { return transform.localPosition; }
        set { transform.localPosition = value; }
    }

    public Vector3 localScale
    {
        get { return transform.localScale; }
        set { transform.localScale = value; }
    }

    public void SetActive(bool active)
    {
        gameObject.SetActive(active);
    }

    public BGCUFastDecalSprite Clone()
    {
        GameObject obj = Object.Instantiate(gameObject) as GameObject;
        return obj.GetComponent<BGCUFastDecalSprite>();
    }
}
