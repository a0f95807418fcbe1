/*
 * Holds ARKit session settings as three static option tables filled by the static constructor,
 * with public indices choosing the entry each getter returns. By default the choices are reset
 * tracking with removal of existing anchors, gravity alignment and horizontal plane detection. The
 * getters index the arrays directly, so an index past an array's length throws
 * IndexOutOfRangeException.
 */
using UnityEngine;

using UnityEngine.XR.iOS;
namespace WELLANO.ARKit
{
    public static class ARKitConfig
    {
        static UnityARSessionRunOption[] runOptions = new UnityARSessionRunOption[4];
        static UnityARAlignment[] alignmentOptions = new UnityARAlignment[3];
        static UnityARPlaneDetection[] planeOptions = new UnityARPlaneDetection[4];


        public static int currentOptionIndex = 0;
        /// <summary>
        /// 1 selects UnityARAlignmentGravity.
        /// </summary>
        public static int currentAlignmentIndex = 1;
        public static int currentPlaneIndex = 0;

        static ARKitConfig()
        {
            // Both run flags are combined with bitwise OR.
            runOptions[0] = UnityARSessionRunOption.ARSessionRunOptionResetTracking | UnityARSessionRunOption.ARSessionRunOptionRemoveExistingAnchors;
            runOptions[1] = UnityARSessionRunOption.ARSessionRunOptionResetTracking;
            runOptions[2] = UnityARSessionRunOption.ARSessionRunOptionRemoveExistingAnchors;
            // Entry 3 is the enum's zero value.
            runOptions[3] = default(UnityARSessionRunOption);

            alignmentOptions[0] = UnityARAlignment.UnityARAlignmentCamera;
            alignmentOptions[1] = UnityARAlignment.UnityARAlignmentGravity;
            alignmentOptions[2] = UnityARAlignment.UnityARAlignmentGravityAndHeading;

            planeOptions[0] = UnityARPlaneDetection.Horizontal;
            planeOptions[1] = UnityARPlaneDetection.None;
        }

        public static UnityARAlignment GetAlignmentOptions()
        {
            return alignmentOptions[currentAlignmentIndex];
        }

        public static UnityARPlaneDetection GetPlaneOptions()
        {
            return planeOptions[currentPlaneIndex];
        }

        public static UnityARSessionRunOption GetRunOptions()
        {
            return runOptions[currentOptionIndex];
        }

        public static void SetAlignmentOption(int index)
        {
        }

        public static void SetPlaneOptions(int index)
        {
        }

        public static void SetRunOptions(int index)
        {
        }
    }
}
