/*
 * This is the counterpart used for the opaque display type. It accepts the same state IDs as
 * BGCUInvisibilityEfxRenderer and dispatches them to its own enter methods. SetCompCache stores
 * the cache and resolves a renderer, taking it from the data controller when there is one and
 * otherwise from the first Renderer found under the game object.
 */
using UnityEngine;
using UnityEngine.Rendering;

public class BGCUInvisibilityOpaqueRenderer : BGCUCompElement
{
    private BGCUDataController dataCtrl;
    /// <summary>
    /// The controller is read from the cache on first access and kept afterwards.
    /// </summary>
    private BGCUDataController DataCtrl
    {
        get
        {
            if (dataCtrl == null)
            {
                dataCtrl = compCache.CDataController;
            }

            return dataCtrl;
        }
    }
    
    private Renderer renderer;

    public BGCUInvisibilityOpaqueRenderer(BGCUCompCache compCache)
        : base(compCache)
    {
    }
    public void SetCompCache(BGCUCompCache _compCache)
    {
        compCache = _compCache;
        Init();
    }
    public override void OnDestroy()
    {
        compCache = null;
    }

    void Init()
    {
        // When no data controller exists, the renderer search falls back to the child hierarchy.
        if (DataCtrl != null)
            renderer = DataCtrl.MeshRenderer;
        else
            renderer = gameObject.GetComponentInChildren<Renderer>();
    }

    [NoToLua]
    public void OnInvisibilityChange(int stateID)
    {
        if (stateID == BGCUInvisibilityEfxRenderer.STATE_INVISIBLE)
        {
            EnterInvisible();
        }
        else if (stateID == BGCUInvisibilityEfxRenderer.STATE_ANTI_INVISIBLE)
        {
            EnterAntiInvisible();
        }
        else if (stateID == BGCUInvisibilityEfxRenderer.STATE_NORMAL)
        {
            EnterNormal();
        }
    }

    void EnterInvisible()
    {

    }

    void EnterAntiInvisible()
    {
    }

    void EnterNormal()
    {
    }    
}
