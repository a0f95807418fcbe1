/*
 * Describes lighting volumes: boxes in the world that each carry a directional light target, a
 * linear fog target, textures and a priority. On each DoLerp call the property classes step the
 * live main light, the indirect lightmap intensity and the RenderSettings fog a fraction toward
 * their targets, and report when these are close enough. DoCapture copies the live values back in
 * as new targets. GSEnvLightingVolume tests whether a point is inside and runs both blends
 * together.
 */
using UnityEngine;
using System; 

namespace GSEnv
{
    [Serializable]
    public class GSEnvDirLightProperty
    {
        public Color lightColor = Color.white; 
        public float intensity = 1.0f;
        public float indirectLightmapIntensity = 1.0f;

        /// <summary>
        /// Each call moves the light lerpSpeed of the remaining distance. From intensity 0 toward 1
        /// at 0.5, that gives 0.5, 0.75, 0.875. The blend is done once intensity, colour and the
        /// indirect lightmap intensity are all within 0.01.
        /// </summary>
        public bool DoLerp(Light mainLight, float lerpSpeed)
        {
            Color dstClr = Color.Lerp(mainLight.color, this.lightColor, lerpSpeed);
            float dstItsty = Mathf.Lerp(mainLight.intensity, this.intensity, lerpSpeed);
            // Indirect lightmap intensity is blended as well and is part of the done test, against
            // its target clamped to 0..1 as the global manager does.
            float indirectLightmapIntensity = Mathf.Lerp(GSShaderGlobalMgr.GetIndirectLightmapIntensity(), this.indirectLightmapIntensity, lerpSpeed);

            mainLight.color = dstClr;
            mainLight.intensity = dstItsty;
            GSShaderGlobalMgr.SetIndirectLightmapIntensity(indirectLightmapIntensity);

            if (Mathf.Abs(mainLight.intensity - this.intensity) < 0.01f &&
                Vector4.Distance(mainLight.color, this.lightColor) < 0.01f &&
                Mathf.Abs(GSShaderGlobalMgr.GetIndirectLightmapIntensity() - Mathf.Clamp01(this.indirectLightmapIntensity)) < 0.01f)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Copies the live light and indirect lightmap intensity in as targets, so a later DoLerp
        /// aims at this captured state.
        /// </summary>
        public void DoCapture(Light mainLight)
        {
            lightColor = mainLight.color;
            intensity = mainLight.intensity;
            indirectLightmapIntensity = GSShaderGlobalMgr.GetIndirectLightmapIntensity();
        }
    } 

    [Serializable]
    public class GSEnvLinearFogProperty
    {
        public Color fogColor = Color.grey;

        public float forStart = 10.0f;
        public float forEnd = 50.0f;

        /// <summary>
        /// Uses the same stepping as the light blend: fog start going from 0 toward 10 at lerpSpeed
        /// 0.5 gives 5, 7.5, 8.75. Distances must be within 0.01 to finish, but colour only within
        /// 0.1.
        /// </summary>
        public bool DoLerp(float lerpSpeed)
        {
            Color dstClr = Color.Lerp(RenderSettings.fogColor, this.fogColor, lerpSpeed);
            float dstStart = Mathf.Lerp(RenderSettings.fogStartDistance, this.forStart, lerpSpeed);
            float dstEnd = Mathf.Lerp(RenderSettings.fogEndDistance, this.forEnd, lerpSpeed);

            RenderSettings.fogColor = dstClr;
            RenderSettings.fogStartDistance = dstStart;
            RenderSettings.fogEndDistance = dstEnd;

            if (Mathf.Abs(dstStart - this.forStart) < 0.01f &&
                Mathf.Abs(dstEnd - this.forEnd) < 0.01f &&
                Vector4.Distance(dstClr, this.fogColor) < 0.1f)
            {
                return true;
            }
            return false;
        }

        public void DoCapture()
        {
            fogColor = RenderSettings.fogColor;
            forStart = RenderSettings.fogStartDistance;
            forEnd = RenderSettings.fogEndDistance;
        }
    }

    [Serializable]
    public class GSEnvLightingVolume
    { 
        public string name;

        public GSEnvDirLightProperty lightProperty;
        public GSEnvLinearFogProperty fogProperty;
        public Texture2D fogRamp;
        public Texture2D snowMap;
        /// <summary>
        /// When volumes overlap, the manager's search picks the higher priority.
        /// </summary>
        public int priority;

        public Vector3 position = Vector3.zero;
        public Vector3 eulerRotation = Vector3.zero;
        public Vector3 size = new Vector3(10, 10, 10f);
        public bool IsInVolume(Vector3 point)
        {
            // Scaling by half the size means the inverted matrix maps the box onto the cube from
            // -1 to 1. With position zero and size 10, point (4,0,0) becomes x 0.8 and is inside,
            // while (6,0,0) becomes 1.2 and is outside.
            Matrix4x4 m = Matrix4x4.TRS(position, Quaternion.Euler(eulerRotation), size * 0.5f);
            m = m.inverse;
            Vector3 p = m * new Vector4(point.x, point.y, point.z, 1);

            // Points on the faces count as inside.
            if (p.x >= -1 && p.x <= 1 && p.y >= -1 && p.y <= 1 && p.z >= -1 && p.z <= 1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Orders by ascending priority and ignores the instance it is called on.
        /// </summary>
        public int Compare(GSEnvLightingVolume x, GSEnvLightingVolume y)
        {
            if (x.priority < y.priority)
                return -1;
            else if (x.priority > y.priority)
                return 1;
            else
                return 0;
        }

        public bool DoLerp(Light mainLight, float lerpSpeed)
        {
            // Compound &= evaluates both calls, so the fog keeps blending after the light is done.
            // The result is true only when both blends are done.
            bool isDoneAll = true;

            isDoneAll &= this.lightProperty.DoLerp(mainLight, lerpSpeed);
            isDoneAll &= this.fogProperty.DoLerp(lerpSpeed);
            return isDoneAll;
        }
    } 
}
