// Stand-in for UnityEngine.Time: frame clock, advanced by EngineLoop.Frame.
namespace UnityEngine
{
    public static partial class Time
    {
        static float s_DeltaTime;
        static float s_Time;
        static float s_LevelLoadTime;
        static int s_FrameCount;
        static float s_FixedDeltaTime = 0.02f;

        public static float deltaTime { get { return s_DeltaTime; } }
        /// <summary>
        /// Always equals deltaTime here, since this stub has no timeScale. In Unity, deltaTime is
        /// scaled by Time.timeScale and this value is not.
        /// </summary>
        public static float unscaledDeltaTime { get { return s_DeltaTime; } }
        public static float time { get { return s_Time; } }
        public static float timeSinceLevelLoad { get { return s_Time - s_LevelLoadTime; } }
        public static int frameCount { get { return s_FrameCount; } }

        public static float fixedDeltaTime
        {
            get { return s_FixedDeltaTime; }
            set { s_FixedDeltaTime = value; }
        }

        internal static void BeginFrame(float dt)
        {
            s_DeltaTime = dt;
            s_Time += dt;
            s_FrameCount++;
        }

        internal static void LevelLoaded() { s_LevelLoadTime = s_Time; }

        internal static void Reset()
        {
            s_DeltaTime = s_Time = s_LevelLoadTime = 0f;
            s_FrameCount = 0;
            s_FixedDeltaTime = 0.02f;
        }
    }
}
