// Stand-in for Unity's Mesh, MeshFilter and CombineInstance: vertex data is kept on the CPU and bounds are computed from it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class Mesh : Object
    {
        Vector3[] m_Vertices = new Vector3[0];
        Vector3[] m_Normals = new Vector3[0];
        Vector2[] m_Uv = new Vector2[0];
        Color[] m_Colors = new Color[0];
        List<int[]> m_SubMeshes = new List<int[]> { new int[0] };

        public Bounds bounds;

        public int vertexCount { get { return m_Vertices.Length; } }

        // Setters copy, getters hand out copies, as Unity does.
        public Vector3[] vertices { get { return (Vector3[])m_Vertices.Clone(); } set { m_Vertices = (Vector3[])value.Clone(); RecalculateBounds(); } }
        /// <summary>
        /// No length check here; Unity reports an error and rejects normals whose count differs
        /// from the vertex count.
        /// </summary>
        public Vector3[] normals { get { return (Vector3[])m_Normals.Clone(); } set { m_Normals = (Vector3[])value.Clone(); } }
        public Vector2[] uv { get { return (Vector2[])m_Uv.Clone(); } set { m_Uv = (Vector2[])value.Clone(); } }
        public Color[] colors { get { return (Color[])m_Colors.Clone(); } set { m_Colors = (Color[])value.Clone(); } }

        public int[] triangles
        {
            get
            {
                var all = new List<int>();
                foreach (var sub in m_SubMeshes) all.AddRange(sub);
                return all.ToArray();
            }
            set
            {
                // Indices are not checked against the vertex count, and bounds are left as they
                // are; Unity rejects out-of-range indices and recalculates bounds when triangles
                // are set.
                m_SubMeshes = new List<int[]> { (int[])value.Clone() };
            }
        }

        public void SetVertices(List<Vector3> inVertices) { m_Vertices = inVertices.ToArray(); RecalculateBounds(); }
        public void SetNormals(List<Vector3> inNormals) { m_Normals = inNormals.ToArray(); }

        public void Clear()
        {
            m_Vertices = new Vector3[0];
            m_Normals = new Vector3[0];
            m_Uv = new Vector2[0];
            m_Colors = new Color[0];
            m_SubMeshes = new List<int[]> { new int[0] };
            bounds = new Bounds();
        }

        public void RecalculateBounds()
        {
            if (m_Vertices.Length == 0)
            {
                bounds = new Bounds();
                return;
            }
            Vector3 min = m_Vertices[0], max = m_Vertices[0];
            for (int i = 1; i < m_Vertices.Length; i++)
            {
                min = Vector3.Min(min, m_Vertices[i]);
                max = Vector3.Max(max, m_Vertices[i]);
            }
            bounds = new Bounds((min + max) * 0.5f, max - min);
        }

        // Appends the meshes' vertex data; with useMatrices positions and normals go through each transform.
        public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes, bool useMatrices)
        {
            var verts = new List<Vector3>();
            var norms = new List<Vector3>();
            var uvs = new List<Vector2>();
            var cols = new List<Color>();
            var subs = new List<int[]>();
            var merged = new List<int>();
            foreach (var ci in combine)
            {
                Mesh m = ci.mesh;
                if (m == null) continue;
                int baseIndex = verts.Count;
                foreach (var v in m.m_Vertices) verts.Add(useMatrices ? ci.transform.MultiplyPoint3x4(v) : v);
                foreach (var v in m.m_Normals) norms.Add(useMatrices ? ci.transform.MultiplyVector(v).normalized : v);
                uvs.AddRange(m.m_Uv);
                cols.AddRange(m.m_Colors);
                int[] src = m.m_SubMeshes[Math.Min(ci.subMeshIndex, m.m_SubMeshes.Count - 1)];
                var dst = new int[src.Length];
                for (int i = 0; i < src.Length; i++) dst[i] = src[i] + baseIndex;
                if (mergeSubMeshes) merged.AddRange(dst);
                else subs.Add(dst);
            }
            m_Vertices = verts.ToArray();
            m_Normals = norms.ToArray();
            m_Uv = uvs.ToArray();
            m_Colors = cols.ToArray();
            m_SubMeshes = mergeSubMeshes ? new List<int[]> { merged.ToArray() } : subs;
            if (m_SubMeshes.Count == 0) m_SubMeshes.Add(new int[0]);
            RecalculateBounds();
        }

        internal override void AfterCloned(Object original) { ((Mesh)original).CopyTo(this); }

        internal void CopyTo(Mesh target)
        {
            target.m_Vertices = (Vector3[])m_Vertices.Clone();
            target.m_Normals = (Vector3[])m_Normals.Clone();
            target.m_Uv = (Vector2[])m_Uv.Clone();
            target.m_Colors = (Color[])m_Colors.Clone();
            target.m_SubMeshes = new List<int[]>();
            foreach (var sub in m_SubMeshes) target.m_SubMeshes.Add((int[])sub.Clone());
            target.bounds = bounds;
        }
    }

    public partial struct CombineInstance
    {
        public Mesh mesh;
        public int subMeshIndex;
        public Matrix4x4 transform;
    }

    public partial class MeshFilter : Component
    {
        Mesh m_Mesh;
        bool m_Instanced;

        public Mesh sharedMesh
        {
            get { return m_Mesh; }
            set { m_Mesh = value; m_Instanced = false; }
        }

        // The first read makes a copy owned by this filter, as Unity does.
        public Mesh mesh
        {
            get
            {
                if (m_Mesh != null && !m_Instanced)
                {
                    var copy = new Mesh();
                    m_Mesh.CopyTo(copy);
                    copy.name = m_Mesh.name + " Instance";
                    m_Mesh = copy;
                    m_Instanced = true;
                }
                return m_Mesh;
            }
            set { m_Mesh = value; m_Instanced = true; }
        }
    }
}
