using System.Runtime.InteropServices;

namespace BINativeOps;

public static class NativeWin32
{
    [DllImport("user32.dll", SetLastError = true)]
    private static extern bool ExitWindowsEx(uint uFlags, uint dwReason);

    /// <summary>Signs the user out of the Windows session (EWX_LOGOFF): 0, or the Win32 error.</summary>
    public static uint Logout() => ExitWindowsEx(0, 0) ? 0U : (uint)Marshal.GetLastWin32Error();
}
