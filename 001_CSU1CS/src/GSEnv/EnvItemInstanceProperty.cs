using System;
using UnityEngine;

namespace GSEnv
{
    /// <summary>
    /// One instance of an environment item: its transform, lightmap place and tint.
    /// </summary>
    [Serializable]
    public class EnvItemInstanceProperty
    {
        public Vector3 position;
        public Quaternion rotation;
        public Vector3 scale;
        public Vector4 lightmapUV;
        public float lightmapIndex;
        public Vector4 color;
    }
}
