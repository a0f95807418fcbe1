// Stand-in for Unity's Shader, Material, MaterialPropertyBlock and ShaderVariantCollection: values are kept, nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class Shader : Object
    {
        static readonly Dictionary<string, int> s_Ids = new Dictionary<string, int>();
        static readonly Dictionary<string, Shader> s_Shaders = new Dictionary<string, Shader>();
        static readonly HashSet<string> s_Keywords = new HashSet<string>();
        static readonly Dictionary<int, object> s_Globals = new Dictionary<int, object>();

        public static int globalMaximumLOD = int.MaxValue;

        /// <summary>
        /// Any name gives a shader here, made and cached on first request; Unity returns null for a
        /// shader it cannot find.
        /// </summary>
        public static Shader Find(string name)
        {
            Shader shader;
            if (!s_Shaders.TryGetValue(name, out shader))
            {
                shader = new Shader();
                shader.name = name;
                s_Shaders[name] = shader;
            }
            return shader;
        }

        // Ids are handed out in order of first use, from 1 up.
        public static int PropertyToID(string name)
        {
            lock (s_Ids)
            {
                int id;
                if (!s_Ids.TryGetValue(name, out id))
                {
                    id = s_Ids.Count + 1;
                    s_Ids[name] = id;
                }
                return id;
            }
        }

        public static void EnableKeyword(string keyword) { s_Keywords.Add(keyword); }
        public static void DisableKeyword(string keyword) { s_Keywords.Remove(keyword); }
        public static bool IsKeywordEnabled(string keyword) { return s_Keywords.Contains(keyword); }

        public static void SetGlobalFloat(string name, float value) { s_Globals[PropertyToID(name)] = value; }
        public static void SetGlobalFloat(int id, float value) { s_Globals[id] = value; }
        public static void SetGlobalColor(string name, Color value) { s_Globals[PropertyToID(name)] = value; }
        public static void SetGlobalColor(int id, Color value) { s_Globals[id] = value; }
        public static void SetGlobalVector(string name, Vector4 value) { s_Globals[PropertyToID(name)] = value; }
        public static void SetGlobalVector(int id, Vector4 value) { s_Globals[id] = value; }
        public static void SetGlobalMatrix(string name, Matrix4x4 value) { s_Globals[PropertyToID(name)] = value; }
        public static void SetGlobalMatrix(int id, Matrix4x4 value) { s_Globals[id] = value; }
        public static void SetGlobalTexture(string name, Texture value) { s_Globals[PropertyToID(name)] = value; }
        public static void SetGlobalTexture(int id, Texture value) { s_Globals[id] = value; }
    }

    public partial class ShaderVariantCollection : Object
    {
        /// <summary>
        /// Empty here; Unity compiles and prewarms the collection's shader variants.
        /// </summary>
        public void WarmUp() { }
    }

    // Property values of a material or block, keyed by property id.
    public partial class MaterialPropertyBlock
    {
        internal readonly Dictionary<int, object> m_Values = new Dictionary<int, object>();

        public void Clear() { m_Values.Clear(); }

        public void SetFloat(string name, float value) { m_Values[Shader.PropertyToID(name)] = value; }
        public void SetFloat(int id, float value) { m_Values[id] = value; }
        public void SetInt(string name, int value) { m_Values[Shader.PropertyToID(name)] = (float)value; }
        public void SetInt(int id, int value) { m_Values[id] = (float)value; }
        public void SetColor(string name, Color value) { m_Values[Shader.PropertyToID(name)] = value; }
        public void SetColor(int id, Color value) { m_Values[id] = value; }
        public void SetVector(string name, Vector4 value) { m_Values[Shader.PropertyToID(name)] = value; }
        public void SetVector(int id, Vector4 value) { m_Values[id] = value; }
        public void SetMatrix(string name, Matrix4x4 value) { m_Values[Shader.PropertyToID(name)] = value; }
        public void SetMatrix(int id, Matrix4x4 value) { m_Values[id] = value; }
        public void SetTexture(string name, Texture value) { m_Values[Shader.PropertyToID(name)] = value; }
        public void SetTexture(int id, Texture value) { m_Values[id] = value; }
        public void SetFloatArray(string name, float[] values) { m_Values[Shader.PropertyToID(name)] = (float[])values.Clone(); }
        public void SetFloatArray(int id, float[] values) { m_Values[id] = (float[])values.Clone(); }
        public void SetFloatArray(int id, List<float> values) { m_Values[id] = values.ToArray(); }
        public void SetVectorArray(string name, Vector4[] values) { m_Values[Shader.PropertyToID(name)] = (Vector4[])values.Clone(); }
        public void SetVectorArray(int id, Vector4[] values) { m_Values[id] = (Vector4[])values.Clone(); }
        public void SetVectorArray(int id, List<Vector4> values) { m_Values[id] = values.ToArray(); }
        public void SetMatrixArray(string name, Matrix4x4[] values) { m_Values[Shader.PropertyToID(name)] = (Matrix4x4[])values.Clone(); }
        public void SetMatrixArray(int id, Matrix4x4[] values) { m_Values[id] = (Matrix4x4[])values.Clone(); }
        public void SetMatrixArray(int id, List<Matrix4x4> values) { m_Values[id] = values.ToArray(); }

        public float GetFloat(string name) { return GetFloat(Shader.PropertyToID(name)); }
        public float GetFloat(int id) { object v; return m_Values.TryGetValue(id, out v) && v is float ? (float)v : 0f; }
        public int GetInt(int id) { return (int)GetFloat(id); }
        public Color GetColor(string name) { return GetColor(Shader.PropertyToID(name)); }
        public Color GetColor(int id) { object v; return m_Values.TryGetValue(id, out v) && v is Color ? (Color)v : default(Color); }
        public Texture GetTexture(string name) { return GetTexture(Shader.PropertyToID(name)); }
        public Texture GetTexture(int id) { object v; return m_Values.TryGetValue(id, out v) ? v as Texture : null; }
        public float[] GetFloatArray(string name) { object v; return m_Values.TryGetValue(Shader.PropertyToID(name), out v) ? v as float[] : null; }

        internal void CopyFrom(MaterialPropertyBlock other)
        {
            m_Values.Clear();
            foreach (var kv in other.m_Values)
                m_Values[kv.Key] = kv.Value;
        }
    }

    public partial class Material : Object
    {
        Dictionary<int, object> m_Values = new Dictionary<int, object>();
        Dictionary<string, string> m_Tags = new Dictionary<string, string>();
        List<string> m_Keywords = new List<string>();
        int m_RenderQueue = -1;

        public Shader shader;
        public bool enableInstancing;

        // A blank material, as Resources hands out.
        Material() : this((Shader)null) { }

        public Material(Shader shader)
        {
            this.shader = shader;
            name = shader != null ? shader.name : string.Empty;
        }

        public Material(Material source)
        {
            CopyPropertiesFromMaterial(source);
            shader = source.shader;
            name = source.name;
            enableInstancing = source.enableInstancing;
            m_RenderQueue = source.m_RenderQueue;
            foreach (var kv in source.m_Tags)
                m_Tags[kv.Key] = kv.Value;
        }

        // Instantiate copies the fields; the copy gets its own property tables.
        internal override void AfterCloned(Object original)
        {
            m_Values = new Dictionary<int, object>(m_Values);
            m_Tags = new Dictionary<string, string>(m_Tags);
            m_Keywords = new List<string>(m_Keywords);
        }

        // -1 means the shader's queue, which is Geometry for a blank shader.
        public int renderQueue
        {
            get { return m_RenderQueue < 0 ? 2000 : m_RenderQueue; }
            set { m_RenderQueue = value; }
        }

        /// <summary>
        /// Fixed at 1 here; Unity returns the number of passes in the material's shader.
        /// </summary>
        public int passCount { get { return 1; } }

        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }

        /// <summary>
        /// True here only once a value has been set on this material; Unity checks whether the
        /// shader declares the property.
        /// </summary>
        public bool HasProperty(string name) { return m_Values.ContainsKey(Shader.PropertyToID(name)); }
        public bool HasProperty(int id) { return m_Values.ContainsKey(id); }

        public void EnableKeyword(string keyword) { if (!m_Keywords.Contains(keyword)) m_Keywords.Add(keyword); }
        public void DisableKeyword(string keyword) { m_Keywords.Remove(keyword); }
        public bool IsKeywordEnabled(string keyword) { return m_Keywords.Contains(keyword); }

        public string GetTag(string tag, bool searchFallbacks) { return GetTag(tag, searchFallbacks, string.Empty); }
        /// <summary>
        /// Only override tags set through SetOverrideTag are read and searchFallbacks is ignored;
        /// Unity also reads the tags of the shader's subshader and, when asked, its fallbacks.
        /// </summary>
        public string GetTag(string tag, bool searchFallbacks, string defaultValue)
        {
            string v;
            return m_Tags.TryGetValue(tag, out v) ? v : defaultValue;
        }

        // An empty value removes the override.
        public void SetOverrideTag(string tag, string val)
        {
            if (string.IsNullOrEmpty(val))
                m_Tags.Remove(tag);
            else
                m_Tags[tag] = val;
        }

        /// <summary>
        /// Gives an empty name for pass 0 and null otherwise; Unity returns the name of the shader
        /// pass at that index.
        /// </summary>
        public string GetPassName(int pass) { return pass == 0 ? string.Empty : null; }
        /// <summary>
        /// Always true and activates nothing; Unity sets up the pass for immediate drawing and
        /// returns false when the pass cannot be used.
        /// </summary>
        public bool SetPass(int pass) { return true; }

        public void CopyPropertiesFromMaterial(Material mat)
        {
            m_Values.Clear();
            foreach (var kv in mat.m_Values)
                m_Values[kv.Key] = kv.Value;
            m_Keywords.Clear();
            m_Keywords.AddRange(mat.m_Keywords);
        }

        public void SetFloat(string name, float value) { m_Values[Shader.PropertyToID(name)] = value; }
        public void SetFloat(int id, float value) { m_Values[id] = value; }
        public void SetInt(string name, int value) { m_Values[Shader.PropertyToID(name)] = (float)value; }
        public void SetInt(int id, int value) { m_Values[id] = (float)value; }
        public void SetColor(string name, Color value) { m_Values[Shader.PropertyToID(name)] = value; }
        public void SetColor(int id, Color value) { m_Values[id] = value; }
        public void SetVector(string name, Vector4 value) { m_Values[Shader.PropertyToID(name)] = value; }
        public void SetVector(int id, Vector4 value) { m_Values[id] = value; }
        public void SetMatrix(string name, Matrix4x4 value) { m_Values[Shader.PropertyToID(name)] = value; }
        public void SetMatrix(int id, Matrix4x4 value) { m_Values[id] = value; }
        public void SetTexture(string name, Texture value) { m_Values[Shader.PropertyToID(name)] = value; }
        public void SetTexture(int id, Texture value) { m_Values[id] = value; }
        public void SetFloatArray(string name, float[] values) { m_Values[Shader.PropertyToID(name)] = (float[])values.Clone(); }
        public void SetFloatArray(int id, float[] values) { m_Values[id] = (float[])values.Clone(); }
        public void SetVectorArray(string name, Vector4[] values) { m_Values[Shader.PropertyToID(name)] = (Vector4[])values.Clone(); }
        public void SetVectorArray(int id, Vector4[] values) { m_Values[id] = (Vector4[])values.Clone(); }

        public float GetFloat(string name) { return GetFloat(Shader.PropertyToID(name)); }
        public float GetFloat(int id) { object v; return m_Values.TryGetValue(id, out v) && v is float ? (float)v : 0f; }
        public int GetInt(string name) { return (int)GetFloat(name); }
        public int GetInt(int id) { return (int)GetFloat(id); }
        public Color GetColor(string name) { return GetColor(Shader.PropertyToID(name)); }
        public Color GetColor(int id) { object v; return m_Values.TryGetValue(id, out v) && v is Color ? (Color)v : default(Color); }
        public Texture GetTexture(string name) { return GetTexture(Shader.PropertyToID(name)); }
        public Texture GetTexture(int id) { object v; return m_Values.TryGetValue(id, out v) ? v as Texture : null; }
    }
}
