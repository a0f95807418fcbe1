/*
 * Defines the data for instanced environment rendering. EnvInstancedItem is a placed, bounded
 * scene object that records its prototype's asset path. EnvRenderItem groups instances sharing one
 * prototype and turns their per-instance properties into parallel matrix, lightmap and colour
 * lists. UpdateInstanceCache must run after instances change before the getters reflect them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;

namespace GSEnv
{
    [Serializable]
	public class EnvRenderableItem
	{
		public Mesh mesh;
		public Material[] materials;
		public int layer;
		public Bounds bounds;
		public Matrix4x4 objectToWorld;
		public Renderer renderer;
		public bool isSkinnedMesh;
    }

    [Serializable]
    public class EnvInstancedItem : ISceneObject
    {
        public string assetPath;
        [NonSerialized]
        public EnvItemPrototype prototype;
        public EnvItemInstanceProperty instance;

        [SerializeField]
        Bounds _bounds;
        [SerializeField]
        BoundingSphere _boundingSphere;

        public void SetPrototype(EnvItemPrototype _prototype)
        {
            prototype = _prototype;
            // The prototype reference is not serialized, so assetPath is the part of this link
            // that is saved.
            assetPath = prototype.assetPath;
        }

        #region IObject
        public Bounds bounds
        {
            get
            {
                return _bounds;
            }
            set
            {
                _bounds = value;
            }
        }
        public BoundingSphere boundingSphere
        {
            get
            {
                return _boundingSphere;
            }
            set
            {
                _boundingSphere = value;
            }
        }
        #endregion

        public virtual bool OnShow(Transform parent)
        {
            // Reports false until a prototype has been assigned.
            if (prototype == null)
                return false;

            return true;
        }
    }

    public class EnvRenderItem
    {
        /// <summary>
        /// Upper bound on instances packed per batch. Anything past it in instances is left out of
        /// both the cache and the count.
        /// </summary>
        const int MAX_INSTANCING_PROPERT_LENGTH = 500;

        public EnvItemPrototype prototype;

        public List<EnvInstancedItem> instances = new List<EnvInstancedItem>();

        // to make native instancing
        public bool instanced;

        List<Matrix4x4> instancingMatricesList = new List<Matrix4x4>();
        List<Vector4> instancingLightmapUVList = new List<Vector4>();
        List<float> instancingLightmapIndexList = new List<float>();
        List<Vector4> instancingColorList = new List<Vector4>();
        Matrix4x4[] instancingMatricesArray;

        public int lightmapIdx = -1;
       
        MaterialPropertyBlock propertyBlock = new MaterialPropertyBlock();

        public void AddInstance(EnvInstancedItem item)
        {
            // Overwrites the item's own prototype with this batch's, so items added here share it.
            item.prototype = prototype;
            instances.Add(item);
        }

        public void UpdateInstanceCache()
        {
            // The four lists are rebuilt in step, so index i in each belongs to the same instance.
            instancingMatricesList.Clear();
            instancingLightmapUVList.Clear();
            instancingColorList.Clear();
            instancingLightmapIndexList.Clear();

            // With 620 instances only the first 500 are packed, and GetInstanceCount also reports
            // 500.
            for (int i = 0; i < instances.Count && i < MAX_INSTANCING_PROPERT_LENGTH; i++)
            {
                EnvItemInstanceProperty insProp = instances[i].instance;
                Matrix4x4 matrix = Matrix4x4.TRS(insProp.position, insProp.rotation, insProp.scale);
                instancingMatricesList.Add(matrix);
                instancingLightmapUVList.Add(insProp.lightmapUV);
                instancingLightmapIndexList.Add(insProp.lightmapIndex);
                instancingColorList.Add(insProp.color);
            }

            // The array is null until the first rebuild, and after that it is a separate snapshot
            // of the matrix list.
            instancingMatricesArray = instancingMatricesList.ToArray();
        }

        public int GetInstanceCount()
        {
            return Mathf.Min(instances.Count, MAX_INSTANCING_PROPERT_LENGTH);
        }

        public MaterialPropertyBlock GetPropertyBlock()
        {
            return propertyBlock;
        }

        /// <summary>
        /// These getters hand out the internal lists themselves, which the next UpdateInstanceCache
        /// clears and refills.
        /// </summary>
        public List<Matrix4x4> GetMatricesList()
        {
            return instancingMatricesList;
        }

        public Matrix4x4[] GetMatricesArray()
        {
            return instancingMatricesArray;
        }

        public List<Vector4> GetLightmapUVList()
        {
            return instancingLightmapUVList;
        }

        public List<float> GetLightmapIndexList()
        {
            return instancingLightmapIndexList;
        }

        public List<Vector4> GetColorList()
        {
            return instancingColorList;
        }
    }
}
