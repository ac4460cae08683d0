using System;
using System.Runtime.InteropServices;

namespace CaltaBex
{
  /// <summary>
  /// Windows API declarations the desktop app (KeyMaker) calls: window messages, the system menu,
  /// window text and styles, the tray icon's mouse messages, and the delayed delete of a file.
  /// </summary>
  public static partial class Win32
  {
    public const int WM_SYSCOMMAND = 0x0112;
    public const int GWL_STYLE = -16;
    /// <summary>
    /// Clearing this bit in the GWL_STYLE value removes the window's minimize box.
    /// </summary>
    public const int WS_MINIMIZEBOX = 0x00020000;
    /// <summary>
    /// TPM_LEFTALIGN and TPM_LEFTBUTTON are both 0, so OR-ing them in leaves the flags unchanged.
    /// </summary>
    public const uint TPM_LEFTALIGN = 0x0000;
    public const uint TPM_LEFTBUTTON = 0x0000;
    /// <summary>
    /// With this flag, TrackPopupMenu returns the chosen command id instead of posting it, and 0
    /// when the menu is dismissed.
    /// </summary>
    public const uint TPM_RETURNCMD = 0x0100;

    public enum Messages : uint
    {
      WM_LBUTTONDOWN = 0x0201,
      WM_LBUTTONUP = 0x0202,
      WM_RBUTTONDOWN = 0x0204,
      WM_RBUTTONUP = 0x0205
    }

    [Flags]
    public enum WindowStyles : uint
    {
      WS_OVERLAPPED = 0x00000000,
      WS_DISABLED = 0x08000000
    }

    [Flags]
    public enum MoveFileFlags : uint
    {
      MOVEFILE_REPLACE_EXISTING = 0x1,
      MOVEFILE_COPY_ALLOWED = 0x2,
      /// <summary>
      /// With a null new name, this schedules a delete at the next restart. It needs administrator
      /// rights.
      /// </summary>
      MOVEFILE_DELAY_UNTIL_REBOOT = 0x4,
      MOVEFILE_WRITE_THROUGH = 0x8
    }

    /// <summary>The low 16 bits of a message parameter.</summary>
    public static int LOWORD(IntPtr value) => (int)((long)value & 0xFFFF);

    /// <summary>
    /// The same string returns the same id in every process, and 0 means failure.
    /// </summary>
    [DllImport("user32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
    public static extern int RegisterWindowMessage(string lpString);

    [DllImport("user32.dll", CharSet = CharSet.Unicode)]
    public static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

    [DllImport("user32.dll", SetLastError = true)]
    public static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint lpdwProcessId);

    /// <summary>
    /// Used with the process id from GetWindowThreadProcessId, this lets that process bring its
    /// window to the front.
    /// </summary>
    [DllImport("user32.dll", SetLastError = true)]
    public static extern bool AllowSetForegroundWindow(uint dwProcessId);

    [DllImport("user32.dll")]
    public static extern bool IsWindow(IntPtr hWnd);

    [DllImport("user32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
    public static extern int GetWindowTextLength(IntPtr hWnd);

    [DllImport("user32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
    public static extern bool SetWindowText(IntPtr hWnd, string lpString);

    /// <summary>
    /// The W entry points are named explicitly. Style values fit in 32 bits, so the int forms
    /// suffice on 64-bit.
    /// </summary>
    [DllImport("user32.dll", EntryPoint = "GetWindowLongW", SetLastError = true)]
    public static extern int GetWindowLong(IntPtr hWnd, int nIndex);

    [DllImport("user32.dll", EntryPoint = "SetWindowLongW", SetLastError = true)]
    public static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

    [DllImport("user32.dll")]
    public static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);

    [DllImport("user32.dll")]
    public static extern IntPtr CreateMenu();

    [DllImport("user32.dll", CharSet = CharSet.Unicode)]
    public static extern bool AppendMenu(IntPtr hMenu, uint uFlags, IntPtr uIDNewItem, string lpNewItem);

    [DllImport("user32.dll")]
    public static extern bool RemoveMenu(IntPtr hMenu, uint uPosition, uint uFlags);

    [DllImport("user32.dll")]
    public static extern int TrackPopupMenu(IntPtr hMenu, uint uFlags, int x, int y, int nReserved, IntPtr hWnd, IntPtr prcRect);

    [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
    public static extern bool MoveFileEx(string lpExistingFileName, string lpNewFileName, MoveFileFlags dwFlags);
  }
}
