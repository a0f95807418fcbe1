// Stand-in for Unity's physics: colliders answer ray tests (boxes by real math), rigidbodies and joints keep their values; nothing is simulated.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum ForceMode { Force = 0, Impulse = 1, VelocityChange = 2, Acceleration = 5 }

    public partial struct RaycastHit
    {
        public Vector3 point;
        public Vector3 normal;
        public float distance;
        public Collider collider;

        public Transform transform { get { return collider != null ? collider.transform : null; } }
    }

    public partial class Collider : Component
    {
        internal static readonly List<Collider> s_All = new List<Collider>();

        public bool enabled = true;

        public Collider()
        {
            lock (s_All) s_All.Add(this);
        }

        /// <summary>
        /// This stub tests a collider class that does not override LocalBounds as an empty box at
        /// its local origin. In Unity, each collider shape is tested against its own geometry.
        /// </summary>
        internal virtual Bounds LocalBounds() { return new Bounds(); }

        // The ray is tested in the collider's local space against its local box.
        public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            Matrix4x4 toLocal = transform.worldToLocalMatrix;
            Vector3 o = toLocal.MultiplyPoint3x4(ray.origin);
            Vector3 d = toLocal.MultiplyVector(ray.direction);
            Bounds b = LocalBounds();
            Vector3 min = b.min, max = b.max;
            // Because tmin starts at 0, a ray whose origin is inside the box hits at distance 0.
            // If every slab is entered behind the origin, axis stays -1 and the normal becomes
            // -ray.direction. Unity's raycasts do not detect a collider whose volume contains the
            // ray's origin.
            float tmin = 0f, tmax = float.MaxValue;
            int axis = -1;
            for (int i = 0; i < 3; i++)
            {
                if (Mathf.Abs(d[i]) < 1e-8f)
                {
                    if (o[i] < min[i] || o[i] > max[i]) return false;
                    continue;
                }
                float t1 = (min[i] - o[i]) / d[i], t2 = (max[i] - o[i]) / d[i];
                if (t1 > t2) { float t = t1; t1 = t2; t2 = t; }
                if (t1 > tmin) { tmin = t1; axis = i; }
                tmax = Mathf.Min(tmax, t2);
                if (tmin > tmax) return false;
            }
            Vector3 localHit = o + d * tmin;
            Vector3 worldHit = transform.localToWorldMatrix.MultiplyPoint3x4(localHit);
            float dist = Vector3.Distance(ray.origin, worldHit);
            if (dist > maxDistance) return false;
            Vector3 n = Vector3.zero;
            if (axis >= 0) n[axis] = d[axis] > 0f ? -1f : 1f;
            hitInfo.point = worldHit;
            hitInfo.distance = dist;
            hitInfo.normal = axis >= 0 ? transform.localToWorldMatrix.MultiplyVector(n).normalized : -ray.direction;
            hitInfo.collider = this;
            return true;
        }
    }

    public partial class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;

        internal override Bounds LocalBounds() { return new Bounds(center, size); }
    }

    public partial class Collider2D : Component
    {
        public bool enabled = true;
    }

    public partial class Rigidbody : Component
    {
        public float mass = 1f;
        public float drag;
        public float angularDrag = 0.05f;
        public bool isKinematic;
        public bool detectCollisions = true;
        public Vector3 velocity;
        public Vector3 angularVelocity;

        // Unity's falloff: full force at the centre, none at the radius; the centre is lowered by upwardsModifier.
        public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier, ForceMode mode)
        {
            if (isKinematic) return;
            Vector3 pos = transform.position;
            Vector3 from = explosionPosition - Vector3.up * upwardsModifier;
            float dist = Vector3.Distance(pos, explosionPosition);
            if (explosionRadius > 0f && dist > explosionRadius) return;
            float scale = explosionRadius > 0f ? 1f - dist / explosionRadius : 1f;
            Vector3 dir = (pos - from).normalized;
            Vector3 f = dir * explosionForce * scale;
            if (mode == ForceMode.Impulse) velocity += f / mass;
            else if (mode == ForceMode.VelocityChange) velocity += f;
            else if (mode == ForceMode.Force) velocity += f / mass * Time.fixedDeltaTime;
            else velocity += f * Time.fixedDeltaTime;
        }
    }

    public partial class Joint : Component
    {
        public bool enablePreprocessing = true;
    }

    public partial class CharacterJoint : Joint
    {
        public bool enableProjection;
    }

    public static partial class Physics
    {
        public const int DefaultRaycastLayers = -5;

        // Enabled colliders on active objects, in the mask's layers, nearest first.
        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
        {
            var hits = new List<RaycastHit>();
            Collider[] all;
            lock (Collider.s_All)
            {
                Collider.s_All.RemoveAll(c => c == null);
                all = Collider.s_All.ToArray();
            }
            foreach (var c in all)
            {
                if (!c.enabled || !c.gameObject.activeInHierarchy || (layerMask & (1 << c.gameObject.layer)) == 0) continue;
                RaycastHit hit;
                if (c.Raycast(ray, out hit, maxDistance)) hits.Add(hit);
            }
            hits.Sort((a, b) => a.distance.CompareTo(b.distance));
            return hits.ToArray();
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
        {
            RaycastHit[] hits = RaycastAll(ray, maxDistance, layerMask);
            hitInfo = hits.Length > 0 ? hits[0] : new RaycastHit();
            return hits.Length > 0;
        }
    }
}
