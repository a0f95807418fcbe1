// Stand-in of PigeonCoopToolkit's trails (PigeonCoopToolkit.Effects.Trails): trail settings and the emit flag are kept,
// and the points a trail would hold are not made, so nothing is drawn.
using UnityEngine;

namespace PigeonCoopToolkit.Effects.Trails
{
    public static class TrailConfig
    {
        // The game's trail quality (0 lowest); kept for the trails that read it.
        public static int qualityLevel = 2;
    }

    [System.Serializable]
    public class PCTrailRendererData
    {
        public Material TrailMaterial;
        public float Lifetime = 1;
        // The game's addition: how long a trail takes to fade once it stops emitting.
        public float DisApearTime = 0;
        public bool UsingSimpleSize = false;
        public float SimpleSizeOverLifeStart;
        public float SimpleSizeOverLifeEnd;
        public bool UsingSimpleColor = false;
        public Color SimpleColorOverLifeStart;
        public Color SimpleColorOverLifeEnd;
        public float MaterialTileLength = 0;
        public bool StretchSizeToFit;
        public bool StretchColorToFit;
    }

    public abstract class TrailRenderer_Base : MonoBehaviour
    {
        public PCTrailRendererData TrailData = new PCTrailRendererData();
        public bool Emit = false;

        // Points the trail holds; none are made here.
        protected int m_ActivePointCount;

        public int NumSegments() { return m_ActivePointCount; }

        public void ClearSystem(bool emitState)
        {
            m_ActivePointCount = 0;
            Emit = emitState;
        }

        public void ResetTrail()
        {
            m_ActivePointCount = 0;
        }
    }

    public class Trail : TrailRenderer_Base
    {
    }

    public class SmoothTrail : TrailRenderer_Base
    {
        public float MinControlPointDistance = 0.1f;
        public int MaxControlPoints = 15;
        public int PointsBetweenControlPoints = 4;
    }

    public class SmokeTrail : TrailRenderer_Base
    {
        public float MinVertexDistance = 0.1f;
        public int MaxNumberOfPoints = 50;
    }

    public class SmokePlume : TrailRenderer_Base
    {
        public float TimeBetweenPoints = 0.1f;
        public Vector3 ConstantForce = Vector3.up * 0.5f;
        public float RandomForceScale = 0.05f;
        public int MaxNumberOfPoints = 50;
    }
}
