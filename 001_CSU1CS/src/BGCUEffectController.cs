/*
 * Keeps the effects and body changes of one unit and updates them every frame. Anchored effects
 * and body effects are held in lists with a remaining time. OnUpdate counts these down, drops
 * anchored effects that were pooled or destroyed elsewhere, turns look-at effects toward their
 * target, stops entries that expire, and drives the material alpha while flicker is on. Each body
 * effect type is set up in OnBodyEffectStart and undone in StopBodyEffect, so the two must be
 * changed together. OnDead, OnDisable and the clear methods hand effects back to the object pool.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Effects on a unit: effects attached to its anchors (with their packed U1AETABoolAttr flags and
/// lifetime), the standby effect, shot effects started from an anchor, body effects on its
/// material (dissolve, burn down, texture/material change, flicker, shine, animation, material
/// property), opacity and renderer visibility.
/// </summary>
public class BGCUEffectController : BGCUCompElement
{
    // Flags of a packed anchor attribute past FOLLOW, ROTATION and SCALE (DeathDisplayUtil).
    const int ATTR_ERASE_ON_DEAD = 8;
    const int ATTR_LOOK_AT_TARGET = 16;

    /// <summary>
    /// One effect attached by OnAddEfxToAnchor. A positive leftTime is counted down by OnUpdate;
    /// zero or below keeps the effect until it is cleared. A target, when set, is faced every
    /// frame.
    /// </summary>
    class AnchorEfx
    {
        public GameObject efx;
        public int attr;
        public bool isBuffEfx;
        public float leftTime;
        public Transform target;
    }

    /// <summary>
    /// One running body effect. Type and path identify it for OnBodyEffectStop, while property and
    /// revertValue are used only by the material property type to restore the float it changed. A
    /// leftTime at or below zero never expires on its own.
    /// </summary>
    class BodyEffect
    {
        public int type;
        public string path;
        public float leftTime;
        public int property;
        public float revertValue;
    }

    List<AnchorEfx> anchorEfxs = new List<AnchorEfx>();
    List<BodyEffect> bodyEffects = new List<BodyEffect>();
    GameObject standbyEfx;
    /// <summary>
    /// True while the unit is invisible. Effects added during that time start hidden.
    /// </summary>
    bool efxHidden = false;
    bool flicker = false;
    /// <summary>
    /// Seconds since flicker was turned on; it sets the phase of the blink.
    /// </summary>
    float flickerTime = 0f;
    BGCUDataController dataCtrl;

    public BGCUEffectController(BGCUCompCache compCache) : base(compCache) {}

    /// <summary>
    /// Reads the cache's data controller on first use and keeps it. While the value is still null,
    /// every read asks the cache again.
    /// </summary>
    BGCUDataController DataCtrl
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

    public void OnBorn()
    {
        SetRendererActive(true);
    }

    /// <summary>
    /// Effects flagged to go with the caster are removed when the unit dies.
    /// </summary>
    public void OnDead()
    {
        // Walks backwards so that RemoveAt does not skip the element after a removed one.
        for (int i = anchorEfxs.Count - 1; i >= 0; --i)
        {
            if ((anchorEfxs[i].attr & ATTR_ERASE_ON_DEAD) != 0)
            {
                BGObjectPoolManager.Instance.Destroy(anchorEfxs[i].efx);
                anchorEfxs.RemoveAt(i);
            }
        }
        // A null path removes the standby effect without creating another.
        OnStandbyEffect(null, null, 0);
    }

    public override void OnDisable()
    {
        // Stops each body effect so its material change is undone before the lists are emptied,
        // and turns flicker off.
        OnClearAllAnchorEffectBeforeRecycle();
        for (int i = bodyEffects.Count - 1; i >= 0; --i)
        {
            StopBodyEffect(bodyEffects[i]);
        }
        bodyEffects.Clear();
        flicker = false;
    }

    #region anchor effects
    /// <summary>
    /// Attaches the effect (by instance id) to the anchor of index anchorIdx; a duration above
    /// zero removes it afterwards. targetInstID is the unit a LOOK_AT effect keeps facing.
    /// </summary>
    public void OnAddEfxToAnchor(int efxID, int anchorIdx, float duration, int packedAttr, bool isBuffEfx = false, int targetInstID = -1)
    {
        GameObject efx = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(efxID);
        if (efx == null)
        {
            return;
        }
        // An index outside U1UnitAnchors gives an empty anchor name.
        string anchor = (anchorIdx >= 0 && anchorIdx < U1ConstDefine.U1UnitAnchors.Length) ? U1ConstDefine.U1UnitAnchors[anchorIdx] : string.Empty;
        LuaUtil.SetEfxToAnchor(gameObject, efx, anchor, packedAttr);

        AnchorEfx info = new AnchorEfx();
        info.efx = efx;
        info.attr = packedAttr;
        info.isBuffEfx = isBuffEfx;
        info.leftTime = duration;
        // The target is looked up only once, here. A targetInstID of 0 or below, or a missing
        // object, leaves the effect with no target.
        if ((packedAttr & ATTR_LOOK_AT_TARGET) != 0 && targetInstID > 0)
        {
            GameObject target = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(targetInstID);
            info.target = target == null ? null : target.transform;
        }
        anchorEfxs.Add(info);
        // Keeps a new effect hidden while the unit is invisible.
        if (efxHidden)
        {
            SetEfxVisible(efx, false);
        }
    }

    /// <summary>
    /// Removes the anchored effects that are not buff effects (the buff display owns those).
    /// </summary>
    public void OnClearEfx()
    {
        for (int i = anchorEfxs.Count - 1; i >= 0; --i)
        {
            if (!anchorEfxs[i].isBuffEfx)
            {
                BGObjectPoolManager.Instance.Destroy(anchorEfxs[i].efx);
                anchorEfxs.RemoveAt(i);
            }
        }
    }

    public void OnClearAllAnchorEffectBeforeRecycle()
    {
        for (int i = 0; i < anchorEfxs.Count; ++i)
        {
            // Unlike OnClearEfx, this also removes buff effects, and it drops the standby effect
            // as well.
            BGObjectPoolManager.Instance.Destroy(anchorEfxs[i].efx, -1.0f);
        }
        anchorEfxs.Clear();
        OnStandbyEffect(null, null, 0);
    }

    /// <summary>
    /// Replaces the unit's standby effect; an empty path only removes the current one.
    /// </summary>
    public void OnStandbyEffect(string efxPath, string anchorName, int quality)
    {
        if (standbyEfx != null)
        {
            BGObjectPoolManager.Instance.Destroy(standbyEfx);
            standbyEfx = null;
        }
        if (string.IsNullOrEmpty(efxPath))
        {
            return;
        }
        int instanceID;
        standbyEfx = LuaUtil.CreateEffectByQuality(quality, efxPath, -1f, out instanceID);
        if (standbyEfx != null)
        {
            // The standby effect always follows the anchor's position and rotation. A null anchor
            // name is passed as an empty one.
            LuaUtil.SetEfxToAnchor(gameObject, standbyEfx, anchorName == null ? string.Empty : anchorName,
                (int)U1AETABoolAttr.FOLLOW | (int)U1AETABoolAttr.ROTATION);
            if (efxHidden)
            {
                SetEfxVisible(standbyEfx, false);
            }
        }
    }

    /// <summary>
    /// Starts a shot effect at the anchor flying to targetPos at shootSpeed (its effect
    /// controller moves it and plays explosionEfx on arrival).
    /// </summary>
    public void OnEffectStart(string efxPath, int anchor, float lifeTime, int boolAttr, Vector3 targetPos, float shootSpeed, string explosionEfx, int quality)
    {
        int instanceID;
        GameObject efx = LuaUtil.CreateEffectByQuality(quality, efxPath, -1f, out instanceID);
        if (efx == null)
        {
            return;
        }
        string anchorName = (anchor >= 0 && anchor < U1ConstDefine.U1UnitAnchors.Length) ? U1ConstDefine.U1UnitAnchors[anchor] : string.Empty;
        LuaUtil.SetEfxToAnchor(gameObject, efx, anchorName, boolAttr);

        // An effect without a BaseEffectController is not set up to fly; it is passed to the
        // pool's Destroy with lifeTime and left at the anchor.
        BaseEffectController ctrl = efx.GetComponent<BaseEffectController>();
        if (ctrl == null)
        {
            BGObjectPoolManager.Instance.Destroy(efx, lifeTime);
            return;
        }
        // The fields are set before Init, which receives the speed and the explosion path as
        // message arguments. A null explosion path is sent as an empty string.
        ctrl.casterUnit = gameObject;
        ctrl.targetPos = targetPos;
        ctrl.lifeTime = lifeTime;
        ctrl.quality = quality;
        BGCUMessageArgs args = new BGCUMessageArgs();
        args.AddArg("shootSpeed", shootSpeed);
        args.AddArg("explosionEfx", explosionEfx == null ? string.Empty : explosionEfx);
        ctrl.Init(args);
    }
    #endregion

    #region visibility
    /// <summary>
    /// GetComponentsInChildren is called without includeInactive, so renderers on inactive children
    /// are not changed.
    /// </summary>
    static void SetEfxVisible(GameObject efx, bool visible)
    {
        Renderer[] renderers = efx.GetComponentsInChildren<Renderer>();
        for (int i = 0; i < renderers.Length; ++i)
        {
            renderers[i].enabled = visible;
        }
    }

    public void SetRendererActive(bool visible)
    {
        if (gameObject == null)
        {
            return;
        }
        Renderer[] renderers = gameObject.GetComponentsInChildren<Renderer>();
        for (int i = 0; i < renderers.Length; ++i)
        {
            renderers[i].enabled = visible;
        }
    }

    public void HideRenderer()
    {
        SetRendererActive(false);
    }

    /// <summary>
    /// While the unit is invisible (BGCUInvisibilityEfxRenderer.STATE_INVISIBLE) its effects are
    /// not drawn either.
    /// </summary>
    public void OnInvisibilityChange(int stateID)
    {
        // Any state other than STATE_INVISIBLE shows the effects again.
        efxHidden = stateID == BGCUInvisibilityEfxRenderer.STATE_INVISIBLE;
        for (int i = 0; i < anchorEfxs.Count; ++i)
        {
            if (anchorEfxs[i].efx != null)
            {
                SetEfxVisible(anchorEfxs[i].efx, !efxHidden);
            }
        }
        if (standbyEfx != null)
        {
            SetEfxVisible(standbyEfx, !efxHidden);
        }
    }

    /// <summary>
    /// Draws the body transparent at alpha (1 is opaque again).
    /// </summary>
    public void OnChangeOpaque(float alpha)
    {
        if (DataCtrl == null)
        {
            return;
        }
        // An alpha of 1 or more restores full alpha before leaving transparent mode. A lower value
        // switches to transparent mode first and then sets the alpha.
        if (alpha >= 1f)
        {
            DataCtrl.SetMaterialAlpha(1f);
            DataCtrl.DisableTransparent();
        }
        else
        {
            DataCtrl.EnableTransparent();
            DataCtrl.SetMaterialAlpha(alpha);
        }
    }

    /// <summary>
    /// The body blinks (alpha between 0.3 and 1, twice a second) while flicker is on.
    /// </summary>
    public void OnChangeFlicker(bool _flicker)
    {
        // Repeating the current value is ignored, so flickerTime is not restarted. Turning flicker
        // off restores full opacity.
        if (flicker == _flicker)
        {
            return;
        }
        flicker = _flicker;
        flickerTime = 0f;
        if (!flicker)
        {
            OnChangeOpaque(1f);
        }
    }
    #endregion

    #region body effects
    /// <summary>
    /// Starts a body effect of type (CMaterialEffectType or BGUnitBodyEffectController); a
    /// duration above zero stops it afterwards, otherwise it lasts until OnBodyEffectStop.
    /// </summary>
    public void OnBodyEffectStart(int type, float duration, string assetPath, float endDelay, bool saveTex, float param1, string assetPath2, string assetPath3, CSCUnitEffectCDesc effectDesc)
    {
        if (DataCtrl == null)
        {
            return;
        }
        // Each call adds a new entry, even for a type that matches no branch. Only the material
        // property type with an empty property name returns before the entry is added.
        BodyEffect body = new BodyEffect();
        body.type = type;
        body.path = assetPath;
        body.leftTime = duration;
        BGCUMaterialController matCtrl = compCache.CMaterialCtrl;
        // Lerps run over the duration, or over one second when the duration is zero or negative.
        float lerpTime = duration > 0f ? duration : 1f;
        if (type == (int)CMaterialEffectType.EMET_DISSOLVE)
        {
            if (matCtrl != null)
                matCtrl.TriggerFloatPropertyLerpEvent(ShaderConst._SliceAmount, 0f, 1f, lerpTime, 1);
            // The dissolved body stays gone.
            body.leftTime = -1f;
        }
        else if (type == (int)CMaterialEffectType.EMET_THINNING)
        {
            // Burn down swaps in a material only when a path is given, under the key BurnDown that
            // StopBodyEffect reverts. The burn size lerps in either case.
            if (!string.IsNullOrEmpty(assetPath))
                DataCtrl.ChangeMaterial("BurnDown", assetPath, AllTextures(), true);
            if (matCtrl != null)
                matCtrl.TriggerFloatPropertyLerpEvent(ShaderConst._BurnSize, 0f, 1f, lerpTime, 1);
            body.leftTime = -1f;
        }
        else if (type == BGUnitBodyEffectController.ChangeTex)
        {
            // All three textures use a key built from assetPath, so StopBodyEffect can revert the
            // main, bump and emission slots with that same key.
            DataCtrl.ChangeTexture(TexName(assetPath), assetPath, ShaderConst._MainTex);
            if (!string.IsNullOrEmpty(assetPath2))
                DataCtrl.ChangeTexture(TexName(assetPath), assetPath2, ShaderConst._BumpMap);
            if (!string.IsNullOrEmpty(assetPath3))
                DataCtrl.ChangeTexture(TexName(assetPath), assetPath3, ShaderConst._EmissionMap);
        }
        else if (type == BGUnitBodyEffectController.ChangeMaterial)
        {
            DataCtrl.ChangeMaterial(assetPath, assetPath, AllTextures(), true);
        }
        else if (type == BGUnitBodyEffectController.Flicker)
        {
            // param1 becomes the flicker speed, and stopping sets it back to 0.
            DataCtrl.SetMaterialFloat(ShaderConst._FlickerSpeed, param1);
        }
        else if (type == BGUnitBodyEffectController.Shine)
        {
            // Shines up over endDelay and stays until stopped.
            if (matCtrl != null)
                matCtrl.TriggerFloatPropertyLerpEvent(ShaderConst._ShineIntensity, 0f, 1f, endDelay > 0f ? endDelay : lerpTime, 1);
        }
        else if (type == BGUnitBodyEffectController.Animation)
        {
            // The priority animation controller is used when present and the animator trigger only
            // when it is missing. Only the priority controller's animation is stopped later.
            if (compCache.CAnimPriorCtrl != null)
                compCache.CAnimPriorCtrl.PlayAnim(assetPath, (int)BGCLayerMask.ALM_COMMON_TRIG, 1f);
            else if (compCache.CAnimatorController != null)
                compCache.CAnimatorController.OnAnimatorCommonTrigger(assetPath);
        }
        else if (type == BGUnitBodyEffectController.MaterialProperty)
        {
            // assetPath names the property; assetPath2 is its value, or its start value when
            // assetPath3 gives an end value reached over the row's uefx_duration.
            if (string.IsNullOrEmpty(assetPath))
                return;
            body.property = Shader.PropertyToID(assetPath);
            Material mat = DataCtrl.Mat;
            // The current value is saved so that stopping restores it. A material without the
            // property saves 0.
            body.revertValue = (mat != null && mat.HasProperty(body.property)) ? mat.GetFloat(body.property) : 0f;
            float from, to;
            // A start value that does not parse becomes 0. For example, assetPath2 "1" with
            // assetPath3 "0" fades the property from 1 to 0, while with no end value the property
            // is set to 1 at once.
            float.TryParse(assetPath2, out from);
            if (matCtrl != null && float.TryParse(assetPath3, out to))
                matCtrl.TriggerFloatPropertyLerpEvent(body.property, from, to, effectDesc != null && effectDesc.uefx_duration > 0f ? effectDesc.uefx_duration : lerpTime, 1);
            else
                DataCtrl.SetMaterialFloat(body.property, from);
        }
        bodyEffects.Add(body);
    }

    public void OnBodyEffectStop(int type, string assetPath)
    {
        for (int i = bodyEffects.Count - 1; i >= 0; --i)
        {
            BodyEffect body = bodyEffects[i];
            // A null path on either side matches any effect of the type, so passing a null path
            // stops every effect of that type.
            if (body.type == type && (assetPath == null || body.path == null || body.path == assetPath))
            {
                StopBodyEffect(body);
                bodyEffects.RemoveAt(i);
            }
        }
    }

    void StopBodyEffect(BodyEffect body)
    {
        if (DataCtrl == null)
        {
            return;
        }
        // The material is reverted only when burn down swapped one in, matching the path check in
        // OnBodyEffectStart.
        if (body.type == (int)CMaterialEffectType.EMET_THINNING && !string.IsNullOrEmpty(body.path))
            DataCtrl.RevertChangeMaterial("BurnDown");
        else if (body.type == BGUnitBodyEffectController.ChangeTex)
        {
            DataCtrl.RevertChangeTexture(TexName(body.path), ShaderConst._MainTex);
            DataCtrl.RevertChangeTexture(TexName(body.path), ShaderConst._BumpMap);
            DataCtrl.RevertChangeTexture(TexName(body.path), ShaderConst._EmissionMap);
        }
        else if (body.type == BGUnitBodyEffectController.ChangeMaterial)
            DataCtrl.RevertChangeMaterial(body.path);
        else if (body.type == BGUnitBodyEffectController.Flicker)
            DataCtrl.SetMaterialFloat(ShaderConst._FlickerSpeed, 0f);
        else if (body.type == BGUnitBodyEffectController.Shine)
            DataCtrl.SetMaterialFloat(ShaderConst._ShineIntensity, 0f);
        else if (body.type == BGUnitBodyEffectController.Animation && compCache.CAnimPriorCtrl != null)
            compCache.CAnimPriorCtrl.StopAnim(body.path);
        else if (body.type == BGUnitBodyEffectController.MaterialProperty)
            DataCtrl.SetMaterialFloat(body.property, body.revertValue);
    }

    /// <summary>
    /// Builds the texture key, so path Skin becomes BodyEffectSkin. Start and stop must build it
    /// from the same path.
    /// </summary>
    static string TexName(string path)
    {
        return "BodyEffect" + path;
    }

    /// <summary>
    /// Combines the main, normal and emission texture flags with OR.
    /// </summary>
    static int AllTextures()
    {
        return (int)U1ConstDefine.U1UnitChangeTexture.TU_MAT | (int)U1ConstDefine.U1UnitChangeTexture.TU_NORMAL
            | (int)U1ConstDefine.U1UnitChangeTexture.TU_EMISSION;
    }
    #endregion

    public override void OnUpdate()
    {
        float dt = Time.deltaTime;
        for (int i = anchorEfxs.Count - 1; i >= 0; --i)
        {
            AnchorEfx info = anchorEfxs[i];
            if (info.efx == null || !info.efx.activeSelf)
            {
                // Gone back to the pool (or destroyed) by its own lifetime.
                anchorEfxs.RemoveAt(i);
                continue;
            }
            if (info.target != null)
            {
                info.efx.transform.LookAt(info.target.position);
            }
            // Effects without a positive lifetime are kept until they are cleared.
            if (info.leftTime > 0f)
            {
                info.leftTime -= dt;
                if (info.leftTime <= 0f)
                {
                    BGObjectPoolManager.Instance.Destroy(info.efx);
                    anchorEfxs.RemoveAt(i);
                }
            }
        }
        for (int i = bodyEffects.Count - 1; i >= 0; --i)
        {
            BodyEffect body = bodyEffects[i];
            // Dissolve and burn down were given -1, so they are never stopped here.
            if (body.leftTime > 0f)
            {
                body.leftTime -= dt;
                if (body.leftTime <= 0f)
                {
                    StopBodyEffect(body);
                    bodyEffects.RemoveAt(i);
                }
            }
        }
        if (flicker && DataCtrl != null)
        {
            flickerTime += dt;
            DataCtrl.EnableTransparent();
            // The alpha is 0.65 + 0.35 * cos(4 * pi * t), which gives 1 at t = 0, 0.3 at 0.25 s
            // and 1 again at 0.5 s.
            DataCtrl.SetMaterialAlpha(0.65f + 0.35f * Mathf.Cos(flickerTime * 4f * Mathf.PI));
        }
    }
}
