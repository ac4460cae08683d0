/*
 * Adds a developer menu to a window's system menu and runs test actions when its entries are
 * clicked. Init stores the window handle, builds the menu and hooks the window procedure. InitMenu
 * walks the MenuItems tree and gives each action a numeric command ID taken from its position in
 * _ActionItems. WndProcHook maps an incoming system command back to that list to run the action.
 * Each action drives the application through the NetMap stores, the core client, named-pipe
 * requests or message boxes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using DorraFen.EndPointVars;
using static EltaRio.Basic;
using static EltaRio.Notifications;
using QuavaLin;
using VelraNix;
using TelroRel;
using TelleNex;
using DalriLio;
using CoreBridge;
using CoreClient;
using static CoreClient.CoreMsg;
using static CoreClient.HostMsg;
using KmEnvironment;
using KmLocalization;
using JalriTro;
using CaltaBex;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using ServiceMessages = ZendaLix.ServiceMessages;
using static EltaRio.ApplicationDelegates;
using Win32 = CaltaBex.Win32;
using DLEnroll = KmEnvironment.DLEnroll;
using User = KmEnvironment.User;
using RetirementResponse = EltaRio.Basic.RetirementResponse;
using Localization = KmLocalization.Localization;

namespace KeyMaker;

public static partial class DeveloperMenu
{
    /// <summary>
    /// A menu entry that runs Action when chosen; Text is the caption shown in the system menu.
    /// </summary>
    private record ActionItem(string Text, Action Action) : IMenuItem;
    /// <summary>
    /// A named submenu whose Items become a popup menu, nested to any depth through PopulateSubMenu
    /// recursion.
    /// </summary>
    private record GroupItem(string Text, params IMenuItem[] Items) : IMenuItem;
    /// <summary>
    /// Marker entry that draws a horizontal divider and gets no command ID.
    /// </summary>
    private record Separator : IMenuItem;
    /// <summary>
    /// Empty marker interface so leaves, groups and separators can share one array and be told
    /// apart by type pattern.
    /// </summary>
    private interface IMenuItem { }

    /// <summary>
    /// Window handle given to Init; GetSystemMenu and the HwndSource hook both use it, so Init must
    /// run before any menu work.
    /// </summary>
    private static nint _Handle;
    /// <summary>
    /// Base for command IDs, so action IDs start at 1001 and stay well below the 0xF000-range
    /// system commands such as SC_CLOSE.
    /// </summary>
    private const int _ActionHandleOffset = 1000;

    private const int WM_SYSCOMMAND = 0x0112;
    private const int SC_CLOSE = 0xF060;
    private const uint SC_SIZE = 0xF000;
    private const uint SC_MAXIMIZE = 0xF030;
    private const uint MF_POPUP = 0x0010;
    private const uint MF_SEPARATOR = 0x0800;

    /// <summary>
    /// Tree of every developer entry in display order; the leading Separator divides these from the
    /// window's own system menu items.
    /// </summary>
    private static readonly IMenuItem[] MenuItems = [
        new Separator(),
        new GroupItem("Authentication",
            new ActionItem("Test Select Credential (MIS)...", OnTestSelectCredentialMIS),
            new ActionItem("Test Untrusted Authentication (ISP-29)...", OnTestAuthenticationPrompt),
            new ActionItem("Test OS Verification (Default)...", OnTestOSVerification),
            new ActionItem("Test OS Verification (CredUI)...", OnTestCredUI),
            new ActionItem("Test OS Verification (UserConsent)...", OnTestUserConsent),
            new ActionItem("Test Biometric-Only Verification...", OnBiometricOnlyConsent),
            new ActionItem("Test Layered Authentication (QR Code)...", OnTestQRCode)),
        new GroupItem("Icons",
            new ActionItem("Test Normal Icon", () => OnTestIcon(IconMgr.IconType.Normal)),
            new ActionItem("Test Found Update Icon", () => OnTestIcon(IconMgr.IconType.FoundUpdate)),
            new ActionItem("Test Busy Icon", () => OnTestIcon(IconMgr.IconType.Busy))),
        new GroupItem("Toast", new IMenuItem[] {
            new GroupItem("Internal",
                new ActionItem("Test Info Toast", () => OnTestToast(ToastIcon.InfoIcon, ToastLocation.InternalToast)),
                new ActionItem("Test Success Toast", () => OnTestToast(ToastIcon.SuccessIcon, ToastLocation.InternalToast)),
                new ActionItem("Test Warning Toast", () => OnTestToast(ToastIcon.WarningIcon, ToastLocation.InternalToast)),
                new ActionItem("Test Error Toast", () => OnTestToast(ToastIcon.ErrorIcon, ToastLocation.InternalToast)),
                new ActionItem("Test Markdown Toast", () => OnTestToast(ToastIcon.InfoIcon, ToastLocation.InternalToast, true))),
            new GroupItem("External",
                new ActionItem("Test Info Toast", () => OnTestToast(ToastIcon.InfoIcon, ToastLocation.ExternalToast)),
                new ActionItem("Test Success Toast", () => OnTestToast(ToastIcon.SuccessIcon, ToastLocation.ExternalToast)),
                new ActionItem("Test Warning Toast", () => OnTestToast(ToastIcon.WarningIcon, ToastLocation.ExternalToast)),
                new ActionItem("Test Error Toast", () => OnTestToast(ToastIcon.ErrorIcon, ToastLocation.ExternalToast)),
                new ActionItem("Test Markdown Toast", () => OnTestToast(ToastIcon.InfoIcon, ToastLocation.ExternalToast, true)))
        }),
        new GroupItem("Updates",
            new ActionItem("Force Out Of Date (WDL Only)", () => OnTestForceUpdateError(ForceUpdateErrorType.OutOfDate)),
            new ActionItem("Force Up-to-Date (WDL Only)", () => OnTestForceUpdateError(ForceUpdateErrorType.UpToDate)),
            new ActionItem("Force Invalid Manifest (WDL Only)", () => OnTestForceUpdateError(ForceUpdateErrorType.InvalidManifest)),
            new ActionItem("Force Download Error", () => OnTestForceUpdateError(ForceUpdateErrorType.DownloadError)),
            new ActionItem("Force Invalid Hash", () => OnTestForceUpdateError(ForceUpdateErrorType.InvalidUpdateHash)),
            new ActionItem("Force Invalid Credential", () => OnTestForceUpdateError(ForceUpdateErrorType.InvalidUpdateCertificate)),
            new ActionItem("Force Install Exception", () => OnTestForceUpdateError(ForceUpdateErrorType.InstallException)),
            new ActionItem("Force Install Start Error", () => OnTestForceUpdateError(ForceUpdateErrorType.InstallStartError))),
        new GroupItem("WDL Legacy",
            new ActionItem("Test Enroll", OnTestEnroll),
            new ActionItem("Test PIN Screen...", OnTestPINScreen),
            new ActionItem("Test UnEnroll...", OnTestUnEnroll),
            new ActionItem("Test Edit Enroll...", OnTestEditEnroll),
            new ActionItem("Test Fingerprint Verifier...", OnTestFingerprintVerifier),
            new ActionItem("Test New Enrollment Library...", OnTestEnrollmentLibrary),
            new ActionItem("Test Recovery Keys", OnTestRecoveryKeys),
            new ActionItem("Test Password Changed", OnTestPasswordChanged),
            new ActionItem("Test Azure Refresh", OnTestAzureRefresh),
            new ActionItem("Test Create VSC", OnTestCreateVSC),
            new ActionItem("Test Delete VSC", OnTestDeleteVSC)),
        new GroupItem("WDL Modern",
            new ActionItem("Read WDL 2.0 Registry Key", OnReadWDL2),
            new ActionItem("Simulate Key Inserted (Default)", OnSimulateKeyInsertedDefault),
            new ActionItem("Simulate Key Inserted (Custom)", OnSimulateKeyInsertedCustom),
            new ActionItem("Simulate Keys Removed", OnSimulateKeysRemoved),
            new ActionItem("Factory Reset Security Key", OnFactoryResetSecurityKey),
            new ActionItem("Verify Security Key PIN", OnVerifySecurityKeyPIN),
            new ActionItem("Toggle Credential Extension", OnToggleWDLCredentialExtension)),
        new Separator(),
        new ActionItem("Create Test Credential...", OnCreateTestCredential),
        new ActionItem("Create Deleted Test Credential...", OnCreateTestDeletedCredential),
        new Separator(),
        new ActionItem("Crash Test Wpf", OnCrashTest),
        new ActionItem("Crash Test Rust", OnCrashTestRust),
        new Separator(),
        new ActionItem("Show Retirement", OnShowRetirement),
        new ActionItem("Restore Onboarding", OnRestoreOnboarding),
        new ActionItem("Test Error Report...", OnTestErrorReport),
        new ActionItem("Test Registration...", OnTestRegistration),
        new ActionItem("Test Registration Popup", OnTestRegistrationPopup),
        new ActionItem("Test DeviceInfo...", OnTestDeviceInfo),
        new ActionItem("Test GPG Keys...", OnTestGPGKeys),
        new ActionItem("Toggle Redesign UI", OnToggleRedesignUI),
        new ActionItem("Toggle Force External Fingerprint Reader", OnToggleForceExternalFingerprintReader)
    ];

    /// <summary>
    /// Flattened list of every ActionItem in the depth-first order they were appended; an item's
    /// index plus 1001 is its command ID, and WndProcHook reverses that mapping.
    /// </summary>
    private static readonly List<ActionItem> _ActionItems = new();

    // Accessors to simplify property syntax
    private static ICredential[] _Credentials => App.CurrentApplication.Credentials;
    /// <summary>
    /// Can be null when nothing is selected; callers below that check it do so before reading
    /// Handle or ID.
    /// </summary>
    private static ICredential _SelectedCredential => App.CurrentApplication.SelectedCredential;


    public static void Init(nint handle)
    {
        // The handle is kept even when zero, but no menu or hook is set up in that case.
        _Handle = handle;
        if (_Handle != nint.Zero)
        {
            InitMenu();
            // The hook is attached only if WPF has an HwndSource for this handle; otherwise the
            // menu is built but clicks are never dispatched.
            HwndSource.FromHwnd(_Handle)?.AddHook(WndProcHook);
        }
        else
        {
            BILogging.Log.Write("Unable to initialize Developer menu. Handle is null.");
        }
    }

    private static void InitMenu()
    {
        // Passing false returns the window's existing system menu for editing instead of resetting
        // it to the default.
        nint menuHandle = CaltaBex.Win32.GetSystemMenu(_Handle, false);

        // Resets the ID numbering so a repeated call starts again at 1001 rather than shifting
        // every ID.
        _ActionItems.Clear();

        // In the production channel no developer entries are added, so _ActionItems stays empty
        // and WndProcHook only reacts to SC_CLOSE.
        if (EndPointVars.ChannelType == "production")
        {
            // Remove options from menu, do not populate
            CaltaBex.Win32.RemoveMenu(menuHandle, SC_MAXIMIZE, 0);
            // Flag 0 selects the entry by command ID, removing the size and maximize commands from
            // the system menu.
            CaltaBex.Win32.RemoveMenu(menuHandle, SC_SIZE, 0);
            // Skips PopulateSubMenu so no developer entries appear in production.
            return;
        }

        // Add each tool to the DeveloperMenu
        PopulateSubMenu(menuHandle, MenuItems);
    }

    /// <summary>
    /// Appends each entry of items to menuHandle, recursing into groups so nested entries land on
    /// their own popup menus while sharing the single _ActionItems numbering.
    /// </summary>
    private static void PopulateSubMenu(nint menuHandle, IMenuItem[] items)
    {
        foreach (IMenuItem item in items)
        {
            if (item is Separator)
            {
                // Separators carry no command ID, so a zero ID and empty text are passed.
                CaltaBex.Win32.AppendMenu(menuHandle, MF_SEPARATOR, nint.Zero, string.Empty);
            }
            else if (item is ActionItem action)
            {
                // Adding first and then reading Count gives a 1-based position; the first action
                // gets 1 + 1000 = 1001, the fifth gets 1005.
                _ActionItems.Add(action);
                int index = _ActionItems.Count + _ActionHandleOffset;
                CaltaBex.Win32.AppendMenu(menuHandle, 0, index, action.Text);
            }
            else if (item is GroupItem group)
            {
                // A fresh empty popup menu is created for each group and filled by the recursive
                // call below.
                nint subMenu = CaltaBex.Win32.CreateMenu();
                // With MF_POPUP the ID argument carries the submenu handle, which attaches the
                // popup under the group's caption.
                CaltaBex.Win32.AppendMenu(menuHandle, MF_POPUP, subMenu, group.Text);
                // Recursing after the popup is attached keeps action numbering in depth-first
                // order, matching the order of the tree.
                PopulateSubMenu(subMenu, group.Items);
            }
        }
    }

    /// <summary>
    /// Handles system-menu commands for the window; every other message passes through untouched
    /// because handled stays false.
    /// </summary>
    private static nint WndProcHook(nint hwnd, int msg, nint wParam, nint lParam, ref bool handled)
    {
        if (msg == WM_SYSCOMMAND)
        {
            // The command ID chosen from the system menu arrives in wParam for WM_SYSCOMMAND.
            int wParamVal = wParam.ToInt32();
            // Reverses the ID formula; ID 1001 gives 1001 - 1000 - 1 = 0, the first action in
            // _ActionItems.
            int actionIndex = wParamVal - _ActionHandleOffset - 1;

            // Close is checked first and routed through MainWindow.OnClose instead of the default
            // close, and marking it handled stops the default close from running.
            if (wParamVal == SC_CLOSE)
            {
                MainWindow.Current?.OnClose();
                handled = true;
            }
            else if (actionIndex >= 0 && actionIndex < _ActionItems.Count)
            {
                // The action runs synchronously on the UI thread inside the window procedure, so
                // long actions block the window until they return.
                _ActionItems[actionIndex].Action?.Invoke();
                handled = true;
            }
        }

        // The return value is ignored by WPF once handled is set, and it is also returned for
        // unhandled messages.
        return nint.Zero;
    }

    private static void OnCreateTestCredential()
    {
        // Every step is skipped silently when the core client is not available.
        CoreClient? client = App.CurrentApplication.CoreClient;
        if (client != null)
        {
            client.CreateCredential("Test Credential");
            // Asks the credentials store to reload so the new credential shows in the list.
            NetMap.credentialsIStore.Send(CredentialsAction.UpdateCredentials);
        }
    }

    private static void OnCreateTestDeletedCredential()
    {
        CoreClient? client = App.CurrentApplication.CoreClient;

        if (client != null)
        {
            // The response string is treated as an error message; an empty or null string is taken
            // as success.
            string response = client.CreateCredential("Test Credential - Deleted");

            if (string.IsNullOrEmpty(response))
            {
                // If the message was returned successfully
                client.GetAllCredentials()
                    .Where(p => p.Name.Contains("Test Credential - Deleted") && p.State != CredentialState.Deleted)
                    .ToList()
                    .ForEach(p => p.State = CredentialState.Deleted);

                // Refresh is sent only on the success path, after the state changes, so the list
                // shows the deleted state.
                NetMap.credentialsIStore.Send(CredentialsAction.UpdateCredentials);
            }
        }
    }

    /// <summary>
    /// Display a Bad auth prompt message
    /// </summary>
    private static void OnTestAuthenticationPrompt()
    {
        // Only the two database paths are reused from the environment's config; the rest of the
        // new config comes from EndPointVars and the executable's folder.
        CoreConfig coreConfig = KmEnvironment.Environment.CoreConfig.Value;
        CallbackHandler callbackHandler = new(new CoreConfig(
            EndPointVars.Channel,
            EndPointVars.DeviceGatewayURL,
            $"{Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)}/osquery/osqueryi.exe",
            EndPointVars.ProductVersion,
            EndPointVars.KeyMakerRegistry,
            coreConfig.SecureStoreDbPath,
            coreConfig.ClientStoreDbPath));

        // Builds a prompt with two options and fixed placeholder text, then feeds it through the
        // same callback path the core uses for host requests.
        PromptDetails option1Prompt = new("asdf1", "asdfd1");
        PromptDetails option2Prompt = new("asdf2", "asdfd2");
        var dialogText = "adsf3";

        AuthenticationPromptRequest testRequest = new(new AuthenticationPrompt("this is a test001",
            dialogText,
            new[]
            {
                option1Prompt,
                option2Prompt
            }));

        // The request is converted to a host message and dispatched directly, with null passed as
        // the third argument.
        Callbacks.handleCallbacks(callbackHandler, HostMsgRequest.AuthPromptToRequest(testRequest), null);
    }

    private static void OnCrashTest()
    {
        int zero = 0;
        int one = 1;
        // Dividing by a variable holding zero throws DivideByZeroException on the UI thread,
        // producing an unhandled crash in the WPF process.
        Console.WriteLine(one/zero);
    }

    private static void OnCrashTestRust()
    {
        // Does nothing when no core client exists.
        App.CurrentApplication.CoreClient?.CrashCore();
    }

    private static void OnShowRetirement()
    {
        // A retired response wrapped in an Ok result drives the same path as a real retirement
        // check would.
        RetirementResponse retResponse = new()
        {
            IsRetired = true,
            InfoURL = "https://www.vendor.example/"
        };

        NetMap.applicationIStore.Send(ApplicationAction.NewRetirementResult(
            FSharpResult<RetirementResponse, string>.NewOk(retResponse)));
    }

    /// <summary>
    /// Shows a toast whose text names the chosen kind; for ErrorIcon with ExternalToast the text
    /// reads "Testing external error toast".
    /// </summary>
    private static void OnTestToast(ToastIcon icon, ToastLocation location, bool markdown = false)
    {
        // ToastIcon is matched by its case-test properties, so a case with none of these set falls
        // back to "empty".
        string iconString = icon switch
        {
            { IsErrorIcon: true } => "error",
            { IsWarningIcon: true } => "warning",
            { IsSuccessIcon: true } => "success",
            { IsInfoIcon: true } => "info",
            _ => "empty"
        };

        // Any location that is neither external nor internal is labelled "auto".
        string locationString = location switch
        {
            { IsExternalToast: true } => "external",
            { IsInternalToast: true } => "internal",
            _ => "auto"
        };


        string text = $"Testing {locationString} {iconString} toast";

        if (markdown)
        {
            // Appends a sample with an image, emphasis and a link so markdown rendering can be
            // checked in the toast.
            text +=
                " with markdown:\r\n![Logo](https://i.imgur.com/8319CLZ.png)\r\nTest *bold text** \r\nTest **Italic test**\r\nTest [Link](https://www.vendor.example/)";
        }

        // Toast.Empty is filled with icon, text and location, and then handed to the toast store
        // to display.
        NetMap.toastIStore.Send(ToastAction.NewShowToast(Toast.Empty
            .With(icon, text, Location: location)));
    }

    private static void OnTestErrorReport()
    {
        MainWindow.Current?.ShowErrorReportForm("Debug Mode Error Test");
    }

    private static void OnTestRegistration()
    {
        // A registration URL is pushed through HandleURL as a trusted scheme request, mimicking
        // the app being launched by its URL scheme.
        WebServerRequest request = new("website:///register?props", null, null);

        App.CurrentApplication.HandleURL(request, FlowType.Scheme, TrustedSource.Trusted);
    }

    private static void OnBiometricOnlyConsent()
    {
        // Passing true to VerifyUserHostMsg is the only difference from the other verification
        // tests here.
        Result<VerifyUserResponse, VerifyUserError> response = VerifyUser.VerifyUserHostMsg(true);
        DisplayUserVerifierResult("Test BiometricOnly Consent", response);
    }

    private static void OnTestQRCode()
    {
        // Runs on a pool thread so the sleeps do not freeze the UI while the four statuses are
        // shown in turn.
        Task.Run(() =>
            {
                // Statuses are sent at about 0, 2, 4 and 8 seconds: Display, Pending, Started,
                // then Complete.
                LayeredAuth.Test(HostDelegateStatus.Display);

                Thread.Sleep(2000);

                LayeredAuth.Test(HostDelegateStatus.Pending);

                Thread.Sleep(2000);

                LayeredAuth.Test(HostDelegateStatus.Started);

                Thread.Sleep(4000);

                LayeredAuth.Test(HostDelegateStatus.Complete);
            }
        );
    }

    private static void DisplayUserVerifierResult(string caption,
        Result<VerifyUserResponse, VerifyUserError> response)
    {
        // Shared display for the verification tests: the result is turned into text by
        // VerifyUser.GetResponseAsString and shown in a modal box.
        MessageBox.Show(VerifyUser.GetResponseAsString(response), caption, MessageBoxButton.OK, MessageBoxImage.Information);
    }

    private static void OnRestoreOnboarding()
    {
        // Clears the skip flag before navigating, so the onboarding page is shown again as if
        // never completed.
        NetMap.onboardingIStore.Send(OnboardingAction.NewSetSkip(false));
        NetMap.mainWindowIStore.Send(MainWindowAction.NewNavigate(MainWindowPage.Onboarding));
    }

    private static void OnTestEnroll()
    {
        // DLEnroll.inTesting is set before the enrollment action is sent and is never reset here,
        // so it stays true for the rest of the session.
        DLEnroll.inTesting = true;
        NetMap.applicationIStore.Send(
            ApplicationAction.NewEnrollInDesktopLogin(_SelectedCredential.Handle, _SelectedCredential.ID));
    }

    private static void OnTestUnEnroll()
    {
        DLEnroll.inTesting = true;
        NetMap.applicationIStore.Send(
            ApplicationAction.NewUnEnrollInDesktopLogin(_SelectedCredential.Handle, _SelectedCredential.ID));
    }

    private static void OnTestPINScreen()
    {
        // Only navigates to the PIN page; no credential or enrollment state is changed.
        NetMap.mainWindowIStore.Send(MainWindowAction.NewNavigate(MainWindowPage.CreatePIN));
    }

    private static void OnTestEditEnroll()
    {
        DLEnroll.inTesting = true;
        NetMap.applicationIStore.Send(
            ApplicationAction.NewEditDesktopLoginEnrollment(_SelectedCredential.Handle));
    }

    /// <summary>
    /// Callback given to the fingerprint verifier; it only logs, turning the capture result into
    /// text and formatting extended errors as hex.
    /// </summary>
    private static void MyCallback(UserIdentityCaptureResult result, int error)
    {
        var resultStr = result switch
        {
            UserIdentityCaptureResult.CaptureExtendedError => $"Biometric capture error = {error:x}",
            UserIdentityCaptureResult.Canceled => "Biometric verification canceled",
            UserIdentityCaptureResult.Failed => "Biometric Failed",
            UserIdentityCaptureResult.Success => "Biometric Confirmed",
            _ => "Unknown UserIdentityResult value"
        };

        BILogging.Log.Write("MyCallback called - Result = " + resultStr);
    }

    private static void OnToggleRedesignUI()
    {
        // Reads the current redesign flag from the store state and sends its inverse.
        NetMap.applicationIStore.Send(ApplicationAction.NewSetApplicationRedesign(!NetMap.applicationIStore.State.ApplicationRedesign));
    }

    private static void OnToggleForceExternalFingerprintReader()
    {
        // Flips the force-external-reader setting by reading its current value and writing the
        // opposite.
        VelraNix.Biometric.ForceExternalFingerprintReader(!VelraNix.Biometric.IsForceExternalFingerprintReader());
    }

    private static void OnTestFingerprintVerifier()
    {
        // Verifier messages go to the app log through BILogging.Log.Write.
        var bioVerifier = new BIFingerprintVerifier(BILogging.Log.Write);

        // The current Windows user's SID string selects whose fingerprints are verified.
        var sid = WindowsIdentity.GetCurrent().User.ToString();

        if (bioVerifier.Initialize(sid))
        {
            // Verification runs while the modal box below is open; scan results arrive through
            // MyCallback in the log, not in the box.
            if (bioVerifier.BeginVerification(MyCallback))
            {
                MessageBox.Show("Please press a finger on the reader",
                    "Testing Fingerprint Verifier");

                // Called once the box is dismissed, ending the capture that BeginVerification
                // started.
                bioVerifier.StopVerification();
            }
            else
            {
                MessageBox.Show("BeginVerification failed.  Sid: " + sid,
                    "Testing Fingerprint Verifier");
            }
        }
        else
        {
            MessageBox.Show("Initialize failed.  Sid: " + sid,
                "Testing Fingerprint Verifier");
        }
    }

    private static void OnTestEnrollmentLibrary()
    {
        // Reads the device join type as flags; the registered or joined flag is stripped off so
        // the remaining bits can match a single case below.
        Result<DirectoryJoinType, string> joinTypeResult = VSC.GetDeviceJoinType();

        if (joinTypeResult.IsSuccess)
        {
            var typeString = "";

            DirectoryJoinType type = joinTypeResult.Success;

            // Registered is tested before joined, so if both flags were set only the registered
            // name is printed and only that bit is removed.
            if ((type & DirectoryJoinType.AzureADRegistered) == DirectoryJoinType.AzureADRegistered)
            {
                typeString = "AzureADRegistered";
                // Removing the flag leaves the base type; for registered plus domain-joined the
                // remainder is DomainJoined and the text ends " DomainJoined".
                type = joinTypeResult.Success & ~DirectoryJoinType.AzureADRegistered;
            }
            else if ((type & DirectoryJoinType.AzureADJoined) == DirectoryJoinType.AzureADJoined)
            {
                typeString = "AzureADJoined";
                type = joinTypeResult.Success & ~DirectoryJoinType.AzureADJoined;
            }

            // A remainder equal to the on-prem case, or to no listed case, adds nothing to the
            // text.
            switch (type)
            {
                case DirectoryJoinType.UnknownJoinType:
                    typeString += " UnknownJoinType";
                    break;
                case DirectoryJoinType.NotJoined:
                    typeString += " NotJoined";
                    break;
                case DirectoryJoinType.DomainJoined:
                    typeString += " DomainJoined";
                    break;
                case DirectoryJoinType.WorkgroupJoined:
                    typeString += " WorkgroupJoined";
                    break;
                case DirectoryJoinType.AzureADJoinedOnPrem:
                    break;
            }

            // The raw flag value is printed as well, so combinations that the switch ignores are
            // still visible.
            MessageBox.Show("Device Join Type = " + typeString +
                            " type.Result = " + joinTypeResult.Success);
        }

        // Enrollment is looked up only when the domain-joined bit is set, using the domain part of
        // the user's SID.
        if ((joinTypeResult.Success & DirectoryJoinType.DomainJoined) == DirectoryJoinType.DomainJoined)
        {
            Result<bool, string> result =
                VSC.IsUserEnrolled(WindowsIdentity.GetCurrent().User.AccountDomainSid.ToString());

            if (result.IsSuccess)
            {
                // A failed lookup shows nothing; success prints "User is enrolled" or "User is NOT
                // enrolled".
                MessageBox.Show("User is " + (result.Success ? "" : "NOT ") + "enrolled");
            }
        }
        else
        {
            MessageBox.Show("Not checking enrollment since we don't know the user's sid at this time");
        }
    }

    private static void OnTestSelectCredentialMIS()
    {
        if (_Credentials != null)
        {
            // A null array shows the error box, but an empty array still opens the window.
            Window window = new SelectCredentialWindow(_Credentials);
            // Topmost keeps the dialog above the main window, as the real credential selector
            // would appear.
            window.Topmost = true;
            window.ShowDialog();
        }
        else
        {
            MessageBox.Show("No credentials exist.",
                "Error",
                MessageBoxButton.OK, MessageBoxImage.Error);
        }
    }

    private static void OnTestGPGKeys()
    {
        NetMap.mainWindowIStore.Send(MainWindowAction.NewNavigate(MainWindowPage.GPGKeys));
    }

    private static void OnTestOSVerification()
    {
        // Verifies the current user by biometric or password with the fixed "self-sign" label,
        // then shows the outcome.
        Result<VerifyUserResponse, VerifyUserError> response = VerifyUser.ValidateUser("self-sign", ProofMethod.BiometricOrPassword);
        DisplayUserVerifierResult("Test OS Verification", response);
    }

    private static void OnTestCredUI()
    {
        // The callback writes into success; the response below is built from whatever value
        // success holds once Send returns.
        var success = false;
        NetMap.applicationIStore.Send(ApplicationAction.NewVerifyUserWithCredUI(
            new UserVerificationRequest(Localization.appName, "Test CredUI", true),
            result =>
            {
                if (result.IsSuccess)
                {
                    // A successful result carries a bool, and only that value sets the flag; an
                    // error result leaves it false.
                    success = result.Success;
                }
            }));
        // Only a pass/fail flag comes back, so success is reported with an unknown factor and
        // anything else as a canceled verification.
        Result<VerifyUserResponse, VerifyUserError> response = success
            ? VerifyUser.CreateSuccessResponse(VerifyUser.FactorUsed.Unknown)
            : VerifyUser.CreateErrorResponse(VerifyUserError.VerificationCanceled);
        DisplayUserVerifierResult("Test CredUI", response);
    }

    private static void OnTestUserConsent()
    {
        // Same pattern as OnTestCredUI, but the request goes through the user-consent verifier.
        var success = false;
        NetMap.applicationIStore.Send(ApplicationAction.NewVerifyUserWithUserConsent(
            new UserVerificationRequest(Localization.appName, "Test UserConsentVerifier", true),
            result =>
            {
                if (result.IsSuccess)
                {
                    success = result.Success;
                }
            }));
        Result<VerifyUserResponse, VerifyUserError> response = success
            ? VerifyUser.CreateSuccessResponse(VerifyUser.FactorUsed.Unknown)
            : VerifyUser.CreateErrorResponse(VerifyUserError.VerificationCanceled);
        DisplayUserVerifierResult("Test UserConsentVerifier", response);
    }

    private static void OnTestPasswordChanged()
    {
        // Sends a mock action so the password-changed handling runs without a real password
        // change.
        NetMap.applicationIStore.Send(ApplicationAction.MockPasswordChanged);
    }

    private static void OnTestAzureRefresh()
    {
        DLEnroll.inTesting = true;
        // The refresh response is built for the current user's SID; the UPN comes from the
        // directory when available.
        var sid = WindowsIdentity.GetCurrent().User.Value;
        string upn;
        // Any return code other than RC_Ok replaces the UPN with a fixed test value, so the test
        // still runs on machines without that identity.
        if (AzureADUtils.GetUpn(out upn) != AzureADUtils.ReturnCode.RC_Ok)
        {
            upn = "test.user@tenant.example";
        }

        var blob = new byte[] { 0x50, 0x75, 0x62, 0x4b, 0x65, 0x79 };
        // The two empty strings and the Base64 of the fixed bytes fill out a query response that
        // is sent as a mocked refresh.
        var queryResponse = new ServiceMessages.QueryUserEnrollmentResponse(sid, upn, "", "", Convert.ToBase64String(blob));
        NetMap.applicationIStore.Send(ApplicationAction.NewMockAzureRefresh(queryResponse));
    }

    private static void OnTestCreateVSC()
    {
        // A selected credential is required because its handle and ID go into the certificate
        // request.
        if (App.CurrentApplication.SelectedCredential == null)
        {
            MessageBox.Show("You must have a credential selected",
                "Error",
                MessageBoxButton.OK, MessageBoxImage.Error);
            return;
        }

        // Gathers the directory user for the join type reported for argument 0; an error ends the
        // test with a message box.
        FSharpResult<User.DirectoryUser, string> resultDU = User.GatherUserInfo(User.GetDirectoryUserJoinType(0));

        if (resultDU.IsError)
        {
            MessageBox.Show("Error: Unable to get User Info",
                "Error",
                MessageBoxButton.OK, MessageBoxImage.Error);
            return;
        }

        User.DirectoryUser du = resultDU.ResultValue;
        var sid = du.Sid;
        var upn = du.Upn;
        var userName = du.UserName;
        // Optional fields come back as options; missing ones become empty strings before building
        // the request.
        var domain = du.Domain == null ? "" : du.Domain.Value;
        var deviceId = du.DeviceId;
        // Fixed PIN used for the created smart card container.
        var pin = "11111111";
        var dName = du.DName == null ? "" : du.DName.Value;
        var cred = App.CurrentApplication.SelectedCredential.Handle;
        var credId = App.CurrentApplication.SelectedCredential.ID;
        var tenantId = du.TenantId == null ? "" : du.TenantId.Value;

        ServiceMessages.CertificateRequest certRequest = null;

        // The overload with the tenant ID is used only when one is present; both branches send the
        // same request type.
        if (!string.IsNullOrEmpty(tenantId))
        {
            certRequest = new ServiceMessages.CertificateRequest(
                sid,
                upn,
                userName,
                domain,
                deviceId,
                pin,
                dName,
                cred,
                credId,
                tenantId,
                ServiceMessages.CertificateRequestType.AzureADLogon);
        }
        else
        {
            certRequest = new ServiceMessages.CertificateRequest(
                sid,
                upn,
                userName,
                domain,
                deviceId,
                pin,
                dName,
                cred,
                credId,
                ServiceMessages.CertificateRequestType.AzureADLogon);
        }

        // The request is serialized to JSON and sent over the named pipe as a "CertificateRequest"
        // message.
        var requestString = ServiceMessages.CertificateRequest.ToJSON(certRequest);

        MessageBox.Show("This will take 15-20 seconds. Please be patient.\nPress OK to Create VSC.",
            "Create VSC",
            MessageBoxButton.OK, MessageBoxImage.Information);

        // The wait cursor is shown for the blocking call and cleared when it returns.
        Mouse.OverrideCursor = Cursors.Wait;
        // Waits up to 30000 ms for a "CertificateRequestResponse" reply, matching the 15-20 second
        // estimate shown to the user.
        Result<string, string> result = NetPipeRequests.SendRequest("CertificateRequest",
            requestString,
            "CertificateRequestResponse",
            30000u);
        Mouse.OverrideCursor = null;

        if (result.IsSuccess)
        {
            ServiceMessages.CertificateRequestResponse response =
                ServiceMessages.CertificateRequestResponse.FromJSON(result.Success);
            // On success the container name, instance ID, reader and device ID from the reply are
            // shown through ShowCopyableMessage, so they can be copied.
            ShowCopyableMessage(response.ContainerName, response.InstanceId, response.Reader, response.PivDeviceId,
                "Success");
        }
        else
        {
            MessageBox.Show("Error creating VSC: " + result.Error,
                "Error",
                MessageBoxButton.OK, MessageBoxImage.Error);
        }
    }

    private static void OnTestDeleteVSC()
    {
        if (App.CurrentApplication.SelectedCredential == null)
        {
            MessageBox.Show("You must have a credential selected",
                "Error",
                MessageBoxButton.OK, MessageBoxImage.Error);
            return;
        }

        // The rollback targets the selected credential's ID for the current Windows user's SID.
        var credId = App.CurrentApplication.SelectedCredential.ID;

        var sid = WindowsIdentity.GetCurrent().User.Value;

        var requestString = ServiceMessages.Rollback.ToJSON(new ServiceMessages.Rollback(credId, sid));

        Mouse.OverrideCursor = Cursors.Wait;
        // Expects a "Unit" reply within 5000 ms; any pipe error or timeout comes back in
        // result.Error.
        Result<string, string> result = NetPipeRequests.SendRequest("Rollback", requestString, "Unit", 5000u);
        Mouse.OverrideCursor = null;

        if (result.IsSuccess)
        {
            MessageBox.Show("Successfully deleted VSC.", "Success", MessageBoxButton.OK, MessageBoxImage.Information);
        }
        else
        {
            MessageBox.Show("Error deleting VSC: " + result.Error,
                "Error",
                MessageBoxButton.OK, MessageBoxImage.Error);
        }
    }

    private static void OnReadWDL2()
    {
        // Shows the WDL type read from the registry; this action only reads it and changes
        // nothing.
        MessageBox.Show(
            $"WDL Type registry key is set to {App.Globals.WDLTypeViaRegistry}.\nThis can be modified using BIConfigure.",
            "WDL Type",
            MessageBoxButton.OK, MessageBoxImage.Information);
    }

    public static void OnSimulateKeyInsertedDefault()
    {
        // A new GUID is used as the container name, so each click adds a distinct key rather than
        // replacing an earlier one.
        var container = Guid.NewGuid().ToString();
        PivSecurityKeyData keyData = ModernDL.CreateSecurityKeyData(container, "developer@vendor.example", true);

        // Adds the simulated key to the WDL 2.0 store under its container name, as if a security
        // key had been inserted.
        NetMap.dl2IStore.Send(DL2Action.NewAddKeyData(container, keyData));
    }

    public static void OnSimulateKeyInsertedCustom()
    {
        // Opens a popup where the simulated key's data is entered by hand.
        NetMap.mainWindowIStore.Send(MainWindowAction.NewShowModalPopup(ModalPopup.SimulateKeyInsert));
    }

    public static void OnSimulateKeysRemoved()
    {
        // Clears every key from the WDL 2.0 store, whether real or simulated.
        NetMap.dl2IStore.Send(DL2Action.ClearAllKeys);
    }

    public static void OnFactoryResetSecurityKey()
    {
        FSharpMap<string, PivSecurityKeyData> keyMap = NetMap.dl2IStore.State.Keys;
        // Requires exactly one key; with none or several the target is ambiguous, so only a
        // warning is shown.
        if (keyMap.IsEmpty || keyMap.Count > 1)
        {
            MessageBox.Show("Exactly 1 security key should be inserted for a factory reset.",
                "WDL 2.0",
                MessageBoxButton.OK,
                MessageBoxImage.Warning);
        }
        else
        {
            // The reset is not done here; a confirmation popup is opened first.
            NetMap.mainWindowIStore.Send(MainWindowAction.NewShowModalPopup(ModalPopup.ConfirmResetSecurityKey));
        }
    }

    public static void OnVerifySecurityKeyPIN()
    {
        FSharpMap<string, PivSecurityKeyData> keyMap = NetMap.dl2IStore.State.Keys;
        if (keyMap.IsEmpty || keyMap.Count > 1)
        {
            MessageBox.Show("Exactly 1 security key should be inserted to verify the PIN.",
                "WDL 2.0",
                MessageBoxButton.OK,
                MessageBoxImage.Warning);
        }
        else
        {
            // Calls the PIN dialog with fixed device and tenant strings; success and error are
            // shown in the same message format.
            Result<string, VerifyUserError> result = VerifyUser.VerifySecurityKeyPin("deviceId", "tenantId");

            var message = "";

            if (result.IsSuccess)
            {
                message = $"Security PIN dialog returned {result.Success}";
            }
            else
            {
                message = $"Security PIN dialog returned {result.Error}";
            }

            MessageBox.Show(message,
                "DeveloperMenu",
                MessageBoxButton.OK,
                MessageBoxImage.Information);
        }
    }

    private static void OnToggleWDLCredentialExtension()
    {
        // Toggles the static flag, then reports the new state in an internal toast.
        App.HideCredentialExtensionForSecurityKeys = !App.HideCredentialExtensionForSecurityKeys;
        var visibility = App.HideCredentialExtensionForSecurityKeys ? "hidden" : "visible";
        var message = $"Credential extension for security keys is now {visibility}";
        NetMap.toastIStore.Send(ToastAction.NewShowToast(Toast.Empty
            .With(ToastIcon.InfoIcon, message, Location: ToastLocation.InternalToast)));

        // Deselect then reselect the currently selected credential
        // to cause the UI to refresh and show the change immediately
        if (_SelectedCredential != null)
        {
            var selectedCredentialId = _SelectedCredential.ID;
            // Selecting nothing and then the same ID again makes the credentials view rebuild so
            // the change shows at once.
            NetMap.credentialsIStore.Send(CredentialsAction.NewSelectCredential(null));
            NetMap.credentialsIStore.Send(CredentialsAction.NewSelectCredential(selectedCredentialId.ToOption()));
        }
    }

    private static void OnTestRegistrationPopup()
    {
        // Perform a deselect and reselect of the current credential to cause this event
        App.IsRegistrationPopupNeeded = true;
        // The selection is saved before it is cleared; with nothing selected, reselecting sends
        // the default, an empty option.
        ICredential? cred = _SelectedCredential;
        NetMap.credentialsIStore.Send(CredentialsAction.NewSelectCredential(null));
        NetMap.credentialsIStore.Send(CredentialsAction.NewSelectCredential(cred != null ? cred.ID.ToOption() : default));
    }

    private static void OnTestRecoveryKeys()
    {
        // Returns without a message when the app, its credential array or its first entry is
        // missing.
        if (App.CurrentApplication == null || App.CurrentApplication.Credentials == null || App.CurrentApplication.Credentials.Length == 0) return;

        // Uses the first credential in the list, not the selected one, and passes the desktop
        // login URL as the tenant argument.
        string curCredentialId = App.CurrentApplication.Credentials[0].ID;
        string curTenantId = EndPointVars.DesktopLoginUrl;
        string[] recoveryKeys = ["1111222233334444", "5555666677778888", "0123456789abcdef"];
        dlSetRecoveryKeys(curCredentialId, recoveryKeys, curTenantId);

        string testResult = "Test recovery keys sent to cloud.\n";

        // Lists each key under its zero-based index, for example "key 0:" for the first.
        for (var i = 0; i < recoveryKeys.Length; i++)
        {
            testResult += $"   key {i}: {recoveryKeys[i]}\n";
        }

        testResult += "NOTE: Keys can only be verified in Admin console. Credential Provider can't reset PIN using these keys.";

        MessageBox.Show(testResult, "Test Recovery Keys", MessageBoxButton.OK, MessageBoxImage.Information);
    }

    private static void OnTestDeviceInfo()
    {
        // Collects hardware details; nothing is shown or returned from this call.
        PelreTec.Hardware.CollectInfo();
    }

    private static void OnTestForceUpdateError(ForceUpdateErrorType errorType)
    {
        // Outside the developer-menu install mode, error cases with tags 6 to 8 are refused with a
        // message and nothing is changed.
        if (App.Globals.InstallMode != InstallMode.DeveloperMenu)
        {
            if (errorType.Tag is >= 6 and <= 8)
            {
                // These errors are raised from the file system,
                // so it's not conducive to test these on user or system installs
                // where the current user does not have permissions to write to the
                // installation folder
                App.ShowMessageBox("Test Not Supported For User or System Installs", MessageBoxButton.OK, MessageBoxImage.Information, false);
                return;
            }
        }

        // Stores the chosen error for the update manager, then starts an update check so that
        // error is exercised.
        UpdateMgr.ForceUpdateError = errorType;

        MainWindow.Current?.CheckForUpdates();
    }

    private static void OnTestIcon(IconMgr.IconType type)
    {
        // Switches the displayed app icon to the chosen type until something else changes it.
        IconMgr.ShowIcon(type);
    }
}
