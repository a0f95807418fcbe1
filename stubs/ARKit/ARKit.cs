// Stand-in of the Unity ARKit plugin (UnityEngine.XR.iOS): a device with no camera feed; the option enums, the camera
// components and the plane anchors are kept, hit tests find only the planes added, and the matrix helpers do the real math.
using System;
using System.Collections.Generic;

namespace UnityEngine.XR.iOS
{
    [Flags]
    public enum UnityARSessionRunOption
    {
        ARSessionRunOptionResetTracking = 1 << 0,
        ARSessionRunOptionRemoveExistingAnchors = 1 << 1,
    }

    public enum UnityARAlignment
    {
        UnityARAlignmentGravity,
        UnityARAlignmentGravityAndHeading,
        UnityARAlignmentCamera,
    }

    [Flags]
    public enum UnityARPlaneDetection
    {
        None = 0,
        Horizontal = 1 << 0,
        Vertical = 1 << 1,
        HorizontalAndVertical = Horizontal | Vertical,
    }

    [Flags]
    public enum ARHitTestResultType : long
    {
        ARHitTestResultTypeFeaturePoint = 1 << 0,
        ARHitTestResultTypeEstimatedHorizontalPlane = 1 << 1,
        ARHitTestResultTypeEstimatedVerticalPlane = 1 << 2,
        ARHitTestResultTypeExistingPlane = 1 << 3,
        ARHitTestResultTypeExistingPlaneUsingExtent = 1 << 4,
        ARHitTestResultTypeExistingPlaneUsingGeometry = 1 << 5,
    }

    public enum ARPlaneAnchorAlignment : long
    {
        ARPlaneAnchorAlignmentHorizontal = 1 << 0,
        ARPlaneAnchorAlignmentVertical = 1 << 1,
    }

    public struct ARPlaneAnchor
    {
        public string identifier;
        public Matrix4x4 transform;
        public ARPlaneAnchorAlignment alignment;
        public Vector3 center;
        public Vector3 extent;
    }

    public struct ARPoint
    {
        public double x;
        public double y;
    }

    public struct ARHitTestResult
    {
        public ARHitTestResultType type;
        public double distance;
        public Matrix4x4 localTransform;
        public Matrix4x4 worldTransform;
        public string anchorIdentifier;
        public bool isValid;
    }

    public struct ARKitWorldTrackingSessionConfiguration
    {
        public UnityARAlignment alignment;
        public UnityARPlaneDetection planeDetection;
        public bool getPointCloudData;
        public bool enableLightEstimation;

        public ARKitWorldTrackingSessionConfiguration(UnityARAlignment alignment, UnityARPlaneDetection planeDetection, bool getPointCloudData, bool enableLightEstimation)
        {
            this.alignment = alignment;
            this.planeDetection = planeDetection;
            this.getPointCloudData = getPointCloudData;
            this.enableLightEstimation = enableLightEstimation;
        }
    }

    /// <summary>
    /// The AR session of a device with no camera feed: it keeps its configuration and finds no
    /// feature points, so while it runs, hit tests hit only the plane anchors added through
    /// UnityARAnchorManager, along a ray from the main camera through the viewport point.
    /// </summary>
    public class UnityARSessionNativeInterface
    {
        private static UnityARSessionNativeInterface s_Instance;
        internal readonly Dictionary<string, ARPlaneAnchor> planes = new Dictionary<string, ARPlaneAnchor>();
        private bool m_Running;

        public ARKitWorldTrackingSessionConfiguration configuration { get; private set; }
        public UnityARSessionRunOption runOptions { get; private set; }

        public static UnityARSessionNativeInterface GetARSessionNativeInterface()
        {
            if (s_Instance == null)
                s_Instance = new UnityARSessionNativeInterface();
            return s_Instance;
        }

        /// <summary>
        /// The configuration and run options are stored and the session is marked running. Unlike
        /// the ARKit plugin, no native session starts, and options such as removing existing
        /// anchors change nothing.
        /// </summary>
        public void RunWithConfigAndOptions(ARKitWorldTrackingSessionConfiguration config, UnityARSessionRunOption runOptions)
        {
            configuration = config;
            this.runOptions = runOptions;
            m_Running = true;
        }

        public void Pause()
        {
            m_Running = false;
        }

        /// <summary>
        /// The ARKit plugin asks ARKit for hits; this stub instead casts a ray from Camera.main
        /// through the viewport point against the planes map only. It returns an empty list when
        /// the session is not running, when types asks for neither existing-plane kind, or when
        /// there is no main camera, so feature points and estimated planes are never found.
        /// </summary>
        public List<ARHitTestResult> HitTest(ARPoint point, ARHitTestResultType types)
        {
            List<ARHitTestResult> results = new List<ARHitTestResult>();
            const ARHitTestResultType planeTypes = ARHitTestResultType.ARHitTestResultTypeExistingPlane | ARHitTestResultType.ARHitTestResultTypeExistingPlaneUsingExtent;
            Camera cam = Camera.main;
            if (!m_Running || (types & planeTypes) == 0 || cam == null)
                return results;
            Ray ray = cam.ViewportPointToRay(new Vector3((float)point.x, (float)point.y, 0));
            foreach (ARPlaneAnchor plane in planes.Values)
            {
                Vector3 normal = plane.transform.GetColumn(1);
                Vector3 origin = plane.transform.MultiplyPoint(plane.center);
                float denom = Vector3.Dot(normal, ray.direction);
                float dist = Mathf.Approximately(denom, 0) ? -1 : Vector3.Dot(origin - ray.origin, normal) / denom;
                if (dist < 0)
                    continue;
                Vector3 hit = ray.origin + ray.direction * dist;
                Vector3 local = hit - origin;
                bool inExtent = Mathf.Abs(Vector3.Dot(local, plane.transform.GetColumn(0))) <= plane.extent.x / 2 && Mathf.Abs(Vector3.Dot(local, plane.transform.GetColumn(2))) <= plane.extent.z / 2;
                if ((types & ARHitTestResultType.ARHitTestResultTypeExistingPlane) == 0 && !inExtent)
                    continue;
                ARHitTestResult r = new ARHitTestResult();
                r.type = inExtent ? ARHitTestResultType.ARHitTestResultTypeExistingPlaneUsingExtent : ARHitTestResultType.ARHitTestResultTypeExistingPlane;
                r.distance = dist;
                r.worldTransform = Matrix4x4.TRS(hit, UnityARMatrixOps.GetRotation(plane.transform), Vector3.one);
                r.localTransform = Matrix4x4.TRS(local, Quaternion.identity, Vector3.one);
                r.anchorIdentifier = plane.identifier;
                r.isValid = true;
                results.Add(r);
            }
            results.Sort((a, b) => a.distance.CompareTo(b.distance));
            return results;
        }
    }

    public class ARPlaneAnchorGameObject
    {
        public GameObject gameObject;
        public ARPlaneAnchor planeAnchor;
    }

    /// <summary>
    /// An empty component in this stub; the plugin's UnityARVideo draws the camera feed behind the
    /// scene.
    /// </summary>
    public class UnityARVideo : MonoBehaviour
    {
        public Material m_ClearMaterial;
    }

    public class UnityARAmbient : MonoBehaviour
    {
    }

    public class UnityARKitControl : MonoBehaviour
    {
        public UnityARSessionRunOption runOptions = UnityARSessionRunOption.ARSessionRunOptionRemoveExistingAnchors | UnityARSessionRunOption.ARSessionRunOptionResetTracking;
        public UnityARAlignment alignmentOptions = UnityARAlignment.UnityARAlignmentGravity;
        public UnityARPlaneDetection planeOptions = UnityARPlaneDetection.Horizontal;
    }

    public static class UnityARMatrixOps
    {
        public static Vector3 GetPosition(Matrix4x4 matrix)
        {
            Vector4 column = matrix.GetColumn(3);
            return new Vector3(column.x, column.y, column.z);
        }

        /// <summary>
        /// The rotation of the matrix, from its forward (third) and up (second) columns.
        /// </summary>
        public static Quaternion GetRotation(Matrix4x4 matrix)
        {
            Vector4 forward = matrix.GetColumn(2);
            Vector4 up = matrix.GetColumn(1);
            return Quaternion.LookRotation(new Vector3(forward.x, forward.y, forward.z), new Vector3(up.x, up.y, up.z));
        }
    }

    public static class UnityARUtility
    {
        public static GameObject planePrefab;

        public static void InitializePlanePrefab(GameObject go)
        {
            planePrefab = go;
        }

        /// <summary>
        /// A copy of the plane prefab placed and sized as the anchor.
        /// </summary>
        public static GameObject CreatePlaneInScene(ARPlaneAnchor arPlaneAnchor)
        {
            GameObject plane = planePrefab != null ? Object.Instantiate(planePrefab) : new GameObject();
            plane.name = arPlaneAnchor.identifier;
            return UpdatePlaneWithAnchorTransform(plane, arPlaneAnchor);
        }

        public static GameObject UpdatePlaneWithAnchorTransform(GameObject plane, ARPlaneAnchor arPlaneAnchor)
        {
            plane.transform.position = UnityARMatrixOps.GetPosition(arPlaneAnchor.transform);
            plane.transform.rotation = UnityARMatrixOps.GetRotation(arPlaneAnchor.transform);
            if (plane.transform.childCount > 0)
            {
                Transform child = plane.transform.GetChild(0);
                child.localPosition = new Vector3(arPlaneAnchor.center.x, arPlaneAnchor.center.y, -arPlaneAnchor.center.z);
                child.localScale = new Vector3(arPlaneAnchor.extent.x * 0.1f, arPlaneAnchor.extent.y * 0.1f, arPlaneAnchor.extent.z * 0.1f);
            }
            return plane;
        }
    }

    /// <summary>
    /// Keeps a plane object per anchor id (no session raises anchor events here).
    /// </summary>
    public class UnityARAnchorManager
    {
        private readonly Dictionary<string, ARPlaneAnchorGameObject> planeAnchorMap = new Dictionary<string, ARPlaneAnchorGameObject>();

        public void AddAnchor(ARPlaneAnchor arPlaneAnchor)
        {
            ARPlaneAnchorGameObject arpag = new ARPlaneAnchorGameObject();
            arpag.gameObject = UnityARUtility.CreatePlaneInScene(arPlaneAnchor);
            arpag.planeAnchor = arPlaneAnchor;
            planeAnchorMap[arPlaneAnchor.identifier] = arpag;
            // This stub also stores the anchor in the session's planes map so that HitTest can
            // find it; in the plugin, anchors come from ARKit's own events.
            UnityARSessionNativeInterface.GetARSessionNativeInterface().planes[arPlaneAnchor.identifier] = arPlaneAnchor;
        }

        public void RemoveAnchor(ARPlaneAnchor arPlaneAnchor)
        {
            ARPlaneAnchorGameObject arpag;
            if (planeAnchorMap.TryGetValue(arPlaneAnchor.identifier, out arpag))
            {
                Object.Destroy(arpag.gameObject);
                planeAnchorMap.Remove(arPlaneAnchor.identifier);
                UnityARSessionNativeInterface.GetARSessionNativeInterface().planes.Remove(arPlaneAnchor.identifier);
            }
        }

        public void UpdateAnchor(ARPlaneAnchor arPlaneAnchor)
        {
            ARPlaneAnchorGameObject arpag;
            if (planeAnchorMap.TryGetValue(arPlaneAnchor.identifier, out arpag))
            {
                UnityARUtility.UpdatePlaneWithAnchorTransform(arpag.gameObject, arPlaneAnchor);
                arpag.planeAnchor = arPlaneAnchor;
                UnityARSessionNativeInterface.GetARSessionNativeInterface().planes[arPlaneAnchor.identifier] = arPlaneAnchor;
            }
        }

        /// <summary>
        /// Empty in this stub; in the plugin, this unsubscribes the manager from the session's
        /// anchor added, updated and removed events.
        /// </summary>
        public void UnsubscribeEvents()
        {
        }

        public void Destroy()
        {
            foreach (ARPlaneAnchorGameObject arpag in GetCurrentPlaneAnchors())
            {
                Object.Destroy(arpag.gameObject);
                UnityARSessionNativeInterface.GetARSessionNativeInterface().planes.Remove(arpag.planeAnchor.identifier);
            }
            planeAnchorMap.Clear();
            UnsubscribeEvents();
        }

        public List<ARPlaneAnchorGameObject> GetCurrentPlaneAnchors()
        {
            return new List<ARPlaneAnchorGameObject>(planeAnchorMap.Values);
        }
    }
}
