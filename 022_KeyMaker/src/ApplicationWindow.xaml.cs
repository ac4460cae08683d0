/*
 * Runs the application's top-level window, whose window procedure receives tray-icon clicks, URL
 * hand-offs, shutdown, activate and close requests, and lid-switch power notifications. It turns
 * each of these into an action sent to JalriTro.NetMap.applicationIStore or into a local call. The
 * window records itself as the static Current when constructed, and once loaded it hooks WndProc
 * and subscribes to clipboard and power notifications; when closed it stops the clipboard watch
 * and removes the tray icon. Three small message types serialize themselves to UTF-8 JSON. A
 * named-pipe server creates one AuthenticatorPipeClient per connection, and each client
 * reassembles length-prefixed messages and passes url requests to App.CurrentApplication.PipeURL.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using System.IO.Pipes;
using System.Threading.Tasks;

using JalriTro;
using BILogging;
using KmLocalization;
using KmEnvironment;
using KmClient;
using CaltaBex;
using System.Windows.Forms;
using GalreTo;
using DalriLio;
using BIPipes;
using static EltaRio.Basic;
using Microsoft.Toolkit.Uwp.Notifications;
using Windows.UI.Notifications;
using Microsoft.FSharp.Core;
using Biometrics = CoreClient.Biometrics;
using ServerCredential = CoreClient.ServerCredentialModule.ServerCredential;
using CoreClient;
using Sentry;
using Win32 = CaltaBex.Win32;
using Localization = KmLocalization.Localization;

namespace KeyMaker
{
    public partial class ApplicationWindow : Window
    {
        /// <summary>
        /// Set by the constructor; the static WndProc reaches instance handlers only through this
        /// reference, so the most recently constructed window handles every hooked message.
        /// </summary>
        public static ApplicationWindow Current;

        public string WindowTitle { get; set; }
        /// <summary>
        /// The one open tray menu, or null; its Closed handler clears this, so the next right-click
        /// builds a new menu.
        /// </summary>
        private ApplicationTrayMenuWindow _ApplicationTrayMenuWindow;

        /// <summary>
        /// Creates a new WindowInteropHelper on each read; before the Win32 window exists this
        /// yields IntPtr.Zero.
        /// </summary>
        public IntPtr Handle
        {
            get
            {
                return new WindowInteropHelper(this).Handle;
            }
        }
    
        // For Updates
        public string UpdateMenuText { get; set; } = Localization.mainWindowMenuCheckForUpdates;
        /// <summary>
        /// This value and UpdateMenuText are copied into each tray menu only when it is created, so
        /// changes made while a menu is open do not reach that menu.
        /// </summary>
        public bool UpdateMenuEnabled { get; set; } = true;
        /// <summary>
        /// Starts as true and changes only in OnPowerBroadcast when a lid-switch notification
        /// arrives.
        /// </summary>
        public bool IsLidOpen { get; private set; } = true;
        
        public ApplicationWindow()
        {
            ApplicationWindow.Current = this;
            this.WindowTitle = DorraFen.EndPointVars.EndPointVars.WindowName;
            InitializeComponent();
            this.DataContext = this;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The HwndSource exists only once the window has a handle, which is why the hook is
            // added in Loaded; from here on every message to this window passes through WndProc.
            HwndSource source = HwndSource.FromHwnd(this.Handle);
            source.AddHook(new HwndSourceHook(WndProc));
            UpdateMgr.ShowInstallStatus();
            // Clipboard watching is tied to this window's handle; Window_Closed sends the matching
            // unwatch with the same handle.
            JalriTro.NetMap.applicationIStore.Send(JalriTro.ApplicationAction.NewWatchClipboard(this.Handle));

            // Registered after the hook is in place, so the resulting WM_POWERBROADCAST messages
            // reach OnPowerBroadcast.
            RegisterForPowerNotifications();
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            JalriTro.NetMap.applicationIStore.Send(JalriTro.ApplicationAction.NewUnwatchClipboard(this.Handle));
            IconMgr.Remove();
        }

        public void OpenTrayIconContextMenu()
        {
            if (JalriTro.NetMap.applicationIStore.State.Mode.Tag == 2)
            {
                // KeyChecker -- do nothing
                return;
            }

            // Only one menu exists at a time; a second right-click while it is open just brings it
            // to the front.
            if (_ApplicationTrayMenuWindow != null)
            {
                _ApplicationTrayMenuWindow.Activate();
                return;
            }

            _ApplicationTrayMenuWindow = new ApplicationTrayMenuWindow();
            _ApplicationTrayMenuWindow.Owner = this;
            _ApplicationTrayMenuWindow.Closed += _ApplicationTrayMenuWindow_Closed;
            _ApplicationTrayMenuWindow.UpdatesMenuText = this.UpdateMenuText;
            _ApplicationTrayMenuWindow.UpdateMenuEnabled = this.UpdateMenuEnabled;
            _ApplicationTrayMenuWindow.Show();
        }

        /// <summary>
        /// Unsubscribing and dropping the reference lets OpenTrayIconContextMenu create a fresh
        /// menu next time.
        /// </summary>
        void _ApplicationTrayMenuWindow_Closed(object sender, EventArgs e)
        {
            _ApplicationTrayMenuWindow.Closed -= _ApplicationTrayMenuWindow_Closed;
            _ApplicationTrayMenuWindow = null;
        }


        private void OnNotifyLButtonDown()
        {
            Log.Write("ApplicationWindow:OnNotifyLButtonDown Opening MainWindow");
            JalriTro.NetMap.applicationIStore.Send(JalriTro.ApplicationAction.NewMainWindow(JalriTro.MainWindowAction.Open));
            // Besides opening the main window, this shows the update toast again whenever
            // UpdateMgr has found an update.
            if (UpdateMgr.FoundUpdate)
            {
                UpdateMgr.ShowUpdateFoundToast();
            }
        }

        private void OnNotifyLButtonUp()
        {
        }

        private void OnNotifyRButtonDown()
        {
            OpenTrayIconContextMenu();
        }

        private void OnNotifyRButtonUp()
        {
        }

        public void OnHandleURL(string url)
        {
            // Both callbacks are None, so the request carries no success or failure delegate; the
            // URL is handled as a scheme flow from an untrusted source.
            var request = new WebServerRequest(url, FSharpOption<WebServerRequestSuccessDelegate>.None, FSharpOption<WebServerRequestFailureDelegate>.None);
            var flow = FlowType.Scheme;
            var source = TrustedSource.UntrustedSource;
            App.CurrentApplication.HandleURL(request, flow, source);
        }

        /// <summary>
        /// Static hook that reaches the window through Current. Tray and test messages are marked
        /// handled; every other message leaves handled false so WPF still processes it, and the
        /// return value is always IntPtr.Zero.
        /// </summary>
        private static IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            if (msg == KmClient.NotifyIcon.CallbackMessage)
            {
                // The tray icon reports its mouse event in the low word of lParam. For example,
                // WM_RBUTTONDOWN opens the tray menu, while unlisted mouse events do nothing but
                // are still marked handled.
                switch ((UInt32)Win32.LOWORD(lParam))
                {
                    case (UInt32)Win32.Messages.WM_LBUTTONDOWN:
                        Current.OnNotifyLButtonDown();
                        break;
                    case (UInt32)Win32.Messages.WM_LBUTTONUP:
                        Current.OnNotifyLButtonUp();
                        break;
                    case (UInt32)Win32.Messages.WM_RBUTTONDOWN:
                        Current.OnNotifyRButtonDown();
                        break;
                    case (UInt32)Win32.Messages.WM_RBUTTONUP:
                        Current.OnNotifyRButtonUp();
                        break;
                }
                handled = true;
            }
            else if (msg == App.WM_URLMESSAGE)
            {
                // We will pass the url in the lParam.

                if (lParam != IntPtr.Zero)
                {
                    // lParam is treated as the handle of the sending window, and the URL is read
                    // from that window's text through IPCWindow; a handle that no longer names a
                    // window is ignored.
                    IntPtr sender = lParam;

                    if (Win32.IsWindow(sender))
                    {
                        var ipcWindow = new IPCWindow(sender);

                        string url = ipcWindow.Text;
                        Log.Write("Calling HandleURL from WM_URLMESSAGE in ApplicationWindow");
                        Current.OnHandleURL(url);
                    }
                }
            }
            else if (msg == App.WM_SHUTDOWN)
            {
                // WM_SHUTDOWN is used when running as forget-dest and selecting to shutdown the application
                JalriTro.NetMap.applicationIStore.Send(JalriTro.ApplicationAction.ExitApplication);
            }
            else if (msg == App.WM_ACTIVATE)
            {
                Log.Write("ApplicationWindow:WndProc Opening MainWindow due to WM_ACTIVATE");
                JalriTro.NetMap.applicationIStore.Send(JalriTro.ApplicationAction.NewMainWindow(JalriTro.MainWindowAction.Open));
            }
            else if (msg == App.WM_CLOSE)
            {
                JalriTro.NetMap.applicationIStore.Send(JalriTro.ApplicationAction.CloseApplication);
            }
            else if (msg == App.WM_TEST)
            {
                // This is used for testing.
                if(wParam == IntPtr.Zero)
                {
                    // The result is not used, and a nonzero wParam skips the prompt; either way
                    // the message is marked handled.
                    var result = VerifyUser.AskHostMsg("Testing ask functionality.", global::CoreClient.HostMsg.ProofMethod.BiometricOrPassword);
                }
                handled = true;
            }
            else if (msg == WM_POWERBROADCAST)
            {
                Current.OnPowerBroadcast(wParam, lParam);
            }
            return IntPtr.Zero;
        }

        #region Power Management
        /// <summary>
        /// Subscribes a window to change broadcasts for one power setting GUID; changes arrive as
        /// WM_POWERBROADCAST with wParam set to PBT_POWERSETTINGCHANGE.
        /// </summary>
        [DllImport("User32", SetLastError = true, EntryPoint = "RegisterPowerSettingNotification", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr RegisterPowerSettingNotification(IntPtr hRecipient, ref Guid PowerSettingGuid, Int32 Flags);

        /// <summary>
        /// Laid out with Pack = 1 to match the native structure; Data is declared as a single byte,
        /// so only the first byte of the setting's payload is read.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct POWERBROADCAST_SETTING
        {
            public Guid PowerSetting;
            public uint DataLength;
            public byte Data;
        }

        /// <summary>
        /// Zero tells RegisterPowerSettingNotification that the recipient is a window handle, so
        /// notifications come as window messages.
        /// </summary>
        private const Int32 DEVICE_NOTIFY_WINDOW_HANDLE = 0x00000000;

        const int WM_POWERBROADCAST = 0x0218;
        const int PBT_POWERSETTINGCHANGE = 0x8013;

        /// <summary>
        /// Used both to register and to pick lid events out of incoming power notifications in
        /// OnPowerBroadcast.
        /// </summary>
        Guid GUID_LIDSWITCH_STATE_CHANGE = new Guid(0xBA3E0F4D, 0xB817, 0x4094, 0xA2, 0xD1, 0xD5, 0x63, 0x79, 0xE6, 0xA0, 0xF3);

        private void RegisterForPowerNotifications()
        {
            var handle = new System.Windows.Interop.WindowInteropHelper(this).Handle;
            RegisterPowerSettingNotification(handle, ref GUID_LIDSWITCH_STATE_CHANGE, DEVICE_NOTIFY_WINDOW_HANDLE);
        }

        /// <summary>
        /// Only PBT_POWERSETTINGCHANGE events for the lid GUID change state; lParam then points to
        /// a POWERBROADCAST_SETTING copied out with Marshal.PtrToStructure. Example: Data 1 sets
        /// IsLidOpen to true and logs "Open", and Data 0 logs "Closed".
        /// </summary>
        private void OnPowerBroadcast(IntPtr wParam, IntPtr lParam)
        {
            int eventType = (int)wParam;

            if (eventType == PBT_POWERSETTINGCHANGE)
            {
                POWERBROADCAST_SETTING powerSetting = (POWERBROADCAST_SETTING)Marshal.PtrToStructure(lParam, typeof(POWERBROADCAST_SETTING));

                if (powerSetting.PowerSetting == GUID_LIDSWITCH_STATE_CHANGE)
                {
                    IsLidOpen = powerSetting.Data != 0;

                    var state = IsLidOpen ? "Open" : "Closed";

                    Log.Write($"ApplicationWindow: Laptop Lid {state}");
                }
            }
        }

        #endregion

    }

    /// <summary>
    /// Newtonsoft.Json serializes the public properties and the public readonly type field, so the
    /// JSON holds redirect, bundle, type "url_success" and context, with member names in the
    /// lowercase written here.
    /// </summary>
    public class PipeURLSuccess
    {
        public string redirect { get; set; }
        public string bundle { get; set; }
        public readonly string type = "url_success";
        public string context { get; set; }

        public PipeURLSuccess(string url, string bundleValue, string ctx)
        {
            redirect = url;
            bundle= bundleValue;
            context = ctx;
        }

        /// <summary>
        /// Returns the serialized JSON encoded as UTF-8 bytes.
        /// </summary>
        public byte[] Data()
        {
            var json = Newtonsoft.Json.JsonConvert.SerializeObject(this);
            return System.Text.Encoding.UTF8.GetBytes(json);
        }
    }

    /// <summary>
    /// Same pattern as PipeURLSuccess but carries error and type "url_error".
    /// </summary>
    public class PipeURLError
    {
        public string error { get; set; }
        public readonly string type = "url_error";
        public string context { get; set; }

        public PipeURLError(string message, string ctx)
        {
            error = message;
            context = ctx;
        }

        public byte[] Data()
        {
            var json = Newtonsoft.Json.JsonConvert.SerializeObject(this);
            return System.Text.Encoding.UTF8.GetBytes(json);
        }
    }

    /// <summary>
    /// Serializes to an object whose only member is type "reload_webview_list".
    /// </summary>
    public class PipeReloadWebViewList
    {
        public readonly string type = "reload_webview_list";

        public PipeReloadWebViewList()
        {
        }

        public byte[] Data()
        {
            var json = Newtonsoft.Json.JsonConvert.SerializeObject(this);
            return System.Text.Encoding.UTF8.GetBytes(json);
        }
    }

    /// <summary>
    /// Reassembles messages framed as an 8-byte length followed by that many bytes of UTF-8 JSON. A
    /// raw read may split or merge frames, so received bytes collect in _Buffer, and _Mode records
    /// whether a length or a payload is expected next.
    /// </summary>
    public class AuthenticatorPipeClient : PipeClient
    {
        private enum ReadMode
        {
            Size,
            Buffer
        }

        private ReadMode _Mode;
        /// <summary>
        /// Payload length from the last length prefix; it has meaning only while _Mode is Buffer.
        /// </summary>
        private UInt64 _Size;
        /// <summary>
        /// Received bytes not yet consumed, in arrival order, or null when none are pending.
        /// </summary>
        private byte[] _Buffer;

        public AuthenticatorPipeClient(PipeServer server, UInt64 handle) : base(server, handle)
        {
        }

        private UInt64 Available()
        {
            return _Buffer == null ? 0 : (UInt64)_Buffer.Length;
        }

        /// <summary>
        /// The first chunk is kept without copying; later chunks grow the array and copy in, so
        /// every append copies the whole pending buffer.
        /// </summary>
        void PushBuffer(byte[] buffer)
        {
            if (_Buffer == null)
            {
                _Buffer = buffer;
                return;
            }

            int old = _Buffer.Length;

            Array.Resize(ref _Buffer, _Buffer.Length + buffer.Length);
            Array.Copy(buffer, 0, _Buffer, old, buffer.Length);
        }

        /// <summary>
        /// Removes and returns the first count bytes. A count below 1 returns null, asking for more
        /// than is buffered throws ArgumentOutOfRangeException, and taking exactly everything
        /// returns the existing array and leaves _Buffer null.
        /// </summary>
        private byte[] PopBuffer(int count)
        {
            if (count < 1)
            {
                return null;
            }

            if (_Buffer == null || _Buffer.Length < count)
            {
                throw new ArgumentOutOfRangeException();
            }

            if (_Buffer.Length == count)
            {
                byte[] tmp = _Buffer;
                _Buffer = null;
                return tmp;
            }

            byte[] r = new byte[count];
            Array.Copy(_Buffer, r, count);

            int remaining = _Buffer.Length - count;
            byte[] buffer = new byte[remaining];
            Array.Copy(_Buffer, count, buffer, 0, remaining);
            _Buffer = buffer;

            return r;
        }

        /// <summary>
        /// Loops until too few bytes remain for the current stage. Example: a 10-byte read holding
        /// length 5 plus 2 payload bytes switches to Buffer and waits; a later 3-byte read makes 5
        /// bytes available, so the payload is decoded and passed to OnInput, and the loop returns
        /// to Size with nothing left.
        /// </summary>
        protected override void OnRead(byte[] buffer)
        {
            PushBuffer(buffer);

            while (true)
            {
                switch (_Mode)
                {
                    case ReadMode.Size:
                        if (Available() < 8)
                        {
                            return;
                        }

                        var binarySize = PopBuffer(8);
                        // BitConverter reads the prefix in the machine's byte order.
                        _Size = BitConverter.ToUInt64(binarySize);

                        // A length this large cannot be allocated as an array, so all pending
                        // bytes are dropped and reading starts over, expecting a fresh length
                        // prefix.
                        if (_Size > (UInt64)Array.MaxLength)
                        {
                            Log.Write("Pipe message size out of range: " + _Size);
                            _Buffer = null;
                            _Size = 0;
                            return;
                        }

                        // A zero length keeps the mode at Size and returns; any bytes already
                        // buffered after it are examined only on the next read.
                        if(_Size == 0)
                        {
                            return;
                        }

                        _Mode = ReadMode.Buffer;
                        break;
                    case ReadMode.Buffer:
                        if (Available() < _Size)
                        {
                            return;
                        }

                        // The cast to int fits because _Size was checked against Array.MaxLength.
                        var payload = PopBuffer((int)_Size);

                        // Reset before OnInput, so the next pass of the loop expects a length
                        // prefix again.
                        _Mode = ReadMode.Size;
                        _Size = 0;

                        var json = System.Text.Encoding.UTF8.GetString(payload);

                        OnInput(json);

                        break;
                }
            }
        }

        protected override void OnConnected()
        {
            Log.Write($"Pipe Connected.");
        }

        protected override void OnWrite(uint nWritten)
        {
        }

        protected override void OnError(uint nCode)
        {
            Log.Write("Error on pipe: " + Handle);
        }

        protected override void OnDisconnected()
        {
            Log.Write($"Pipe Disconnected.");
        }

        /// <summary>
        /// Acts only on messages whose type is "url"; other types or a missing type are ignored,
        /// and context is optional. Any parse or cast error is reported through
        /// App.LogExceptionWithSentry instead of propagating into the read loop.
        /// </summary>
        private void OnInput(string json)
        {
            try
            {
                var jsonObject = Newtonsoft.Json.Linq.JObject.Parse(json);
                var type = jsonObject.ContainsKey("type") ? (string)jsonObject["type"] : null;

                if (type == "url")
                {
                    string ctx = null;

                    if (jsonObject.ContainsKey("context"))
                    {
                        ctx = (string)jsonObject["context"];
                    }

                    var url = (string)jsonObject["url"];

                    // Process the url is a different thread, because we are currently
                    // in the event handler for the pipe.
                    Task.Run(() =>
                    {
                        App.CurrentApplication.PipeURL(Handle, ctx, url);
                    });
                }
            }
            catch (Exception e)
            {
                App.LogExceptionWithSentry("Error parsing pipe Json", e);
            }

        }
    }

    public class AuthenticatorPipe : PipeServer
    {
        public AuthenticatorPipe(string name) : base(name, false)
        {
        }

        /// <summary>
        /// Each accepted connection gets its own AuthenticatorPipeClient, so framing state is kept
        /// separately per connection.
        /// </summary>
        public override PipeClient OnNewClient(ulong handle)
        {
            return new AuthenticatorPipeClient(this, handle);
        }
    }
}
