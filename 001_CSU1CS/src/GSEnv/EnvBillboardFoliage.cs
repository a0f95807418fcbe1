/*
 * Holds a billboard foliage object's bounding box and bounding sphere behind the IObject
 * properties, which read and write the two fields with no checks.
 */
using UnityEngine;

namespace GSEnv
{ 
	public class EnvBillboardFoliage : IObject
	{
        [SerializeField]
        Bounds _bounds;
        [SerializeField]
        BoundingSphere _boundingSphere;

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
    }
}
