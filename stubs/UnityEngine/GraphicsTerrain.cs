// Stand-in for Unity's Terrain: the active terrain and its splat property block are kept; nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class Terrain : Behaviour
    {
        static readonly List<Terrain> s_Terrains = new List<Terrain>();

        MaterialPropertyBlock m_SplatBlock;

        public Terrain()
        {
            lock (s_Terrains) s_Terrains.Add(this);
        }

        // The first live terrain on an active object.
        public static Terrain activeTerrain
        {
            get
            {
                lock (s_Terrains)
                {
                    s_Terrains.RemoveAll(t => t == null);
                    foreach (var t in s_Terrains)
                        if (t.isActiveAndEnabled) return t;
                }
                return null;
            }
        }

        public void SetSplatMaterialPropertyBlock(MaterialPropertyBlock properties)
        {
            m_SplatBlock = null;
            if (properties == null) return;
            m_SplatBlock = new MaterialPropertyBlock();
            m_SplatBlock.CopyFrom(properties);
        }

        public void GetSplatMaterialPropertyBlock(MaterialPropertyBlock dest)
        {
            if (m_SplatBlock != null) dest.CopyFrom(m_SplatBlock);
            else dest.Clear();
        }
    }
}
