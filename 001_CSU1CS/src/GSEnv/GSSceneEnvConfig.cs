/*
 * Holds serializable scene environment settings and a MonoBehaviour that applies them. On enable,
 * GSSceneEnvConfig finds a directional main light and hands its render, bloom and camera settings
 * to GSSceneEnvConfigMgr. In GGG battles, Start also derives the fake shadow rotation and slope
 * from a directional light's direction. Every updateInterval seconds, Update finds the
 * highest-priority active region box that contains Camera.main. Whenever that choice changes, each
 * frame steps the main light, the global indirect lightmap intensity and RenderSettings fog toward
 * the region's values, until DoLerp reports that all of them are within tolerance.
 */
using UnityEngine;
using System;
using GSInspectorUtil;
using GSEnv;

namespace GSEnv
{
    //场景区域配置
    [Serializable]
    public class GSSceneRegionEnvInfo
    {
        //区域优先级
        [InspectorLabelAttribute("区域优先级")]
        public int priority;

        //灯光相关配置
        public GSEnvMainLightSettings mainLightSetting;
        
        //雾相关配置
        public GSEnvFogSettings fogSetting;

        /// <summary>
        /// Inactive regions are skipped by the region search in GSSceneEnvConfig.Update, even when
        /// the camera is inside them.
        /// </summary>
        public bool isActive = true;

        //区域尺寸相关信息
        [InspectorLabelAttribute("区域位置")]
        public Vector3 position = Vector3.zero;
        [InspectorLabelAttribute("区域旋转")]
        public Vector3 eulerRotation = Vector3.zero;
        [InspectorLabelAttribute("区域范围")]
        public Vector3 size = new Vector3(100, 100, 100);

        /// <summary>
        /// Tests a world point against the oriented box given by position, eulerRotation and size.
        /// The TRS matrix scales by half the size, so its inverse maps the box onto the cube from
        /// -1 to 1 on each axis, with the boundaries counted as inside. Example: with position
        /// zero, no rotation and size 100, point (50, 0, 0) maps to x = 1 and is inside, while
        /// point (51, 0, 0) maps to 1.02 and is outside.
        /// </summary>
        public bool IsInVolume(Vector3 point)
        {
            // An all-zero size counts as no volume, and returning here also avoids inverting a
            // zero-scale matrix.
            if(size == Vector3.zero)
            {
                return false;
            }
            Matrix4x4 worldToLocalMatrix = Matrix4x4.TRS(position, Quaternion.Euler(eulerRotation), size * 0.5f);
            worldToLocalMatrix = worldToLocalMatrix.inverse;
            //处于CubeMap[-1, 1]范围内部
            Vector3 localPos = worldToLocalMatrix * new Vector4(point.x, point.y, point.z, 1f);
            if (localPos.x >= -1f && localPos.x <= 1f && localPos.y >= -1f && localPos.y <= 1f && localPos.z >= -1f && localPos.z <= 1f)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Advances the main light and the fog one step toward this region's values and returns
        /// true only when both have arrived. The &amp;= operator still evaluates its right side
        /// when result is already false, so the fog keeps moving while the light is unfinished, and
        /// the other way round.
        /// </summary>
        public bool DoLerp(Light mainLight, float lerpSpeed)
        {
            bool result = true;
            result &= mainLightSetting.DoLightLerp(mainLight, lerpSpeed);
            result &= fogSetting.DoFogLerp(lerpSpeed);
            return result;
        }
    }

    //legacy Bloom效果设置
    [Serializable]
    public class GSEnvLegacyBloom
    {
        //强度
        public float bloomIntensity;
        //阈值
        public float bloomThreshold;
        //模糊范围强度
        public float sepBlurSpread;

        /// <summary>
        /// Copies the three values out of a live BloomAndFlares component; a null component leaves
        /// the stored values untouched.
        /// </summary>
        public void SaveBloomSetting(UnityStandardAssets.ImageEffects.BloomAndFlares bloom)
        {
            if (bloom == null)
            {
                return;
            }

            this.bloomIntensity = bloom.bloomIntensity;
            this.bloomThreshold = bloom.bloomThreshold;
            this.sepBlurSpread = bloom.sepBlurSpread;
        }

        /// <summary>
        /// Reverse of SaveBloomSetting: writes the stored values onto the component, and again does
        /// nothing for null.
        /// </summary>
        public void SetBloomSetting(UnityStandardAssets.ImageEffects.BloomAndFlares bloom)
        {
            if (bloom == null)
            {
                return;
            }

            bloom.bloomIntensity = this.bloomIntensity;
            bloom.bloomThreshold = this.bloomThreshold;
            bloom.sepBlurSpread = this.sepBlurSpread;
        }
    }

    //RenderSetting设置
    [Serializable]
    public class GSEnvRenderSettings
    {
        public int defaultReflectionResolution;

        //defaultReflectionMode反射模式，60版本废弃
        public UnityEngine.Rendering.DefaultReflectionMode defaultReflectionMode = UnityEngine.Rendering.DefaultReflectionMode.Skybox;

        //场景天空盒材质
        public Material skybox;

        //光的闪耀效果渐变动画消失的动画速度
        public float flareFadeSpeed;

        //光的闪耀效果模拟强度（光晕）
        public float flareStrength;

        //光晕效果的强度
        public float haloStrength;

        //设置反射复杂度
        public int reflectionBounces;

        //反射元器件处理反射探针系统创建的反射贴图强度（0-1）
        public float reflectionIntensity;

        //*小部分是阴影颜色，大部分是剩余的光
        public Color subtractiveShadowColor;

        //全局光照探针，对整个场景渲染哪些物体接受间接光光照强度
        public UnityEngine.Rendering.SphericalHarmonicsL2 ambientProbe;

        //ambientIntensity  Only for AmbientMode.Skybox
        public float ambientIntensity;

        //ambientLight Only for AmbientMode.Trilight
        public Color ambientLight;

        //ambientGroundColor  Only for AmbientMode.Trilight
        public Color ambientGroundColor;

        //ambientEquatorColor  Only for AmbientMode.Trilight
        public Color ambientEquatorColor;

        //ambientSkyColor  Only for AmbientMode.Trilight
        public Color ambientSkyColor;

        //mbientMode : Skybox、Trilight、Flat
        public UnityEngine.Rendering.AmbientMode ambientMode;

        //fogDensity 全局雾密度（比例）
        public float fogDensity;

        //fogMode 全局雾计算模式（线性、指数、指数平方）
        public FogMode fogMode;

        public Cubemap customReflection;

        public bool fog;

        /// <summary>
        /// Pushes every stored field onto the global RenderSettings. Fog start, end and colour are
        /// not in this set; those come from the region fog lerp.
        /// </summary>
        public void SetEnvConfig()
        {
            RenderSettings.defaultReflectionResolution = this.defaultReflectionResolution;
            RenderSettings.defaultReflectionMode = this.defaultReflectionMode;
            RenderSettings.skybox = this.skybox;
            RenderSettings.flareFadeSpeed = this.flareFadeSpeed;
            RenderSettings.flareStrength = this.flareStrength;
            RenderSettings.haloStrength = this.haloStrength;
            RenderSettings.reflectionBounces = this.reflectionBounces;
            RenderSettings.reflectionIntensity = this.reflectionIntensity;
            RenderSettings.subtractiveShadowColor = this.subtractiveShadowColor;
            RenderSettings.ambientProbe = this.ambientProbe;
            RenderSettings.ambientIntensity = this.ambientIntensity;
            RenderSettings.ambientLight = this.ambientLight;
            RenderSettings.ambientGroundColor = this.ambientGroundColor;
            RenderSettings.ambientEquatorColor = this.ambientEquatorColor;
            RenderSettings.ambientSkyColor = this.ambientSkyColor;
            RenderSettings.ambientMode = this.ambientMode;
            RenderSettings.fog = this.fog;
            RenderSettings.fogDensity = this.fogDensity;
            RenderSettings.fogMode = this.fogMode;
            RenderSettings.customReflection = this.customReflection;
        }

        /// <summary>
        /// Snapshots the same fields back from RenderSettings, so calling this and later
        /// SetEnvConfig restores that state.
        /// </summary>
        public void SaveEnvConfig()
        {
            this.defaultReflectionResolution = RenderSettings.defaultReflectionResolution;
            this.defaultReflectionMode = RenderSettings.defaultReflectionMode;
            this.skybox = RenderSettings.skybox;
            this.flareFadeSpeed = RenderSettings.flareFadeSpeed;
            this.flareStrength = RenderSettings.flareStrength;
            this.haloStrength = RenderSettings.haloStrength;
            this.reflectionBounces = RenderSettings.reflectionBounces;
            this.reflectionIntensity = RenderSettings.reflectionIntensity;
            this.subtractiveShadowColor = RenderSettings.subtractiveShadowColor;
            this.ambientProbe = RenderSettings.ambientProbe;
            this.ambientIntensity = RenderSettings.ambientIntensity;
            this.ambientLight = RenderSettings.ambientLight;
            this.ambientGroundColor = RenderSettings.ambientGroundColor;
            this.ambientEquatorColor = RenderSettings.ambientEquatorColor;
            this.ambientSkyColor = RenderSettings.ambientSkyColor;
            this.ambientMode = RenderSettings.ambientMode;
            this.fog = RenderSettings.fog;
            this.fogDensity = RenderSettings.fogDensity;
            this.fogMode = RenderSettings.fogMode;
            this.customReflection = RenderSettings.customReflection;
        }
    }

    [Serializable]
    public class GSEnvMainLightSettings
    {
        //主光源颜色
        [InspectorLabelAttribute("该区域主光颜色")]
        public Color mainLightColor;

        //主光源强度
        [InspectorLabelAttribute("该区域主光强度")]
        public float mainLightIntensity;

        //LightMap强度系数
        [InspectorLabelAttribute("该区域 GS_LightingMap 强度")]
        public float indirectLightmapIntensity = 1f;

        /// <summary>
        /// Moves colour, intensity and the global indirect lightmap intensity by lerpSpeed times
        /// the remaining gap on each call, so the approach slows as it nears the target. Example:
        /// intensity going from 0 toward 1 at 0.01 reaches 0.01 after one call, and the gap then
        /// shrinks by 1% per call, so it takes about 459 calls to get under the 0.01 tolerance.
        /// Colours are compared as RGBA vectors.
        /// </summary>
        public bool DoLightLerp(Light mainLight, float lerpSpeed)
        {
            Color lerpColor = Color.Lerp(mainLight.color, this.mainLightColor, lerpSpeed);
            float lerpIntensity = Mathf.Lerp(mainLight.intensity, this.mainLightIntensity, lerpSpeed);
            // The starting value is read from GSShaderGlobalMgr, not from a field here, so all
            // regions share one global lightmap intensity.
            float lerpLightMapIntensity = Mathf.Lerp(GSShaderGlobalMgr.GetIndirectLightmapIntensity(), this.indirectLightmapIntensity, lerpSpeed);

            mainLight.color = lerpColor;
            mainLight.intensity = lerpIntensity;
            GSShaderGlobalMgr.SetIndirectLightmapIntensity(lerpLightMapIntensity);

            // Completion also waits for the lightmap intensity, compared against its target
            // clamped to 0..1 as the global manager does.
            if (Mathf.Abs(mainLight.intensity - this.mainLightIntensity) < 0.01f &&
                Vector4.Distance(mainLight.color, this.mainLightColor) < 0.01f &&
                Mathf.Abs(GSShaderGlobalMgr.GetIndirectLightmapIntensity() - Mathf.Clamp01(this.indirectLightmapIntensity)) < 0.01f)
            {
                return true;
            }
            return false;
        }
    }

    [Serializable]
    public class GSEnvFogSettings
    {
        //雾气结束距离
        [InspectorLabelAttribute("该区域 Unity_Fog 消失距离")]
        public float fogEndDistance;

        //雾气开始距离
        [InspectorLabelAttribute("该区域 Unity_Fog 开始距离")]
        public float fogStartDistance;

        //雾气颜色
        [InspectorLabelAttribute("该区域 Unity_Fog 颜色")]
        public Color fogColor;

        /// <summary>
        /// Uses the same stepping as DoLightLerp, but on the global RenderSettings fog values, so
        /// whatever last set them is the starting point. The colour tolerance of 0.1 is looser than
        /// the 0.01 used for the distances.
        /// </summary>
        public bool DoFogLerp(float lerpSpeed)
        {
            Color lerpColor = Color.Lerp(RenderSettings.fogColor, this.fogColor, lerpSpeed);
            float lerpStartDis = Mathf.Lerp(RenderSettings.fogStartDistance, this.fogStartDistance, lerpSpeed);
            float lerpEndDis = Mathf.Lerp(RenderSettings.fogEndDistance, this.fogEndDistance, lerpSpeed);

            RenderSettings.fogColor = lerpColor;
            RenderSettings.fogStartDistance = lerpStartDis;
            RenderSettings.fogEndDistance = lerpEndDis;

            if(Mathf.Abs(lerpStartDis - this.fogStartDistance) < 0.01f && 
                Mathf.Abs(lerpEndDis - this.fogEndDistance) < 0.01f && 
                Vector4.Distance(lerpColor, this.fogColor) < 0.1f)
            {
                return true;
            }
            return false;
        }
    }
    
    //假（低档/中档）阴影配置
    [Serializable]
    public class GSEnvPlanarShadowInfo
    {
        [InspectorLabelAttribute("低档圆底阴影材质")]
        public Material gggFakeShadowMat;

        //------------以下配置目前美术用不到------------
        //主光源Transform组件
        [HideInInspector]
        public Transform mainLight;
        //主光源方向在xz平面的投影
        [HideInInspector]
        public Vector3 lightXZProjDir;
        //主光源方向的y分量与xz分量长度的比值，用于阴影旋转
        [HideInInspector]
        public float sinLightDir4XZ;
        /// <summary>
        /// Tangent of the light's elevation angle, derived from sinLightDir4XZ in Start.
        /// </summary>
        [HideInInspector]
        public float tanLightDir4XZ;
        [InspectorLabelAttribute("中档面片阴影颜色")]
        public Color plannarShadowColor = Color.black;
        
        //这两个参数在FastDecalsRenderer中处理
        [InspectorLabelAttribute("中档面片阴影渐隐参数(战斗单位)")]
        public Vector4 battleUnit_ShadowFadeParams = new Vector4(0.25f, 1, 0, 0);
        [InspectorLabelAttribute("中档面片阴影渐隐参数(非战斗单位)")]
        public Vector4 nonBattleUnit_ShadowFadeParams = new Vector4(0.5f, 1, 0, 0);

        //假阴影Decal的旋转角度 - 过Inspector的角度
        [HideInInspector]
        public Vector3 fakeShadowRotation = new Vector3(90, -45, 0);
    }

    //场景环境配置器
    [Serializable]
    public class GSSceneEnvConfig : MonoBehaviour
    {
        //Bloom设置
        [InspectorLabelAttribute("Bloom设置")]
        public GSEnvLegacyBloom legacyBloom;

        [InspectorLabelAttribute("假阴影设置")]
        public GSEnvPlanarShadowInfo planarShadowInfo;

        [InspectorLabelAttribute("Renderer设置")]
        public GSEnvRenderSettings renderSettings;

        //是否使用GSSceneEnvConfig
        private bool useGSSceneEnvConfig = true;
        /// <summary>
        /// Candidate regions; the index chosen in Update is kept in activeVolume.
        /// </summary>
        public GSSceneRegionEnvInfo[] regionEnvInfo;
        //更新间隔时间
        [InspectorLabelAttribute("更新间隔时间")]
        public float updateInterval = 1f;

        //场景主光
        public Light mainLight;

        //主光搜索组别，默认Default
        public string lightCullingLayer = "Default";

        /// <summary>
        /// Counts down to the next region search; starting at 0 makes the first Update search at
        /// once.
        /// </summary>
        private float updateTimer = 0;

        //lerp速度 0-1
        [Range(0, 1), InspectorLabelAttribute("主光颜色变化速度")]
        public float lerpSpeed = 0.01f;

        [InspectorLabelAttribute("视点模拟相机")]
        public Camera toolCamera;

        /// <summary>
        /// Passed to GSSceneEnvConfigMgr.RefreshCameraSetting in OnEnable.
        /// </summary>
        public float fieldOfView = 35;

        //当前激活的场景区域
        private int activeVolume = -1;
        /// <summary>
        /// Set when the selected region changes and cleared once DoLerp reports the target reached;
        /// while it is true, the lerp runs every frame.
        /// </summary>
        private bool isChanging = false;

        public Camera mainCamera;
        /// <summary>
        /// Becomes true at the end of Start and false in OnDisable; an early return from Start
        /// leaves it false.
        /// </summary>
        public bool initOver = false;

        /// <summary>
        /// Searches only while no light is assigned, and takes the first directional light
        /// returned.
        /// </summary>
        private void GetMainLight()
        {
            if (this.mainLight == null)
            {
                int mask = 0;
                if (!string.IsNullOrEmpty(this.lightCullingLayer))
                {
                    //因为只用来搜索主光，并且美术都按默认设置，LayerMask只设置一层好一点
                    mask |= LayerMask.NameToLayer(this.lightCullingLayer);
                }
                //LayerMask的Name没有赋需要的名称默认为EveryThing，会搜索场景所有主光，然后由于数组初始化大小原因数组越届！！
                Light[] activeLights = Light.GetLights(LightType.Directional, mask);
                if (activeLights.Length > 0)
                {
                    this.mainLight = activeLights[0];
                }
            }
        }

        /// <summary>
        /// Runs before Start: resolves the main light first, then hands the render, bloom and
        /// camera settings to GSSceneEnvConfigMgr.
        /// </summary>
        public void OnEnable()
        {
            this.GetMainLight();
            
            GSSceneEnvConfigMgr.GetInstance().RefreshEnvConfig(this.renderSettings);
            GSSceneEnvConfigMgr.GetInstance().RefreshLegacyBloomConfig(this.legacyBloom);
            GSSceneEnvConfigMgr.GetInstance().RefreshCameraSetting(this.fieldOfView);
            
            //使用EnvConfig里的关闭抓取主光，并且关闭环境配置功能
            SceneInfoLoader.disableSetting = true;

            // The viewpoint preview camera is destroyed as soon as the component is enabled.
            if (this.toolCamera != null)
            {
                UnityEngine.Object.Destroy(this.toolCamera.gameObject);
            }
        }

        private void Start()
        {
            // The fake shadow setup below runs only in GGG battles; other scenes go straight to
            // initOver.
            if (BattleLogicUtil.CurIsGGGBattle())
            {
                //设置主光源Transform
                if (this.planarShadowInfo.mainLight == null)
                {
                    Light[] activeLights = Light.GetLights(LightType.Directional, 0);
                    // If no directional light exists, Start returns here and initOver stays false.
                    if (activeLights == null || activeLights.Length == 0)
                    {
                        //没有主光源
                        return;
                    }
                    this.planarShadowInfo.mainLight = activeLights[0].transform;
                }
                //初始化变量
                this.planarShadowInfo.fakeShadowRotation = new Vector3(90, -45, 0);
                Vector3 dir = this.planarShadowInfo.mainLight.forward;
                this.planarShadowInfo.lightXZProjDir = new Vector3(dir.x, 0, dir.z).normalized;
                // Acos of the dot product with world right only gives 0 to 180 degrees, so when
                // the projection points toward negative z the angle is mirrored to 360 minus it,
                // covering the full turn around Y. Example: a light facing (0, -1, -1) projects to
                // (0, 0, -1), which gives 90, mirrored to 270, so rotation y becomes -45 - 270 =
                // -315.
                float rad = Mathf.Acos(Vector3.Dot(planarShadowInfo.lightXZProjDir, Vector3.right));
                float angle = rad * Mathf.Rad2Deg;
                if (dir.z < 0)
                {
                    angle = 360 - angle;
                }

                this.planarShadowInfo.fakeShadowRotation.y = -45.0f - angle;

                // Sine of the angle between the light direction and the XZ plane. For (0, -1, -1)
                // it is 1/√2, so asin gives 45 degrees and the tangent below is 1.
                this.planarShadowInfo.sinLightDir4XZ = Mathf.Abs(dir.y) / Vector3.Magnitude(dir);
                this.planarShadowInfo.tanLightDir4XZ = Mathf.Tan(Mathf.Asin(this.planarShadowInfo.sinLightDir4XZ));

                //用于角色脚底的中档面片阴影的FastDecalsRenderer的材质是SceneEnv设置的
                GameObject fastDecalsRenderer = GameObject.Find("FastDecalRenderer");
                if (fastDecalsRenderer != null)
                {
                    FastDecalsRenderer renderer = fastDecalsRenderer.GetComponent<FastDecalsRenderer>();
                    // Both the renderer and the material must exist; otherwise the renderer keeps
                    // its current material.
                    if (renderer != null && this.planarShadowInfo.gggFakeShadowMat != null)
                    {
                        renderer.material = this.planarShadowInfo.gggFakeShadowMat;
                    }
                }
            }

            this.initOver = true;
        }

        public void OnDisable()
        {
            //场景关闭后，将抓主光设置重置
            SceneInfoLoader.disableSetting = false;

            this.initOver = false;
        }

        /// <summary>
        /// Needs both a main light and Camera.main; without either one, neither the region search
        /// nor the lerp runs.
        /// </summary>
        private void Update()
        {
            if (this.mainLight == null)
            {
                return;
            }

            Camera mainCamera = Camera.main;
            if (mainCamera == null)
            {
                return;
            }

            if (this.useGSSceneEnvConfig)
            {
                //定时搜索当前激活的场景区域
                this.updateTimer -= Time.deltaTime;
                if (this.updateTimer <= 0)
                {
                    // The timer is reloaded before the search, so with updateInterval 1 the search
                    // runs about once per second, while the lerp below still runs every frame.
                    this.updateTimer = this.updateInterval;

                    //搜索当前激活的区域
                    Vector3 position = Camera.main.transform.position;
                    // firstPrior stays -1 when no active region contains the camera; maxPriority
                    // starts at int.MinValue so that any priority qualifies.
                    int firstPrior = -1;
                    int maxPriority = int.MinValue;
                    //按Priority升序搜索区域
                    for (int env = regionEnvInfo.Length - 1; env >= 0; --env)
                    {
                        // The strict comparison keeps the first region met at a given priority;
                        // because the loop runs from the last index down, the highest index wins a
                        // tie.
                        if (regionEnvInfo[env].isActive && regionEnvInfo[env].priority > maxPriority && regionEnvInfo[env].IsInVolume(position))
                        {
                            firstPrior = env;
                            maxPriority = regionEnvInfo[env].priority;
                        }
                    }

                    //环境区域和上次不同，表示进入新的环境区域
                    if (firstPrior != this.activeVolume)
                    {
                        // Leaving all regions sets activeVolume to -1; the lerp block below then
                        // does nothing, so light and fog keep their last values.
                        this.activeVolume = firstPrior;
                        this.isChanging = true;
                    }
                }
            }

            //Lerp操作
            if (this.activeVolume != -1 && isChanging)
            {
                //如果存在该参数，表示进入了某个场景区域，首先设置mainLight
                if (this.regionEnvInfo[this.activeVolume].DoLerp(this.mainLight, this.lerpSpeed))
                {
                    // A region change during a transition just retargets it; isChanging clears
                    // only when the current region's values have been reached.
                    isChanging = false;
                }
            }
        }
    }
}
