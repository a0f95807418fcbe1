/*
 * Gathers the renderer's shader-wide state behind static methods. This covers a maximum shader LOD
 * per quality tier, depth offset and point light globals, snow keywords and textures, and an
 * indirect lightmap intensity that is clamped to 0..1, stored and sent to shaders. Lightmap
 * texture arrays are rebuilt from LightmapSettings only after NeedUpdateLightmap marks them dirty.
 * GSShaderID turns property names into integer IDs once; Init calls its Init first, and the
 * ID-based setters depend on that. Awake calls Init, so the component sets things up on its own
 * when it loads.
 */
using System.Collections.Generic;
using GSEnv;
using UnityEngine;

namespace GSEnv
{
    //global shader variant altas.
    [ExecuteInEditMode]
    public class GSShaderGlobalMgr : MonoBehaviour
    {
        /// <summary>
        /// Filled by Init with the first directional light found, and only while it is still null.
        /// </summary>
        public static Light mainLight;
        private static Texture2DArray lightmapArray;
        private static Texture2DArray shadowMaskArray;
        /// <summary>
        /// Set by NeedUpdateLightmap and cleared by SetLightmaps once it has processed existing
        /// lightmaps.
        /// </summary>
        private static bool isLightmapDirty;
        /// <summary>
        /// Last indirect lightmap intensity: Init resets it to 1, and the setter clamps it to 0..1.
        /// </summary>
        private static float indirectInstensity;
        public static Vector3 globalPointLight;
        public static Color globalPointLightColor;

        public GSShaderQualityLevel shaderQuality;
        public float _OffsetFactorDefault;
        public float _OffsetUnitsDefault;

        /// <summary>
        /// Caps Shader.globalMaximumLOD per quality tier, from 600 for Ultimate down to 300 for
        /// Low; any other value leaves the current cap as it is.
        /// </summary>
        public static void UpdateQuality(GSShaderQualityLevel quality)
        {
            switch (quality)
            {
                case GSShaderQualityLevel.Ultimate:
                    Shader.globalMaximumLOD = 600;
                    break;
                case GSShaderQualityLevel.High:
                    Shader.globalMaximumLOD = 500;
                    break;
                case GSShaderQualityLevel.Medium:
                    Shader.globalMaximumLOD = 400;
                    break;
                case GSShaderQualityLevel.Low:
                    Shader.globalMaximumLOD = 300;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Looks the names up as strings on each call instead of through GSShaderID, so it does not
        /// depend on Init having run.
        /// </summary>
        public static void SetShaderGlobalOffset(float _OffsetFactor, float _OffsetUnits)
        {
            Shader.SetGlobalFloat("_OffsetFactor", _OffsetFactor);
            Shader.SetGlobalFloat("_OffsetUnits", _OffsetUnits);
        }

        /// <summary>
        /// ExecuteInEditMode makes Awake, and so Init, run in the editor as well as in play mode.
        /// </summary>
        public void Awake()
        {
            Init();
        }

        /// <summary>
        /// Registers the property IDs first, because the SetGlobalFloat below uses one of them.
        /// Each call resets the indirect intensity to 1 and clears keywordEntrys.
        /// </summary>
        public static void Init()
        {
            GSShaderID.Init();
            if (mainLight == null)
            {
                var lights = Light.GetLights(LightType.Directional, 0);
                if (lights.Length > 0)
                {
                    mainLight = lights[0];
                }
            }

            indirectInstensity = 1;
            Shader.SetGlobalFloat(GSShaderID._GSIndirectIntensity, indirectInstensity);

            keywordEntrys.Clear();
        }

        public static void EnableGlobalPointLight(bool enable)
        {
            if (enable)
            {
                Shader.EnableKeyword("_GS_POINT_LIGHT");
            }
            else
            {
                Shader.DisableKeyword("_GS_POINT_LIGHT");
            }
        }

        public static void SetGlobalPointLight(Vector4 position, Color color)
        {
            Shader.SetGlobalVector(GSShaderID._GSPointLightPos, position);
            Shader.SetGlobalColor(GSShaderID._GSPointLightColor, color);
        }

        /// <summary>
        /// Clamps before storing, so GetIndirectLightmapIntensity returns the clamped value;
        /// setting 1.5 stores and sends 1.
        /// </summary>
        public static void SetIndirectLightmapIntensity(float intensity)
        {
            indirectInstensity = Mathf.Clamp01(intensity);
            Shader.SetGlobalFloat(GSShaderID._GSIndirectIntensity, indirectInstensity);
        }

        public static float GetIndirectLightmapIntensity()
        {
            return indirectInstensity;
        }

        private static bool IsSupportShadowMask()
        {
            return false;
        }

        private static bool IsSupportInDirect()
        {
            return false;
        }

        /// <summary>
        /// Builds one texture array from textures of the same size and format, taking width,
        /// height, format and mip count from the first texture. Returns null for empty input or any
        /// mismatch. Element 0 of each source texture is copied into slice i with
        /// Graphics.CopyTexture.
        /// </summary>
        private static Texture2DArray CombineTextureArray(Texture2D[] textures, string name)
        {
            if (textures.Length == 0)
            {
                return null;
            }

            GSEnvUtil.ProfileBegin("CombineTextureArray");

            int width = textures[0].width;
            int height = textures[0].height;
            TextureFormat format = textures[0].format;
            int mipmapCount = textures[0].mipmapCount;

            for (var i = 1; i < textures.Length; i++)
            {
                var t = textures[i];
                if (t.width != width || t.height != height || format != t.format)
                {
                    GSEnvUtil.LogImpt("combine texture array, size and format must same! ");
                    return null;
                }
            }

            // A mip chain is requested only when the first texture has more than one mip level.
            var array = new Texture2DArray(width, height, textures.Length, format, mipmapCount > 1);
            array.name = name;
            for (var i = 0; i < textures.Length; i++)
            {
                Graphics.CopyTexture(textures[i], 0, array, i);
            }
            GSEnvUtil.ProfileEnd();
            return array;
        }

        public static Texture2DArray GetIndirectLightArray()
        {
            return lightmapArray;
        }

        public static Texture2DArray GetShadowMaskArray()
        {
            return shadowMaskArray;
        }

        /// <summary>
        /// Marks the lightmaps dirty and rebuilds at once; SetLightmaps on its own does nothing
        /// unless this flag is set.
        /// </summary>
        public static void NeedUpdateLightmap()
        {
            isLightmapDirty = true;
            SetLightmaps();
        }

        public static void SetLightmaps()
        {
            GSEnvUtil.ProfileBegin("SetLightmaps");
            // If the scene has no lightmaps yet, the flag stays set, so a later call rebuilds once
            // lightmaps exist.
            if (LightmapSettings.lightmaps.Length > 0 && isLightmapDirty)
            {
                var lightmapData = LightmapSettings.lightmaps;

                if (IsSupportInDirect())
                {
                    var lightmaps = new List<Texture2D>();
                    for (int i = 0; i < lightmapData.Length; i++)
                    {
                        // Null colour maps are skipped, so the array holds only the lightmaps that
                        // are present.
                        if (lightmapData[i].lightmapColor != null)
                        {
                            lightmaps.Add(lightmapData[i].lightmapColor);
                        }
                    }

                    // The previous array is destroyed before it is replaced.
                    if (lightmapArray != null)
                    {
                        Object.Destroy(lightmapArray);
                    }
                    lightmapArray = CombineTextureArray(lightmaps.ToArray(), "IndirectTextureArray");
                }

                if (IsSupportShadowMask())
                {
                    var shadowmasks = new List<Texture2D>();
                    for (int i = 0; i < lightmapData.Length; i++)
                    {
                        if (lightmapData[i].shadowMask != null)
                        {
                            shadowmasks[i] = lightmapData[i].shadowMask;
                        }
                    }
                    if (shadowMaskArray != null)
                    {
                        Object.Destroy(shadowMaskArray);
                    }
                    if (shadowMaskArray == null)
                    {
                        shadowMaskArray = CombineTextureArray(shadowmasks.ToArray(), "ShadowMaskTextureArray");
                    }
                }

                isLightmapDirty = false;
            }
            GSEnvUtil.ProfileEnd();
        }

        /// <summary>
        /// The full and lite snow keywords are always switched together.
        /// </summary>
        public static void EnableEnvSnowMap(bool enable)
        {
            if (enable)
            {
                Shader.EnableKeyword("_GS_ENV_SNOW");
                Shader.EnableKeyword("_GS_ENV_SNOW_LITE");
            }
            else
            {
                Shader.DisableKeyword("_GS_ENV_SNOW");
                Shader.DisableKeyword("_GS_ENV_SNOW_LITE");
            }
        }

        public static void SetSnowMap(Texture2D texture, Texture2D normal, Vector4 param, Color color)
        {
            Shader.SetGlobalTexture(GSShaderID._GSSnowMap, texture);
            Shader.SetGlobalVector(GSShaderID._GSSnowMapParam, param);
            Shader.SetGlobalColor(GSShaderID._GSSnowColor, color);
        }

        private static Dictionary<string, int> keywordEntrys = new Dictionary<string, int>();

        /// <summary>
        /// Toggles any global shader keyword by name.
        /// </summary>
        public static void EnableGlobalKeyword(string keyword, bool enable)
        {
            if (enable)
            {
                Shader.EnableKeyword(keyword);
            }
            else if (!enable)
            {
                Shader.DisableKeyword(keyword);
            }
        }

        /// <summary>
        /// These wrappers expect IDs from GSShaderID, whose fields hold 0 until GSShaderID.Init has
        /// run.
        /// </summary>
        public static void SetGlobalTexture(int propertyID, Texture2D texture)
        {
            Shader.SetGlobalTexture(propertyID, texture);
        }

        public static void SetGlobalFloat(int propertyID, float value)
        {
            Shader.SetGlobalFloat(propertyID, value);
        }

        public static void SetGlobalColor(int propertyID, Color color)
        {
            Shader.SetGlobalColor(propertyID, color);
        }

        public static void SetGlobalVector(int propertyID, Vector4 value)
        {
            Shader.SetGlobalVector(propertyID, value);
        }
    }
}

/// <summary>
/// Caches Shader.PropertyToID results for the global property names as static integer fields. Until
/// Init runs, every field is 0.
/// </summary>
public class GSShaderID
{
    private static bool inited = false;

    public static int _Lightmap;
    public static int _GSIndirectIntensity;
    public static int _GSLightmapIndirectArray;
    public static int _GSLightmapShadowmaskArray;
    public static int _GSIndirectLightmap;
    public static int _GSIndirrectLigmapST;
    public static int _GSLightmapUVs;
    public static int _GSLightmapIndexs;
    public static int _GSColors;
    public static int _GSPointLightPos;
    public static int _GSPointLightColor;
    public static int _GSSnowMap;
    public static int _GSSnowNormalMap;
    public static int _GSSnowMapParam;
    public static int _GSSnowColor;
    public static int _Cutoff;
    public static int _MainTex;
    public static int _ShadowBias;
    public static int _GSEncodeDepth;
    public static int _GS_ESM_C;
    public static int _GS_VSMExpansion;
    public static int _GS_VSMMinVariance;
    public static int _GS_DepthCutout;
    public static int _GSFogRamp;
    public static int _GSFogParam;
    public static int _GSFogParam1;
    public static int _GSFogColor;
    public static int _GSFogSunColor;
    public static int _GSFogSunDir;

    /// <summary>
    /// The inited flag makes repeat calls return at once; Shader.PropertyToID gives the same ID for
    /// a name for the whole run, so filling the fields once is enough.
    /// </summary>
    public static void Init()
    {
        if (inited)
            return;

        _Lightmap = Shader.PropertyToID("_Lightmap");
        _GSIndirectIntensity = Shader.PropertyToID("_GSIndirectIntensity");
        _GSLightmapIndirectArray = Shader.PropertyToID("_GSLightmapIndirectArray");
        _GSLightmapShadowmaskArray = Shader.PropertyToID("_GSLightmapShadowmaskArray");
        _GSIndirectLightmap = Shader.PropertyToID("_GSIndirectLightmap");
        _GSIndirrectLigmapST = Shader.PropertyToID("_GSIndirrectLigmapST");
        _GSLightmapUVs = Shader.PropertyToID("_GSLightmapUVs");
        _GSLightmapIndexs = Shader.PropertyToID("_GSLightmapIndexs");
        _GSColors = Shader.PropertyToID("_GSColors");
        _GSPointLightPos = Shader.PropertyToID("_GSPointLightPos");
        _GSPointLightColor = Shader.PropertyToID("_GSPointLightColor");
        _GSSnowMap = Shader.PropertyToID("_GSSnowMap");
        _GSSnowNormalMap = Shader.PropertyToID("_GSSnowNormalMap");
        _GSSnowMapParam = Shader.PropertyToID("_GSSnowMapParam");
        _GSSnowColor = Shader.PropertyToID("_GSSnowColor");
        _Cutoff = Shader.PropertyToID("_Cutoff");
        _MainTex = Shader.PropertyToID("_MainTex");
        _ShadowBias = Shader.PropertyToID("_ShadowBias");
        _GSEncodeDepth = Shader.PropertyToID("_GSEncodeDepth");
        _GS_ESM_C = Shader.PropertyToID("_GS_ESM_C");
        _GS_VSMExpansion = Shader.PropertyToID("_GS_VSMExpansion");
        _GS_VSMMinVariance = Shader.PropertyToID("_GS_VSMMinVariance");
        _GS_DepthCutout = Shader.PropertyToID("_GS_DepthCutout");

        _GSFogRamp = Shader.PropertyToID("_GSFogRamp");
        _GSFogParam = Shader.PropertyToID("_GSFogParam");
        _GSFogParam1 = Shader.PropertyToID("_GSFogParam1");
        _GSFogColor = Shader.PropertyToID("_GSFogColor");
        _GSFogSunColor = Shader.PropertyToID("_GSFogSunColor");
        _GSFogSunDir = Shader.PropertyToID("_GSFogSunDir");

        inited = true;
    }
}
