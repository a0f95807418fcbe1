/*
 * Makes the current process's top-level window flash a set number of times. Flash finds the window
 * once through GetProcessWnd, then starts a System.Timers.Timer. The timer's Elapsed handler runs
 * on a pool thread, counts ticks in _count and toggles FlashWindow until the count reaches
 * _maxTimes, then stops the timer.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

//FlashWindowHelper辅助类：用于窗口闪烁(因为特效原因不能全屏,开发时有时会发生这种情况,输入debugbreak后IDE已经进入中断状态,找不到窗口)
class FlashWindowHelper
{
    private System.Timers.Timer _timer;
    private int _count;      //计算当前闪烁次数
    private int _maxTimes;   //要闪烁的总次数
    private IntPtr _window;  //要闪烁的窗口
    public FlashWindowHelper()
    {

    }

    public void Flash(int times, double millliseconds)
    {
        _maxTimes = times;
        _window = GetProcessWnd();
        _timer = new System.Timers.Timer();
        _timer.Interval = millliseconds; //闪烁的间隔时间
        _timer.Elapsed += new System.Timers.ElapsedEventHandler(_timer_Elapsed);
        _timer.Start();
    }

    //每闪烁一次引发的事件
    void _timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
    {
        // With times = 4, counts 1 to 3 call FlashWindow with false, true, false, and count 4
        // stops the timer, so times <= 1 stops on the first tick.
        if (++_count < _maxTimes)
        {
            Win32.FlashWindow(_window, _count % 2 == 0 ? true : false);
        }
        else
            _timer.Stop();
    }

    /// <summary>
    /// 获取当前进程窗口句柄
    /// </summary>
    /// <returns>当前进程窗口句柄</returns>
    public static IntPtr GetProcessWnd()
    {
        IntPtr ptrWnd = IntPtr.Zero;
        uint pid = (uint)Process.GetCurrentProcess().Id;  // 当前进程 ID

        // The process id goes in as lParam; only windows without a parent are compared against it.
        bool bResult = Win32.EnumWindows(new Win32.WNDENUMPROC(delegate (IntPtr hwnd, uint lParam)
        {
            uint id = 0;

            if (Win32.GetParent(hwnd) == IntPtr.Zero)
            {
                Win32.GetWindowThreadProcessId(hwnd, ref id);
                if (id == lParam)    // 找到进程对应的主窗口句柄
                {
                    ptrWnd = hwnd;   // 把句柄缓存起来
                    Win32.SetLastError(0); // 设置无错误
                    return false;   // 返回 false 以终止枚举窗口
                }
            }

            return true;
        }

        ), pid);

        // EnumWindows returns false when the callback ends it early, and the callback clears the
        // last error first, so a false result with error 0 is taken as a found window; any other
        // outcome gives IntPtr.Zero.
        return !bResult && Marshal.GetLastWin32Error() == 0 ? ptrWnd : IntPtr.Zero;
    }
}
