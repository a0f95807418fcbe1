/*
 * When random is set, each enable multiplies the material float named by key by a random factor
 * between minValue and maxValue, always starting from the value read in Awake.
 */
using UnityEngine;
using WELLANO;

public class ShaderEffectController : WELLANOMonoBehaviour
{
    public bool random;

    private Renderer renderer;
    private Material mat;

    public float minValue = 0.8f;
    public float maxValue = 1.5f;
    public string key = "_Speed";

    /// <summary>
    /// float.MinValue means nothing was read, and OnEnable then leaves the material alone; e.g. an
    /// original of 2 with factor 1.2 gives 2.4 on every enable, never compounding.
    /// </summary>
    private float originValue = float.MinValue;

    public Renderer Renderer
    {
        get
        {
            if (renderer == null)
            {
                renderer = gameObject.GetComponent<Renderer>();
            }
            return renderer;
        }
    }

    private Material Mat
    {
        get
        {
            if (mat == null && Renderer != null)
            {
                mat = renderer.material;
            }
            return mat;
        }
    }

    void Awake()
    {
        if (random && Mat != null)
        {
            originValue = Mat.GetFloat(key);
        }
    }

    void OnEnable()
    {
        if (random && Mat != null && originValue > float.MinValue)
        {
            Mat.SetFloat(key, UnityEngine.Random.RandomRange(minValue, maxValue) * originValue);
        }
    }

}
