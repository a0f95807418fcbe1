/*
 * Switches a unit between planar shadows driven by shader properties and fake shadows drawn each
 * frame as decals. The Enable and Disable methods toggle the mesh renderer's own shadow casting
 * and two mode flags, and OnUpdate reads those flags to place, size and rotate a decal. The decal
 * renderer, global fake-shadow controller, scene environment config and main light are static and
 * shared by all instances. Init runs at construction and again on OnEnable, re-reading the
 * transform and measuring skinned-mesh bounds.
 */
using UnityEngine;
using System;

public class BGCUShadowRenderer : BGCUCompElement
{
    public BGCUShadowRenderer(BGCUCompCache compCache)
        : base(compCache)
    {
        Init();
    }

    private bool fakeShadowEnable = false;
    private bool planarShadowEnable = false;
    private bool isForceFakeShadowDisable = false;
    private const float SizeScale = 4.5f;
    public static Color32 shadowColor = Color.gray;
    /// <summary>
    /// Negative sentinel: until Init measures a SkinnedMeshRenderer, boundsSize.x &gt; 0 fails in
    /// OnUpdate and the GGG branch sizes the shadow from visualHeight instead.
    /// </summary>
    private Vector3 boundsSize = new Vector3(-10086, -10086, -10086);
    private Transform mTransform;
    private static FastDecalsRenderer sFastDecalsRenderer;
    private static BGCUFakeShadowGlobalCtrl sFakeShadowGlobalCtrl;
    private BGCUDataController dataCtrl;

    /// <summary>
    /// Cached on first read; OnUpdate and SetSceneLightDir use the dataCtrl field directly, so they
    /// rely on DataCtrl having been read earlier on the same path.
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

    private void Init()
    {
        mTransform = compCache.CTransform;
        // The decal renderer and global controller are searched for only while the decal renderer
        // is still null, then reused by every instance.
        if (sFastDecalsRenderer == null)
        {
            sFastDecalsRenderer = UnityEngine.Object.FindObjectOfType(typeof(FastDecalsRenderer)) as FastDecalsRenderer;
            sFakeShadowGlobalCtrl = UnityEngine.Object.FindObjectOfType(typeof(BGCUFakeShadowGlobalCtrl)) as BGCUFakeShadowGlobalCtrl;
        }

        if (gsSceneEnvConfig == null)
        {
            GameObject go = GameObject.Find("GSEnvConfig");
            if (go != null)
            {
                gsSceneEnvConfig = go.GetComponent<GSEnv.GSSceneEnvConfig>();
                mainDirectionalLight = gsSceneEnvConfig.planarShadowInfo.mainLight;
            }
        }

        SkinnedMeshRenderer sk = null;
        if (gameObject != null)
        {
            sk = gameObject.GetComponent<SkinnedMeshRenderer>();
            if (sk == null)
            {
                sk = gameObject.GetComponentInChildren<SkinnedMeshRenderer>();
            }
        }

        if (sk != null)
        {
            // Enabled just for the read so the bounds follow the skinned mesh, then turned back
            // off; the size feeds the GGG fake-shadow sizing.
            sk.updateWhenOffscreen = true;
            boundsSize = sk.bounds.size;
            sk.updateWhenOffscreen = false;
        }
    }

    public override void OnDestroy()
    {
        // With compCache null, both planar-shadow toggles return at their first check.
        this.compCache = null;
    }

    /// <summary>
    /// 用于仙之战场
    /// </summary>
    [NoToLua]
    public void EnablePlanarShadow()
    {
        if (this.compCache == null)
            return;
        if (this.compCache.CDataController == null)
            return;

        Renderer r = this.compCache.CDataController.MeshRenderer;
        if (r)
        {
            r.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
        }

        CSCUnitCDesc cDesc = DataCtrl.unitCDesc;
        // Abyss bosses get the force flag, which makes OnUpdate return before drawing any fake
        // shadow; the class never clears it.
        if (cDesc != null && cDesc.hp_type == (int)EMHpType.ABYSSBOSS)
        {
            isForceFakeShadowDisable = true;
        }

        fakeShadowEnable = false;
        planarShadowEnable = true;
        if (DataCtrl != null)
        {
            DataCtrl.EnablePlanarShadow();
        }
        // Shader shadow parameters are pushed only when a mesh renderer exists.
        if (r)
        {
            SetSceneLightDir();
        }
    }

    [NoToLua]
    public void DisablePlanarShadow()
    {
        if (this.compCache == null)
            return;
        if (this.compCache.CDataController == null)
            return;

        Renderer r = this.compCache.CDataController.MeshRenderer;
        if (r)
        {
            r.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.On;
        }

        CSCUnitCDesc cDesc = DataCtrl.unitCDesc;
        fakeShadowEnable = false;
        planarShadowEnable = false;
        if (DataCtrl != null)
        {
            DataCtrl.DisablePlanarShadow();
        }
    }

    /// <summary>
    /// 用于远古战场
    /// </summary>
    [NoToLua]
    public void EnableFakeShadow()
    {
        // Built-in shadow casting is turned off because the decal drawn in OnUpdate stands in for
        // it.
        Renderer r = this.compCache.CDataController.MeshRenderer;
        if (r)
        {
            r.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
        }

        CSCUnitCDesc cDesc = DataCtrl.unitCDesc;
        if (cDesc != null && cDesc.hp_type == (int)EMHpType.ABYSSBOSS)
        {
            isForceFakeShadowDisable = true;
        }

        fakeShadowEnable = true;
        planarShadowEnable = false;
        // The planar shadow is switched off only when a planar shadow material is set.
        if (DataCtrl.PlanarShadowMaterial != null && DataCtrl != null)
        {
            DataCtrl.DisablePlanarShadow();
        }
    }

    [NoToLua]
    public void DisableFakeShadow()
    {
        Renderer r = this.compCache.CDataController.MeshRenderer;
        if (r)
        {
            r.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.On;
        }

        fakeShadowEnable = false;
        planarShadowEnable = false;
        if (DataCtrl.PlanarShadowMaterial != null && DataCtrl != null)
        {
            DataCtrl.DisablePlanarShadow();
        }
    }

    /// <summary>
    /// Horizontal plane with normal (0,1,0); SetSceneLightDir overwrites w before each upload, so
    /// this shared static holds the last unit's height.
    /// </summary>
    private static Vector4 shadowPlane = new Vector4(0.0f, 1.0f, 0.0f, 0.0f);
    private static float shadowInvLen_Standard = 8;
    private static GSEnv.GSSceneEnvConfig gsSceneEnvConfig;
    private static Transform mainDirectionalLight;

    public override void OnUpdate()
    {
        // Nothing is drawn when off camera, force-disabled, hidden by the fog-of-war renderers or
        // cloaked.
        if (!DataCtrl.isInCamera)
        {
            return;
        }

        if (isForceFakeShadowDisable)
        {
            return;
        }

        bool cloakEffect = dataCtrl.BUGetBool(BUConst.BUB_CLOAK_EFFECT);
        bool rendererVissible = true;
        if (compCache.CFOWRenderers != null)
        {
            rendererVissible = compCache.CFOWRenderers.isVisible;
        }
        if (!rendererVissible || cloakEffect)
        {
            return;
        }

        if (fakeShadowEnable)
        {
            // Takes x and z from the mesh renderer's transform but keeps the unit's own y.
            Vector3 shadowOriginPos = gameObject.transform.position;
            if (compCache.CDataController.MeshRenderer != null)
            {
                shadowOriginPos = compCache.CDataController.MeshRenderer.transform.position;
                shadowOriginPos.y = gameObject.transform.position.y;
            }

            if (BattleLogicUtil.CurIsGGGBattle())
            {
                //tips:飞行单位不要绘制FakeShadow
                if (gsSceneEnvConfig == null)
                    return;
                // Units flying above height 1 get no decal; the rest are lifted 0.2 so the decal
                // sits above the ground.
                if (DataCtrl.flyHeight > 1)
                    return;

                shadowOriginPos.y += 0.2f;

                Quaternion angle = Quaternion.Euler(gsSceneEnvConfig.planarShadowInfo.fakeShadowRotation);
                // Bounds-based sizing for measured meshes under height 10: with boundsSize.y 2 and
                // tanLightDir4XZ 1, smallSize is 2, below 3.5, so the decal is 3 by 3 and shifted
                // 0.7 along lightXZProjDir.
                if (boundsSize.x > 0 && boundsSize.y < 10)
                {
                    float smallSize = boundsSize.y / gsSceneEnvConfig.planarShadowInfo.tanLightDir4XZ;

                    float calcSize = boundsSize.z / boundsSize.x * smallSize;
                    float shadowOffset = 0;
                    float sizeAdjust = 1;

                    if (smallSize < 3.5f)
                    {
                        shadowOffset = smallSize * 0.35f;
                        sizeAdjust = 1.5f;
                    }
                    else if (smallSize < 4.5f)
                    {
                        shadowOffset = 0.95f;
                        sizeAdjust = 0.95f;
                    }
                    else if (smallSize < 6.5f)
                    {
                        shadowOffset = 1.5f;
                        sizeAdjust = 0.8f;
                    }
                    else
                    {
                        shadowOffset = 2f;
                        sizeAdjust = 0.9f;
                    }

                    shadowOriginPos += gsSceneEnvConfig.planarShadowInfo.lightXZProjDir * shadowOffset;
                    sFastDecalsRenderer.DrawDecal(shadowOriginPos, new Vector2(smallSize * sizeAdjust, smallSize * sizeAdjust), 0, Color.black, angle);
                }
                else
                {
                    // Length from height above flight level over the light's tangent, scaled by
                    // 0.75; for an overSideLen of 20 the shift is 20 × 0.15 − Lerp(0.5, 0, 0.5) =
                    // 2.75, and below 10 the Lerp term clamps to 0.
                    float overSideLen = (DataCtrl.visualHeight - DataCtrl.flyHeight) / gsSceneEnvConfig.planarShadowInfo.tanLightDir4XZ;
                    overSideLen *= 0.75f;
                    float shinkRate = overSideLen * 0.15f - Mathf.Lerp(0.5f, 0, 10 / overSideLen);

                    shadowOriginPos += gsSceneEnvConfig.planarShadowInfo.lightXZProjDir * shinkRate;
                    sFastDecalsRenderer.DrawDecal(shadowOriginPos, overSideLen, 0, Color.black, angle);
                }
            }
            else
            {
                //阻止过高单位被绘制
                if (shadowOriginPos.y > 8.0f)
                    return;

                shadowOriginPos.y += 0.2f;
                Quaternion angle = Quaternion.Euler(270, sFakeShadowGlobalCtrl.GlobalAngle, 0);

                // Scale comes from the scene's global controller: with radius 1, its SizeScale 1
                // and LengthScale 2, curScale is 4.5 and the decal is 9 by 4.5.
                float curScale = sFakeShadowGlobalCtrl.SizeScale * SizeScale;
                Vector2 shadowSize = new Vector2(DataCtrl.radius * curScale * sFakeShadowGlobalCtrl.LengthScale, DataCtrl.radius * curScale);
                // CenterOffset is a fraction of the decal size, rotated by the decal's orientation
                // so the shift follows the shadow's direction.
                Vector3 centerOffset = new Vector3(sFakeShadowGlobalCtrl.CenterOffset.x * shadowSize.x, sFakeShadowGlobalCtrl.CenterOffset.y * shadowSize.y, 0);
                centerOffset = angle * centerOffset;

                sFastDecalsRenderer.DrawDecal(shadowOriginPos + centerOffset, shadowSize, 0, shadowColor, angle);
            }
        }
    }

    public override void OnEnable()
    {
        // Re-runs Init so the transform and mesh bounds are read again.
        Init();
    }

    [NoToLua]
    public void OnDead()
    {
    }

    /// <summary>
    /// 用于仙之战场,设置灯光方向
    /// </summary>
    void SetSceneLightDir()
    {
        // In GGG battles direction, plane, inverse length, fade and colour all come from the scene
        // config; a missing or unfinished config returns before ApplyPropery, so nothing is
        // applied.
        if (BattleLogicUtil.CurIsGGGBattle())
        {
            if (gsSceneEnvConfig == null)
                return;
            if (!gsSceneEnvConfig.initOver)
                return;
            if (mainDirectionalLight == null)
                return;

            dataCtrl.PropertyBlock.SetVector(ShaderConst._ShadowProjDir, mainDirectionalLight.forward);

            // Plane height sits one unit above the terrain sampled at this unit's position.
            shadowPlane.w = LuaUtil.TerrainSampleHeight(this.transform.position) + 1f;

            dataCtrl.PropertyBlock.SetVector(ShaderConst._ShadowPlane, shadowPlane);

            dataCtrl.PropertyBlock.SetFloat(ShaderConst._ShadowInvLen, shadowInvLen_Standard);
            dataCtrl.PropertyBlock.SetVector(ShaderConst._ShadowFadeParams, gsSceneEnvConfig.planarShadowInfo.battleUnit_ShadowFadeParams);
            dataCtrl.PropertyBlock.SetVector(ShaderConst._ShadowColor, gsSceneEnvConfig.planarShadowInfo.plannarShadowColor);
        }
        else
        {
            // Other battles set only direction and colour, both from SceneInfoLoader.
            Vector4 lightdir = SceneInfoLoader.GetMainLightDir();
            dataCtrl.PropertyBlock.SetVector(ShaderConst._ShadowProjDir, lightdir);

            Color c = SceneInfoLoader.GetPlanarShadowColor();
            dataCtrl.PropertyBlock.SetColor(ShaderConst._ShadowColor, c);
        }
        dataCtrl.ApplyPropery();
    }
}
