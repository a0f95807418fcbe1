/*
 * Renders a cached shadow map from a main light's point of view and publishes it to shaders as the
 * global _GSShadowMapTex texture, the _GSLightMatrix matrix and a maximum intensity. While custom
 * shadows are enabled and a main light and main camera exist, Update fits a light-space box around
 * the camera view and uses updateMode and the dirty flag to decide whether to recapture. A capture
 * refreshes culling, optionally gathers renderers from the scene, rebuilds the orthographic light
 * matrices and then runs DoCapture. DoCapture records a command buffer that draws registered
 * shadow objects and gathered renderers with a depth material into a temporary target, and
 * CopyToRTShadow copies or blurs that into the persistent rtShadowMap. A static counter shared by
 * all instances clears the global shader keywords only when the last enabled collector is
 * disabled.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering;

namespace GSEnv
{
    [ExecuteInEditMode]
    public class GSShadowMapCollecter : MonoBehaviour
    {
        /// <summary>
        /// Counts enabled collectors across all instances; OnEnable increments it and OnDisable
        /// decrements it, turning the global keywords off only when it reaches zero.
        /// </summary>
        static int shadowCollecterCnt = 0;

        /// <summary>
        /// Indexes into depthShaderPass; the array is sized two, so Max is never used as an index.
        /// </summary>
        private enum DepthShaderPass
        {
            Opaque,
            Cutout,
            Max
        }

        #region public_props

        public bool debugView = false;

        /// <summary>
        /// When true, each capture rescans the whole scene for renderers that pass CullingRenderer;
        /// when false, sceneRenderers keeps whatever the last scan left in it.
        /// </summary>
        public bool findRendererInScene = true;

        /// <summary>
        /// A value of -1 sets every bit, so renderers on any layer pass the mask test in
        /// CullingRenderer.
        /// </summary>
        public LayerMask layerMask = -1;

        public FilterMode filterMode = FilterMode.Bilinear;

        /// <summary>
        /// Chooses the shader keyword set, the render texture format and whether CopyToRTShadow
        /// blurs; CreateRT overwrites VSM with ESM at run time when the device cannot use RGFloat.
        /// </summary>
        public ShadowType shadowType = ShadowType.ESM;

        private List<Renderer> dynamicObjects = new List<Renderer>();

        /// <summary>
        /// Keyed by instance ID; every entry is drawn by DrawShadowObjects on each capture, and
        /// adding or removing one marks the map dirty so the next Update recaptures.
        /// </summary>
        private Dictionary<int, GSShadowObjectInfo> regShadowRenderers = new Dictionary<int, GSShadowObjectInfo>();

        //烘焙阴影使用的光照
        public Light mainLight;

        //每帧更新摄像机
        public bool updateCameraEveryFrame = false;

        /// <summary>
        /// For ESM and ShadowMap this picks ARGB32 instead of RHalf or Depth, and DoCapture sets
        /// the global _GSEncodeDepth to 1 instead of 0.
        /// </summary>
        public bool encodeShadowMap = true;

        /// <summary>
        /// Width and height in pixels of the temporary capture target and its viewport; the
        /// persistent map is half this when blurWithHalfSize applies, and blur targets are this
        /// shifted right by downSampleNum.
        /// </summary>
        public int shadowMapSize = 1024;

        public BlurType blurType;

        /// <summary>
        /// Halves only the persistent rtShadowMap, and only when a blur is selected and the type is
        /// not VSM; with a size of 1024 the persistent map becomes 512 while the temporary capture
        /// stays 1024.
        /// </summary>
        public bool blurWithHalfSize = true;

        // You can render with a RenderTextureFormat.R16 if there are no edge issues,
        private RenderTextureFormat shadowMapFormat = RenderTextureFormat.ARGB32;

        /// <summary>
        /// Written to the depth material's _Cutoff before every capture.
        /// </summary>
        public float alphaCutoff = 0.5f;

        public GSShadowMapObject[] staticShadowMap = null;

        /// <summary>
        /// Persistent target that shaders sample as _GSShadowMapTex; DoCapture recreates it when it
        /// is null or after SetShadowMapDirty.
        /// </summary>
        public RenderTexture rtShadowMap = null;

        public RenderTexture rtDynamicMap = null;

        /// <summary>
        /// Picks the capture trigger in Update: every frame, when the timer reaches
        /// caputureInterval, when the view leaves shadowMapBounds, or either of the last two.
        /// </summary>
        public UpdateMode updateMode;
        // 根据矩阵自动扩展边界，垂直方向+-5
        public Vector3 renderBoundsScale = Vector3.one;
        /// <summary>
        /// Seconds between timed captures; OnEnable seeds the timer with this value so timer modes
        /// capture on the first Update.
        /// </summary>
        public float caputureInterval = 1.0f;
        /// <summary>
        /// Published as the global _GSMaxShadowIntensity after each capture.
        /// </summary>
        [Range(0f, 1f)]
        public float maxShadowIntensity = 1.0f;
        #endregion public_props

        #region esm_vsm_props
        /// <summary>
        /// Sent to shaders as _GS_ESM_C only on captures whose type is ESM.
        /// </summary>
        [Range(10, 500), Tooltip("ESM系数,大值修正漏光")]
        public float esm_c = 80f;
        /// <summary>
        /// This value and vsmMinVariance are sent to shaders only on captures whose type is VSM.
        /// </summary>
        [Range(0f, 1f), Tooltip("VSM边缘外扩，修正漏光")]
        public float vsmExpansion = 0.9f;
        [Range(0f, 1f), Tooltip("VSM最小方差")]
        public float vsmMinVariance = 0.001f;
        #endregion
        #region blur_props
        /// <summary>
        /// Blur targets are shadowMapSize &gt;&gt; downSampleNum pixels square; with 1024 and 2
        /// they are 256.
        /// </summary>
        [Range(0, 6), Tooltip("向下采样次数，越大速度越快")]
        public int downSampleNum = 1;
        /// <summary>
        /// Scaled by 1 / (1 &lt;&lt; downSampleNum) before use, so the sample offset stays
        /// comparable at lower resolutions.
        /// </summary>
        [Range(0f, 20f), Tooltip("blur相邻间隔，越大越模糊")]
        public float gaussblurSpreadSize = 1.0f;
        /// <summary>
        /// Number of horizontal-plus-vertical pass pairs in the Gaussian blur; zero leaves only the
        /// downsample.
        /// </summary>
        [Range(0, 8), Tooltip("blur迭代次数，值越大，速度越慢，效果越好")]
        public int gaussblurIterations = 1;
        #endregion
        /// <summary>
        /// Fetched once from the main camera in UpdateCulling; when present it decides visibility
        /// instead of cullingMatrix.
        /// </summary>
        private IDetector detector = null;
        /// <summary>
        /// Main camera projection times worldToCamera, used for the frustum test when there is no
        /// detector.
        /// </summary>
        private Matrix4x4 cullingMatrix = default(Matrix4x4);
        private RenderTexture rtBakeShadowMap = null;
        /// <summary>
        /// Forces a capture on the next Update regardless of mode; it starts true so the first
        /// eligible Update captures.
        /// </summary>
        private bool isDirty = true;
        /// <summary>
        /// Set by SetShadowMapDirty; makes DoCapture release and recreate rtShadowMap with the
        /// current size and format.
        /// </summary>
        private bool isRtDirty = true;
        /// <summary>
        /// Light-space box used by the last capture; Update compares the current view box against
        /// it for the bounds-driven modes.
        /// </summary>
        [System.NonSerialized]
        public Bounds shadowMapBounds;
        /// <summary>
        /// Capture camera position in the light's local space, converted to world space in
        /// UpdateShadowCameraPos.
        /// </summary>
        private Vector3 showMapCameraPos;

        /// <summary>
        /// Light-space box around the camera's near corners, far corners and position, rebuilt on
        /// every Update even when no capture follows.
        /// </summary>
        [System.NonSerialized]
        public Bounds viewBounds;

        /// <summary>
        /// Viewport depth at which GetCameraViewBounds places the far corners.
        /// </summary>
        public float shadowDistance = 80f;

        /// <summary>
        /// Minimum world y given to four of the far corners in GetCameraViewBounds.
        /// </summary>
        public float viewMidHeight = 62f;

        /// <summary>
        /// 1x1 RHalf texture with a red value of 1, bound as _GSShadowMapTex in OnEnable so shaders
        /// have a texture before the first capture.
        /// </summary>
        Texture2D defaultShadowMap = null;

        float caputureTimer = 0f;

        /// <summary>
        /// Gates Update; EnableGSCustomShadow sets it and DisableGSCustomShadow clears it.
        /// </summary>
        bool isUpdateShadow = false;
        public bool globalEnableCustomShadow = false;

        /// <summary>
        /// Filled in OnEnable to map clip space -1..1 to 0..1 on x, y and z; for example -1 becomes
        /// 0.5 * -1 + 0.5 = 0 and 1 becomes 1.
        /// </summary>
        Matrix4x4 biasMatrix;
        Matrix4x4 viewMatrix;
        Matrix4x4 projectMatrix;
        /// <summary>
        /// Bias times projection times view, so a world point comes out as shadow-map UV plus
        /// depth; published as _GSLightMatrix.
        /// </summary>
        Matrix4x4 worldToLightSpaceMatrix;

        /// <summary>
        /// The depth shader, its material and the command buffer are created lazily in DoCapture
        /// and reused across captures; OnDisable destroys the material and drops the other two
        /// references.
        /// </summary>
        Shader depthShader;
        Material shadowMat;
        CommandBuffer cb;

        /// <summary>
        /// Renderers that passed culling in the last UpdateRenderers; each capture draws all of
        /// them.
        /// </summary>
        List<Renderer> sceneRenderers = new List<Renderer>();

        string renderDepthShaderName = "Hidden/GSEnv/RenderDepth";
        /// <summary>
        /// Filled with pass indices when the depth material is created, by matching the Opaque and
        /// Cutout pass names.
        /// </summary>
        int[] depthShaderPass = new int[2];
        private const string downSamplePassName = "DOWNSAMPLE";
        private const string gaussblurName = "GUASSBLUR";
        int dowmSamplePass = -1;
        int gaussblurPass = -1;
        Material blurMat = null;
        Material copyMat = null;
        /// <summary>
        /// Scratch array of 13 points reused by GetCameraViewBounds; allocated in OnEnable and
        /// released in OnDisable.
        /// </summary>
        Vector3[] viewPoints;

        #region lifecycle

        /// <summary>
        /// Fills the bias matrix, counts this instance, enables keywords and shadow updates, primes
        /// the timer and binds a placeholder map.
        /// </summary>
        private void OnEnable()
        {
            biasMatrix.SetColumn(0, new Vector4(0.5f, 0.0f, 0.0f, 0.0f));
            biasMatrix.SetColumn(1, new Vector4(0.0f, 0.5f, 0.0f, 0.0f));
            biasMatrix.SetColumn(2, new Vector4(0.0f, 0.0f, 0.5f, 0.0f));
            biasMatrix.SetColumn(3, new Vector4(0.5f, 0.5f, 0.5f, 1.0f));

            shadowCollecterCnt ++;

            EnableGSCustomShadow();
            caputureTimer = caputureInterval;
            viewPoints = new Vector3[13];

            // The placeholder is created once per component lifetime, so repeated enable cycles
            // reuse it.
            if(defaultShadowMap == null)
            {
                int textureSize = 1;
                defaultShadowMap = new Texture2D(textureSize, textureSize, TextureFormat.RHalf, false);
                defaultShadowMap.SetPixels(new Color[] { Color.red });
                defaultShadowMap.Apply();
                Shader.SetGlobalTexture("_GSShadowMapTex", defaultShadowMap);
            }
        }

        /// <summary>
        /// Drops every registration; the renderers themselves are not touched.
        /// </summary>
        private void OnDestroy()
        {
            regShadowRenderers.Clear();
        }

        /// <summary>
        /// Only the last collector to disable clears the keywords, so any other enabled collector
        /// keeps rendering with them.
        /// </summary>
        private void OnDisable()
        {
            shadowCollecterCnt--;
            if(shadowCollecterCnt == 0)
            {
                DisableGSCustomShadow();
            }
          
            // Nulling rtShadowMap makes the next DoCapture after re-enabling create a fresh
            // target; the command buffer and depth shader are likewise rebuilt lazily.
            if (rtShadowMap != null)
            {
                rtShadowMap.DiscardContents();
                rtShadowMap.Release();
                Destroy(rtShadowMap);
                rtShadowMap = null;
            }
            if(shadowMat != null)
            {
                Destroy(shadowMat);
                shadowMat = null;
            }
            depthShader = null;
            cb = null;
            if (blurMat != null)
            {
                Destroy(blurMat);
                blurMat = null;
            }
            viewPoints = null;
        }

        #endregion lifecycle

        #region PublicAPI

        /// <summary>
        /// A duplicate ID is logged and ignored without marking dirty; a new entry marks dirty so
        /// the next Update captures.
        /// </summary>
        public void RegShadowObject(int instanceID, GSShadowRenderer shadowObject, GSShadowType shadowType)
        {
            if (regShadowRenderers.ContainsKey(instanceID))
            {
                GSEnvUtil.LogImpt("ShadowObject already registed!");
                return;
            }

            GSShadowObjectInfo shadowInfo = new GSShadowObjectInfo();
            shadowInfo.renderer = shadowObject;
            shadowInfo.shadowType = shadowType;
            regShadowRenderers.Add(instanceID, shadowInfo);

            isDirty = true;
        }

        public void RequireShadowUpdate()
        {
            isDirty = true;
        }

        /// <summary>
        /// Marks dirty even when the ID was not registered.
        /// </summary>
        public void UnregShadowObject(int instanceID)
        {
            if (regShadowRenderers.ContainsKey(instanceID))
            {
                regShadowRenderers.Remove(instanceID);
            }
            isDirty = true;
        }

        /// <summary>
        /// Each registered renderer appends its own draw commands to cmd with the given material
        /// and pass; DoCapture calls this after setting the target and matrices, so the draws land
        /// in the temporary map.
        /// </summary>
        public void DrawShadowObjects(ref CommandBuffer cmd, Material shadowMat, int shadowPass)
        {
            foreach (var shadowObject in regShadowRenderers)
            {
                shadowObject.Value.renderer.DrawShadowCB(ref cmd, shadowMat, shadowPass);
            }
        }

        public void SetShadowMapDirty()
        {
            isRtDirty = true;
        }


        // Update is called once per frame
        void Update()
        {
            // Update stops here until EnableGSCustomShadow has run, and also while a light or main
            // camera is missing.
            if (!isUpdateShadow)
            {
                return;
            }

            if (mainLight == null)
                return;

            if (Camera.main == null)
            {
                return;
            }

            bool captureThisFrame = false;
            // View bounds are computed every frame because the bounds-driven modes need them to
            // decide whether to capture.
            viewBounds = GetCameraViewBounds(mainLight.transform.worldToLocalMatrix, Camera.main);

            Vector3 viewBoundsCenter = new Vector3(viewBounds.center.x, viewBounds.center.y, viewBounds.center.z);
            viewBounds.center = viewBoundsCenter;

            // True when the current view box is not wholly inside the box used by the last
            // capture.
            var 需要更大Bounds = !GSBoundsEx.IsBoundsContainsBounds(shadowMapBounds, viewBounds);

            switch (updateMode)
            {
                case UpdateMode.EveryFrame:
                    captureThisFrame = true;
                    break;
                case UpdateMode.Timer:
                    // The timer only advances in timer modes and is reset to zero after any
                    // capture.
                    caputureTimer += Time.deltaTime;
                    captureThisFrame = caputureTimer >= caputureInterval;
                    break;
                case UpdateMode.Bounds:
                    captureThisFrame = 需要更大Bounds;
                    break;
                case UpdateMode.TimerOrBounds:
                    caputureTimer += Time.deltaTime;
                    captureThisFrame = (caputureTimer >= caputureInterval) || 需要更大Bounds;
                    break;
            }

            // Applied after the mode check so registration changes and RequireShadowUpdate force a
            // capture in every mode, including Bounds.
            captureThisFrame |= isDirty;
            isDirty = false;

            if (captureThisFrame)
            {
                // UpdateCulling runs first so the renderer scan uses a fresh matrix and detector,
                // and the camera matrices are rebuilt before DoCapture reads them.
                UpdateCulling();
                if (findRendererInScene)
                {
                    UpdateRenderers();
                }
                UpdateShadowCameraPos(viewBoundsCenter);
                caputureTimer = 0.0f;
                DoCapture();
            }
        }


        /// <summary>
        /// 光看摄像机fov的话，远处的物体还是会遗漏
        /// </summary>
        bool UpdateShadowCameraPos(Vector3 viewBoundsCenter)
        {
            // Scales the view extents by renderBoundsScale, stores the result as shadowMapBounds
            // and builds view, projection and light matrices from it; for extents (20, 10, 60) and
            // scale (2, 1, 2) the map extents are (40, 10, 120).
            GSEnvUtil.ProfileBegin("UpdateShadowCamera");
            var mapBounds = new Bounds();

            Vector3 boundsExtent = renderBoundsScale;
            boundsExtent.x *= viewBounds.extents.x;
            boundsExtent.y *= viewBounds.extents.y;
            boundsExtent.z *= viewBounds.extents.z;
            mapBounds.extents = boundsExtent;
            mapBounds.center = viewBounds.center;
            shadowMapBounds = mapBounds;
            // This moves the camera back along light-space z by the full z extent, so the whole
            // depth of the bounds lies in front of it. With an extent z of 120, the camera sits
            // at center.z minus 120.
            showMapCameraPos = viewBoundsCenter + new Vector3(0f, 0f, -boundsExtent.z);

            // The far plane covers the full depth of the box, so with an extent z of 120 it sits
            // at 240, spanning from center minus 120 to center plus 120.
            float farClip = boundsExtent.z * 2f;
            // The orthographic half-size equals the extent, so the map covers the whole bounds on
            // x and y. With an extent x of 40, the map spans from -40 to 40.
            float orthoHSize = mapBounds.extents.x;
            float orthoVSize = mapBounds.extents.y;
            // The capture position is in the light's local space, so it is transformed back to
            // world space before building the view matrix.
            Vector3 renderCameraWorldPos = mainLight.transform.localToWorldMatrix *
                                        new Vector4(showMapCameraPos.x, showMapCameraPos.y, showMapCameraPos.z, 1);


            // Inverting the TRS gives world-to-view, and the -1 z scale makes the light's forward
            // direction map to negative view z as Unity view matrices expect.
            viewMatrix = Matrix4x4.TRS(renderCameraWorldPos, mainLight.transform.rotation,
                    new Vector3(1, 1, -1)).inverse;// 消除左手坐标系问题

            // Near plane is 0 because the camera already sits at the back face of the box.
            projectMatrix = Matrix4x4.Ortho(-orthoHSize, orthoHSize,
                        -orthoVSize, orthoVSize,0, farClip);

            // The order applies view first, then projection, then the 0..1 bias.
            worldToLightSpaceMatrix = biasMatrix * projectMatrix * viewMatrix;
            GSEnvUtil.ProfileEnd();
            return true;
        }

        /// <summary>
        /// Turns on exactly one of the three keywords for the current type, with unknown types
        /// treated as ESM, and enables Update; DoCapture re-applies keywords on each capture.
        /// </summary>
        public void EnableGSCustomShadow()
        {
            switch (shadowType)
            {
                case ShadowType.ShadowMap:
                    Shader.EnableKeyword("_GS_CUSTOM_SHADOW");
                    Shader.DisableKeyword("_GS_ESM");
                    Shader.DisableKeyword("_GS_VSM");
                    break;
                case ShadowType.VSM:
                    Shader.DisableKeyword("_GS_CUSTOM_SHADOW");
                    Shader.DisableKeyword("_GS_ESM");
                    Shader.EnableKeyword("_GS_VSM");
                    break;
                case ShadowType.ESM:
                    Shader.DisableKeyword("_GS_CUSTOM_SHADOW");
                    Shader.EnableKeyword("_GS_ESM");
                    Shader.DisableKeyword("_GS_VSM");
                    break;
                default:
                    Shader.DisableKeyword("_GS_CUSTOM_SHADOW");
                    Shader.EnableKeyword("_GS_ESM");
                    Shader.DisableKeyword("_GS_VSM");
                    break;

            }
            isUpdateShadow = true;
        }

        /// <summary>
        /// Clears all three keywords and stops Update from capturing; the last published texture
        /// and matrix stay bound.
        /// </summary>
        public void DisableGSCustomShadow()
        {
            Shader.DisableKeyword("_GS_CUSTOM_SHADOW");
            Shader.DisableKeyword("_GS_ESM");
            Shader.DisableKeyword("_GS_VSM");
            isUpdateShadow = false;
        }

        /// <summary>
        /// Gets a temporary target, ensures the depth material, sets globals for the type, records
        /// and runs the draw commands, then copies or blurs into rtShadowMap and publishes the
        /// results.
        /// </summary>
        void DoCapture()
        {
            GSEnvUtil.ProfileBegin("CaptureShadowMap");
            // 写到rt
            if (rtShadowMap == null || isRtDirty)
            {
                // A recreated target is bound to _GSShadowMapTex at once, before anything is drawn
                // into it.
                DestroyRT(rtShadowMap);
                rtShadowMap = CreateRT(false);
                isRtDirty = false;
                rtShadowMap.SetGlobalShaderProperty("_GSShadowMapTex");
            }

            // Full-size temporary target with a 16-bit depth buffer; it is released at the end of
            // this method.
            var tempShadowMap = CreateRT(true);
            rtShadowMap.DiscardContents();
            if (depthShader == null)
            {
                // The depth shader is loaded through the pool manager on first capture; pass
                // indices are found by matching both capitalisations of each pass name.
                depthShader = BGObjectPoolManager.Instance.LoadAsset<Shader>("Assets/GSShaders/GSEnv/Hidden/GSRenderDepth.shader");
                shadowMat = new Material(depthShader);
                shadowMat.enableInstancing = true;
                if (shadowMat != null)
                {
                    for (int i = 0; i < shadowMat.passCount; i++)
                    {
                        string passName = shadowMat.GetPassName(i);
                        if(passName == "OPAQUE" || passName == "Opaque")
                        {
                            depthShaderPass[(int)DepthShaderPass.Opaque] = i;
                        }
                        else if(passName == "CUTOUT" || passName == "Cutout")
                        {
                            depthShaderPass[(int)DepthShaderPass.Cutout] = i;
                        }
                    }
                }
            }
            shadowMat.SetFloat(GSShaderID._Cutoff, alphaCutoff);

            // Each type sets its keyword and only the globals its shaders need; VSM forces
            // _GSEncodeDepth to 0.
            switch (shadowType)
            {
                case ShadowType.ShadowMap:
                default:
                    Shader.DisableKeyword("_GS_VSM");
                    Shader.DisableKeyword("_GS_ESM");
                    Shader.EnableKeyword("_GS_CUSTOM_SHADOW");
                    Shader.SetGlobalFloat(GSShaderID._GSEncodeDepth, encodeShadowMap ? 1f : 0f);
                    break;
                case ShadowType.VSM:
                    Shader.DisableKeyword("_GS_ESM");
                    Shader.EnableKeyword("_GS_VSM");
                    Shader.DisableKeyword("_GS_CUSTOM_SHADOW");
                    Shader.SetGlobalFloat(GSShaderID._GS_VSMExpansion, vsmExpansion);
                    Shader.SetGlobalFloat(GSShaderID._GS_VSMMinVariance, vsmMinVariance);
                    Shader.SetGlobalFloat(GSShaderID._GSEncodeDepth, 0f);
                    break;
                case ShadowType.ESM:
                    Shader.EnableKeyword("_GS_ESM");
                    Shader.DisableKeyword("_GS_VSM");
                    Shader.DisableKeyword("_GS_CUSTOM_SHADOW");
                    Shader.SetGlobalFloat(GSShaderID._GS_ESM_C, esm_c);
                    Shader.SetGlobalFloat(GSShaderID._GSEncodeDepth, encodeShadowMap ? 1f : 0f);
                    break;
            }
      

            if (cb == null)
            {
                cb = new CommandBuffer();
                cb.name = "ShadowmapCache";
            }

            // Clearing first discards the previous capture's commands; the target is then cleared
            // to white colour and depth 1 before the light matrices and a viewport matching
            // shadowMapSize are set.
            cb.Clear();
            cb.SetRenderTarget(tempShadowMap);
            cb.ClearRenderTarget(true, true, Color.white, 1.0f);
            cb.SetViewProjectionMatrices(viewMatrix, projectMatrix);
            cb.SetViewport(new Rect(0, 0, shadowMapSize, shadowMapSize));

            DrawShadowObjects(ref cb, shadowMat, 0);

            GSEnvUtil.ProfileBegin("ShadowCamera.Render");

            for (int i = 0; i < sceneRenderers.Count; i++)
            {
                GSEnvUtil.ProfileBegin("GetData");
              
                var renderer = sceneRenderers[i];
                Mesh mesh = null;
                bool isSkinnedMesh = false;

                // Skinned renderers are drawn through DrawRenderer because their mesh is deformed;
                // others need a MeshFilter with a shared mesh, and ProfileEnd before each continue
                // keeps profiler begin and end calls balanced.
                var skinRender = renderer as SkinnedMeshRenderer;
                if (skinRender != null)
                {
                    isSkinnedMesh = true;
                }
                else
                {
                    var meshFilter = renderer.GetComponent<MeshFilter>();
                    if (meshFilter == null) {
                        GSEnvUtil.ProfileEnd();
                        continue;
                    }
                    mesh = meshFilter.sharedMesh;
                    if (mesh == null) {
                        GSEnvUtil.ProfileEnd();
                        continue;
                    }
                }
  
                // Built from position, rotation and lossyScale, so the draw matches the renderer's
                // world placement.
                Matrix4x4 localToWorld = Matrix4x4.TRS(renderer.transform.position, renderer.transform.rotation, renderer.transform.lossyScale);

                var materials = renderer.sharedMaterials;
                GSEnvUtil.ProfileEnd();
                MaterialPropertyBlock p = null;
                //保存调用前的状态
                MaterialPropertyBlock overridePropertyBlock = null;
                // The skinned renderer's current property block is saved so the per-slot blocks
                // set below can be undone after drawing.
                if (isSkinnedMesh)
                {
                    overridePropertyBlock = new MaterialPropertyBlock();
                    skinRender.GetPropertyBlock(overridePropertyBlock);
                }

                // Each material slot is drawn as submesh j with the depth material, so every
                // submesh gets its own draw.
                for (int j = 0; j < materials.Length; j++)
                {
                    GSEnvUtil.ProfileBegin("RenderShadowMap");
                    if (materials[j] != null)
                    {
                        // The main texture is copied into a property block so the depth shader can
                        // sample it, and materials tagged TransparentCutout also get
                        // _GS_DepthCutout set to 1.
                        if (materials[j].HasProperty(GSShaderID._MainTex))
                        {
                            var tempTexture = materials[j].GetTexture(GSShaderID._MainTex);
                            if (tempTexture != null)
                            {
                                p = new MaterialPropertyBlock();
                                p.SetTexture(GSShaderID._MainTex, tempTexture);
                            }
                            // A material without a RenderType tag is treated as Opaque.
                            var renderType = materials[j].GetTag("RenderType", false, "Opaque");
                            if (renderType == "TransparentCutout")
                            {
                                if (p == null)
                                {
                                    p = new MaterialPropertyBlock();
                                }
                                p.SetFloat(GSShaderID._GS_DepthCutout, 1.0f);
                            }
                        }
                    }

                    if (isSkinnedMesh)
                    {
                        skinRender.SetPropertyBlock(p);
                        cb.DrawRenderer(skinRender, shadowMat, j);
                    }
                    else
                    {
                        cb.DrawMesh(mesh, localToWorld, shadowMat, j, 0, p);
                    }
                    GSEnvUtil.ProfileEnd();
                }
                //恢复调用前的状态
                if (isSkinnedMesh)
                {
                        skinRender.SetPropertyBlock(overridePropertyBlock);
                }
            }

            GSEnvUtil.ProfileEnd();


            GSEnvUtil.ProfileBegin("DoRender");
            // Runs the buffer immediately, so tempShadowMap already holds the capture when it is
            // copied below.
            Graphics.ExecuteCommandBuffer(cb);
            GSEnvUtil.ProfileEnd();

            //设置过了，绕过shader内加载逻辑读错图片
            CopyToRTShadow(tempShadowMap, ref rtShadowMap);

            // Matrix, texture and intensity are published together so shaders see a consistent set
            // after each capture.
            Shader.SetGlobalMatrix("_GSLightMatrix", worldToLightSpaceMatrix);
            Shader.SetGlobalTexture("_GSShadowMapTex", rtShadowMap);
            Shader.SetGlobalFloat("_GSMaxShadowIntensity", maxShadowIntensity);

            GSEnvUtil.ProfileEnd();
            RenderTexture.ReleaseTemporary(tempShadowMap);
            tempShadowMap = null;
        }

        /// <summary>
        /// Returns the matrix from the last UpdateShadowCameraPos, or the default matrix before any
        /// capture.
        /// </summary>
        public Matrix4x4 GetWorldToLightSpaceMatrix()
        {
            return worldToLightSpaceMatrix;
        }

        /// <summary>
        /// Returns the first pass whose name matches exactly, or -1 when none does.
        /// </summary>
        int GetPassByName(Material mat,string passName)
        {
            int passId = -1;
            for (int i = 0; i < mat.passCount; i++)
            {
                string name = mat.GetPassName(i);
                if (name == passName)
                {
                    passId = i;
                    break;
                }
            }
            return passId;
        }

        /// <summary>
        /// VSM maps are copied unchanged; other types go through blurMat into rtShadowMap according
        /// to blurType.
        /// </summary>
        void CopyToRTShadow(RenderTexture tempShadowMap, ref RenderTexture dstShadowMap)
        {
            GSEnvUtil.ProfileBegin("BlurShadowMap");
            if(shadowType == ShadowType.VSM)
            {
                // CopyTexture needs matching sizes, and CreateRT never halves the persistent map
                // for VSM, so both targets share size and format.
                Graphics.CopyTexture(tempShadowMap, dstShadowMap);
                GSEnvUtil.ProfileEnd();
                return;
            }

            // Rebuilds the depth material when it is missing, with instancing enabled as in
            // DoCapture.
            if (shadowMat == null)
            {
                depthShader = BGObjectPoolManager.Instance.LoadAsset<Shader>("Assets/GSShaders/GSEnv/Hidden/GSRenderDepth.shader");
                shadowMat = new Material(depthShader);
                shadowMat.enableInstancing = true;
            }
            if (blurMat == null)
            {
                Shader shader = BGObjectPoolManager.Instance.LoadAsset<Shader>("Assets/GSShaders/GSEnv/Hidden/GSBlur.shader");
                blurMat = new Material(shader);
                // HideAndDontSave keeps the blur material out of the hierarchy and out of saved
                // scenes.
                blurMat.hideFlags = HideFlags.HideAndDontSave;
            }

            switch (blurType)
            {
                case BlurType.Gaussian:
                    {
                        //设置为单线性时再创建贴图
                        //1.先向下采样
                        int sampleSize = shadowMapSize >> downSampleNum;
                        // With downSampleNum 2 this gives 0.25, and the downsample target is 1024
                        // >> 2 = 256 pixels square.
                        float offsetSpreadSize = 1f / (1 << downSampleNum);
                        var blendDownSampleTex = RenderTexture.GetTemporary(sampleSize, sampleSize, 0, shadowMapFormat);
                        tempShadowMap.filterMode = FilterMode.Bilinear;
                        blendDownSampleTex.filterMode = FilterMode.Bilinear;
                        // The first step is a single box 4-tap pass that also downsamples; its
                        // pass index is the enum value of BoxBlur4Tap.
                        Graphics.Blit(tempShadowMap, blendDownSampleTex, blurMat,(int)BlurType.BoxBlur4Tap);

                        //2.迭代模糊

                        for (var i = 0; i < gaussblurIterations; i++)
                        {
                            // Each iteration widens the offset by its index; with spread 1 and
                            // downSampleNum 1 the offsets are 0.5, 1.5 and 2.5 for three
                            // iterations.
                            float iterationFactor = i;
                            var blendBlurTex = RenderTexture.GetTemporary(sampleSize, sampleSize, 0, shadowMapFormat);
                            blendBlurTex.filterMode = FilterMode.Bilinear;
                            // 横向blur

                            blurMat.SetVector("_DownSampleValue", new Vector2(1f, 0) * (gaussblurSpreadSize * offsetSpreadSize + iterationFactor));
                            Graphics.Blit(blendDownSampleTex, blendBlurTex, blurMat,0);

                            // 纵向blur
                            blurMat.SetVector("_DownSampleValue", new Vector2(0, 1f) * (gaussblurSpreadSize * offsetSpreadSize + iterationFactor));
                            // The vertical pass writes back into blendDownSampleTex, so each
                            // iteration blurs the previous result.
                            Graphics.Blit(blendBlurTex, blendDownSampleTex, blurMat, 0);

                            RenderTexture.ReleaseTemporary(blendBlurTex);
                        }

                        // The final Blit rescales the blurred result to rtShadowMap's size, which
                        // is half the capture size when blurWithHalfSize applies.
                        Graphics.Blit(blendDownSampleTex, rtShadowMap);
                        RenderTexture.ReleaseTemporary(blendDownSampleTex);
                    }
                    break;
                // Downsamples with the 4-tap box pass only, then scales into rtShadowMap.
                case BlurType.BoxBlur4Tap:
                    {
                        int sampleSize = shadowMapSize >> downSampleNum;
                        RenderTexture blendDownSampleTex = RenderTexture.GetTemporary(sampleSize, sampleSize, 0, shadowMapFormat);
                        Graphics.Blit(tempShadowMap, blendDownSampleTex, blurMat, (int)BlurType.BoxBlur4Tap);
                        Graphics.Blit(blendDownSampleTex, rtShadowMap);
                        RenderTexture.ReleaseTemporary(blendDownSampleTex);
                    }
                    break;

                // Same as the 4-tap branch but with the 13-tap box pass.
                case BlurType.BoxBlur13Tap:
                    {
                        int sampleSize = shadowMapSize >> downSampleNum;
                        RenderTexture blendDownSampleTex = RenderTexture.GetTemporary(sampleSize, sampleSize, 0, shadowMapFormat);
                        Graphics.Blit(tempShadowMap, blendDownSampleTex, blurMat, (int)BlurType.BoxBlur13Tap);
                        Graphics.Blit(blendDownSampleTex, rtShadowMap);
                        RenderTexture.ReleaseTemporary(blendDownSampleTex);
                    }
                    break;
                // No blur copies straight across; CreateRT only halves the persistent map when a
                // blur is selected, so both targets are full size.
                case BlurType.None:
                    Graphics.Blit(tempShadowMap, dstShadowMap);
                    break;
            }
            GSEnvUtil.ProfileEnd();
        }

        /// <summary>
        /// Only calls Release, freeing GPU memory while the texture object itself remains.
        /// </summary>
        void DestroyRT(RenderTexture rt)
        {
            if (rt != null)
            {
                rt.Release();
            }
        }

        /// <summary>
        /// Chooses format and size for the current type; temporary targets come from the pool and
        /// must be returned with ReleaseTemporary, while persistent ones are constructed and
        /// created here.
        /// </summary>
        RenderTexture CreateRT(bool temp)
        {
            int depthBits = 16;
            if (shadowType == ShadowType.VSM && !SystemInfo.SupportsTextureFormat(TextureFormat.RGFloat))
            {
                // Changing the field here means the keyword switch later in the same DoCapture and
                // all later captures use ESM.
                shadowType = ShadowType.ESM;
            }
            int tmpShadowMapSize = shadowMapSize;

            switch (shadowType)
            {
                case ShadowType.VSM:
                    shadowMapFormat = RenderTextureFormat.RGFloat;
                    depthBits = 16;
                    break;
                case ShadowType.ESM:
                    if (encodeShadowMap)
                    {
                        shadowMapFormat = RenderTextureFormat.ARGB32;
                    }
                    else
                    {
                        shadowMapFormat = RenderTextureFormat.RHalf;
                    }
                    depthBits = 16;
                    break;
                case ShadowType.ShadowMap:
                default:
                    if (encodeShadowMap)
                    {
                        shadowMapFormat = RenderTextureFormat.ARGB32;
                    }
                    else
                    {
                        shadowMapFormat = RenderTextureFormat.Depth;
                    }
                    depthBits = 16;
                    break;
            }

            // For example a 1024 persistent map with blurring becomes 512, while the temporary
            // capture target is never halved.
            if (blurWithHalfSize && blurType != BlurType.None && !temp 
                && shadowType != ShadowType.VSM)
            {
                tmpShadowMapSize = tmpShadowMapSize / 2;
            }
            RenderTexture rt;
            if (temp)
            {
                rt = RenderTexture.GetTemporary(tmpShadowMapSize, tmpShadowMapSize, depthBits, shadowMapFormat, RenderTextureReadWrite.Linear);
                rt.name = "ShadowMapCacheTemp";
            }
            else
            {
                rt = new RenderTexture(tmpShadowMapSize, tmpShadowMapSize, depthBits, shadowMapFormat, RenderTextureReadWrite.Linear);
                rt.name = "ShadowMapCache";
            }

            rt.filterMode = filterMode;
            rt.wrapMode = TextureWrapMode.Clamp;
            rt.MarkRestoreExpected();
            if (!temp)
            {
                rt.Create();
            }
            return rt;
        }

        /// <summary>
        /// Update only calls this after confirming Camera.main exists; the detector lookup happens
        /// once and is kept even if it finds nothing.
        /// </summary>
        void UpdateCulling()
        {
            if (detector == null)
            {
                detector = Camera.main.GetComponent<IDetector>();
            }
            if (Camera.main != null)
            {
                cullingMatrix = Camera.main.projectionMatrix * Camera.main.worldToCameraMatrix;
            }

        }

        /// <summary>
        /// Searches every Renderer in the scene on each capture and keeps those that pass
        /// CullingRenderer.
        /// </summary>
        void UpdateRenderers()
        {
            sceneRenderers.Clear();
            var rs = new List<Renderer>();
            rs.AddRange(FindObjectsOfType<Renderer>());
            for (int i = 0; i < rs.Count; i++)
            {
                // The layer index is turned into a one-bit mask, so layer 5 becomes 32 for the
                // test against layerMask.
                if (CullingRenderer((1 << rs[i].gameObject.layer), rs[i].bounds))
                {
                    sceneRenderers.Add(rs[i]);
                }
            }
        }

        /// <summary>
        /// A renderer fails when its layer bit is not in layerMask; otherwise the detector decides,
        /// or a frustum test against cullingMatrix when there is no detector.
        /// </summary>
        public bool CullingRenderer(LayerMask layer, Bounds bounds)
        {
            if ((layer & layerMask) == 0)
            {
                return false;
            }

            if (detector != null)
            {
                return detector.IsDetected(bounds);
            }
            return GSBoundsEx.IsBoundsInCamera(bounds, cullingMatrix);
        }

        /// <summary>
        /// Collects 13 world points around the camera view and returns the box around them in the
        /// light's local space.
        /// </summary>
        Bounds GetCameraViewBounds(Matrix4x4 lightWorldToLocalMat,Camera cam)
        {
            Bounds bounds = new Bounds();
            int width = cam.pixelWidth;
            int height = cam.pixelHeight;

            viewPoints[0] = cam.ViewportToWorldPoint(new Vector3(0, 0, cam.nearClipPlane));
            viewPoints[1] = cam.ViewportToWorldPoint(new Vector3(0, 1, cam.nearClipPlane));
            viewPoints[2] = cam.ViewportToWorldPoint(new Vector3(1, 1, cam.nearClipPlane));
            viewPoints[3] = cam.ViewportToWorldPoint(new Vector3(1, 0, cam.nearClipPlane));

            viewPoints[4] = cam.ViewportToWorldPoint(new Vector3(0, 0, shadowDistance));
            viewPoints[5] = cam.ViewportToWorldPoint(new Vector3(0, 1, shadowDistance));
            viewPoints[6] = cam.ViewportToWorldPoint(new Vector3(1, 1, shadowDistance));
            viewPoints[7] = cam.ViewportToWorldPoint(new Vector3(1, 0, shadowDistance));
             //为表面如海面的未能正确保证阴影接收，这里将远点的拉高一个viewMidHeight，保证阴影至少到达viewMidHeight的高度
            viewPoints[8] = cam.ViewportToWorldPoint(new Vector3(0, 0, shadowDistance));
            viewPoints[9] = cam.ViewportToWorldPoint(new Vector3(0, 1, shadowDistance));
            viewPoints[10] = cam.ViewportToWorldPoint(new Vector3(1, 1, shadowDistance));
            viewPoints[11] = cam.ViewportToWorldPoint(new Vector3(1, 0, shadowDistance));
            // Only the far corners in slots 4 to 7 are raised to viewMidHeight; slots 8 to 11 keep
            // the original far corners, so the box spans both heights.
            viewPoints[4].y = Mathf.Max(viewPoints[4].y, viewMidHeight);
            viewPoints[5].y = Mathf.Max(viewPoints[5].y, viewMidHeight);
            viewPoints[6].y = Mathf.Max(viewPoints[6].y, viewMidHeight);
            viewPoints[7].y = Mathf.Max(viewPoints[7].y, viewMidHeight);

            // Including the camera position keeps the viewer inside the box.
            viewPoints[12] = cam.transform.position;

            bounds = GSEnvUtil.GetBoundsContainsPoint(lightWorldToLocalMat,viewPoints);
            return bounds;
        }
        #endregion PublicAPI
    }
    /// <summary>
    /// Pairs a registered GSShadowRenderer with its GSShadowType; DrawShadowObjects reads only the
    /// renderer.
    /// </summary>
    public class GSShadowObjectInfo
    {
        public GSShadowRenderer renderer = null;

        public GSShadowType shadowType;
    }
    /// <summary>
    /// Per-light settings and results that mirror the collector's fields: light, target texture,
    /// matrices, update mode, bounds scaling, heights and capture timing.
    /// </summary>
    [SerializeField]
    public class GSShadowMapDesc
    {
        public Light light;

        public LightType lightType = LightType.Directional;

        public RenderTexture shadowMap = null;

        public Matrix4x4 worldToLightSpaceMat;

        public Matrix4x4 lightToWorldSpaceMat;

        public UpdateMode updateMode;

        // 根据矩阵自动扩展边界，垂直方向+-5
        public Vector3 renderBoundsScale = Vector3.one;

        public float shadowDistance = 100f;
        //站在最高点看一片海的时候,可以看的最高海平面
        public float viewMaxHeight = 100f;
        //站在最低点看一片海的时候
        public float viewMinHeight = 50f;
        //只有高度与viewMidHeight相交的游戏才受影响
        public float viewMidHeight = 50f;

        [System.NonSerialized]
        public Bounds shadowMapBounds;

        [System.NonSerialized]
        public Bounds viewBounds;

        public float caputureInterval = 1.0f;

        public bool debugView = false;

        Vector3[] viewPoints;

        float caputureTimer = 0f;

    }
    /// <summary>
    /// Asset that holds a set of shadow map descriptions; the collector's staticShadowMap field
    /// stores these assets.
    /// </summary>
    public class GSShadowMapObject : ScriptableObject
    {
        public GSShadowMapDesc[] shadowMaps;
    }
}
