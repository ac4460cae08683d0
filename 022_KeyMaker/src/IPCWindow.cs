/*
 * Owns or wraps a native window handle whose title text is read and written as a string. Create
 * makes a hidden, disabled 1x1 window of its own class, and Destroy releases it and clears the
 * handle.
 */
using CaltaBex;
using System;
using System.Runtime.InteropServices;
using System.Text;
using Win32 = CaltaBex.Win32;

namespace KeyMaker
{
    public class IPCWindow
    {
        private const string WindowClass = "IPCWINDOW";
        public string Text
        {
            get
            {
                // With no window the getter returns null. A length of zero gives an empty string
                // without reading the text.
                if (_Window == IntPtr.Zero) return null;

                int textLen = Win32.GetWindowTextLength(_Window);
                if (textLen == 0) return "";

                StringBuilder sb = new StringBuilder(textLen);
                // The count passed includes room for the terminating null, so a 5-character title
                // is read with a count of 6.
                Win32.GetWindowText(_Window, sb, textLen + 1);

                return sb.ToString();
            }
            set
            {
                SetWindowText(value);
            }
        }
        public IntPtr Handle => _Window;
        private IntPtr _Window = IntPtr.Zero;

        public IPCWindow()
        {
        }

        public IPCWindow (IntPtr window)
        {
            _Window = window;
        }

        public bool Create()
        {
            // Any window from an earlier Create, or one passed to the constructor, is destroyed
            // first, so an instance holds at most one window.
            Destroy();

            Win32.WndClassEx wx = new Win32.WndClassEx();
            wx.cbSize = (uint)Marshal.SizeOf(wx);
            wx.style = 0;
            wx.hInstance = Win32.GetModuleHandle(null);
            wx.lpfnWndProc = Win32.DefaultWindowProc;
            wx.lpszClassName = WindowClass;
            wx.hCursor = IntPtr.Zero;
            Win32.RegisterClassEx(ref wx);

            IntPtr hwnd = Win32.CreateWindowEx(0,
                WindowClass, "",
                (uint)(Win32.WindowStyles.WS_OVERLAPPED | Win32.WindowStyles.WS_DISABLED), 0, 0, 1, 1,
                IntPtr.Zero, IntPtr.Zero, Win32.GetModuleHandle(null), IntPtr.Zero);
            _Window = hwnd;
            // If creation fails the handle stays zero, so Text returns null and SetWindowText does
            // nothing.
            return hwnd != IntPtr.Zero;
        }

        public void Destroy()
        {
            if (_Window != IntPtr.Zero)
            {
                Win32.DestroyWindow(_Window);
                _Window = IntPtr.Zero;
            }
        }

        public void SetWindowText (string value)
        {
            if (_Window != IntPtr.Zero)
                Win32.SetWindowText(_Window, value);
        }
    }
}
