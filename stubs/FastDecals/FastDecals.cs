// Stand-in of the Fast Decals renderers (FastDecalsRenderer, FastDecalsAtlasRenderer): the decals asked for in a frame
// are counted and the material is kept; nothing is drawn.
using UnityEngine;

public class FastDecalsRenderer : MonoBehaviour
{
    public static bool stopRendering = false;

    public Material material;
    public int maxDecals = 1000;

    private int m_DecalCount;

    public int decalCount { get { return m_DecalCount; } }

    public void DrawDecal(Vector3 position, Vector2 size, float depth, Color color, Quaternion rotation)
    {
        if (stopRendering || m_DecalCount >= maxDecals)
            return;
        m_DecalCount++;
    }

    public void DrawDecal(Vector3 position, float size, float depth, Color color, Quaternion rotation)
    {
        DrawDecal(position, new Vector2(size, size), depth, color, rotation);
    }

    // The decals are drawn once a frame and then cleared.
    void LateUpdate()
    {
        m_DecalCount = 0;
    }
}

public class FastDecalsAtlasRenderer : MonoBehaviour
{
    public static bool stopRendering = false;

    public Material material;
}
