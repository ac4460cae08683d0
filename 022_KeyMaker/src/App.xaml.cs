/*
 * Hosts the WPF application object, which keeps a single instance running, starts the UI and
 * background services, and links the stores under NetMap to WPF windows and Win32. OnStartup
 * claims a named mutex. A second process forwards its command-line URL or an activate request to
 * the first instance's window and exits. The first instance runs StartupUI, which wires the
 * ApplicationDelegates callbacks, prepares the per-user folder and logging, builds CoreClient in
 * InitializeApplication, and starts the local web server and the named pipe. URLs from the command
 * line, the web server and the pipe each reach HandleURL, which waits for startup to finish before
 * passing them to CoreClient; HandleURLResult then routes the outcome and can run the deferred
 * initialization. Store subscriptions keep Credentials, SelectedCredential, the retirement state
 * and feature flags in step with application state, and OnExit releases the pipe, the
 * subscriptions and the instance handles.
 */
using EltaRio;
using static EltaRio.Basic;
using QuavaLin;
using CaltaBex;
using DalriLio;
using CoreClient;
using static CoreClient.HostMsg;
using static CoreClient.Performance;
using KeyMaker.Controls;
using KmEnvironment;
using KmLocalization;
using JalriTro;
using Microsoft.FSharp.Core;
using Unit = Microsoft.FSharp.Core.Unit;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using Sentry;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.DirectoryServices.AccountManagement;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using BIPipes;
using EndPointVars = DorraFen.EndPointVars;
using RetirementResponse = EltaRio.Basic.RetirementResponse;
using Win32 = CaltaBex.Win32;
using Localization = KmLocalization.Localization;

namespace KeyMaker
{
    public partial class App : Application, INotifyPropertyChanged, INotifyPropertyChanging
    {
        #region private fields

        /// <summary>
        /// Non-null only between MarkStartupStarted and MarkStartupFinished. WaitForStartupFinished
        /// treats null as startup already finished, and cancelling this source is what wakes a
        /// waiting HandleURL before its timeout.
        /// </summary>
        private static CancellationTokenSource _startupFinishedCTS = null;

        /// <summary>
        /// Created by SubscribeReducer and SubscribeSecureFleet and disposed in OnExit along with
        /// the other shutdown work.
        /// </summary>
        private IDisposable _Subscription;
        private IDisposable _SecureFleetSubscription;
        #endregion

        #region public fields
        /// <summary>
        /// Overwritten on every applicationIStore update from state.Retirement, and false when that
        /// option is empty. HandleURL and OnRetireResult read it to decide whether to show the
        /// retired window instead of acting.
        /// </summary>
        public bool Retired = false;
        #region NamedPipe
        /// <summary>
        /// Created and started by StartPipeServer near the end of StartupUI and closed in OnExit.
        /// WritePipeString sends pipe replies through it.
        /// </summary>
        private AuthenticatorPipe PipeServer;

        #endregion NamedPipe

        /// <summary>
        /// Assigned first thing in OnStartup. CurrentApplication, the lock in ShutdownKeyMaker and
        /// the delegates wired in StartupUI all go through it, so anything that touches
        /// CurrentApplication depends on OnStartup having run.
        /// </summary>
        public static App _App;

        /// <summary>
        /// Parsed from the process arguments in OnStartup. Its URL and ShowUI values decide whether
        /// a duplicate instance forwards a URL, whether StartupUI opens the main window, and
        /// whether a startup URL is handled.
        /// </summary>
        public static CommandLine CommandLine;

        /// <summary>
        /// True when DelayedInit must wait for the next HandleURLResult instead of running at the
        /// end of StartupUI. HandleURLResult clears it before calling DelayedInit, so a later
        /// result does not repeat the deferred setup.
        /// </summary>
        private bool IsDelayedStartup = false;

        /// <summary>
        /// Per-user folder path from CreateKeyMakerDirectory. It stays null until StartupUI assigns
        /// it, and logging, GenerateLogsWithInfo and WriteWebViewList all build their paths from
        /// it.
        /// </summary>
        public string AppData = null;

        public ApplicationWindow AppWindow = null;

        /// <summary>
        /// Non-null only while WaitForWebServerToFinish is blocking. AddBreadcrumb completes it
        /// when a web-server success breadcrumb arrives, which ends that wait before the timeout.
        /// </summary>
        private static TaskCompletionSource _tcsFinishedHandleURL = null;

        /// <summary>
        /// UTC moment the process counts as its start; LogMilestoneEvent measures elapsed time from
        /// it.
        /// </summary>
        private DateTime _StartupTime;
        private RetiredWindow _RetiredWindow = null;
        #endregion public fields

        #region public properties
        /// <summary>
        /// Filled by LoadImages, which also publishes the icon and sized images into
        /// Application.Current.Resources under matching keys.
        /// </summary>
        public ImageSource ApplicationIcon { get; set; }
        public System.Drawing.Icon ApplicationHIcon { get; set; }
        public ImageSource ApplicationImage256 { get; set; }
        public ImageSource ApplicationImage64 { get; set; }
        public ImageSource ApplicationImage48 { get; set; }
        public ImageSource ApplicationImage32 { get; set; }
        public ImageSource ApplicationImage16 { get; set; }

        /// <summary>
        /// Copied from Features.IsTrustedSourceEnabled at each HandleURL call and not kept current
        /// between calls.
        /// </summary>
        public static bool IsTrustedSourceFeatureEnabled { get; set; }
        public static bool IsRegistrationPopupNeeded { get; set; }
        public static bool HideCredentialExtensionForSecurityKeys { get; set; } = true;

        static public App CurrentApplication { get => _App; }

        static public Version AppVersion
        {
            get 
            {
                if (Version.TryParse(EndPointVars.EndPointVars.FileVersion, out Version version))
                {
                    return version;
                }
                return null;
            }
        }
        public CoreClient CoreClient { get; private set; }

        public string AuthenticatorLogsPath { get; private set; }

        /// <summary>
        /// Replaced by SubscribeSecureFleet whenever the store flags a credential update, and set
        /// to null when the store holds none.
        /// </summary>
        public SecureFleetCredential[] _SecureFleetCredentials { get; private set; }

        private bool _ShuttingDown = false;

        private QuavaLin.ICredential[] _Credentials = null;
        public QuavaLin.ICredential[] Credentials
        {
            get
            {
                return _Credentials;
            }

            // Raises notifications for HasCredentials together with Credentials because
            // HasCredentials is computed from this array. Unlike SelectedCredential, these
            // notifications fire even when the same array is assigned again.
            set
            {
                NotifyPropertyChanging(nameof(Credentials));
                NotifyPropertyChanging(nameof(HasCredentials));
                _Credentials = value;
                NotifyPropertyChanged(nameof(Credentials));
                NotifyPropertyChanged(nameof(HasCredentials));
            }
        }

        public bool HasCredentials
        {
            // Reads through CurrentApplication rather than this, and is false for both a null
            // array and an empty one.
            get => CurrentApplication.Credentials != null && CurrentApplication.Credentials.Length > 0;
        }

        private QuavaLin.ICredential _SelectedCredential = null;

        public QuavaLin.ICredential SelectedCredential
        {
            get
            {
                return _SelectedCredential;
            }
            set
            {
                // Interface-typed operands compare by reference, so only a different object raises
                // the notifications. SubscribeReducer assigns this on every state update, and the
                // check keeps repeated identical selections silent.
                if (_SelectedCredential != value)
                {
                    NotifyPropertyChanging(nameof(SelectedCredential));
                    _SelectedCredential = value;
                    NotifyPropertyChanged(nameof(SelectedCredential));
                }
            }
        }

        public QuavaLin.ICredential GetCredential(string id)
        {
            // Returns null for a missing list or a null or empty id. Otherwise it returns the
            // first credential whose ID matches exactly, or null when none does.
            if ((Credentials != null) && (!string.IsNullOrEmpty(id)))
            {
                return Credentials.FirstOrDefault(c => c.ID == id);
            }
            else
            {
                return null;
            }
        }

        public string GetCredentialName(string id)
        {
            var c = GetCredential(id);
            // Falls back to the localized unknown-device text when the id has no matching
            // credential.
            return c != null ? c.Name : Localization.deviceInfoUnknown;
        }

        public void RefreshCredentialImages()
        {
            // Works in two passes over a snapshot of Credentials: first it clears the stored dates
            // for every credential's image URLs in the shared image cache, then it asks each
            // credential to refresh its images, so all clearing finishes before any refresh
            // starts. A null list gives an empty snapshot, and then nothing happens.
            var coreConfig = KmEnvironment.Environment.CoreConfig.Value;
            var credentials = Credentials?.ToArray() ?? Array.Empty<QuavaLin.CredentialV0>();
            var imageCache = QuavaLin.CredentialImages.GetInstance(coreConfig.ClientStoreDbPath);

            foreach (var credential in credentials)
            {
                imageCache.ClearDatesInDatabase(credential.ImageURLs);
            }

            foreach (var credential in credentials)
            {
                credential.RefreshImages();
            }
        }

        public void RefreshSelectedCredential()
        {
            // Re-sends the current selection's ID to the credentials store; does nothing when no
            // credential is selected.
            if (SelectedCredential != null)
            {
                NetMap.credentialsIStore.Send(CredentialsAction.NewSelectCredential(SelectedCredential.ID));
            }
        }

        #region Miscellaneous

        public Update Update = new Update();
        public Features Features { get; } = new();


        /// <summary>
        /// Set to true by ExportStarted and back to false by ExportDone; ExportTokenTimeout leaves
        /// it unchanged.
        /// </summary>
        public bool IsDatabaseBusy { get; private set; }

        /// <summary>
        /// Set through SetCoreAppInstanceId and handed to the web server when StartWebServer runs;
        /// it is still string.Empty if nothing set it before then.
        /// </summary>
        private string _CoreAppInstanceId = string.Empty;

        #endregion

        #endregion

        #region public methods
        public bool IsCredentialEnrolled(string credentialId)
        {
            try
            {
                // Sends a QueryEnrollment request for this credential and the current Windows
                // user's SID over a named-pipe request. Only an EnrolledWithThisProfile reply
                // gives true. A missing SID, a pipe error, an empty reply, any other state or an
                // exception all log and fall through to false, so callers cannot tell a failed
                // query from a credential that is not enrolled.
                var userid = WindowsIdentity.GetCurrent().User?.ToString();
                if (!string.IsNullOrEmpty(userid))
                {
                    var query = ZendaLix.ServiceMessages.QueryEnrollment.ToJSON(new ZendaLix.ServiceMessages.QueryEnrollment(null, credentialId, userid));
                    var ipcResult = VelraNix.NetPipeRequests.SendRequest("QueryEnrollment", query, "QueryEnrollmentResponse");
                    if (ipcResult.IsError)
                    {
                        BILogging.Log.Write($"IsCredentialEnrolled for {credentialId}: Unable to get enrollment status: {ipcResult.Error}");
                    }
                    else if (ipcResult.Success == null)
                    {
                        BILogging.Log.Write($"IsCredentialEnrolled for {credentialId}: Returned emptry response");
                    }
                    else
                    {
                        var status = ZendaLix.ServiceMessages.QueryEnrollmentResponse.FromJSON(ipcResult.Success);
                        if (status.Enrollment == ZendaLix.ServiceMessages.BIEnrollmentState.EnrolledWithThisProfile)
                        {
                            BILogging.Log.Write($"IsCredentialEnrolled for {credentialId} is enrolled.");
                            return true;
                        }
                        else
                        {
                            BILogging.Log.Write($"IsCredentialEnrolled for {credentialId} is not enrolled. Status: {status.Enrollment}");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                BILogging.Log.Write($"Exception during IsCredentialEnrolled: {ex.Message}");
            }

            return false;
        }

        public void SetCoreAppInstanceId(string appInstanceId)
        {
            _CoreAppInstanceId = appInstanceId;
            BILogging.Log.Write($"CoreAppInstanceId is set to {_CoreAppInstanceId}");
        }

        public void FlushBreadcrumbsToAuth()
        {
            // Copies every queued breadcrumb to the auth performance trace. The queue is left
            // intact, so a later call sends the same breadcrumbs again.
            Breadcrumb[] breadcrumbs = GetBreadcrumbs();
            foreach (var breadcrumb in breadcrumbs)
            {
                PerformanceAuth.addAuthBreadcrumb(breadcrumb);
            }
        }

        public string UserName
        {
            get
            {
                // Backed directly by the registry with no cached copy, so each read goes to the
                // registry and yields an empty string when the value is absent.
                return SelleTia.RegistryClient.GetRegistryValue(EndPointVars.EndPointVars.KeyMakerRegistry, "UserName", "");
            }
            set
            {
                NotifyPropertyChanging(nameof(UserName));
                // Assigning null deletes the registry value instead of storing it; either way,
                // listeners get Changing before the write and Changed after it.
                if (value == null)
                {
                    SelleTia.RegistryClient.DeleteRegistryValue(EndPointVars.EndPointVars.KeyMakerRegistry, "UserName");
                }
                else
                {
                    SelleTia.RegistryClient.SetRegistryValue(EndPointVars.EndPointVars.KeyMakerRegistry, "UserName", value);
                }
                NotifyPropertyChanged(nameof(UserName));
            }
        }
        public string UserEmail
        {
            get
            {
                // Same registry-backed pattern as UserName, under the UserEmail value name.
                return SelleTia.RegistryClient.GetRegistryValue(EndPointVars.EndPointVars.KeyMakerRegistry, "UserEmail", "");
            }
            set
            {
                NotifyPropertyChanging(nameof(UserEmail));
                if (value == null)
                {
                    SelleTia.RegistryClient.DeleteRegistryValue(EndPointVars.EndPointVars.KeyMakerRegistry, "UserEmail");
                }
                else
                {
                    SelleTia.RegistryClient.SetRegistryValue(EndPointVars.EndPointVars.KeyMakerRegistry, "UserEmail", value);
                }
                NotifyPropertyChanged(nameof(UserEmail));
            }
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        protected void NotifyPropertyChanged(string propertyName = "")
        {
            // With the empty default name, listeners treat the event as all properties having
            // changed, following the INotifyPropertyChanged convention.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangingEventHandler? PropertyChanging;

        protected void NotifyPropertyChanging(string propertyName = "")
        {
            PropertyChanging?.Invoke(this, new PropertyChangingEventArgs(propertyName));
        }
        #endregion public methods

        #region public static methods
        public App() : base()
        {
            // Stamps the start time at construction. The overload below lets the caller pass an
            // earlier timestamp, so elapsed-time logs also cover work done before the App object
            // existed.
            _StartupTime = DateTime.UtcNow;
        }

        public App(DateTime dt) : base()
        {
            _StartupTime = dt;
        }

        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            TalveLio.Sync.Initialize();

            // _App must be set before CommandLine parsing and before any ShutdownKeyMaker call,
            // because ShutdownKeyMaker locks on CurrentApplication.
            _App = this;
            CommandLine = new CommandLine();
            CommandLine.Parse(System.Environment.GetCommandLineArgs());

            // ActivateInstance fails only when creating the mutex throws; that case shows an error
            // and exits with code 1.
            if (!ActivateInstance(out var otherInstance))
            {
                ShowMessageBox(Localization.initializationErrorAppCreatingInstance, MessageBoxButton.OK, MessageBoxImage.Error);
                ShutdownKeyMaker(1);
                return;
            }

            // The first instance builds the UI. A duplicate hands its URL or activate request to
            // the running instance, releases its own mutex and handles, and exits with code 0.
            if (!otherInstance)
            {
                StartupUI();
            }
            else
            {
                HandleOtherInstance();
                ShutdownInstance();
                ShutdownKeyMaker(0);
            }
        }

        protected override void OnExit(ExitEventArgs e)
        {
            // Stops the security-key callback, the key listener and the credential timer, then the
            // pipe server, the store subscriptions and the updater, then the instance handles. The
            // log is shut down last so that each step before it can still write.
            ModernDL.ClearSecurityKeyCallback();
            KeyEventListener.Stop();
            UpdateAllCredentialInfo.StopTimer();

            // Stop Pipes
            BILogging.Log.Write("Stopping Pipe Server.");
            if (PipeServer != null)
            {
                PipeServer.Close();
                PipeServer = null;
            }

            _Subscription?.Dispose();
            _SecureFleetSubscription?.Dispose();
            UpdateMgr.Close();
            ShutdownInstance();
            BILogging.Log.Write("Application shutdown cleanly.");
            BILogging.Log.Shutdown();
        }

        public static nint FindInstanceWindow()
        {
            // Calls FindWindow up to 30 times and sleeps one second after each miss, so the caller
            // can block for about 30 seconds while the first instance creates its window. Returns
            // 0 if the window never appears.
            for (int i = 30; i > 0; i--)
            {
                nint hwnd = FindWindow();
                if (hwnd == 0)
                {
                    Thread.Sleep(1000);
                }
                else
                {
                    return hwnd;
                }
            }
            return 0;
        }

        public static bool ActivateInstance(out bool otherInstance)
        {
            // Creates the named mutex with initial ownership. If createdNew is false, another
            // process already holds the name and otherInstance is true. Only the first instance
            // creates the named manual-reset event and launches the IPC thread. Returns false only
            // when mutex creation throws, and then otherInstance is forced to false.
            bool createdNew;

            try
            {
                // Try to obtain Mutex
                _Mutex = new Mutex(true, EndPointVars.EndPointVars.MutexName, out createdNew);
            }
            catch
            {
                otherInstance = false;
                return (false);
            }

            // Figure out if this is an other instance of an exe already running
            otherInstance = !createdNew;
            if (!otherInstance)
            {
                // Signal open
                _Event = new EventWaitHandle(false, EventResetMode.ManualReset, EndPointVars.EndPointVars.EventName, out bool signaled);

                // Start the IPC Thread to listen for a second instance
                IPCThread.Launch();
            }

            return true;
        }

        public static void GetWindowsVersion(IDictionary<string, object> dictVersion)
        {
            try
            {
                // Fills the caller's dictionary from the CurrentVersion registry key, using
                // defaults such as "Windows" or 0 for absent values. For example, ProductName X,
                // major 10, minor 0 and build 19045 give the system_version "X Version 10.0 (Build
                // 19045)". An exception is swallowed and keeps any entries added before it; a key
                // that cannot be opened fails right after the first three entries, as does a
                // duplicate key in the dictionary.
                using (var key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion", false))
                {
                    dictVersion.Add("platform", "windows");
                    dictVersion.Add("device_name", System.Environment.MachineName);
                    dictVersion.Add("tpm", SelleTia.TPM.TPMAvailable);

                    var subDictWindowsVersion = new Dictionary<string, object>();
                    subDictWindowsVersion.Add("name", key.GetValue("ProductName") ?? "Windows");
                    subDictWindowsVersion.Add("edition", key.GetValue("EditionID") ?? "");
                    subDictWindowsVersion.Add("version_major", key.GetValue("CurrentMajorVersionNumber") ?? 0);
                    subDictWindowsVersion.Add("version_minor", key.GetValue("CurrentMinorVersionNumber") ?? 0);
                    subDictWindowsVersion.Add("build", key.GetValue("CurrentBuild") ?? "0");
                    dictVersion.Add("windows_version", subDictWindowsVersion);

                    string systemVersion =
                        $"{key.GetValue("ProductName") ?? "Windows"} " +
                        $"Version {key.GetValue("CurrentMajorVersionNumber") ?? 0}." +
                        $"{key.GetValue("CurrentMinorVersionNumber") ?? 0} " +
                        $"(Build {key.GetValue("CurrentBuild")?.ToString() ?? "0"})";

                    dictVersion.Add("system_version", systemVersion);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Bounded in-memory breadcrumb history, capped at 1000 entries by AddBreadcrumb. It is a
        /// concurrent queue, so AddBreadcrumb and GetBreadcrumbs take no lock.
        /// </summary>
        private static ConcurrentQueue<Breadcrumb> _BreadCrumbs = new ConcurrentQueue<Breadcrumb>();
        
        public static Breadcrumb[] GetBreadcrumbs()
        {
            // Returns a point-in-time copy; later additions do not change the returned array.
            return _BreadCrumbs.ToArray();
        }

        public static void AddBreadcrumb(string message)
        {
            var timestamp = DateTimeOffset.Now;
            const string categoryname = "default";
            const BreadcrumbLevel level = BreadcrumbLevel.Info;

            // Messages longer than 275 characters are cut to their first 275, so a 400-character
            // message keeps characters 0 to 274. The marker checks below run on this truncated
            // text.
            string msg = message.Length <= 275 ? message : message.Substring(0, 275);
            Breadcrumb breadcrumb = new Breadcrumb(msg, categoryname, null, (string?)null, level);
            _BreadCrumbs.Enqueue(breadcrumb);

            // Drops the oldest entries until at most 1000 remain; for example, the 1001st add
            // dequeues the first one.
            while (_BreadCrumbs.Count > 1000)
            {
                Breadcrumb remove;
                _BreadCrumbs.TryDequeue(out remove);
            }

            // A breadcrumb that carries both markers releases the wait in WaitForWebServerToFinish
            // early. The null-conditional call skips it when nobody is waiting, and TrySetResult
            // ignores a second completion.
            if (msg.Contains("WebServer: response") && msg.Contains("state: success"))
            {
                _tcsFinishedHandleURL?.TrySetResult();
            }
        }

        public static void ShutdownKeyMaker(int code)
        {
            // Locks on the application object so that only one caller starts a shutdown. The first
            // call passes its exit code to Shutdown and later calls do nothing. CurrentApplication
            // must already be set, because a lock on null throws.
            lock (CurrentApplication)
            {
                if (CurrentApplication._ShuttingDown == false)
                {
                    CurrentApplication.Shutdown(code);
                    CurrentApplication._ShuttingDown = true;
                }
            }
        }

        public async void HandleURL(EltaRio.Basic.WebServerRequest webServerRequest, EltaRio.Basic.FlowType flowType, EltaRio.Basic.TrustedSource trustedSource)
        {
            // webView will queue webviews until handshake complete.
            // User may press Status Menu icon after launching KeyMaker, and before handshake. This would correctly bring up MainWindow.
            // When HandleURL called from scheme, status menu will be None, MainWindow.Current will never be set to non-None.
            // Need to go ahead and wait for handshake complete before handling URL in VerifyUser because webView redirects to external web browser
            await WaitForStartupFinished(8000);
            if (CoreClient != null)
            {
                if (!Retired)
                {
                    BILogging.Log.Write($"HandleURL called with URL: '{webServerRequest.url}' FlowType: '{flowType}' TrustedSource: '{trustedSource}'");

                    // Registration URLs first open the main window on the registration progress
                    // page and move keyboard focus, then continue to CoreClient like any other
                    // URL.
                    if (CoreClient.IsRegistrationURL(webServerRequest.url))
                    {
                        BILogging.Log.Write("HandleURL: URL is a RegistrationURL. Opening MainWindow");
                        NetMap.mainWindowIStore.Send(MainWindowAction.Open);
                        BILogging.Log.Write("HandleURL: Showing Registration Progress");
                        NetMap.mainWindowIStore.Send(MainWindowAction.NewNavigate(MainWindowPage.RegistrationProgress));
                        ALLATIA.FocusDirector.FocusElementByAction(ALLATIA.FocusAction.KeyboardWithFocusHighlight);
                    }

                    // The feature flag is read again for every URL. With the feature off, the
                    // caller's trust level is dropped and InactiveFeature is passed instead, so a
                    // Trusted pipe request is handed on as InactiveFeature.
                    IsTrustedSourceFeatureEnabled = Features.IsTrustedSourceEnabled;
                    if (IsTrustedSourceFeatureEnabled)
                    {
                        CoreClient.HandleURL(webServerRequest, flowType, trustedSource);
                    }
                    else
                    {
                        CoreClient.HandleURL(webServerRequest, flowType, EltaRio.Basic.TrustedSource.InactiveFeature);
                    }
                }
                else
                {
                    BILogging.Log.Write(BILogging.LogMode.Info, "KeyMaker::HandleURL Is Retired");
                    ShowRetiredWindow();
                }
            }
            else
            {
                BILogging.Log.Write($"KeyMaker::HandleURL {Localization.initializationErrorCoreClient}.");
            }
        }

        public async static Task<bool> WaitForStartupFinished(int timeoutMsec)
        {
            // Returns true at once when startup has already finished. Otherwise it marks a URL as
            // waiting and sleeps for up to timeoutMsec. When MarkStartupFinished cancels the
            // token, the delay throws OperationCanceledException, which counts as finished;
            // running to the timeout returns false. For example, with 8000 ms and startup ending
            // after 2 s, it returns true after about 2 s.
            bool finished = false;


            if (_startupFinishedCTS == null)
            {
                BILogging.Log.Write("WaitForStartupFinished: Already finished");
                return true;
            }

            BILogging.Log.Write("WaitForStartupFinished: Waiting");
            // MarkStartupFinished reads this flag to decide whether the deferred initialization
            // should wait for this URL's result.
            _waitingToRunHandleURL = true;

            try
            {
                await Task.Delay(timeoutMsec, _startupFinishedCTS.Token);
            }
            catch (OperationCanceledException)
            {
                finished = true;
            }

            _waitingToRunHandleURL = false;

            BILogging.Log.Write($"WaitForStartupFinished: Done. Finished: {finished}");
            return finished;
        }

        private static bool _waitingToRunHandleURL = false;
        /// <summary>
        /// Reports whether a HandleURL call is currently blocked in WaitForStartupFinished.
        /// </summary>
        public static bool IsHandleURLWaiting()
        {
            return _waitingToRunHandleURL;
        }

        public static void ShutdownInstance()
        {
            // Stops the web server, then signals the named event and waits up to 15 seconds for
            // the IPC thread before closing the event, and finally closes the mutex. In a
            // duplicate instance _Event is null because ActivateInstance creates it only for the
            // first instance, so that step is skipped.
            if (_WebServer != null)
            {
                _WebServer.Stop();
            }
            if (_Event != null)
            {
                _Event.Set();
                IPCThread.Wait(15000);
                _Event.Close();
            }
            if (_Mutex != null)
            {
                _Mutex.Close();
            }
        }

        public static void HandleOtherInstance()
        {
            // May block for about 30 seconds while the running instance's window appears; if it
            // never does, the request is silently dropped.
            nint hwnd = FindInstanceWindow();
            if (hwnd != 0)
            {
                // Allow instance to handle SetForegroundWindow
                UInt32 processId;
                UInt32 threadId = Win32.GetWindowThreadProcessId(hwnd, out processId);
                // Grants the running instance's process the right to bring its window to the
                // foreground before any message is sent to it.
                if ((threadId != 0) && (processId != 0))
                {
                    Win32.AllowSetForegroundWindow(processId);
                }
                if (CommandLine.URL != null)
                {
                    // Passes the URL through a temporary IPC window whose handle goes as lParam of
                    // the registered URL message. SendMessage does not return until the target has
                    // processed the message, so the helper window can be destroyed right after.
                    IPCWindow ipcWindow = new IPCWindow();
                    if (ipcWindow.Create())
                    {
                        ipcWindow.Text = CommandLine.URL;
                        Win32.SendMessage(hwnd, App.WM_URLMESSAGE, new nint(0), ipcWindow.Handle);
                        ipcWindow.Destroy();
                    }
                }
                else
                {
                    // Without a URL, the registered activate message is sent instead, with both
                    // parameters zero.
                    Win32.SendMessage(hwnd, App.WM_ACTIVATE, new nint(0), new nint(0));
                }
            }
        }
        public static nint FindWindow()
        {
            // Matches top-level windows by the shared window title and accepts one only if its
            // owning process has the same process name as this one. Processes that have exited or
            // cannot be queried throw and are skipped. Returns 0 when nothing matches.
            var windows = Win32.GetOpenWindows();
            foreach (var window in windows)
            {
                nint hwnd = window.Key;
                String title = window.Value;
                if (title == EndPointVars.EndPointVars.WindowName)
                {
                    UInt32 processId;
                    Win32.GetWindowThreadProcessId(hwnd, out processId);

                    try
                    {
                        Process otherProcess = Process.GetProcessById((int)processId);
                        Process thisProcess = Process.GetCurrentProcess();

                        if (otherProcess.ProcessName == thisProcess.ProcessName)
                        {
                            return hwnd;
                        }
                    }
                    catch
                    {
                    }
                }
            }

            return 0;
        }

        #endregion public static methods

        #region protected methods
        private static void CreateKeyMakerRegistry()
        {
            try
            {
                // Opens the per-user key for writing and creates it if it is absent. The handle is
                // disposed straight away, and any failure is ignored.
                var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(EndPointVars.EndPointVars.KeyMakerRegistry, true);
                if (key == null)
                {
                    key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(EndPointVars.EndPointVars.KeyMakerRegistry);
                }
                if (key != null)
                {
                    key.Dispose();
                }
            }
            catch
            {
            }
        }
        private static void RegisterURIScheme(string scheme, string protocol)
        {
            String keyMaker = System.Reflection.Assembly.GetExecutingAssembly().Location;
            // Turns the assembly path into the matching executable path, so C:\App\X.dll becomes
            // C:\App\X.exe; any other ".dll" in the path is replaced too.
            keyMaker = keyMaker.Replace(".dll", ".exe");

            // Registers the scheme under the current user's Software\Classes: the default value
            // names the protocol, the "URL Protocol" value is present, DefaultIcon points at the
            // executable's first icon, and shell\open\command launches the executable.
            using (RegistryKey classes = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Classes", true))
            {
                using (RegistryKey rkey = SelleTia.RegistryClient.CreateRegistryKey(classes, scheme))
                {
                    String rkeyString = rkey.GetValue("") as string;
                    String protocolString = protocol;
                    // This default value and the two below are written only when they are missing
                    // or different, so registering again with the same arguments leaves them
                    // untouched.
                    if (rkeyString == null || rkeyString.Length == 0 || rkeyString != protocolString)
                    {
                        rkey.SetValue("", protocolString);
                    }
                    SelleTia.RegistryClient.SetRegistryValue(rkey, "URL Protocol", "");

                    using (RegistryKey dikey = SelleTia.RegistryClient.CreateRegistryKey(rkey, "DefaultIcon"))
                    {
                        String dikeyString = dikey.GetValue("") as string;
                        String deviceString = keyMaker + ",0";
                        if (dikeyString == null || dikeyString.Length == 0 || dikeyString != deviceString)
                        {
                            dikey.SetValue("", deviceString);
                        }
                    }

                    using (RegistryKey keyS = SelleTia.RegistryClient.CreateRegistryKey(rkey, "shell"))
                    {
                        using (RegistryKey keyO = SelleTia.RegistryClient.CreateRegistryKey(keyS, "open"))
                        {
                            using (RegistryKey keyC = SelleTia.RegistryClient.CreateRegistryKey(keyO, "command"))
                            {
                                // Command line such as "C:\App\X.exe" "-url=%1"; the shell puts
                                // the launched URI in place of %1.
                                String keyString = "\"" + keyMaker + "\" \"-url=%1\"";
                                String ckeyString = keyC.GetValue("") as string;
                                if (ckeyString == null || ckeyString.Length == 0 || ckeyString != keyString)
                                {
                                    keyC.SetValue("", keyString);
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion protected methods

        #region public static methods


        public static MessageBoxResult ShowMessageBox(string message, MessageBoxButton buttons, MessageBoxImage image, bool topmost = false)
        {
            // Uses the custom MessageWindow, owned by the main window when one exists. It returns
            // the window's Result only when ShowDialog reports true, and None otherwise.
            var msg = new MessageWindow(message, buttons, image);
            msg.Topmost = topmost;
            if (KeyMaker.MainWindow.Current != null)
            {
                msg.Owner = KeyMaker.MainWindow.Current;
            }

            if (msg.ShowDialog() == true)
            {
                return msg.Result;
            }
            else
            {
                return MessageBoxResult.None;
            }
        }

        public static MessageBoxResult ShowMessageBox(Window parent, string message, MessageBoxButton buttons, MessageBoxImage image)
        {
            // Uses the standard message box with the localized app name as caption, owned by the
            // given parent, else by the main window, else by no window.
            if (parent != null)
            {
                return MessageBox.Show(parent, message, Localization.appName, buttons, image);
            }
            else if (KeyMaker.MainWindow.Current != null)
            {
                return MessageBox.Show(KeyMaker.MainWindow.Current, message, Localization.appName, buttons, image);
            }
            else
            {
                return MessageBox.Show(message, Localization.appName, buttons, image);
            }
        }

        public static nint FindWebViewWindow()
        {
            // Same title-and-process matching as FindWindow, but against the web-view window title
            // and a fixed helper process name. Returns 0 when nothing matches.
            var windows = Win32.GetOpenWindows();
            foreach (var window in windows)
            {
                nint hwnd = window.Key;
                String title = window.Value;
                if (title == EndPointVars.EndPointVars.WebViewWindow)
                {
                    UInt32 processId;
                    Win32.GetWindowThreadProcessId(hwnd, out processId);

                    try
                    {
                        Process otherProcess = Process.GetProcessById((int)processId);
                        if (otherProcess.ProcessName == "DraraFenViewHelper")
                        {
                            return hwnd;
                        }
                    }
                    catch
                    {
                    }
                }
            }

            return 0;
        }

        public double GetTimezoneOffset()
        {
            // Offset of local time from UTC at this moment, in hours, including daylight saving;
            // +05:30 is 330 minutes and gives 5.5, and -08:00 gives -8.
            var tz = TimeZoneInfo.Local;
            var offset = tz.GetUtcOffset(DateTime.UtcNow);
            return offset.TotalMinutes / 60.0;
        }

        public static bool IsAutomaticProxyEnabled()
        {
            // A readable machine-level setting always wins. The per-user setting applies only when
            // the machine value cannot be read, and when neither can be read the proxy counts as
            // enabled.
            var (machineEnabled, policyAccessError) = BINativeOps.NetRegistrySettings.GetMachineAutoProxyEnabled(EndPointVars.EndPointVars.KeyMakerFolder);
            if (policyAccessError == null)
            {
                BILogging.Log.Write($"IsAutomaticProxyEnabled: Machine Auto Proxy flag is set to {machineEnabled}");
                return machineEnabled;
            }

            var (userEnabled, userAccessError) = BINativeOps.NetRegistrySettings.GetUserAutoProxyEnabled(EndPointVars.EndPointVars.KeyMakerFolder);
            if (userAccessError == null)
            {
                BILogging.Log.Write($"IsAutomaticProxyEnabled: User Auto Proxy flag is set to {userEnabled}");
                return userEnabled;
            }

            BILogging.Log.Write($"IsAutomaticProxyEnabled: Neither Machine nor User Auto Proxy flag is set. Defaulting to enabled.");

            // Read errors are logged only when they carry a code other than 2.
            if (policyAccessError != null && policyAccessError.HasCode && policyAccessError.Code != 2)
            {
                BILogging.Log.Write($"IsAutomaticProxyEnabled: Machine AutoProxyFlagError: {policyAccessError.Context}");
            }

            if (userAccessError != null && userAccessError.HasCode && userAccessError.Code != 2)
            {
                BILogging.Log.Write($"IsAutomaticProxyEnabled: User AutoProxyFlagError: {userAccessError.Context}");
            }

            return true;
        }

        public static void SetAutomaticProxyEnabled(bool enabled)
        {
            // Writes only the per-user setting, so a readable machine-level value still takes
            // precedence in IsAutomaticProxyEnabled.
            BINativeOps.NetRegistrySettings.SetUserAutoProxyEnabled(EndPointVars.EndPointVars.KeyMakerFolder, enabled);
        }

        public static bool ShouldShowProxyMenu
        {
            get
            {
                // The menu is shown only when reading the machine setting fails, meaning Item2
                // holds an error. A readable machine value hides it whatever that value is. Each
                // read goes to the registry and writes a log line.
                var windowsMachinePolicyAccess = BINativeOps.NetRegistrySettings.GetMachineAutoProxyEnabled(EndPointVars.EndPointVars.KeyMakerFolder);
                bool show = windowsMachinePolicyAccess.Item2 != null;

                string action = show ? "Showing" : "Hiding";
                string reason = show ? "does not exists" : "exists";

                BILogging.Log.Write($"{action} Automatic Proxy Menu because machine key {reason}.");

                return show;
            }
        }

        public static void LogException(Exception e)
        {
            // Logs the full exception text, stack included, under a generic label.
            LogException("Unexpected Exception", e);
        }

        public static void LogException(string label, Exception e)
        {
            BILogging.Log.Write($"{label}: {e.ToString()}");
        }

        public static void LogExceptionWithSentry(string label, Exception e)
        {
            // Writes the exception to the log and also reports it to Sentry.
            LogException(label, e);
            SentrySdk.CaptureException(e);
        }

        public static void LogMessage(string msg)
        {
            BILogging.Log.Write($"{msg}");
        }

        private void InitializeLogging()
        {
            // Needs AppData set first. The file sink writes under AppData\logs\authenticator and
            // is registered together with a debug sink and a Sentry sink.
            string logspath = $"{this.AppData}\\logs\\authenticator";

            BILogging.FileSink fileSinkAuth = new BILogging.FileSink("authenticator");
            fileSinkAuth.Open(logspath);
            this.AuthenticatorLogsPath = logspath;

            BILogging.DebugSink debugSink = new BILogging.DebugSink();

            SentrySink sentrySink = new SentrySink();

            BILogging.Log.Initialize(new BILogging.BaseLogSink[] { fileSinkAuth, debugSink, sentrySink });

            PelreTec.OSVersion osVersion = PelreTec.OSVersion.CollectInfo();

            BILogging.Log.Write($"############################");
            BILogging.Log.Write($"# KeyMaker Client Starting #");
            BILogging.Log.Write($"############################");
            // Calls ToString on AppVersion directly, so an unparsable file version throws here.
            BILogging.Log.Write($"App Version: {AppVersion.ToString()}");
            BILogging.Log.Write($"OS Version: {osVersion.Major}.{osVersion.Minor}.{osVersion.Build}.{osVersion.Revision} {osVersion.Edition}");
            BILogging.Log.Write($"Feature Update: {osVersion.FeatureUpdate}");
            BILogging.Log.Write($"Is Server: {osVersion.IsServer}");
            BILogging.Log.Write($"Install Mode: {Globals.InstallMode}");
            BILogging.Log.Write($"WDL Type via Registry: {Globals.WDLTypeViaRegistry}");

            var hours = GetTimezoneOffset();
            // A value of 5.5 logs GMT+5.5 and -5 logs GMT-5, since the minus sign comes from the
            // number. Values within 0.01 of zero log plain GMT.
            if (hours > 0.0)
            {
                BILogging.Log.Write($"Time Zone: GMT+{hours}");
            }
            else if ((hours >= -0.01) && (hours <= 0.01))
            {
                BILogging.Log.Write($"Time Zone: GMT");
            }
            else
            {
                BILogging.Log.Write($"Time Zone: GMT{hours}");
            }

            // Records the real start timestamp in round-trip format; its Elapsed part shows how
            // long setup took up to here.
            LogMilestoneEvent($"Actual Startup Time:{_StartupTime.ToString("o")}");
        }

        private void LogMilestoneEvent(string eventMsg)
        {
            // Appends the time since _StartupTime in general long format, so 1.25 s appears as
            // 0:00:00:01.2500000.
            var elapsed = DateTime.UtcNow - _StartupTime;
            BILogging.Log.Write($"{eventMsg} Elapsed:{elapsed.ToString("G")}");
        }

        public void GenerateLogs()
        {
            // Gathers device info on a background thread so the caller is not blocked, then sends
            // the main-window store an action carrying that info. A failure there is logged and
            // closes the modal popup instead.
            var th = new Thread(() =>
            {
                try
                {
                    var deviceInfo = SelleTia.ClientInfo.GetDeviceInfoDictionary(EndPointVars.EndPointVars.ProductVersion, EndPointVars.EndPointVars.KeyMakerRegistry);

                    JalriTro.NetMap.mainWindowIStore.Send(JalriTro.MainWindowAction.NewGenerateLogs(JalriTro.GenerateLogsEvent.NewStartGenerateLogsWithInfo(deviceInfo)));
                }
                catch (Exception e)
                {
                    BILogging.Log.Write($"GenerateLogs: Error fetching device info - {e.Message}");
                    NetMap.mainWindowIStore.Send(MainWindowAction.CloseModalPopup);
                }
            })
            {
                IsBackground = true
            };
            th.Start();
        }

        public void GenerateLogsWithInfo(Dictionary<string, object> deviceInfo)
        {
            try
            {
                // Indented JSON whose blank lines are dropped and whose line breaks become \n, so
                // "{\r\n\r\n  \"a\": 1\r\n}" becomes "{\n  \"a\": 1\n}".
                string deviceString = System.Text.Json.JsonSerializer.Serialize(deviceInfo, new System.Text.Json.JsonSerializerOptions { WriteIndented = true });

                // Remove empty lines
                deviceString = string.Join("\n", deviceString
                    .Split(new[] { "\r\n", "\n", "\r" }, StringSplitOptions.None)
                    .Where(line => !string.IsNullOrWhiteSpace(line)));

                // Passes the last segment of AppData as the name, so ...\Roaming\Foo gives Foo,
                // together with the device text.
                BILogging.SaveResult result = BILogging.Log.Save(Path.GetFileName(AppData), deviceString);

                LogMessage(result.Message);

                if (result.Success == true)
                {
                    // Open the archive
                    try
                    {
                        // Backslashes become forward slashes before the shell opens the archive. A
                        // failure to open it is only logged, and success is still reported.
                        string correctPath = result.ZipPath.Replace("\\", "/");
                        System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
                        {
                            FileName = correctPath,
                            UseShellExecute = true
                        });
                    }
                    catch (Exception ex)
                    {
                        LogMessage($"GenerateLogs: Failed to open zip file: {ex.Message}");
                    }

                    // Send success
                    JalriTro.NetMap.mainWindowIStore.Send(JalriTro.MainWindowAction.NewGenerateLogs(JalriTro.GenerateLogsEvent.GenerateLogsSuccess));
                }
                else
                {
                    // Send error
                    JalriTro.NetMap.mainWindowIStore.Send(JalriTro.MainWindowAction.NewGenerateLogs(JalriTro.GenerateLogsEvent.NewGenerateLogsError(result.Message)));
                }
            }
            catch (Exception ex)
            {
                LogMessage($"GenerateLogs: Error occurred while saving logs: {ex.Message}");
                JalriTro.NetMap.mainWindowIStore.Send(JalriTro.MainWindowAction.NewGenerateLogs(JalriTro.GenerateLogsEvent.NewGenerateLogsError(ex.Message)));
            }
            finally
            {
                // Runs on success, failure and exception alike, so the modal popup is closed on
                // every path.
                NetMap.mainWindowIStore.Send(MainWindowAction.CloseModalPopup);
            }
        }

        private bool AuthenticationWindowPrompt(string appName, string correlation_id, PromptDetails[] details)
        {
            // Re-enters itself on the UI thread through a blocking Invoke when called from another
            // thread, so the caller waits for the user's answer.
            if (!Dispatcher.CheckAccess())
            {
                return Dispatcher.Invoke(() =>
                {
                    return AuthenticationWindowPrompt(appName, correlation_id, details);
                });
            }

            // First() throws when no MainWindow is open, and that exception reaches the caller.
            MainWindow mainwindow = Application.Current.Windows.OfType<MainWindow>().First();
            // The performance span covers the whole time the user spends on the prompt.
            var profileId = PerformanceAuth.startAuthSpan("wait-for-user:isp-29");
            AuthenticationPromptModal dialog = new AuthenticationPromptModal(appName, details);

            dialog.Owner = mainwindow;
            dialog.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            // Dims the owner to half opacity while the modal prompt is up and restores it to full
            // opacity once ShowDialog returns.
            dialog.Owner.Opacity = 0.5f;
            dialog.Topmost = true;

            dialog.ShowDialog();
            dialog.Activate();
            dialog.Focus();
            mainwindow.Opacity = 1.0f;

            PerformanceAuth.finishAuthSpan(profileId);
            return dialog.Result;
        }

        public bool AuthenticationPrompt(string appName, string correlation_id, PromptDetails[] details)
        {
            // Sends Open to the main-window store on the UI thread and blocks until the dispatcher
            // has run it, before the prompt is shown.
            Application.Current.Dispatcher.Invoke(() =>
            {
                BILogging.Log.Write("AuthenticationPropt: Opening MainWindow due to Authentication Prompt");
                NetMap.mainWindowIStore.Send(MainWindowAction.Open);
            });

            return AuthenticationWindowPrompt(appName, correlation_id, details);
        }
        private static ICredential GetSelectedCredential(ApplicationState state)
        {
            // Follows the Some chain from the credentials state to the selected credential. An
            // empty option at either level, or any exception, gives null.
            ICredential selectedCredential = null;
            try
            {
                if (FSharpOption<CredentialsState>.get_IsSome(state.Credentials) == true)
                {
                    var cs = state.Credentials.Value;
                    if (FSharpOption<SelectedCredential>.get_IsSome(cs.Selected))
                    {
                        selectedCredential = cs.Selected.Value.Credential;
                    }
                }
            }
            catch
            {
            }
            return selectedCredential;
        }

        protected void SubscribeReducer()
        {
            // Runs on every applicationIStore state change and syncs feature flags, retirement,
            // window mode, selection and the credential list into this object.
            _Subscription = JalriTro.NetMap.applicationIStore.Subscribe(state =>
            {
                var clientStartType = state.RemoteConfig.Config.clientStartType;

                // && binds tighter than ||. Features refresh either when the config was downloaded
                // and the download flag is true, or when it came from cache or a failed download
                // and the session or latest flag is set.
                if ((clientStartType is KmEnvironment.RemoteConfig.RemoteConfigClientStartType.DownloadedFile fileResult && fileResult.Item) ||
                    (clientStartType.IsReadFromCachedFile || clientStartType.IsFailedToDownloadFile) &&
                    (state.RemoteConfig.Config.sessionUpdated || state.RemoteConfig.Config.latestUpdated))
                {
                    Features.Refresh(state.RemoteConfig.Config.latestFeatures.Item, SelectedCredential);
                }

                // Both values are rewritten on every update; an empty Retirement option gives
                // false and an empty URL.
                this.Retired = state.Retirement.Map(x => x.IsRetired).DefaultValue(false);
                _ValidURL = state.Retirement.Map(x => x.InfoURL).DefaultValue(string.Empty);

                // An opened application with an opened main window shows either the main window or
                // the retired window. The Shutdown mode exits with code 0, and other modes do
                // nothing here.
                switch (state.Mode.Tag)
                {
                    case ApplicationMode.Tags.Opened:
                        if (state.MainWindow.Mode.Tag == MainWindowMode.Tags.Opened)
                        {
                            if (CurrentApplication.Retired == false)
                            {
                                OpenMainWindow();
                            }
                            else
                            {
                                ShowRetiredWindow();
                            }
                        }
                        break;
                    case ApplicationMode.Tags.Shutdown:
                        ShutdownKeyMaker(0);
                        break;
                    default:
                        break;
                }

                this.SelectedCredential = GetSelectedCredential(state);

                // The list is replaced only when it differs element by element from the current
                // one. When the state carries no credentials, a non-null list is cleared to null.
                if (state.Credentials.TryGetValue(out var credentials) && credentials != null)
                {
                    if (Credentials == null || !Credentials.SequenceEqual(credentials.Credentials))
                    {
                        BILogging.Log.Write(BILogging.LogMode.Info, "List of credentials changed.");

                        // reset is true when both lists are null or when their lengths match. So
                        // RefreshNow runs only when the count changes, for example from 3 to 4, or
                        // when one side is null; replacing 3 credentials with 3 different ones
                        // just swaps the array.
                        bool reset = Credentials == null && credentials.Credentials == null || (Credentials?.Length == credentials.Credentials?.Length);

                        Credentials = credentials.Credentials;
                        if (!reset)
                        {
                            // Only sync when credentials have changed
                            UpdateAllCredentialInfo.RefreshNow();
                        }
                    }
                }
                else if (Credentials != null)
                {
                    Credentials = null;
                }
            });
        }

        protected void SubscribeSecureFleet()
        {
            // Repeated identical states are skipped. After handling an update, the
            // CredentialsUpdated flag is sent back as false, so the same credentials are not
            // processed again. The main window's device data collection menu is refreshed with the
            // new list, or with null when the store holds none.
            _SecureFleetSubscription = NetMap.secureFleetIStore.SubscribeSkippingRepeats(state =>
            {
                if (state.CredentialsUpdated)
                {
                    // Set _SecureFleetCredentials and update UI
                    if (state.SecureFleetCredentials.Exists())
                    {
                        _SecureFleetCredentials = state.SecureFleetCredentials.Value;
                        KeyMaker.MainWindow.Current?.DisplayDeviceDataCollectionMenu(_SecureFleetCredentials);
                    }
                    else
                    {
                        _SecureFleetCredentials = null;
                        KeyMaker.MainWindow.Current?.DisplayDeviceDataCollectionMenu(_SecureFleetCredentials);
                    }

                    // Reset the credentials flag
                    NetMap.secureFleetIStore.Send(SecureFleetAction.NewSetCredentialsUpdated(false));
                }
            });
        }

        /// <summary>
        /// Re-entry guard for ShowRetiredWindow: true only while one call is in progress.
        /// </summary>
        private bool _ShowRetiredOnce = false;

        public void ShowRetiredWindow()
        {
            // A second call while one is already showing the window returns at once. During
            // shutdown the guard is released and nothing is shown.
            if (!_ShowRetiredOnce)
            {
                _ShowRetiredOnce = true;
                if (_ShuttingDown)
                {
                    _ShowRetiredOnce = false;
                    return;
                }
            }
            else
            {
                return;
            }

            // Closes every window except the application window and the retired window before
            // retirement is shown.
            foreach (Window window in Application.Current.Windows)
            {
                if (!(window is ApplicationWindow) &&
                    !(window is RetiredWindow))
                {
                    window.Close();
                }
            }

            // ShowDialog blocks until the user closes the retired window, and the reference is
            // cleared afterwards so that a later call creates a new one.
            if (_RetiredWindow == null)
            {
                _RetiredWindow = new RetiredWindow(_ValidURL);
                _RetiredWindow.ShowDialog();
                _RetiredWindow = null;
            }
            else
            {
                _RetiredWindow.Activate();
            }

            _ShowRetiredOnce = false;
        }

        /// <summary>
        /// Info URL used by the retired window and the retirement toast. Both OnRetireResult and
        /// every SubscribeReducer update write it, and the latter sets it to an empty string when
        /// the state has no retirement info.
        /// </summary>
        static private string _ValidURL = "";
        public void OnRetireResult(RetirementResponse response)
        {
            if (response != null)
            {
                _ValidURL = response.InfoURL;
            }

            // Does nothing while a retired window is open or an update is installing.
            if (_RetiredWindow != null || UpdateMgr.IsInstalling())
            {
                return;
            }

            if (Retired)
            {
                // With the main window open, the retired window is shown. Otherwise a toast is
                // raised, which includes the info URL when one is known.
                if (NetMap.mainWindowIStore.State.Item1.Mode.IsOpened)
                {
                    ShowRetiredWindow();
                }
                else
                {
                    var msg = string.IsNullOrWhiteSpace(_ValidURL) ?
                        Localization.versionRetirementToast : string.Format(Localization.versionRetirementToastWithInfo, _ValidURL);
                    NetMap.toastIStore.Send(ToastAction.NewShowToast(EltaRio.Notifications.Toast.NewInfo(msg).With(Context: Localization.versionRetirementToast)));
                }
            }
        }

        public void ExportStarted(string token)
        {
            // Marks the database busy, then sends ExportReady through the dispatcher
            // asynchronously, so the caller does not wait for the store.
            this.IsDatabaseBusy = true;
            Dispatcher.BeginInvoke(() =>
            {
                NetMap.exportCredentialIStore.Send(ExportCredentialAction.NewExportReady(token));
            });
        }

        public void ExportTokenTimeout(string token)
        {
            // Sends the same ExportReady action as ExportStarted but leaves IsDatabaseBusy
            // unchanged.
            Dispatcher.BeginInvoke(() =>
            {
                NetMap.exportCredentialIStore.Send(ExportCredentialAction.NewExportReady(token));
            });
        }

        public void ExportRequestReceived(string credentialID) { }

        public void ExportDone(string credentialID, string error)
        {
            // Clears the busy flag at once. The result then goes to the main window when one
            // exists. Without a main window, an error raises a toast unless it contains
            // "userCanceled", and a null error shows nothing.
            this.IsDatabaseBusy = false;
            Dispatcher.BeginInvoke(() =>
            {
                if (KeyMaker.MainWindow.Current != null)
                {
                    KeyMaker.MainWindow.Current.ExportComplete(error);
                }
                else if (error != null && !error.Contains("userCanceled"))
                {
                    NetMap.toastIStore.Send(ToastAction.NewShowToast(EltaRio.Notifications.Toast.NewError(Localization.exportGenericFailure).With(Context: error)));
                }
            });
        }

        public FSharpResult<Unit, string> WriteWebViewList(string viewList)
        {
            // Overwrites webview.list in AppData with the given text and returns Ok or the
            // exception message as an F# Result. Ok carries null, which is the .NET value of F#
            // unit.
            try
            {
                string listFilePath = Path.Combine(CurrentApplication.AppData, "webview.list");
                BILogging.Log.Write($"Writing WebView list to '{listFilePath}'.");

                File.WriteAllText(listFilePath, viewList);

                BILogging.Log.Write($"Successfully wrote WebView list to '{listFilePath}'.");
                return FSharpResult<Unit, string>.NewOk(null);
            }
            catch (Exception e)
            {
                BILogging.Log.Write(BILogging.LogMode.Error, $"Error: Failed to write WebView.list:\n{e}");
                return FSharpResult<Unit, string>.NewError(e.Message);
            }
        }

        #endregion public static methods

        #region private methods

        public IntPtr QueryMainWindowHandle()
        {
            // Returns IntPtr.Zero when no main window exists, otherwise the Win32 handle of the
            // window that hosts it.
            IntPtr handle = KeyMaker.MainWindow.Current is null ? IntPtr.Zero : new WindowInteropHelper(Window.GetWindow(KeyMaker.MainWindow.Current)).Handle;
            return handle;
        }

        public Window QueryMainWindow()
        {
            return KeyMaker.MainWindow.Current;
        }

        private void WaitForWebServerToFinish()
        {
            // Blocks the calling thread for at most _waitForWebSeverTimeoutMSec (400 ms) and
            // returns early when AddBreadcrumb sees a web-server success breadcrumb. The timeout
            // is not reported, and the auth trace is finished either way.
            _tcsFinishedHandleURL = new TaskCompletionSource();
            _tcsFinishedHandleURL.Task.Wait(_waitForWebSeverTimeoutMSec);
            _tcsFinishedHandleURL = null;
            PerformanceAuth.finishAuth();
        }

        public void HandleURLResult(HandleURLResult result)
        {
            // The wait runs on the caller's thread before any UI work is queued. The routing below
            // then runs asynchronously on the dispatcher.
            WaitForWebServerToFinish();
            Dispatcher.BeginInvoke(() =>
            {
                // The last URL CoreClient handled decides the route. Registration opens the main
                // window, requests fresh credentials and passes the result to the main window;
                // anything else goes to HandleURLAuthentication.
                if (CoreClient.IsRegistrationURL(CoreClient.LastURLRequest()))
                {
                    BILogging.Log.Write("HandleURLResult: Opening MainWindow due to RegistrationURL finished");
                    NetMap.mainWindowIStore.Send(MainWindowAction.Open);
                    NetMap.credentialsIStore.Send(CredentialsAction.UpdateCredentials);
                    KeyMaker.MainWindow.Current.HandleURLRegistration(result);
                }
                else
                {
                    HandleURLAuthentication(result);
                }

                // Deferred setup postponed by StartupUI runs here, after the pending URL has
                // finished, and the flag is cleared first so it does not run again.
                if (this.IsDelayedStartup == true)
                {
                    this.IsDelayedStartup = false;
                    this.DelayedInit();
                }
            });
        }

        private void DelayedInit()
        {
            // Uses CoreClient, so it depends on InitializeApplication having run. It is called
            // either at the end of StartupUI or after a pending URL result.
            GPGKeys.Init(this.CoreClient);

            CredentialLinkMgr.Init();

            UpdateAllCredentialInfo.Init();
        }

        public void HandleURLAuthentication(HandleURLResult result)
        {
            // Errors raise a toast only when the result asks for one. Success logs the credential
            // used and shows the optional custom message as a toast that refers to that
            // credential.
            if (result.ResultType == ResultType.Error)
            {
                if (result.ShouldSendToast)
                {
                    NetMap.toastIStore.Send(ToastAction.NewShowToast(EltaRio.Notifications.Toast.NewError(result.LocalizedMessage).With(Context: result.ErrorMessage)));
                }
            }
            else if (result.ResultType == ResultType.Success)
            {
                string credentialName = this.GetCredentialName(result.CredentialInfo.ID);

                // Register and Device results are logged as errors here because HandleURLResult
                // sends registration URLs elsewhere; they still reach the custom-message toast
                // below.
                if ((result.URLType == HandleURLType.Register) ||
                    (result.URLType == HandleURLType.Device))
                {
                    BILogging.Log.Write($"Error: Registration URL handled by HandleURLAuthentication");
                }
                else
                {
                    BILogging.Log.Write($"App:HandleURLAuthentication Authenticated with Credential ID: {result.CredentialInfo.ID}, Name: {credentialName}");
                }

                if (!string.IsNullOrEmpty(result.CustomMessage))
                {
                    NetMap.toastIStore.Send(ToastAction.NewShowToast(EltaRio.Notifications.Toast.NewInfo(result.CustomMessage).With(Open: true, Credential: result.CredentialInfo.ID)));
                }

            }
        }

        public BIPipes.PipeResult WritePipeString(UInt64 handle, byte[] data)
        {
            // Requires PipeServer to be started. It returns the pipe's result, and callers check
            // Failed.
            return PipeServer.WritePacketToClient(handle, data);
        }

        public void PipeURL(UInt64 handle, String ctx, String url)
        {
            // Builds the request on the UI thread. Its success and failure callbacks write a reply
            // carrying the caller's context back to the pipe client identified by handle, and a
            // failed write is only logged. Pipe requests are passed to HandleURL as Trusted.
            Dispatcher.BeginInvoke(() =>
            {
                BILogging.Log.Write($"Handling Pipe URL: {url}");

                EltaRio.Basic.WebServerRequest req = new EltaRio.Basic.WebServerRequest(
                    url,
                    FSharpOption<EltaRio.Basic.WebServerRequestSuccessDelegate>.Some(new EltaRio.Basic.WebServerRequestSuccessDelegate((response) =>
                    {
                        PipeURLSuccess pipeResp = new PipeURLSuccess(response.RedirectUrl.ToString(), response.RedirectBundle, ctx);
                        if (WritePipeString(handle, pipeResp.Data()).Failed)
                        {
                            BILogging.Log.Write($"Unable to send result of URL handling to client: {handle.ToString()}");
                        }
                    })),
                    FSharpOption<EltaRio.Basic.WebServerRequestFailureDelegate>.Some(new EltaRio.Basic.WebServerRequestFailureDelegate((error) =>
                    {
                        PipeURLError pipeResp = new PipeURLError(error, ctx);
                        if (WritePipeString(handle, pipeResp.Data()).Failed)
                        {
                            BILogging.Log.Write($"Unable to send result of URL handling to client: {handle.ToString()}");
                        }
                    }))
                    );

                EltaRio.Basic.FlowType flowType = EltaRio.Basic.FlowType.Pipe;

                BILogging.Log.Write("Calling HandleURL from PipeURL");
                HandleURL(req, flowType, EltaRio.Basic.TrustedSource.Trusted);
            });
        }

        private void RefreshPasskeysWithProgress()
        {
            // Uses the main window's refresh when a main window exists, otherwise the windowless
            // RefreshPasskeys.
            if (KeyMaker.MainWindow.Current is not null)
            {
                KeyMaker.MainWindow.Current.RefreshPasskeys();
            }
            else
            {
                RefreshPasskeys();
            }
        }

        public async void RefreshPasskeys()
        {
            // async void: runs RefreshNow on a pool thread and awaits it through WaitAtLeast(500).
            // Callers cannot await completion or catch its exceptions.
            await Task.Run(
                    new Action(() => UpdateAllCredentialInfo.RefreshNow()))
                .WaitAtLeast(500);
        }

        public void LoadImages()
        {
            // The icon URI is loaded twice: once as a WPF image and once as a stream for the
            // System.Drawing icon, and the stream is disposed after reading.
            ApplicationIcon = BitmapFrame.Create(new Uri(EndPointVars.EndPointVars.IconURI, UriKind.RelativeOrAbsolute));
            using (var stream = Application.GetResourceStream(new Uri(EndPointVars.EndPointVars.IconURI, UriKind.RelativeOrAbsolute)).Stream)
            {
                ApplicationHIcon = new System.Drawing.Icon(stream);
            }
            ApplicationImage256 = BitmapFrame.Create(new Uri(EndPointVars.EndPointVars.ImageURI256, UriKind.RelativeOrAbsolute));
            ApplicationImage64 = BitmapFrame.Create(new Uri(EndPointVars.EndPointVars.ImageURI64, UriKind.RelativeOrAbsolute));
            ApplicationImage48 = BitmapFrame.Create(new Uri(EndPointVars.EndPointVars.ImageURI48, UriKind.RelativeOrAbsolute));
            ApplicationImage32 = BitmapFrame.Create(new Uri(EndPointVars.EndPointVars.ImageURI32, UriKind.RelativeOrAbsolute));
            ApplicationImage16 = BitmapFrame.Create(new Uri(EndPointVars.EndPointVars.ImageURI16, UriKind.RelativeOrAbsolute));

            Application.Current.Resources["ApplicationIcon"] = ApplicationIcon;
            Application.Current.Resources["ApplicationImage16"] = ApplicationImage16;
            Application.Current.Resources["ApplicationImage32"] = ApplicationImage32;
            Application.Current.Resources["ApplicationImage48"] = ApplicationImage48;
            Application.Current.Resources["ApplicationImage64"] = ApplicationImage64;
            Application.Current.Resources["ApplicationImage256"] = ApplicationImage256;

            string BAMLName = "DraraFen.g.resources";
            string[] resources;
            // Lists every resource key in the compiled resources stream of the executing assembly,
            // then loads each .png entry as a pack URI image keyed by its lowercased name.
            using (ResourceReader reader = new ResourceReader(Assembly.GetExecutingAssembly().GetManifestResourceStream(BAMLName)))
            {
                resources = reader.Cast<DictionaryEntry>()
                                            .Select(entry => (string)entry.Key)
                                            .ToArray();
            }
            foreach (string resource in resources)
            {
                string key = resource.ToLower();
                if (Path.GetExtension(resource) == ".png")
                {
                    ImageSource image = BitmapFrame.Create(new Uri("pack://application:,,,/DraraFen;component/" + resource, UriKind.RelativeOrAbsolute));
                    ApplicationImages.Add(key, image);
                }
            }
        }

        private void LoadFonts()
        {
            // Font keys are the lowercased source strings, such as "./resources/fonts/#overpass".
            // StartupUI looks those up when it initializes the themes, so a missing font throws
            // there.
            foreach (var fontFamily in Fonts.GetFontFamilies(new Uri("pack://application:,,,/DraraFen;component/"), "./resources/fonts/"))
            {
                string key = fontFamily.Source.ToLower();
                ApplicationFonts.Add(key, fontFamily);
            }
        }

        protected void StartupUI()
        {
            // Must come first so that any HandleURL call before MarkStartupFinished waits rather
            // than running without CoreClient.
            MarkStartupStarted();
            NetMap.programIStore.Send(ProgramAction.Initialize);
            ApplicationDelegates.handleURL = new HandleURLDelegate(CurrentApplication.HandleURL);
            ApplicationDelegates.logException = new LogExceptionDelegate(LogException);
            ApplicationDelegates.handleRetirement = new HandleRetirement(CurrentApplication.OnRetireResult);
            ApplicationDelegates.mainWindowHandle = new MainWindowHandleDelegate(CurrentApplication.QueryMainWindowHandle);
            ApplicationDelegates.mainWindow = new MainWindowDelegate(CurrentApplication.QueryMainWindow);
            ApplicationDelegates.dlEnroll = new DLEnrollDelegate(CurrentApplication.DLEnroll);
            ApplicationDelegates.dlUnenroll = new DLUnenrollDelegate(CurrentApplication.DLUnenroll);
            ApplicationDelegates.modernWdlEnroll = new ModernWDLEnrollDelegate(CurrentApplication.ModernWDLEnroll);
            /**
             *  This way we can tell certain windows like the Debug screen to appear above the main screen.
             **/
            EnvironmentDelegates.messageBox = (msg, btn, img) => ShowMessageBox(msg, btn, img);
            // messageBoxTop is the same prompt forced topmost.
            EnvironmentDelegates.messageBoxTop = (msg, btn, img) => ShowMessageBox(msg, btn, img, topmost: true);
            ApplicationDelegates.authenticationPrompt = new AuthenticationPromptDelegate(CurrentApplication.AuthenticationPrompt);
            ApplicationDelegates.continuousAuth = new ContinuousAuthDelegate(CurrentApplication.ContinuousAuth);
            ApplicationDelegates.getOptimizelyFlags = new GetOptimizelyFlagsDelegate(CurrentApplication.Features.GetFlags);
            ApplicationDelegates.getSentryVerboseFlag = () => CurrentApplication.Features.IsSentryVerboseEnabled;
            ApplicationDelegates.flushBreadcrumbsToAuth = new FlushBreadcrumbsToAuth(CurrentApplication.FlushBreadcrumbsToAuth);
            ApplicationDelegates.isCredentialEnrolled = new IsCredentialEnrolledDelegate(CurrentApplication.IsCredentialEnrolled);

            ApplicationDelegates.updateProgress = UpdateMgr.HandleUpdateProgress;
            ApplicationDelegates.updateAvailable = UpdateMgr.OnUpdateAvailable;
            ApplicationDelegates.setCoreAppInstanceId = new SetCoreAppInstanceIdDelegate(CurrentApplication.SetCoreAppInstanceId);
            ApplicationDelegates.getAutoProxySupport = IsAutomaticProxyEnabled;
            // Lets the crypto layer ask for the shared-profiles machine policy through
            // CheckPolicySharedProfiles.
            BICrypto.Crypto.sharedProfiles = new BICrypto.SharedProfilesDelegate(CurrentApplication.CheckPolicySharedProfiles);

            // Define delegates for Update.cs
            TelleNex.Update.writeWebViewList = new TelleNex.Update.WriteWebViewListDelagate(WriteWebViewList);

            // Initialize the keymaker registy if needed
            App.CreateKeyMakerRegistry();

            // Initialize the keymaker folder, and early out in the case of error
            string keyMakerDirPath = this.CreateKeyMakerDirectory();
            // Without a usable per-user folder, nothing can log or store data, so startup stops
            // with exit code 1 after a plain message box.
            if (keyMakerDirPath == null)
            {
                MessageBox.Show(Localization.initializationErrorAppFolder, "", MessageBoxButton.OK, MessageBoxImage.Error);
                ShutdownKeyMaker(1);
                return;
            }

            AppData = keyMakerDirPath;

            // Logging depends on AppData, which must be set first, so lines logged before this
            // step cannot reach the file log.
            InitializeLogging();

            LoadImages();

            LoadFonts();

            InitBiometrics();

            // Need this to get gui thread for debug window
            ALLATIA.FocusDirector.AppDispatcher = Application.Current.Dispatcher;
            GalreTo.Themes.AppDispatcher = Application.Current.Dispatcher;

            // Both themes need the two fonts loaded by LoadFonts, so this call must come after
            // LoadFonts.
            GalreTo.Themes.Classic.Initialize(CurrentApplication.ApplicationFonts["./resources/fonts/#overpass"], CurrentApplication.ApplicationFonts["./resources/fonts/#overpass mono"]);
            GalreTo.Themes.Redesign.Initialize(CurrentApplication.ApplicationFonts["./resources/fonts/#overpass"], CurrentApplication.ApplicationFonts["./resources/fonts/#overpass mono"]);

            NetMap.onboardingIStore.Send(OnboardingAction.Initialize);

            BILogging.Log.Write("StartupUI: Starting ApplicationWindow");
            // The application window is created before any main window; ShowRetiredWindow leaves
            // it open.
            AppWindow = new ApplicationWindow();
            AppWindow.Show();

            if (CommandLine.ShowUI == true)
            {
                BILogging.Log.Write("StartupUI: Opening MainWindow due to command-line parameter");
                NetMap.applicationIStore.Send(ApplicationAction.NewMainWindow(MainWindowAction.Open));
            }

            // Subscribing before InitializeApplication means the state changes caused by its
            // Initialize action already reach SubscribeReducer.
            SubscribeReducer();
            SubscribeSecureFleet();

            // Use the distinct app instance ID as the Sentry user ID
            string appInstanceId = PelreTec.DistinctID.getDistinctID(EndPointVars.EndPointVars.KeyMakerRegistry);
            // Sets the Sentry user ID from the distinct app instance ID when one is available.
            if (!string.IsNullOrEmpty(appInstanceId))
            {
                SentrySdk.ConfigureScope(scope =>
                {
                    scope.User = new SentryUser
                    {
                        Id = appInstanceId
                    };
                });
            }

            // InitializeApplication fails when the application store does not become active, and
            // startup then exits with code 1.
            if (!InitializeApplication())
            {
                ShutdownKeyMaker(1);
                return;
            }

            InitSecurityKeys();

            /**
             * This must happen AFTER InitializeApplication, otherwise CoreClient will be null if Startup finishes
             * and the WebServer is processing requests
             */
            if (MarkStartupFinished())
            {
                // A HandleURL call was already blocked waiting for startup, so DelayedInit is
                // deferred until its result arrives.
                IsDelayedStartup = true;
            }

            // Started after InitializeApplication and MarkStartupFinished so that web requests
            // find CoreClient ready and skip the startup wait.
            StartWebServer(_WebServer.ServerType);

            if ((CommandLine.URL != null) && (CommandLine.URL.Length > 0))
            {
                // The following HandleURL requires MainWindow in order for ScanQRCode to open MainWindow.
                // Because DelayedInit is called after HandleURL, delaying correct display of passkeys.
                BILogging.Log.Write($"ObroVik invoked with CommandLine URL: {CommandLine.URL}");
                EltaRio.Basic.WebServerRequest req = new EltaRio.Basic.WebServerRequest(
                    CommandLine.URL,
                    FSharpOption<EltaRio.Basic.WebServerRequestSuccessDelegate>.None,
                    FSharpOption<EltaRio.Basic.WebServerRequestFailureDelegate>.None
                    );
                EltaRio.Basic.FlowType flowType = EltaRio.Basic.FlowType.Scheme;

                BILogging.Log.Write("Calling HandleURL in StartupUI because CommandLine contains a URL");
                // Startup has already been marked finished, so this call runs through
                // synchronously. The command-line URL counts as an untrusted source and uses the
                // Scheme flow.
                this.HandleURL(req, flowType, EltaRio.Basic.TrustedSource.UntrustedSource);
                this.IsDelayedStartup = true;
            }

            NetMap.applicationIStore.Send(ApplicationAction.CheckClipboard);

            // The pipe server starts last among the request sources, after any command-line URL
            // has been passed on.
            StartPipeServer();

            // DelayedInit runs here only when no URL result is pending; otherwise HandleURLResult
            // runs it.
            if (this.IsDelayedStartup == false)
            {
                this.DelayedInit();
            }
        }

        private void InitBiometrics()
        {
            // Reads the biometric units on a pool thread, so startup does not wait for it;
            // failures are only logged.
            Task.Run(() =>
            {
                try
                {
                    // Prime the pump so that users don't have to wait in later scenarios
                    VelraNix.Biometric.ReadBiometricUnits();
                    VelraNix.Biometric.WriteToLog("InitBiometrics");
                }
                catch (System.Exception e)
                {
                    BILogging.Log.Write(BILogging.LogMode.Error, $"InitBiometrics: probe exception: {e.Message}");
                }
            });
        }

        private void InitSecurityKeys()
        {
            // Loads security keys from the core and then installs the callback that OnExit clears.
            ModernDL.GetKeysFromCore();
            ModernDL.InitSecurityKeyCallback();
        }

        public static void MarkStartupStarted()
        {
            // Creates a fresh cancellation source, so startup counts as in progress again, and
            // clears any stale waiting flag.
            _startupFinishedCTS = new CancellationTokenSource();
            _waitingToRunHandleURL = false;
        }

        // Returns True when HandleURL is pending
        public static bool MarkStartupFinished()
        {
            // Reads the waiting flag before cancelling, so the return value says whether a
            // HandleURL call was blocked at that moment. After the first call the source is null,
            // so later calls return false.
            bool waiting = false;

            if (_startupFinishedCTS != null)
            {
                waiting = _waitingToRunHandleURL;

                BILogging.Log.Write($"MarkStartupFinished: Finished. Sending cancel");
                _startupFinishedCTS.Cancel();
                _startupFinishedCTS.Dispose();
                _startupFinishedCTS = null;
            }

            return waiting;
        }

        private void StartPipeServer()
        {
            // The pipe name is the configured base plus the current user's SID, which gives a
            // separate pipe per Windows user. A failed start is logged but does not stop the
            // application.
            var userid = WindowsIdentity.GetCurrent().User.ToString();
            var pipeName = EndPointVars.EndPointVars.PipeName + userid;

            PipeServer = new AuthenticatorPipe(pipeName);
            BIPipes.PipeResult ret = PipeServer.Start();

            if (ret.Succeeded)
            {
                BILogging.Log.Write($"Pipe server '{pipeName}' started successfully.");
            }
            else
            {
                BILogging.Log.Write($"Pipe server failed to start.");
                BILogging.Log.Write(ret.Error);
            }
        }

        private void StartWebServer(JalbeZo.ServerType serverType)
        {
            // Ports come from a comma-separated list, so "8080,8081" gives 8080 and 8081. Each
            // entry must parse as a short (at most 32767), or the parse throws. Origins are split
            // with entries trimmed, so "a, b" gives "a" and "b".
            var ports = EndPointVars.EndPointVars.LocalWebServerPorts.Split(",", StringSplitOptions.None).Select(x => short.Parse(x)).ToArray();
            var origins = EndPointVars.EndPointVars.LocalWebServerAllowedOrigins.Split(",", StringSplitOptions.TrimEntries);
            _WebServer.Start(ports, origins, serverType, _CoreAppInstanceId, WebRequestCallback, EndPointVars.EndPointVars.UnattestedEventUrl);
        }

        public void WebRequestCallback(JalbeZo.HandleUrlRequest request)
        {
            // Wraps the web server's own success and error callbacks so that HandleURL's outcome
            // is answered on that request. Localhost requests are passed as Trusted.
            EltaRio.Basic.WebServerRequest req = new EltaRio.Basic.WebServerRequest(
                request.RequestUrl.ToString(),
                FSharpOption<EltaRio.Basic.WebServerRequestSuccessDelegate>.Some(new EltaRio.Basic.WebServerRequestSuccessDelegate(request.Success)),
                FSharpOption<EltaRio.Basic.WebServerRequestFailureDelegate>.Some(new EltaRio.Basic.WebServerRequestFailureDelegate(request.Error))
                );
            EltaRio.Basic.FlowType flowType = EltaRio.Basic.FlowType.Localhost;

            BILogging.Log.Write("Calling HandleURL from WebRequestCallback");
            HandleURL(req, flowType, EltaRio.Basic.TrustedSource.Trusted);
        }

        private string DLEnroll(string pubKey, string credentialID, string upn, string domain, string url)
        {
            // Returns null when CoreClient has not been created yet; otherwise the core's result
            // is returned unchanged.
            if (CoreClient == null)
            {
                return null;
            }
            return CoreClient.DlEnroll(pubKey, credentialID, upn, domain, url);
        }

        private string DLUnenroll(string credentialID, string upn, string domain, string url)
        {
            // Same null guard as DLEnroll.
            if (CoreClient == null)
            {
                return null;
            }
            return CoreClient.DlUnenroll(credentialID, upn, domain, url);
        }

        private string GetDistinguishedName()
        {
            // Looks up the current user's distinguished name in the domain. An unreachable domain,
            // any other exception, or no current user gives an empty string.
            try
            {
                using (PrincipalContext context = new PrincipalContext(ContextType.Domain))
                {
                    UserPrincipal user = UserPrincipal.Current;
                    if (user != null)
                    {
                        BILogging.Log.Write($"GetDistinguishedName: DistinguishedName={user.DistinguishedName}");
                        return user.DistinguishedName;
                    }
                }
            }
            catch (PrincipalServerDownException pex)
            {
                BILogging.Log.Write($"GetDistinguishedName Error connecting to domain: {pex.Message}");
            }
            catch (Exception ex)
            {
                BILogging.Log.Write($"GetDistinguishedName Exception: {ex.Message}");
            }
            return string.Empty;
        }

        private string ModernWDLEnroll(string credentialId, string deviceType, string deviceId, string subject, string pin)
        {
            // Returns null until CoreClient exists. For a "VSC" device type (case-insensitive) the
            // domain distinguished name replaces the credential's display name; other types use
            // the display name.
            if (CoreClient == null)
            {
                return null;
            }

            var credential = GetCredential(credentialId);

            string distinguishName = credential.IdentityDisplayName;
            if (deviceType.Equals("VSC", StringComparison.OrdinalIgnoreCase))
            {
                distinguishName = GetDistinguishedName();
            }

            return CoreClient.ModernWDLEnroll(deviceType, deviceId, subject, credentialId, credential.TenantID, credential.RealmID, distinguishName, credential.IdentityUserName, pin, false);
        }

        private void ContinuousAuth()
        {
            // When enabled, the check runs on a pool thread and returns at once. When disabled,
            // the clearing call runs on the caller's thread. In both cases an error is logged and
            // also sent to Sentry as an event.
            if (this.Features.IsContinuousAuthEnabled)
            {
                Task.Run(() =>
                {
                    BILogging.Log.Write($"Performing continuous authentication interval.");
                    var err = this.CoreClient.ContinuousAuth();

                    if (err != null)
                    {
                        BILogging.Log.Write($"Continuous Auth Error: {err}");
                        var evt = new SentryEvent
                        {
                            Contexts =
                            {
                                ["error"] = err,
                            },
                            Message = $"Continuous Auth Error: {err}",
                        };
                        SentrySdk.CaptureEvent(evt);
                    }
                    else
                    {
                        BILogging.Log.Write($"Continous Auth successful.");
                    }
                });
            }
            else
            {
                var err = this.CoreClient.ClearContinuousAuth();

                if (err != null)
                {
                    BILogging.Log.Write($"Clear Continuous Auth Error: {err}");
                    var evt = new SentryEvent
                    {
                        Contexts =
                        {
                            ["error"] = err,
                        },
                        Message = $"Clear Continuous Auth Error: {err}",
                    };
                    SentrySdk.CaptureEvent(evt);
                }
                else
                {
                    BILogging.Log.Write($"Clear Continous Auth successful.");
                }
            }
        }

        private string CreateKeyMakerDirectory()
        {
            // Roaming application data plus the configured folder name. It is created if absent,
            // and null is returned when creation throws.
            var path = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), EndPointVars.EndPointVars.KeyMakerFolder);
            if (!Directory.Exists(path))
            {
                try
                {
                    Directory.CreateDirectory(path);
                }
                catch
                {
                    return null;
                }
            }
            return path;
        }

        public bool CheckPolicySharedProfiles()
        {
            // Reads the machine policy value for shared profiles. DWORD values may arrive as Int32
            // or UInt32, and string values are parsed, so "1" gives true while "0", "abc", a
            // missing key or value, another type, or a read error gives false.
            RegistryRights registryRights = RegistryRights.ExecuteKey;
            try
            {
                using (RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(EndPointVars.EndPointVars.KeyMakerPolicyRegistry, registryRights))
                {
                    if (key is not null)
                    {
                        object registryValue = key.GetValue("SHARED_PROFILES");
                        if (registryValue is not null)
                        {
                            if (registryValue.GetType() == typeof(UInt32))
                            {
                                return ((UInt32)registryValue != 0);
                            }
                            if (registryValue.GetType() == typeof(Int32))
                            {
                                return ((Int32)registryValue != 0);
                            }
                            if ((registryValue.GetType() == typeof(String)) && Int32.TryParse((string)registryValue, out Int32 number))
                            {
                                return (number != 0);
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                LogException("Exception Reading Shared Profiles", exc);
            }

            return false;
        }

        public bool InitializeApplication()
        {
            BILogging.Log.Write("InitializeApplication Started");

            // Creates CoreClient before any delegate below binds to its methods, since those
            // delegates capture this instance.
            this.CoreClient = new CoreClient();

            // Assigns the same handler StartupUI already set.
            ApplicationDelegates.handleURL = new HandleURLDelegate(CurrentApplication.HandleURL);
            ApplicationDelegates.bindCredential = new BindCredentialDelegate(this.CoreClient.BindCredential);

            ApplicationDelegates.exportCredential = new ExportCredentialDelegate(this.CoreClient.ExportCredential);
            ApplicationDelegates.cancelExport = new CancelExportDelegate(this.CoreClient.CancelExportCredential);

            ApplicationDelegates.cancelDesktopLogin = new CancelDesktopLoginDelegate(CurrentApplication.CancelDesktopLogin);
            ApplicationDelegates.updateCredentials = new EltaRio.UpdateCredentialsDelegate(this.CoreClient.GetAllCredentials);
            ApplicationDelegates.updateAllCredentialInfo = new UpdateAllCredentialInfoDelegate(this.CoreClient.UpdateAllCredentialInfo);

            ApplicationDelegates.selectCredential = new SelectCredentialDelegate(CurrentApplication.SelectCredential);
            ApplicationDelegates.selectCredentialV1 = new SelectCredentialV1Delegate(CurrentApplication.SelectCredentialV1);

            ApplicationDelegates.credentialStateChanged = new CredentialStateChangedDelegate(CurrentApplication.CredentialStateChanged);

            ApplicationDelegates.getPgpKeys = new GetPgpKeysDelegate(this.CoreClient.GetAllPgpKeys);

            ApplicationDelegates.getOptimizelyFlags = new GetOptimizelyFlagsDelegate(CurrentApplication.Features.GetFlags);
            ApplicationDelegates.flushBreadcrumbsToAuth = new FlushBreadcrumbsToAuth(CurrentApplication.FlushBreadcrumbsToAuth);
            ApplicationDelegates.dlSetRecoveryKeys = new DLSetRecoveryKeysDelegate(this.CoreClient.DlSetRecoveryKeys);
            ApplicationDelegates.externalToast = ExternalToast.Show;

            ApplicationDelegates.isCredentialEnrolled = new IsCredentialEnrolledDelegate(CurrentApplication.IsCredentialEnrolled);

            ApplicationDelegates.secureFleetInit = new SecureFleetInitDelegate(this.CoreClient.SecureFleetInit);

            ApplicationDelegates.updateAvailable = UpdateMgr.OnUpdateAvailable;
            ApplicationDelegates.setCoreAppInstanceId = new SetCoreAppInstanceIdDelegate(CurrentApplication.SetCoreAppInstanceId);
            ApplicationDelegates.generateLogs = new GenerateLogsDelegate(CurrentApplication.GenerateLogs);
            ApplicationDelegates.generateLogsWithInfo = new GenerateLogsWithInfoDelegate(CurrentApplication.GenerateLogsWithInfo);
            ApplicationDelegates.getAutoProxySupport = IsAutomaticProxyEnabled;

            ApplicationDelegates.importV3 = new ImportV3Delegate(this.CoreClient.ImportV3);
            ApplicationDelegates.cancelImportV3 = new CancelImportV3Delegate(this.CoreClient.CancelImportV3);

            ApplicationDelegates.exportCredentialV3 = new ExportCredentialV3Delegate(this.CoreClient.ExportCredentialV3);
            ApplicationDelegates.cancelExportV3 = new CancelExportV3Delegate(this.CoreClient.CancelExportCredentialV3);

            NetMap.applicationIStore.Send(ApplicationAction.Initialize);

            // The Initialize action must leave the store in Active mode; otherwise the caller
            // treats startup as failed.
            if (!NetMap.applicationIStore.State.Mode.IsActive)
            {
                return false;
            }

            LogMilestoneEvent($"CoreClient has been loaded");

            // Applies the update channel only when a main window already exists at this point.
            if (KeyMaker.MainWindow.Current is not null)
            {
                KeyMaker.MainWindow.Current.UpdateChannel();
                LogMilestoneEvent($"After channel updated");
            }

            //
            // when certain operations like getting credentials or exporting credentials
            // were taking place on a VMWare machine the window would just disappear. It
            // appears to be a bug with the graphics acceleration. As a work around we
            // turn hardware acceleration off if we detect we're on a vmware guest.
            //
            var vendorName = SelleTia.ClientInfo.QuerySystemManufacturer();
            // Switches the whole process to software rendering when the system manufacturer string
            // contains the checked vendor name, compared case-insensitively.
            if ((vendorName is not null) && vendorName.Contains("vmware", StringComparison.InvariantCultureIgnoreCase))
            {
                BILogging.Log.Write($"VMWare detected - disabling hardware graphics acceleration");
                RenderOptions.ProcessRenderMode = System.Windows.Interop.RenderMode.SoftwareOnly;
            }

            BILogging.Log.Write("InitializeApplication Finished");

            return true;
        }

        private void CredentialStateChanged()
        {
            // Queued asynchronously on the UI thread, so the caller does not wait for the
            // credential refresh or the link refresh.
            this.Dispatcher.InvokeAsync(() =>
            {
                NetMap.credentialsIStore.Send(CredentialsAction.UpdateCredentials);
                CredentialLinkMgr.RefreshLink();
            });
        }

        public FSharpResult<string, string> SelectCredential(CredentialV0[] credentials)
        {
            // Marshals to the UI thread with a blocking Invoke and re-enters, where CheckAccess
            // now succeeds and the selection dialog runs.
            if (!Dispatcher.CheckAccess())
            {
                return Dispatcher.Invoke(() =>
                {
                    return SelectCredential(credentials);
                });
            }
            return VerifyUser.ShowSelectCredentialV0(credentials);
        }

        public FSharpResult<string, string> SelectCredentialV1(CredentialV1[] credentials)
        {
            // Same UI-thread re-entry pattern as SelectCredential, for version-1 credentials.
            if (!Dispatcher.CheckAccess())
            {
                return Dispatcher.Invoke(() =>
                {
                    return SelectCredentialV1(credentials);
                });
            }

            return VerifyUser.ShowSelectCredentialV1(credentials);
        }


        private void OpenMainWindow()
        {
            // Creates a window only when none is current and shutdown has not begun, so repeated
            // Opened states do not open duplicates.
            if (!_ShuttingDown && KeyMaker.MainWindow.Current == null)
            {
                Window window = new MainWindow();
                window.Show();
                window.Activate();
            }
        }

        public void CancelDesktopLogin()
        {
            NetMap.DesktopLoginIStore.Send(DLAction.Cancel);
        }

        #endregion private methods

        #region public fields
        /// <summary>
        /// Named mutex held by the first instance for its lifetime and closed in ShutdownInstance;
        /// its name is how later processes detect that instance.
        /// </summary>
        public static Mutex _Mutex = null;
        /// <summary>
        /// Named manual-reset event created only by the first instance and signalled in
        /// ShutdownInstance before the IPC thread is waited on.
        /// </summary>
        public static EventWaitHandle _Event = null;
        /// <summary>
        /// Created when the type is initialized, started in StartWebServer and stopped in
        /// ShutdownInstance.
        /// </summary>
        public static JalbeZo.WebServer _WebServer = new JalbeZo.WebServer();

        /// <summary>
        /// RegisterWindowMessage returns the same ID in every process for the same string, which is
        /// how two instances agree on these message IDs.
        /// </summary>
        public static readonly int WM_URLMESSAGE = Win32.RegisterWindowMessage("KM_WM_URLMESSAGE");
        public static readonly int WM_ACTIVATE = Win32.RegisterWindowMessage("KM_WM_ACTIVATE");
        public static readonly int WM_SHUTDOWN = Win32.RegisterWindowMessage("KM_WM_SHUTDOWN");
        public static readonly int WM_CLOSE = Win32.RegisterWindowMessage("KM_WM_CLOSE");
        public static readonly int WM_TEST = Win32.RegisterWindowMessage("KM_WM_TEST");

        /// <summary>
        /// Filled by LoadImages and LoadFonts with lowercased keys; Add throws if a key repeats.
        /// </summary>
        public Dictionary<string, ImageSource> ApplicationImages = new Dictionary<string, ImageSource>();
        public Dictionary<string, System.Windows.Media.FontFamily> ApplicationFonts = new Dictionary<string, System.Windows.Media.FontFamily>();
        #endregion public fields

        #region miscellaneous
        public delegate void UpdateCredentialsDelegate(
            CredentialV0[] credentials
            );

        /// <summary>
        /// Shared globals; InitializeLogging reads the install mode and registry type from them.
        /// </summary>
        public static IGlobals Globals = new BIGlobals();

        /// <summary>
        /// Upper bound in milliseconds for WaitForWebServerToFinish.
        /// </summary>
        readonly int _waitForWebSeverTimeoutMSec = 400;
        #endregion miscellaneous
    }
}
