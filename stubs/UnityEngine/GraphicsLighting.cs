// Stand-in for Unity's lights, render, lightmap and quality settings: values are kept, nothing is lit.
using System.Collections.Generic;
using UnityEngine.Rendering;

namespace UnityEngine
{
    public enum LightType { Spot = 0, Directional = 1, Point = 2, Area = 3 }

    public enum LightShadows { None = 0, Hard = 1, Soft = 2 }

    public enum FogMode { Linear = 1, Exponential = 2, ExponentialSquared = 3 }

    public enum LightmapsMode { NonDirectional = 0, CombinedDirectional = 1 }

    public partial class Light : Behaviour
    {
        static readonly List<Light> s_Lights = new List<Light>();

        public LightType type = LightType.Point;
        public Color color = Color.white;
        public float intensity = 1f;
        public float range = 10f;
        public LightShadows shadows;
        public float shadowStrength = 1f;
        public float bounceIntensity = 1f;
        public int cullingMask = -1;

        public Light()
        {
            lock (s_Lights) s_Lights.Add(this);
        }

        // Active lights of the type whose culling mask takes the layer.
        public static Light[] GetLights(LightType type, int layer)
        {
            var list = new List<Light>();
            lock (s_Lights)
            {
                s_Lights.RemoveAll(l => l == null);
                foreach (var l in s_Lights)
                    if (l.isActiveAndEnabled && l.type == type && (l.cullingMask & (1 << layer)) != 0)
                        list.Add(l);
            }
            return list.ToArray();
        }
    }

    public static partial class RenderSettings
    {
        public static bool fog;
        public static FogMode fogMode = FogMode.ExponentialSquared;
        public static Color fogColor = Color.gray;
        public static float fogDensity = 0.01f;
        public static float fogStartDistance;
        public static float fogEndDistance = 300f;
        public static AmbientMode ambientMode = AmbientMode.Skybox;
        public static Color ambientSkyColor;
        public static Color ambientEquatorColor;
        public static Color ambientGroundColor;
        public static Color ambientLight;
        public static float ambientIntensity = 1f;
        public static SphericalHarmonicsL2 ambientProbe;
        public static Color subtractiveShadowColor;
        public static Material skybox;
        public static float haloStrength = 0.5f;
        public static float flareStrength = 1f;
        public static float flareFadeSpeed = 3f;
        public static DefaultReflectionMode defaultReflectionMode;
        public static int defaultReflectionResolution = 128;
        public static int reflectionBounces = 1;
        public static float reflectionIntensity = 1f;
        public static Cubemap customReflection;
    }

    public partial class LightmapData
    {
        public Texture2D lightmapColor;
        public Texture2D lightmapDir;
        public Texture2D shadowMask;
    }

    public static partial class LightmapSettings
    {
        public static LightmapData[] lightmaps = new LightmapData[0];
        public static LightmapsMode lightmapsMode = LightmapsMode.CombinedDirectional;
    }

    public static partial class QualitySettings
    {
        /// <summary>
        /// Starts at level 2 here, while Unity starts at the level picked in the project's quality
        /// settings.
        /// </summary>
        static int s_Level = 2;

        static readonly string[] s_Names = { "Very Low", "Low", "Medium", "High", "Very High", "Ultra" };

        public static int GetQualityLevel() { return s_Level; }

        /// <summary>
        /// The applyExpensiveChanges flag is ignored and only the index is stored, clamped to 0..5;
        /// Unity uses the flag to decide whether costly changes such as anti-aliasing are applied
        /// at once.
        /// </summary>
        public static void SetQualityLevel(int index, bool applyExpensiveChanges)
        {
            s_Level = Mathf.Clamp(index, 0, s_Names.Length - 1);
        }
    }
}
