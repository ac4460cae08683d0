// Stand-in for KmClient.NotifyIcon (the product's C++/CLI wrapper over the Windows shell's tray icon,
// Shell_NotifyIcon, whose body is gone): the tray icon of a window, which gets CallbackMessage with
// the mouse message in the low word of lParam. Windows only, like the app that uses it.
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace KmClient
{
    public class NotifyIcon
    {
        /// <summary>WM_APP + 1.</summary>
        public const int CallbackMessage = 0x8001;

        /// <summary>NIIF_* balloon flags.</summary>
        public enum NotifyIconInfoFlags { NONE = 0, INFO = 1, WARNING = 2, ERROR = 3, USER = 4, NOSOUND = 0x10, LARGE_ICON = 0x20 }

        private const int NIM_ADD = 0, NIM_MODIFY = 1, NIM_DELETE = 2;
        private const uint NIF_MESSAGE = 1, NIF_ICON = 2, NIF_TIP = 4, NIF_GUID = 0x20;

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct NOTIFYICONDATA
        {
            public int cbSize;
            public IntPtr hWnd;
            public uint uID, uFlags, uCallbackMessage;
            public IntPtr hIcon;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)] public string szTip;
            public uint dwState, dwStateMask;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string szInfo;
            public uint uVersion;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public string szInfoTitle;
            public uint dwInfoFlags;
            public Guid guidItem;
            public IntPtr hBalloonIcon;
        }

        [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
        private static extern bool Shell_NotifyIcon(int message, ref NOTIFYICONDATA data);

        private NOTIFYICONDATA _data;
        private Icon _icon;
        private bool _shown;

        /// <summary>An icon named by GUID when <paramref name="guid"/> is one (the shell then keeps its settings), else by id 1.</summary>
        public NotifyIcon(Window window, string guid, Icon icon)
        {
            _data.cbSize = Marshal.SizeOf<NOTIFYICONDATA>();
            _data.hWnd = new WindowInteropHelper(window).EnsureHandle();
            _data.uCallbackMessage = CallbackMessage;
            _data.uFlags = NIF_MESSAGE | NIF_ICON | NIF_TIP;
            if (Guid.TryParse(guid, out Guid id))
            {
                _data.guidItem = id;
                _data.uFlags |= NIF_GUID;
            }
            else
            {
                _data.uID = 1;
            }
            Icon = icon;
        }

        public string Tip
        {
            get => _data.szTip;
            set { _data.szTip = value; Update(); }
        }

        public Icon Icon
        {
            get => _icon;
            set { _icon = value; _data.hIcon = value?.Handle ?? IntPtr.Zero; Update(); }
        }

        /// <summary>Adds the icon; one left by an earlier run under the same GUID is removed first.</summary>
        public bool Show()
        {
            Shell_NotifyIcon(NIM_DELETE, ref _data);
            _shown = Shell_NotifyIcon(NIM_ADD, ref _data);
            return _shown;
        }

        public void Remove()
        {
            if (_shown)
            {
                Shell_NotifyIcon(NIM_DELETE, ref _data);
                _shown = false;
            }
        }

        private void Update()
        {
            if (_shown)
            {
                Shell_NotifyIcon(NIM_MODIFY, ref _data);
            }
        }
    }
}
