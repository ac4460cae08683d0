using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CaltaBex
{
  /// <summary>
  /// This class is used with the win32 api to place the PIN windows over top
  /// of other applications for biometrics authentication. 
  /// </summary>
  public class AuthParent : IDisposable
  {
    const string WindowClass = "TOPMOST_WINDOW";
    /// <summary>
    /// Static and not locked, so concurrent first calls to Create could both register the class.
    /// </summary>
    static bool ClassRegistered;
    IntPtr _Handle;
    bool _disposed;
    /// <summary>
    /// Keeps this object reachable and lets WndProc get it back from the create parameter. The
    /// handle is never freed in the shown code.
    /// </summary>
    GCHandle _Pin;

    public IntPtr Handle
    {
      get
      {
        return _Handle;
      }
    }

    public AuthParent()
    {
      _Handle = IntPtr.Zero;
      _Pin = GCHandle.Alloc(this);
    }

    ~AuthParent()
    {
      Dispose(false);
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
      if (_disposed)
        return;

      // DestroyWindow must run on the thread that created the window, and the finalizer thread is
      // a different one.
      if (_Handle != IntPtr.Zero)
        Win32.DestroyWindow(_Handle);

      _disposed = true;
    }

    static void RegisterClass()
    {
      if (!ClassRegistered)
      {
        Win32.WndClassEx wc = new Win32.WndClassEx();
        wc.cbSize = (uint)Marshal.SizeOf(wc);
        wc.style = 0;
        wc.hInstance = Win32.GetModuleHandle(null);
        // Shown as DefaultWindowProc; which procedure it is depends on Win32, not on WndProc
        // below.
        wc.lpfnWndProc = Win32.DefaultWindowProc;
        wc.lpszClassName = WindowClass;
        wc.hCursor = IntPtr.Zero;
        Win32.RegisterClassEx(ref wc);
        ClassRegistered = true;
      }
    }

    /// <summary>
    /// Returns false when no primary screen is found or the window cannot be created. The window is
    /// 1x1 and centred on the primary working area, for example a 1920x1040 area at 0,0 gives
    /// 960,520.
    /// </summary>
    public bool Create()
    {
      RegisterClass();

      System.Windows.Forms.Screen screen = null;

      foreach (System.Windows.Forms.Screen sc in System.Windows.Forms.Screen.AllScreens)
      {
        if (sc.Primary)
        {
          screen = sc;
        }
      }

      if (screen == null)
      {
        return false;
      }

      var x = screen.WorkingArea.X + screen.WorkingArea.Width / 2;
      var y = screen.WorkingArea.Y + screen.WorkingArea.Height / 2;

      var nativePin = GCHandle.ToIntPtr(_Pin);
      var handle = Win32.CreateWindowEx(
        0x00000008, // WS_EX_TOPMOST
        WindowClass,
        "",
        0x90000000, // WS_POPUP | WS_VISIBLE
        x, y, // X and Y screen start
        1, 1, // Width and height,
        IntPtr.Zero, IntPtr.Zero,
        Win32.GetModuleHandle(null),
        nativePin);

      _Handle = handle;
      return handle != IntPtr.Zero;
    }

    protected bool OnCreate(Win32.CREATESTRUCT cs)
    {
      return true;
    }

    protected void OnDestroy()
    {
      _Handle = IntPtr.Zero;
    }

    /// <summary>
    /// This function intercepts Windows messages that are sent to it by the Windows OS, which lets us take 
    /// action on Windows activities such as creating and destroying the window. 
    /// </summary>
    /// <param name="hWnd"></param>
    /// <param name="msg"></param>
    /// <param name="wParam"></param>
    /// <param name="lParam"></param>
    /// <returns></returns>
    public static IntPtr WndProc(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam)
    {
      if (msg == Win32.WM_CREATE)
      {
        var cs = (Win32.CREATESTRUCT)Marshal.PtrToStructure(lParam, typeof(Win32.CREATESTRUCT));
        var ptr = cs.lpCreateParams;
        // Stored before any later message arrives, so the else branch can find the owning instance
        // through GWLP_USERDATA.
        Win32.SetWindowLongPtr(hWnd, Win32.GWLP_USERDATA, ptr);
        var gc = GCHandle.FromIntPtr(ptr);
        var This = (AuthParent)gc.Target;
        // Runs when the window is initialized
        var r = This.OnCreate(cs);
        if (r)
          return IntPtr.Zero;
        // Returning -1 from WM_CREATE makes CreateWindowEx fail and return a null handle.
        return new IntPtr(-1);
      }
      else
      {
        var ptr = Win32.GetWindowLongPtr(hWnd, Win32.GWLP_USERDATA);
        if (ptr != IntPtr.Zero)
        {
          var gc = GCHandle.FromIntPtr(ptr);
          var This = (AuthParent)gc.Target;
          if (msg == Win32.WM_DESTROY)
          {
            // Runs when the window is destroyed
            This.OnDestroy();
            return IntPtr.Zero;
          }
        }

        // Messages that arrive before WM_CREATE have no user data yet and fall through to default
        // handling.
        return Win32.DefWindowProc(hWnd, msg, wParam, lParam);
      }
    }

  }
}
