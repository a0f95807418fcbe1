/*
 * Drives a global height and distance fog inside a box volume or, when isGlobal is set,
 * everywhere. Each frame, while the main camera is inside the box, Update turns the _GS_FOG shader
 * keyword on and pushes the fog parameters, colour and optional ramp. It turns the keyword off
 * otherwise or when enableFog is false, and OnDisable turns it off as well.
 */
using UnityEngine;
using System; 
 
namespace GSEnv
{
    [ExecuteInEditMode]
    public class GSFogVolume : MonoBehaviour
    {
        public Texture2D fogColorRamp;
        public bool isGlobal = false;

        bool fogging = false;
        public bool enableFog = false;
        public Color fogColor;
        public Vector3 position = Vector3.zero;
        public Vector3 eulerRotation = Vector3.zero;
        public Vector3 size = new Vector3(10, 10, 10f);
        public float fogHeightDensity = 0.002f;
        public float fogHeightFalloff = 0.2f;
        [Range(0, 1.0f)]
        public float fogHeightMinDensity = 0.001f;

        public float fogDistanceDesity = 10;
        public float fogDistanceFalloff = 0.002f;
        [Range(0, 1.0f)]
        public float fogDistanceMinDensity = 0.001f;

        [Range(0.001f, 1.0f)]
        public float fogRange = 1.0f;

        void OnDisable()
        {
            GSShaderGlobalMgr.EnableGlobalKeyword("_GS_FOG", false);
        }

        void Update()
        {
            if (!enableFog)
            {
                GSShaderGlobalMgr.EnableGlobalKeyword("_GS_FOG", false);
                return;
            }
            // Without a main camera the keyword is left as the previous frame set it.
            if (Camera.main == null)
            {
                return;
            }
            bool isEffect = isGlobal || IsInVolume(Camera.main.transform.position);

            if (isEffect)
            {
                fogging = true;
           
                bool bHasRamp = fogColorRamp != null;  
                GSShaderGlobalMgr.EnableGlobalKeyword("_GS_FOG", true);

                // Packed as height density, height falloff, ramp flag 1 or 0, and height minimum
                // density. The second vector holds the distance values, with 0 in z.
                GSShaderGlobalMgr.SetGlobalVector(GSShaderID._GSFogParam, new Vector4(fogHeightDensity, fogHeightFalloff, bHasRamp?1:0, fogHeightMinDensity));
                GSShaderGlobalMgr.SetGlobalVector(GSShaderID._GSFogParam1, new Vector4(fogDistanceDesity, fogDistanceFalloff, 0, fogDistanceMinDensity));
                GSShaderGlobalMgr.SetGlobalColor(GSShaderID._GSFogColor, fogColor);

                // No ramp texture is pushed when none is assigned; only the ramp flag in
                // _GSFogParam changes.
                if (bHasRamp)
                    GSShaderGlobalMgr.SetGlobalTexture(GSShaderID._GSFogRamp, fogColorRamp);
            }
            else if (!isEffect)
            {
                fogging = false;
                GSShaderGlobalMgr.EnableGlobalKeyword("_GS_FOG", false);
            }
        }

        public bool IsInVolume(Vector3 point)
        {
            // Uses the same box test as GSEnvLightingVolume.IsInVolume: the half-size transform is
            // inverted, and the point must land in the cube from -1 to 1.
            Matrix4x4 m = Matrix4x4.TRS(position, Quaternion.Euler(eulerRotation), size * 0.5f);
            m = m.inverse;
            Vector3 p = m * new Vector4(point.x, point.y, point.z, 1);

            if (p.x >= -1 && p.x <= 1 && p.y >= -1 && p.y <= 1 && p.z >= -1 && p.z <= 1)
            {
                return true;
            }
            return false;
        }
    }
}
