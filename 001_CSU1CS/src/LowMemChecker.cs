/// <summary>
/// Tells when the app's memory use passes the low-memory line, so caches stop growing.
/// The line starts at half of the system memory.
/// </summary>
public class LowMemChecker
{
    // Raised by the system's memory warnings (and the GM command); read by the GM panel.
    public static int MemoryWarningCounter = 0;
    static bool s_forceLowMemory = false;

    float mLowMemoryLine;

    public LowMemChecker()
    {
        mLowMemoryLine = WELLANOPlatform.GetSystemMemoryMB() * 0.5f;
    }

    public static void ForceLowMemory()
    {
        MemoryWarningCounter++;
        s_forceLowMemory = true;
    }

    public void OnUpdate(float deltaTime)
    {
        // A memory warning pulls the line down to the current use.
        if (s_forceLowMemory)
        {
            s_forceLowMemory = false;
            mLowMemoryLine = GetAppUsedMemory();
        }
    }

    public bool IsLowMemoryDanger()
    {
        return s_forceLowMemory || GetAppUsedMemory() >= mLowMemoryLine;
    }

    public float GetLowMemoryLine()
    {
        return mLowMemoryLine;
    }

    // Moves the line back up to half of the system memory, above the current use, so the check
    // answers false again.
    public void ResetLowMemoryLine()
    {
        s_forceLowMemory = false;
        mLowMemoryLine = System.Math.Max(WELLANOPlatform.GetSystemMemoryMB() * 0.5f, GetAppUsedMemory() + 1);
    }

    public float GetAppUsedMemory()
    {
        return WELLANOPlatform.GetAppUsedMemoryMB();
    }
}
