// Stand-in of Unity Standard Assets' image effects (UnityStandardAssets.ImageEffects): camera components that keep their
// settings; nothing is rendered.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    /// <summary>
    /// Each class holds public fields only and has no OnRenderImage, so putting one on a camera
    /// leaves its image as it is, whereas Unity's Standard Assets effects filter the image through
    /// their shaders.
    /// </summary>
    public enum AAMode
    {
        FXAA2 = 0,
        FXAA3Console = 1,
        FXAA1PresetA = 2,
        FXAA1PresetB = 3,
        NFAA = 4,
        SSAA = 5,
        DLAA = 6,
    }

    public class Antialiasing : MonoBehaviour
    {
        public AAMode mode = AAMode.FXAA3Console;
        public bool showGeneratedNormals = false;
        public float offsetScale = 0.2f;
        public float blurRadius = 18.0f;
        public float edgeThresholdMin = 0.05f;
        public float edgeThreshold = 0.2f;
        public float edgeSharpness = 4.0f;
        public bool dlaaSharp = false;
        public Shader ssaaShader;
        public Shader dlaaShader;
        public Shader nfaaShader;
        public Shader shaderFXAAPreset2;
        public Shader shaderFXAAPreset3;
        public Shader shaderFXAAII;
        public Shader shaderFXAAIII;
    }

    public class BloomAndFlares : MonoBehaviour
    {
        // The quality the game picks for every bloom (its own addition to the effect).
        public static int QualityLevel = 0;

        public float bloomIntensity = 1.0f;
        public float bloomThreshold = 0.5f;
        public float sepBlurSpread = 1.5f;
        public int bloomBlurIterations = 2;
        public float lensflareIntensity = 1.0f;
        public float lensflareThreshold = 0.3f;
    }

    public class BloomPro : MonoBehaviour
    {
        public float bloomIntensity = 1.0f;
        public float bloomThreshold = 0.5f;
    }

    public class ScreenSpaceAmbientOcclusion : MonoBehaviour
    {
        public float m_Radius = 0.4f;
        public float m_OcclusionIntensity = 1.5f;
        public int m_Blur = 2;
        public int m_Downsampling = 2;
    }
}
