using System;
using Microsoft.FSharp.Core;

namespace JalriTro
{
    /// <summary>
    /// Every action the app sends. The tag numbers are the ones the switch in
    /// ApplicationReducer.Dispatch.cs dispatches on.
    /// </summary>
    [Serializable]
    public abstract record ApplicationAction(int Tag) : FRecord
    {
        /// <summary>
        /// Every case without fields is a Case that carries only its tag. Case is private, so
        /// outside code tells these apart by Tag or the Is properties, not by type pattern.
        /// </summary>
        [Serializable] sealed record Case(int T) : ApplicationAction(T);
        /// <summary>
        /// There is no entry for 8, 15 or 21. 21 is still used by UpdateProfiles below, so a new
        /// case needs a number not taken here or there.
        /// </summary>
        public static class Tags { public const int Toast = 0, Initialize = 1, SIDResult = 2, MainWindow = 3, ExitApplication = 4, CloseApplication = 5, Update = 6, Core = 7, RemoteConfig = 9, SecureFleet = 10, DesktopLogin = 11, DesktopLogin2 = 12, ContinuousAuth = 13, Network = 14, CheckClipboard = 16, WatchClipboard = 17, UnwatchClipboard = 18, PastedContents = 19, ClearClipboard = 20, Credentials = 22, RetirementResult = 23, PowerChanged = 24, DeviceInfoRetrieved = 25, EnrollInDesktopLogin = 26, UnEnrollInDesktopLogin = 27, EditDesktopLoginEnrollment = 28, ServiceConnection = 29, ImportCredentials = 30, ExportCredential = 31, SetApplicationRedesign = 32, DLRecoveryKeys = 33, RefreshAzureEnrollment = 34, MockPasswordChanged = 35, MockAzureRefresh = 36, StartUpdate = 37, StartUpdateCompleted = 38, CancelUpdate = 39, CancelUpdateCompleted = 40, UserVerification = 41, VerifyUser = 42, VerifyUserWithCredUI = 43, VerifyUserWithUserConsent = 44, BiometricChangedEvent = 45, BiometricTimestampResult = 46; }
        public static ApplicationAction NewToast(ToastAction item) => new Toast(item);
        /// <summary>
        /// The tag literal passed to the base repeats the constant in Tags, and so does the one in
        /// the Is property. All three must stay equal or the dispatch switch and the Is checks
        /// disagree. The same holds for every case below.
        /// </summary>
        [Serializable] public sealed record Toast(ToastAction item) : ApplicationAction(0) { public ToastAction Item => item; }
        public bool IsToast => Tag == 0;
        /// <summary>
        /// A get-only static with an initializer gives one shared instance, so comparing by
        /// reference against Initialize also works.
        /// </summary>
        public static ApplicationAction Initialize { get; } = new Case(1);
        public bool IsInitialize => Tag == 1;
        /// <summary>
        /// FSharpResult is a struct, so Item is never null. Both its Ok and Error sides carry
        /// strings.
        /// </summary>
        public static ApplicationAction NewSIDResult(FSharpResult<string, string> item) => new SIDResult(item);
        [Serializable] public sealed record SIDResult(FSharpResult<string, string> item) : ApplicationAction(2) { public FSharpResult<string, string> Item => item; }
        public bool IsSIDResult => Tag == 2;
        public static ApplicationAction NewMainWindow(MainWindowAction item) => new MainWindow(item);
        [Serializable] public sealed record MainWindow(MainWindowAction item) : ApplicationAction(3) { public MainWindowAction Item => item; }
        public bool IsMainWindow => Tag == 3;
        public static ApplicationAction ExitApplication { get; } = new Case(4);
        public bool IsExitApplication => Tag == 4;
        public static ApplicationAction CloseApplication { get; } = new Case(5);
        public bool IsCloseApplication => Tag == 5;
        public static ApplicationAction NewUpdate(UpdateAction item) => new Update(item);
        [Serializable] public sealed record Update(UpdateAction item) : ApplicationAction(6) { public UpdateAction Item => item; }
        public bool IsUpdate => Tag == 6;
        public static ApplicationAction NewCore(CoreAction item) => new Core(item);
        [Serializable] public sealed record Core(CoreAction item) : ApplicationAction(7) { public CoreAction Item => item; }
        /// <summary>
        /// UpdateProfiles is declared after Core but tagged 21, so source order here does not
        /// follow tag order.
        /// </summary>
        public bool IsCore => Tag == 7;
        /// <summary>The legacy profiles screen's profile list (ProfilesView, which nothing opens); nothing reduces it.</summary>
        public static ApplicationAction NewUpdateProfiles(CaltaBex.Profile[] item) => new UpdateProfiles(item);
        /// <summary>
        /// Tag 21 has no Is property and no Tags entry, so a check for it must compare Tag with 21.
        /// Record equality compares the array by reference, so two copies of the same profiles are
        /// not equal.
        /// </summary>
        [Serializable] public sealed record UpdateProfiles(CaltaBex.Profile[] item) : ApplicationAction(21) { public CaltaBex.Profile[] Item => item; }
        public static ApplicationAction NewRemoteConfig(RemoteConfigAction item) => new RemoteConfig(item);
        [Serializable] public sealed record RemoteConfig(RemoteConfigAction item) : ApplicationAction(9) { public RemoteConfigAction Item => item; }
        public bool IsRemoteConfig => Tag == 9;
        public static ApplicationAction NewSecureFleet(SecureFleetAction item) => new SecureFleet(item);
        [Serializable] public sealed record SecureFleet(SecureFleetAction item) : ApplicationAction(10) { public SecureFleetAction Item => item; }
        public bool IsSecureFleet => Tag == 10;
        public static ApplicationAction NewDesktopLogin(DLAction item) => new DesktopLogin(item);
        [Serializable] public sealed record DesktopLogin(DLAction item) : ApplicationAction(11) { public DLAction Item => item; }
        public bool IsDesktopLogin => Tag == 11;
        public static ApplicationAction NewDesktopLogin2(DL2Action item) => new DesktopLogin2(item);
        [Serializable] public sealed record DesktopLogin2(DL2Action item) : ApplicationAction(12) { public DL2Action Item => item; }
        public bool IsDesktopLogin2 => Tag == 12;
        public static ApplicationAction NewContinuousAuth(ContinuousAuthAction item) => new ContinuousAuth(item);
        [Serializable] public sealed record ContinuousAuth(ContinuousAuthAction item) : ApplicationAction(13) { public ContinuousAuthAction Item => item; }
        public bool IsContinuousAuth => Tag == 13;
        public static ApplicationAction NewNetwork(NetworkAction item) => new Network(item);
        [Serializable] public sealed record Network(NetworkAction item) : ApplicationAction(14) { public NetworkAction Item => item; }
        public bool IsNetwork => Tag == 14;
        public static ApplicationAction CheckClipboard { get; } = new Case(16);
        public bool IsCheckClipboard => Tag == 16;
        /// <summary>
        /// Record equality compares the IntPtr by value, so two actions with the same pointer value
        /// are equal.
        /// </summary>
        public static ApplicationAction NewWatchClipboard(IntPtr item) => new WatchClipboard(item);
        [Serializable] public sealed record WatchClipboard(IntPtr item) : ApplicationAction(17) { public IntPtr Item => item; }
        public bool IsWatchClipboard => Tag == 17;
        public static ApplicationAction NewUnwatchClipboard(IntPtr item) => new UnwatchClipboard(item);
        [Serializable] public sealed record UnwatchClipboard(IntPtr item) : ApplicationAction(18) { public IntPtr Item => item; }
        public bool IsUnwatchClipboard => Tag == 18;
        /// <summary>
        /// FSharpOption represents None as null, so Item may be null even when the action itself is
        /// not.
        /// </summary>
        public static ApplicationAction NewPastedContents(FSharpOption<string> item) => new PastedContents(item);
        [Serializable] public sealed record PastedContents(FSharpOption<string> item) : ApplicationAction(19) { public FSharpOption<string> Item => item; }
        public bool IsPastedContents => Tag == 19;
        public static ApplicationAction ClearClipboard { get; } = new Case(20);
        public bool IsClearClipboard => Tag == 20;
        public static ApplicationAction NewCredentials(CredentialsAction item) => new Credentials(item);
        [Serializable] public sealed record Credentials(CredentialsAction item) : ApplicationAction(22) { public CredentialsAction Item => item; }
        public bool IsCredentials => Tag == 22;
        public static ApplicationAction NewRetirementResult(FSharpResult<EltaRio.Basic.RetirementResponse, string> item) => new RetirementResult(item);
        [Serializable] public sealed record RetirementResult(FSharpResult<EltaRio.Basic.RetirementResponse, string> item) : ApplicationAction(23) { public FSharpResult<EltaRio.Basic.RetirementResponse, string> Item => item; }
        public bool IsRetirementResult => Tag == 23;
        public static ApplicationAction NewPowerChanged(Microsoft.Win32.PowerModes item) => new PowerChanged(item);
        [Serializable] public sealed record PowerChanged(Microsoft.Win32.PowerModes item) : ApplicationAction(24) { public Microsoft.Win32.PowerModes Item => item; }
        public bool IsPowerChanged => Tag == 24;
        public static ApplicationAction NewDeviceInfoRetrieved(PelreTec.DeviceInfo item) => new DeviceInfoRetrieved(item);
        [Serializable] public sealed record DeviceInfoRetrieved(PelreTec.DeviceInfo item) : ApplicationAction(25) { public PelreTec.DeviceInfo Item => item; }
        public bool IsDeviceInfoRetrieved => Tag == 25;
        /// <summary>
        /// Both items are strings, so only their position tells them apart. The factory and the
        /// record take them in the same order.
        /// </summary>
        public static ApplicationAction NewEnrollInDesktopLogin(string item1, string item2) => new EnrollInDesktopLogin(item1, item2);
        [Serializable] public sealed record EnrollInDesktopLogin(string item1, string item2) : ApplicationAction(26) { public string Item1 => item1; public string Item2 => item2; }
        public bool IsEnrollInDesktopLogin => Tag == 26;
        public static ApplicationAction NewUnEnrollInDesktopLogin(string item1, string item2) => new UnEnrollInDesktopLogin(item1, item2);
        [Serializable] public sealed record UnEnrollInDesktopLogin(string item1, string item2) : ApplicationAction(27) { public string Item1 => item1; public string Item2 => item2; }
        public bool IsUnEnrollInDesktopLogin => Tag == 27;
        public static ApplicationAction NewEditDesktopLoginEnrollment(string item) => new EditDesktopLoginEnrollment(item);
        [Serializable] public sealed record EditDesktopLoginEnrollment(string item) : ApplicationAction(28) { public string Item => item; }
        public bool IsEditDesktopLoginEnrollment => Tag == 28;
        public static ApplicationAction NewServiceConnection(ServiceConnectionAction item) => new ServiceConnection(item);
        [Serializable] public sealed record ServiceConnection(ServiceConnectionAction item) : ApplicationAction(29) { public ServiceConnectionAction Item => item; }
        public bool IsServiceConnection => Tag == 29;
        public static ApplicationAction NewImportCredentials(ImportCredentialsAction item) => new ImportCredentials(item);
        [Serializable] public sealed record ImportCredentials(ImportCredentialsAction item) : ApplicationAction(30) { public ImportCredentialsAction Item => item; }
        public bool IsImportCredentials => Tag == 30;
        public static ApplicationAction NewExportCredential(ExportCredentialAction item) => new ExportCredential(item);
        [Serializable] public sealed record ExportCredential(ExportCredentialAction item) : ApplicationAction(31) { public ExportCredentialAction Item => item; }
        public bool IsExportCredential => Tag == 31;
        public static ApplicationAction NewSetApplicationRedesign(bool item) => new SetApplicationRedesign(item);
        [Serializable] public sealed record SetApplicationRedesign(bool item) : ApplicationAction(32) { public bool Item => item; }
        public bool IsSetApplicationRedesign => Tag == 32;
        public static ApplicationAction NewDLRecoveryKeys(DLRecoveryKeysAction item) => new DLRecoveryKeys(item);
        [Serializable] public sealed record DLRecoveryKeys(DLRecoveryKeysAction item) : ApplicationAction(33) { public DLRecoveryKeysAction Item => item; }
        public bool IsDLRecoveryKeys => Tag == 33;
        public static ApplicationAction NewRefreshAzureEnrollment(DLRefreshAzureAction item) => new RefreshAzureEnrollment(item);
        [Serializable] public sealed record RefreshAzureEnrollment(DLRefreshAzureAction item) : ApplicationAction(34) { public DLRefreshAzureAction Item => item; }
        public bool IsRefreshAzureEnrollment => Tag == 34;
        public static ApplicationAction MockPasswordChanged { get; } = new Case(35);
        public bool IsMockPasswordChanged => Tag == 35;
        public static ApplicationAction NewMockAzureRefresh(ZendaLix.ServiceMessages.QueryUserEnrollmentResponse item) => new MockAzureRefresh(item);
        [Serializable] public sealed record MockAzureRefresh(ZendaLix.ServiceMessages.QueryUserEnrollmentResponse item) : ApplicationAction(36) { public ZendaLix.ServiceMessages.QueryUserEnrollmentResponse Item => item; }
        public bool IsMockAzureRefresh => Tag == 36;
        /// <summary>
        /// StartUpdate, StartUpdateCompleted, CancelUpdate and CancelUpdateCompleted take
        /// consecutive tags 37 to 40.
        /// </summary>
        public static ApplicationAction NewStartUpdate(string item1, DalriLio.ForceUpdateErrorType item2) => new StartUpdate(item1, item2);
        [Serializable] public sealed record StartUpdate(string item1, DalriLio.ForceUpdateErrorType item2) : ApplicationAction(37) { public string Item1 => item1; public DalriLio.ForceUpdateErrorType Item2 => item2; }
        public bool IsStartUpdate => Tag == 37;
        /// <summary>
        /// Ok carries Unit and Error carries the failure text. The same result shape is used by
        /// CancelUpdateCompleted and BiometricTimestampResult.
        /// </summary>
        public static ApplicationAction NewStartUpdateCompleted(FSharpResult<Unit, string> item) => new StartUpdateCompleted(item);
        [Serializable] public sealed record StartUpdateCompleted(FSharpResult<Unit, string> item) : ApplicationAction(38) { public FSharpResult<Unit, string> Item => item; }
        public bool IsStartUpdateCompleted => Tag == 38;
        public static ApplicationAction CancelUpdate { get; } = new Case(39);
        public bool IsCancelUpdate => Tag == 39;
        public static ApplicationAction NewCancelUpdateCompleted(FSharpResult<Unit, string> item) => new CancelUpdateCompleted(item);
        [Serializable] public sealed record CancelUpdateCompleted(FSharpResult<Unit, string> item) : ApplicationAction(40) { public FSharpResult<Unit, string> Item => item; }
        public bool IsCancelUpdateCompleted => Tag == 40;
        public static ApplicationAction NewUserVerification(UserVerificationAction item) => new UserVerification(item);
        [Serializable] public sealed record UserVerification(UserVerificationAction item) : ApplicationAction(41) { public UserVerificationAction Item => item; }
        public bool IsUserVerification => Tag == 41;
        /// <summary>
        /// Record equality includes the delegate in Item2. Two requests with equal Item1 but
        /// different callbacks are different actions.
        /// </summary>
        public static ApplicationAction NewVerifyUser(UserVerificationRequest item1, Action<CaltaBex.Result<bool, string>> item2) => new VerifyUser(item1, item2);
        [Serializable] public sealed record VerifyUser(UserVerificationRequest item1, Action<CaltaBex.Result<bool, string>> item2) : ApplicationAction(42) { public UserVerificationRequest Item1 => item1; public Action<CaltaBex.Result<bool, string>> Item2 => item2; }
        public bool IsVerifyUser => Tag == 42;
        /// <summary>
        /// Same fields and equality as VerifyUser, differing only in tag. Code that tells the three
        /// verify cases apart must do so by Tag or type.
        /// </summary>
        public static ApplicationAction NewVerifyUserWithCredUI(UserVerificationRequest item1, Action<CaltaBex.Result<bool, string>> item2) => new VerifyUserWithCredUI(item1, item2);
        [Serializable] public sealed record VerifyUserWithCredUI(UserVerificationRequest item1, Action<CaltaBex.Result<bool, string>> item2) : ApplicationAction(43) { public UserVerificationRequest Item1 => item1; public Action<CaltaBex.Result<bool, string>> Item2 => item2; }
        public bool IsVerifyUserWithCredUI => Tag == 43;
        public static ApplicationAction NewVerifyUserWithUserConsent(UserVerificationRequest item1, Action<CaltaBex.Result<bool, string>> item2) => new VerifyUserWithUserConsent(item1, item2);
        [Serializable] public sealed record VerifyUserWithUserConsent(UserVerificationRequest item1, Action<CaltaBex.Result<bool, string>> item2) : ApplicationAction(44) { public UserVerificationRequest Item1 => item1; public Action<CaltaBex.Result<bool, string>> Item2 => item2; }
        public bool IsVerifyUserWithUserConsent => Tag == 44;
        public static ApplicationAction NewBiometricChangedEvent(System.Diagnostics.Eventing.Reader.EventRecord item1, string item2) => new BiometricChangedEvent(item1, item2);
        [Serializable] public sealed record BiometricChangedEvent(System.Diagnostics.Eventing.Reader.EventRecord item1, string item2) : ApplicationAction(45) { public System.Diagnostics.Eventing.Reader.EventRecord Item1 => item1; public string Item2 => item2; }
        public bool IsBiometricChangedEvent => Tag == 45;
        public static ApplicationAction NewBiometricTimestampResult(FSharpResult<Unit, string> item) => new BiometricTimestampResult(item);
        [Serializable] public sealed record BiometricTimestampResult(FSharpResult<Unit, string> item) : ApplicationAction(46) { public FSharpResult<Unit, string> Item => item; }
        public bool IsBiometricTimestampResult => Tag == 46;
    }
}
