// Stand-in of the Huawei game optimization SDK bridge (HuaweiOptimizer): no service; the game state sent to it is kept
// and syncing is only switched on and off.
public class HuaweiOptimizer
{
    public class GameStateInfo
    {
        public int sceneID;
        public int level;
        public double fps;
        public int objectCount;
        public int effect;
        public bool safePowerMode;
        public int latency;
        public bool loading;
    }

    private static HuaweiOptimizer s_Instance;

    public static GameStateInfo gameStateInfo = new GameStateInfo();
    public static bool updateByCSharp;

    private bool m_Syncing;

    public static HuaweiOptimizer Instance
    {
        get
        {
            if (s_Instance == null)
                s_Instance = new HuaweiOptimizer();
            return s_Instance;
        }
    }

    public bool IsSyncing { get { return m_Syncing; } }

    public void StartSync()
    {
        m_Syncing = true;
    }

    public void StopSync()
    {
        m_Syncing = false;
    }
}
