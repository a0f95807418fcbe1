// Stand-in of the Tasharen fog of war (FOWSystem, FOWEffect): the settings are kept and no fog is computed, so every
// point is visible.
using UnityEngine;

public class FOWSystem : MonoBehaviour
{
    public static FOWSystem instance;

    public int worldSize = 256;
    public int textureSize = 128;
    public float updateFrequency = 0.1f;
    public float textureBlendTime = 0.5f;
    public int blurIterations = 2;
    public Vector2 heightRange = new Vector2(0f, 10f);
    public LayerMask raycastMask;
    public float raycastRadius = 0.25f;
    public float margin = 0.4f;
    public bool debug = false;

    void Awake()
    {
        instance = this;
    }

    void OnDestroy()
    {
        if (instance == this)
            instance = null;
    }

    public bool IsVisible(Vector3 pos)
    {
        return true;
    }

    public bool IsExplored(Vector3 pos)
    {
        return true;
    }
}

public class FOWEffect : MonoBehaviour
{
    public Shader shader;
    public Color unexploredColor = new Color(0.05f, 0.05f, 0.05f, 1f);
    public Color exploredColor = new Color(0.2f, 0.2f, 0.2f, 1f);
}
