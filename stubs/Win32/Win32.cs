// Stand-in of the Win32 (user32) calls FlashWindowHelper makes: no desktop windows exist, so nothing is enumerated or flashed.
using System;

public static class Win32
{
    public delegate bool WNDENUMPROC(IntPtr hwnd, uint lParam);

    public static bool FlashWindow(IntPtr hwnd, bool invert)
    {
        return false;
    }

    // No top-level window to visit: the enumeration ends at once, as having run to the end.
    public static bool EnumWindows(WNDENUMPROC lpEnumFunc, uint lParam)
    {
        return true;
    }

    public static IntPtr GetParent(IntPtr hwnd)
    {
        return IntPtr.Zero;
    }

    public static uint GetWindowThreadProcessId(IntPtr hwnd, ref uint processId)
    {
        processId = 0;
        return 0;
    }

    public static void SetLastError(uint errorCode)
    {
    }
}
