/*
 * Load test that spawns an x by y grid of copies of one prototype, interval apart on the XZ plane,
 * and prints figures about that prototype on screen. Each Escape press destroys the grid and moves
 * on to the next prototype. Restart records name, bones, vertices, triangles, transform count and
 * animation component type, and OnGUI draws them in green text.
 */
using UnityEngine;
using System.Collections.Generic;

public class AnimatorPeromanceTest : MonoBehaviour
{
    public GameObject[] prototypes;
    /// <summary>
    /// Keeps growing; the modulo picks the prototype and wraps around.
    /// </summary>
    int index = 0;
    public int x = 20;
    public int y = 10;
    public float interval = 2;
    List<GameObject> objs = new List<GameObject>();

    public int tris;
    public int verts;
    public int bones;
    public int childGO;
    public string name = string.Empty;
    public string animation = "NoAnim";
    // Use this for initialization
    void Start()
    {
        Restart();
    }
    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Restart();
        }
    }

    void Restart()
    {
        if (null != objs)
        {
            for (int i = 0; i < objs.Count; i++)
            {
                Destroy(objs[i]);
            }
            objs.Clear();
        }

        // prototypes must not be empty, or the modulo by zero throws.
        GameObject go = prototypes[index % prototypes.Length];
        index++;
        for (int i = 0; i < x; i++)
        {
            for (int j = 0; j < y; j++)
            {
                // Example: x 20, y 10, interval 2 gives 200 copies from (0,0,0) to (38,0,18).
                var p = Instantiate(go, new Vector3(i * interval, 0, j * interval), Quaternion.identity);
                // Copies are activated, so the prototype itself may be inactive.
                p.SetActive(true);
                objs.Add(p);
            }
        }
        name = go.name;
        bones = 0;
        verts = 0;
        tris = 0;
        // Uses the first SkinnedMeshRenderer found on the prototype or its children; triangles
        // holds three indices per triangle.
        if (go.GetComponentInChildren<SkinnedMeshRenderer>() != null)
        {
            bones = go.GetComponentInChildren<SkinnedMeshRenderer>().bones.Length;
            verts = go.GetComponentInChildren<SkinnedMeshRenderer>().sharedMesh.vertexCount;
            tris = go.GetComponentInChildren<SkinnedMeshRenderer>().sharedMesh.triangles.Length / 3;
        }

        // A MeshFilter's triangle count replaces the skinned one when both exist.
        if (go.GetComponentInChildren<MeshFilter>() != null)
        {
            tris = go.GetComponentInChildren<MeshFilter>().mesh.triangles.Length / 3;
        }

        // Includes the root transform itself.
        var alltf = go.GetComponentsInChildren<Transform>();
        childGO = alltf.Length;


        // Only the prototype root is checked, and Animation wins over Animator.
        if (go.GetComponent<Animation>())
        {
            animation = "Animation";
        }
        else if (go.GetComponent<Animator>())
        {
            animation = "Animator";
        }
        else
        {
            animation = "NoAnim";
        }
    }

    void OnGUI()
    {
        // The first number is the copy count, x*y.
        var text = string.Format("total {0} {1} has vertice {2}, tris {3}, bones {4}, childGO {5}, {6}",
        x * y, name, verts, tris, bones, childGO, animation);

        GUIStyle myStyle = new GUIStyle();
        myStyle.normal.background = null;
        myStyle.normal.textColor = new Color(0f, 1f, 0f);
        myStyle.fontSize = 30;
        GUI.Label(new Rect(30, 60, 150, 100), text, myStyle);

    }
}
