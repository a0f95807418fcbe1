using System.Collections.Generic;
using UnityEngine;

namespace GSFXUtil
{
    /// <summary>
    /// One afterimage copy inside the combined ghost mesh: vertices index*vertCount onwards in the
    /// shared vertex and normal lists, and its alpha at alphaRealtimeArray[index].
    /// </summary>
    public class GSGhostSubmesh
    {
        public int index;
        public int vertCount;
        public float liveTime = 0;
        public float maxLiveTime = 0;

        public List<Vector3> ghostMeshVerts;
        public List<Vector3> ghostMeshNormals;
        public float[] alphaRealtimeArray;

        public GSGhostSubmesh(int index, int vertCount)
        {
            this.index = index;
            this.vertCount = vertCount;
        }

        public void RefreshVertColor(float alpha)
        {
            alphaRealtimeArray[index] = alpha;
        }

        // Copies a baked pose into this copy's range.
        public void RefreshVertPosAndColor(float alpha, Vector3[] verts, Vector3[] normals)
        {
            int offset = index * vertCount;
            for (int i = 0; i < vertCount; i++)
            {
                ghostMeshVerts[offset + i] = verts[i];
                ghostMeshNormals[offset + i] = normals[i];
            }
            RefreshVertColor(alpha);
        }
    }
}
