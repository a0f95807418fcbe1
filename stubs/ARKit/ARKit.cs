// Stand-in of the Unity ARKit plugin (UnityEngine.XR.iOS): there is no AR session here; the option enums, the camera
// components and the plane anchor bookkeeping are kept, and the matrix helpers do the real math.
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

    public class ARPlaneAnchorGameObject
    {
        public GameObject gameObject;
        public ARPlaneAnchor planeAnchor;
    }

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
        }

        public void RemoveAnchor(ARPlaneAnchor arPlaneAnchor)
        {
            ARPlaneAnchorGameObject arpag;
            if (planeAnchorMap.TryGetValue(arPlaneAnchor.identifier, out arpag))
            {
                Object.Destroy(arpag.gameObject);
                planeAnchorMap.Remove(arPlaneAnchor.identifier);
            }
        }

        public void UpdateAnchor(ARPlaneAnchor arPlaneAnchor)
        {
            ARPlaneAnchorGameObject arpag;
            if (planeAnchorMap.TryGetValue(arPlaneAnchor.identifier, out arpag))
            {
                UnityARUtility.UpdatePlaneWithAnchorTransform(arpag.gameObject, arPlaneAnchor);
                arpag.planeAnchor = arPlaneAnchor;
            }
        }

        public void UnsubscribeEvents()
        {
        }

        public void Destroy()
        {
            foreach (ARPlaneAnchorGameObject arpag in GetCurrentPlaneAnchors())
                Object.Destroy(arpag.gameObject);
            planeAnchorMap.Clear();
            UnsubscribeEvents();
        }

        public List<ARPlaneAnchorGameObject> GetCurrentPlaneAnchors()
        {
            return new List<ARPlaneAnchorGameObject>(planeAnchorMap.Values);
        }
    }
}
