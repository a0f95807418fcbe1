using System.Threading;

/// <summary>
/// Watches the main loop: Init starts a watcher thread that logs an error when GSEG.UpdateAll has
/// not run for DeadlockSeconds. needEnd stops the watcher.
/// </summary>
public class WELLANODeadlockDetector
{
    public const int DeadlockSeconds = 10;

    public volatile bool needEnd = false;
    long mLastBeatTicks = 0;
    Thread mThread = null;

    public void Init()
    {
        if (mThread != null)
        {
            return;
        }
        needEnd = false;
        Interlocked.Exchange(ref mLastBeatTicks, System.DateTime.UtcNow.Ticks);
        mThread = new Thread(Watch);
        mThread.IsBackground = true;
        mThread.Name = "WELLANODeadlockDetector";
        mThread.Start();
    }

    public void OnUpdate(float deltaTime)
    {
        Interlocked.Exchange(ref mLastBeatTicks, System.DateTime.UtcNow.Ticks);
    }

    void Watch()
    {
        bool reported = false;
        while (!needEnd)
        {
            Thread.Sleep(500);
            double idle = (System.DateTime.UtcNow.Ticks - Interlocked.Read(ref mLastBeatTicks)) / (double)System.TimeSpan.TicksPerSecond;
            if (idle > DeadlockSeconds && !reported)
            {
                WELLANOLog.LogErr("WELLANODeadlockDetector: main loop stalled for " + (int)idle + "s");
            }
            reported = idle > DeadlockSeconds;
        }
        mThread = null;
    }
}
