using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace CaltaBex
{
  /// <summary>
  /// Windows API declarations used by AuthParent, AzureADUtils and UserConsent.
  /// </summary>
  public static partial class Win32
  {
    /// <summary>
    /// WM_CREATE arrives while CreateWindowEx is still running, before it returns. Its lParam
    /// points to a CREATESTRUCT whose lpCreateParams is the lpParam passed to CreateWindowEx.
    /// </summary>
    public const uint WM_CREATE = 0x0001;
    public const uint WM_DESTROY = 0x0002;
    /// <summary>
    /// Index of the pointer-sized per-window slot that GetWindowLongPtr and SetWindowLongPtr read
    /// and write.
    /// </summary>
    public const int GWLP_USERDATA = -21;

    /// <summary>
    /// IntPtr for wParam, lParam and the result keeps them pointer-sized in both 32-bit and 64-bit
    /// processes.
    /// </summary>
    public delegate IntPtr WndProc(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);

    /// <summary>
    /// The window procedure of AuthParent's window class; held here so the delegate is never collected.
    /// </summary>
    public static readonly WndProc DefaultWindowProc = AuthParent.WndProc;

    /// <summary>
    /// Field order and types must match the native WNDCLASSEXW. cbSize must hold the marshaled size
    /// of this struct, or RegisterClassEx fails.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct WndClassEx
    {
      public uint cbSize;
      public uint style;
      [MarshalAs(UnmanagedType.FunctionPtr)]
      public WndProc lpfnWndProc;
      public int cbClsExtra;
      public int cbWndExtra;
      public IntPtr hInstance;
      public IntPtr hIcon;
      public IntPtr hCursor;
      public IntPtr hbrBackground;
      public string lpszMenuName;
      public string lpszClassName;
      public IntPtr hIconSm;
    }

    /// <summary>
    /// Sequential layout must mirror the native struct, which puts cy before cx and y before x. The
    /// two names stay IntPtr, so reading the struct does not convert them.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct CREATESTRUCT
    {
      public IntPtr lpCreateParams;
      public IntPtr hInstance;
      public IntPtr hMenu;
      public IntPtr hwndParent;
      public int cy;
      public int cx;
      public int y;
      public int x;
      public int style;
      public IntPtr lpszName;
      public IntPtr lpszClass;
      public uint dwExStyle;
    }

    /// <summary>
    /// This struct is read from the pointer that NetGetAadJoinInformation returns. That pointer
    /// must be released with NetFreeAadJoinInformation.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct DSREG_JOIN_INFO
    {
      public int JoinType;
      public IntPtr JoinCertificate;
      public string DeviceId;
      public string IdpDomain;
      public string TenantId;
      public string JoinUserEmail;
      public string TenantDisplayName;
      public string MdmEnrollmentUrl;
      public string MdmTermsOfUseUrl;
      public string MdmComplianceUrl;
      public string UserSettingSyncUrl;
      public IntPtr UserInfo;
    }

    /// <summary>
    /// Values are numbered implicitly from 0, so the members must keep this order to match the
    /// native status codes.
    /// </summary>
    public enum NetJoinStatus
    {
      NetSetupUnknownStatus = 0,
      NetSetupUnjoined,
      NetSetupWorkgroupName,
      NetSetupDomainName
    }

    [DllImport("user32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
    public static extern IntPtr CreateWindowEx(uint dwExStyle, string lpClassName, string lpWindowName, uint dwStyle,
      int x, int y, int nWidth, int nHeight, IntPtr hWndParent, IntPtr hMenu, IntPtr hInstance, IntPtr lpParam);

    [DllImport("user32.dll", CharSet = CharSet.Unicode)]
    public static extern IntPtr DefWindowProc(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);

    [DllImport("user32.dll", SetLastError = true)]
    public static extern bool DestroyWindow(IntPtr hWnd);

    [DllImport("user32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
    public static extern ushort RegisterClassEx(ref WndClassEx lpwcx);

    [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
    public static extern IntPtr GetModuleHandle(string lpModuleName);

    [DllImport("user32.dll", EntryPoint = "GetWindowLongPtrW")]
    public static extern IntPtr GetWindowLongPtr(IntPtr hWnd, int nIndex);

    [DllImport("user32.dll", EntryPoint = "SetWindowLongPtrW")]
    public static extern IntPtr SetWindowLongPtr(IntPtr hWnd, int nIndex, IntPtr dwNewLong);

    [DllImport("user32.dll", CharSet = CharSet.Unicode)]
    public static extern IntPtr SendMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);

    [DllImport("user32.dll", CharSet = CharSet.Unicode)]
    public static extern int GetClassName(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount);

    [DllImport("user32.dll", CharSet = CharSet.Unicode)]
    public static extern int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount);

    delegate bool EnumWindowsProc(IntPtr hWnd, IntPtr lParam);

    [DllImport("user32.dll")]
    static extern bool EnumWindows(EnumWindowsProc lpEnumFunc, IntPtr lParam);

    /// <summary>
    /// Returns nonzero on success. nSize counts characters: the buffer's capacity on input, and the
    /// length written or required on output.
    /// </summary>
    [DllImport("secur32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
    public static extern byte GetUserNameEx(int nameFormat, StringBuilder lpNameBuffer, ref int nSize);

    /// <summary>
    /// Returns an HRESULT, which is 0 on success.
    /// </summary>
    [DllImport("netapi32.dll", CharSet = CharSet.Unicode)]
    public static extern int NetGetAadJoinInformation(string pcszTenantId, out IntPtr ppJoinInfo);

    [DllImport("netapi32.dll")]
    public static extern void NetFreeAadJoinInformation(IntPtr pJoinInfo);

    [DllImport("netapi32.dll", CharSet = CharSet.Unicode)]
    public static extern uint NetGetJoinInformation(string lpServer, out IntPtr lpNameBuffer, out NetJoinStatus bufferType);

    [DllImport("netapi32.dll")]
    public static extern int NetApiBufferFree(IntPtr buffer);

    /// <summary>
    /// Every top-level window with its title.
    /// </summary>
    public static Dictionary<IntPtr, string> GetOpenWindows()
    {
      var windows = new Dictionary<IntPtr, string>();
      EnumWindows((hWnd, lParam) =>
      {
        // Titles longer than 255 characters are cut to fit. A window without a title gives an
        // empty string.
        var title = new StringBuilder(256);
        GetWindowText(hWnd, title, title.Capacity);
        // The indexer is used instead of Add, so a handle reported twice overwrites its entry
        // instead of throwing.
        windows[hWnd] = title.ToString();
        // Returning false here would stop the enumeration early.
        return true;
      }, IntPtr.Zero);
      return windows;
    }
  }
}
