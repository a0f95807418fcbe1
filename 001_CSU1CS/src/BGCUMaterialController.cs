/*
 * BGCUMaterialController changes the look of one mesh. It sets floats, colors and textures in the
 * data controller's shared property block, adds or removes entries in the renderer's
 * sharedMaterials, and switches the main material between opaque and alpha-blended. Timed effects
 * are event objects that Trigger methods queue and OnUpdate advances until IsDone, after which
 * Finish runs and the event is removed. LerpMaterialPerpertyEvent interpolates a shader float, and
 * LerpMaterialAlphaEvent drives the main color's alpha instead. Init must run first, because most
 * methods return early while the renderer is null.
 */
using System.Collections.Generic;

using UnityEngine;
using System;

/// <summary>
/// The owner calls Update each frame, checks IsDone right after it, and calls Finish once before
/// dropping the event.
/// </summary>
abstract public class BaseMaterialPropertyEvent
{
    public IMaterialPropertyController matCtrl;
    public int property;

    abstract public void Update(float deltaTime);
    abstract public bool IsDone();
    abstract public void Finish();
}

public class LerpMaterialPerpertyEvent : BaseMaterialPropertyEvent
{
    public float startValue;
    public float endValue;

    public float duration;
    float oriDuration;

    /// <summary>
    /// Type 2 restarts every cycle, type 3 plays forward then back once, and any other value plays
    /// once.
    /// </summary>
    public int type;

    public LerpMaterialPerpertyEvent(IMaterialPropertyController _matCtrl, string _property, float _startValue, float _endValue, float _duration, int _type)
    {
        matCtrl = _matCtrl;        
        property = Shader.PropertyToID(_property);
        startValue = _startValue;
        endValue = _endValue;
        duration = _duration;
        oriDuration = _duration;
        type = _type;
    }
    public LerpMaterialPerpertyEvent(IMaterialPropertyController _matCtrl, int _property, float _startValue, float _endValue, float _duration, int _type)
    {
        matCtrl = _matCtrl;
        property = _property;
        startValue = _startValue;
        endValue = _endValue;
        duration = _duration;
        oriDuration = _duration;
        type = _type;
    }

    public override void Update(float deltaTime)
    {
        // For example, start 0, end 1, duration 2 and deltaTime 0.5 leave 1.5 remaining, so t = (2
        // − 1.5) / 2 = 0.25 and the value is 0.25.
        duration -= deltaTime;
        if (duration <= 0)
        {
            if (type == 2)
            {
                // The overshoot carries over, so a remaining time of −0.1 with a cycle of 2
                // becomes 1.9.
                duration += oriDuration;
            }
            else if (type == 3)
            {
                if (oriDuration > 0)
                {
                    float temp = startValue;
                    startValue = endValue;
                    endValue = temp;

                    duration = oriDuration;
                    // The reverse pass then plays once as a plain event, so a second expiry ends
                    // the event.
                    type = 0;
                }                
            }
        }

        // Clamp01 holds the final frame at endValue even when duration has gone below zero.
        float curValue = Mathf.Lerp(startValue, endValue, Mathf.Clamp01((oriDuration - duration) / oriDuration));
        SetValue(curValue);
    }

    virtual protected void SetValue(float curValue)
    {
        matCtrl.SetMaterialPropertyFloat(property, curValue);
    }

    public override bool IsDone()
    {
        // A remaining time of exactly 0 is not done, so the event gets one more Update.
        return duration < 0;
    }

    public override void Finish()
    {
    }
}

/// <summary>
/// add property block to an existing material, to control material property
/// !!! In Game Array Index is always 0
/// </summary>
public class BGCUMaterialController : BGCUCompElement, IMaterialPropertyController
{
    private Renderer renderer;
    private Material mainMat;

    private List<BaseMaterialPropertyEvent> events;

    BGCUDataController dataCtrl;

    public BGCUMaterialController(BGCUCompCache compCache)
        : base(compCache)
    {
    }

    private List<BaseMaterialPropertyEvent> Events
    {
        get
        {
            if (events == null)
            {
                events = new List<BaseMaterialPropertyEvent>();
            }
            return events;
        }
    }

    public void Init()
    {
        // Without a controller the renderer stays null, and every setter that checks it does
        // nothing.
        if (compCache.CDataController == null)
        {
            WELLANOLogBase.LogErr("MaterialPropertyBlockController dependence on dataController, please check comp life cycle.");
            return;
        }

        dataCtrl = compCache.CDataController;
        renderer = compCache.CDataController.MeshRenderer;
        if (renderer == null)
            renderer = compCache.CDataController.MeshRenderer;
        mainMat = compCache.CDataController.Mat;
    }

    /// <summary>
    /// This clears every value in the shared property block, including ones other components set,
    /// and then re-applies the block.
    /// </summary>
    public void Reset()
    {
        if (renderer == null)
            return;

        dataCtrl.PropertyBlock.Clear();
        dataCtrl.ApplyPropery();
    }

    public override void OnDisable()
    {
        Reset();

        if (events != null)
        {
            // Pending events are dropped without Finish being called.
            events.Clear();
        }
    }

    public override void OnDestroy()
    {        
    }

    public override void OnUpdate()
    {
        if (events != null)
        {
            // The loop runs backward so that RemoveAt does not skip the following event.
            for (int i = events.Count - 1; i >= 0; --i)
            {
                events[i].Update(Time.deltaTime);
                if (events[i].IsDone())
                {
                    events[i].Finish();
                    events.RemoveAt(i);
                }
            }
        }
    }

    public static string SplitMaterialName(string name)
    {
        if (string.IsNullOrEmpty(name))
            return string.Empty;

        // Only the clone and instance suffixes and the spaces around them are dropped, so
        // "A B (Clone)" becomes "A B". A name made only of suffixes leaves an empty array, and
        // indexing it throws.
        string[] tempSplit = name.Split(new string[] { "(Instance)", "(Clone)", "(instance)", "(clone)" }, System.StringSplitOptions.RemoveEmptyEntries);
        return tempSplit[0].Trim();
    }

    /// <summary>
    /// For example, ID 7 and "A (Clone)" give "7_A".
    /// </summary>
    public static string SplitMaterialName(string name, int ID)
    {
        if (string.IsNullOrEmpty(name))
            return string.Empty;

        string[] tempSplit = name.Split(new string[] { "(Instance)", "(Clone)", "(instance)", "(clone)" }, System.StringSplitOptions.RemoveEmptyEntries);
        return ID + "_" + tempSplit[0].Trim();
    }

    public Texture GetMainMatTexture(int property)
    {
        if (mainMat == null)
            return null;

        return mainMat.GetTexture(property);
    }

    public bool AddMaterialsToMeshRender(Material mat)
    {
        if (renderer == null)
            return false;
        if (mat == null)
            return false;

        // This copies the existing materials and appends mat as the last slot.
        int index = renderer.sharedMaterials.Length;
        Material[] mats = new Material[index + 1];
        mats[index] = mat;
        for (int i = 0; i < index; ++i)
        {
            mats[i] = renderer.sharedMaterials[i];
        }
        renderer.sharedMaterials = mats;

        dataCtrl.ApplyPropery();

        return true;
    }

    public bool isTransparent()
    {
        if (mainMat == null)
            return false;
        if (renderer == null)
            return false;

        string renderType = mainMat.GetTag("RenderType", false);
        return renderType == "Transparent";
    }

    public bool RemoveMaterial(int matInstanceID, bool destory)
    {
        if (renderer == null)
            return false;

        // Every slot whose instance ID matches is removed, and each one is destroyed if asked.
        List<Material> meterialList = new List<Material>(renderer.sharedMaterials);
        bool isRemove = false;
        for (int i = meterialList.Count - 1; i >= 0; i--)
        {
            if (meterialList[i].GetInstanceID() == matInstanceID)
            {
                Debug.LogError("Has Removed Mat " + meterialList[i].name);
                if (destory)
                {
                    GameObject.Destroy(meterialList[i]);
                }
                meterialList.RemoveAt(i);
                isRemove = true;
            }
        }

        if (!isRemove)
            return false;
        renderer.sharedMaterials = meterialList.ToArray();

        dataCtrl.ApplyPropery();

        return true;
    }
    public bool RemoveMaterial(string matName, bool destory)
    {
        if (renderer == null)
            return false;

        // Both sides are compared by base name, so "Foo (Instance)" matches "Foo".
        matName = SplitMaterialName(matName);
        
        List<Material> meterialList = new List<Material>(renderer.sharedMaterials);
        bool isRemove = false;
        for (int i = meterialList.Count - 1; i >= 0; i--)
        {
            string tempname = SplitMaterialName(meterialList[i].name);
            if (tempname == matName)
            {
                Debug.Log("Removed Mat == " + meterialList[i].name);
                if (destory)
                {
                    GameObject.Destroy(meterialList[i]);
                }
                meterialList.RemoveAt(i);
                isRemove = true;
            }
        }

        if (!isRemove)
        {
            Debug.LogError("Can not Remove Mat! == " + matName);
            return false;
        }
        renderer.sharedMaterials = meterialList.ToArray();

        dataCtrl.ApplyPropery();

        return true;
    }

    public bool RemoveMaterialByIndex(int index)
    {
        if (renderer == null)
            return false;

        List<Material> meterialList = new List<Material>(renderer.sharedMaterials);        
        if (meterialList.Count > index)
        {
            Debug.LogError("Has Removed Mat " + meterialList[index].name);
            meterialList.RemoveAt(index);
            renderer.sharedMaterials = meterialList.ToArray();            
            return true;
        }
        Debug.LogError("Can not Remove Mat! index == " + index);
        return false;
    }
    private void SetPropertyFloat(int key, float value)
    {
        if (renderer == null)
            return;

        dataCtrl.PropertyBlock.SetFloat(key, value);
        dataCtrl.ApplyPropery();
    }

    private void SetPropertyColor(int key, Color color)
    {
        if (renderer == null)
            return;

        dataCtrl.PropertyBlock.SetColor(key, color);
        dataCtrl.ApplyPropery();
    }

    public void SetColor(int property, Color color)
    {
        SetPropertyColor(property, color);
    }

    public void SetMaterialPropertyFloat(string property, float value)
    {
        SetPropertyFloat(Shader.PropertyToID(property), value);
    }

    public void SetMaterialPropertyFloat(int property, float value)
    {
        SetPropertyFloat(property, value);
    }

    /// <summary>
    /// The RGB comes from the controller's top _Color and only alpha is replaced, so tints survive
    /// fades.
    /// </summary>
    public void ChangeMainAlpha(float alpha)
    {
        if (renderer == null)
            return;

        Color color = Color.white;
        Color tempColor = compCache.CDataController.GetTopColorWithProperty(ShaderConst._Color);
        color = new Color(tempColor.r, tempColor.g, tempColor.b, tempColor.a);
        color.a = alpha;
        dataCtrl.PropertyBlock.SetColor(ShaderConst._Color, color);
        dataCtrl.ApplyPropery();
    }

    /// <summary>
    /// This matches EnableTransparent except that depth writes stay on.
    /// </summary>
    public void GGGEnableTransparent()
    {
        if (mainMat == null)
            return;

        if (renderer == null)
            return;

        bool alphaState = mainMat.GetTag("RenderType", false) == "Opaque";
        if (alphaState)
        {
            mainMat.SetOverrideTag("RenderType", "Transparent");
            mainMat.SetInt("_SrcBlend", (int)UnityEngine.Rendering.BlendMode.SrcAlpha);
            mainMat.SetInt("_DstBlend", (int)UnityEngine.Rendering.BlendMode.OneMinusSrcAlpha);
            mainMat.SetInt("_ZWrite", 1);
            mainMat.EnableKeyword("_ALPHABLEND_ON");
            mainMat.renderQueue = (int)UnityEngine.Rendering.RenderQueue.Transparent;
        }
    }
    public void EnableTransparent()
    {
        if (mainMat == null)
            return;

        if (renderer == null)
            return;

        // Only materials tagged Opaque are switched, and any other tag is left as it is.
        bool alphaState = mainMat.GetTag("RenderType", false) == "Opaque";
        if (alphaState)
        {
            mainMat.SetOverrideTag("RenderType", "Transparent");
            mainMat.SetInt("_SrcBlend", (int)UnityEngine.Rendering.BlendMode.SrcAlpha);
            mainMat.SetInt("_DstBlend", (int)UnityEngine.Rendering.BlendMode.OneMinusSrcAlpha);
            mainMat.SetInt("_ZWrite", 0);
            mainMat.EnableKeyword("_ALPHABLEND_ON");
            mainMat.renderQueue = (int)UnityEngine.Rendering.RenderQueue.Transparent;
        }
    }

    public void DisableTransparent()
    {
        if (mainMat == null)
            return;

        bool alphaState = mainMat.GetTag("RenderType", false) == "Transparent";
        if (alphaState)
        {
            // A render queue of −1 makes the material use its shader's queue again.
            mainMat.SetOverrideTag("RenderType", string.Empty);
            mainMat.SetInt("_SrcBlend", (int)UnityEngine.Rendering.BlendMode.One);
            mainMat.SetInt("_DstBlend", (int)UnityEngine.Rendering.BlendMode.Zero);
            mainMat.SetInt("_ZWrite", 1);
            mainMat.DisableKeyword("_ALPHABLEND_ON");
            mainMat.renderQueue = -1;
        }
    }

    public void TriggerFloatPropertyLerpEvent(int property, float startValue, float endValue, float duration, int type)
    {
        BaseMaterialPropertyEvent ev = new LerpMaterialPerpertyEvent(this, property, startValue, endValue, duration, type);
        Events.Add(ev);
    }

    public void TriggerAlphaLerpEvent(float endValue, float duration, int type)
    {
        // Blending is switched on before fading, and the fade starts from the main material's
        // alpha, or from 1 without one.
        EnableTransparent();

        float alpha = 1;
        if (mainMat != null) alpha = mainMat.color.a;

        BaseMaterialPropertyEvent ev = new LerpMaterialAlphaEvent(this, alpha, endValue, duration, type);
        Events.Add(ev);
    }

    public void EnableKeyword(Material mat, string keyword)
    {
        // The keyword is checked first, so a redundant enable is skipped.
        if (!mat.IsKeywordEnabled(keyword))
        {
            mat.EnableKeyword(keyword);
        }
    }

    public void DisableKeyword(Material mat, string keyword)
    {
        if (mat.IsKeywordEnabled(keyword))
        {
            mat.DisableKeyword(keyword);
        }
    }

    public void SetTexture(int property, Texture tex)
    {
        if (renderer == null)
            return;

        // A null texture is ignored instead of clearing the slot.
        if (tex == null)
            return;

        dataCtrl.PropertyBlock.SetTexture(property, tex);
        dataCtrl.ApplyPropery();
    }

    public void SetMaterialFloat(int property, float value)
    {
        if (renderer == null)
            return;

        dataCtrl.PropertyBlock.SetFloat(property, value);
        dataCtrl.ApplyPropery();
    }

    public void SetMaterialColor(int property, Color value)
    {
        if (renderer == null)
            return;

        dataCtrl.PropertyBlock.SetColor(property, value);
        dataCtrl.ApplyPropery();
    }
}

/// <summary>
/// 用于修改材质的颜色渐变
/// </summary>
public class LerpMaterialAlphaEvent : LerpMaterialPerpertyEvent
{
    public LerpMaterialAlphaEvent(IMaterialPropertyController _matCtrl, float _startValue, float _endValue, float _duration, int _type)
        : base(_matCtrl, string.Empty, _startValue, _endValue, _duration, _type)
    {
        // The start alpha is applied at once, so the mesh does not show its old alpha before the
        // first update.
        matCtrl.ChangeMainAlpha(_startValue);
    }

    override protected void SetValue(float curValue)
    {
        matCtrl.ChangeMainAlpha(curValue);
    }

    override public void Finish()
    {
        // Transparency is turned off only when the fade ended fully opaque; a fade-out stays faded.
        if (endValue >= 1) matCtrl.DisableTransparent();
    }
}
