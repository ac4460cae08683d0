using System;
using Microsoft.FSharp.Core;

namespace JalriTro
{
    [Serializable]
    public sealed record MainWindowState(MainWindowMode mode, FSharpOption<ModalPopup> popover, OnboardingState onboarding) : FRecord
    {
        /// <summary>
        /// Mode and akh read the same constructor value, so they can never disagree. Because Mode
        /// is computed, a copy has to set the lowercase name, as in `with { mode = ... }`.
        /// </summary>
        public MainWindowMode Mode => mode;
        public MainWindowMode akh => mode;
        /// <summary>
        /// Popover and Popup are two names for one field. A view using either name sees the same
        /// option.
        /// </summary>
        public FSharpOption<ModalPopup> Popover => popover;
        public FSharpOption<ModalPopup> Popup => popover;
        public OnboardingState Onboarding => onboarding;
    }

    /// <summary>
    /// Closed is a single shared instance with no page, and Opened carries the page shown. The Is*
    /// checks test Tag rather than the runtime type.
    /// </summary>
    [Serializable]
    public abstract record MainWindowMode(int Tag) : FRecord
    {
        public static class Tags { public const int Closed = 0, Opened = 1; }
        /// <summary>
        /// This case stays private, so Closed is the only payload-free value callers can get.
        /// Another Case(0) would still equal it under record equality.
        /// </summary>
        [Serializable] sealed record Case(int T) : MainWindowMode(T);
        public static MainWindowMode Closed { get; } = new Case(Tags.Closed);
        public static MainWindowMode NewOpened(MainWindowPage item) => new Opened(item);
        [Serializable] public sealed record Opened(MainWindowPage item) : MainWindowMode(Tags.Opened) { public MainWindowPage Item => item; }
        public bool IsClosed => Tag == Tags.Closed;
        public bool IsOpened => Tag == Tags.Opened;
    }

    /// <summary>The pages of the main window; the pages at the end are other names, as the reducers and the window each name them.</summary>
    [Serializable]
    public sealed record MainWindowPage(int Tag, string Name) : FRecord
    {
        /// <summary>
        /// FRecord.CompareTo orders unequal values by this text, so pages sort by name and not by
        /// tag. For example, Credentials (tag 2) sorts after AddProfile (tag 37), because "C" comes
        /// after "A".
        /// </summary>
        public override string ToString() => Name;
        /// <summary>
        /// Record equality compares both Tag and Name. A page built as new(2, "CredentialList") is
        /// therefore not equal to Credentials, so use these instances.
        /// </summary>
        public static MainWindowPage Onboarding { get; } = new(0, nameof(Onboarding));
        public static MainWindowPage OnboardingStart { get; } = new(1, nameof(OnboardingStart));
        public static MainWindowPage Credentials { get; } = new(2, nameof(Credentials));
        public static MainWindowPage ImportCode { get; } = new(3, nameof(ImportCode));
        public static MainWindowPage ImportCamera { get; } = new(4, nameof(ImportCamera));
        /// <summary>
        /// The tags are not contiguous. Nothing shown here relies on them being consecutive, so do
        /// not renumber them to close the gaps.
        /// </summary>
        public static MainWindowPage ImportWating { get; } = new(6, nameof(ImportWating));
        public static MainWindowPage ImportResult { get; } = new(7, nameof(ImportResult));
        public static MainWindowPage ExportCredential { get; } = new(8, nameof(ExportCredential));
        public static MainWindowPage ExportCamera { get; } = new(9, nameof(ExportCamera));
        public static MainWindowPage GenerateCode { get; } = new(10, nameof(GenerateCode));
        public static MainWindowPage EnrollStartView { get; } = new(12, nameof(EnrollStartView));
        public static MainWindowPage EnrollInProgress { get; } = new(13, nameof(EnrollInProgress));
        public static MainWindowPage EnrollSuccess { get; } = new(14, nameof(EnrollSuccess));
        public static MainWindowPage EnrollError { get; } = new(15, nameof(EnrollError));
        public static MainWindowPage EnrollCaching { get; } = new(16, nameof(EnrollCaching));
        public static MainWindowPage EnrollCachingError { get; } = new(17, nameof(EnrollCachingError));
        public static MainWindowPage EnrollEditView { get; } = new(18, nameof(EnrollEditView));
        public static MainWindowPage VerifyPIN { get; } = new(19, nameof(VerifyPIN));
        public static MainWindowPage CreatePIN { get; } = new(20, nameof(CreatePIN));
        public static MainWindowPage ConfirmPIN { get; } = new(21, nameof(ConfirmPIN));
        public static MainWindowPage FingerprintSelection { get; } = new(24, nameof(FingerprintSelection));
        public static MainWindowPage FingerprintScan { get; } = new(25, nameof(FingerprintScan));
        public static MainWindowPage InsertSecurityKey { get; } = new(26, nameof(InsertSecurityKey));
        public static MainWindowPage SetupSecurityKey { get; } = new(27, nameof(SetupSecurityKey));
        public static MainWindowPage SecurityKeyInfo { get; } = new(28, nameof(SecurityKeyInfo));
        public static MainWindowPage UpdateSecurityKeyPin { get; } = new(29, nameof(UpdateSecurityKeyPin));
        public static MainWindowPage RegistrationProgress { get; } = new(31, nameof(RegistrationProgress));
        public static MainWindowPage RegistrationError { get; } = new(32, nameof(RegistrationError));
        public static MainWindowPage RegistrationOverwrite { get; } = new(33, nameof(RegistrationOverwrite));
        public static MainWindowPage ErrorReport { get; } = new(34, nameof(ErrorReport));
        public static MainWindowPage Profiles { get; } = new(35, nameof(Profiles));
        public static MainWindowPage NoProfiles { get; } = new(36, nameof(NoProfiles));
        public static MainWindowPage AddProfile { get; } = new(37, nameof(AddProfile));
        public static MainWindowPage ManageGPGKeys { get; } = new(39, nameof(ManageGPGKeys));
        /// <summary>
        /// Each alias returns the same instance as its target. CredentialList == Credentials, and
        /// its ToString gives "Credentials", not "CredentialList".
        /// </summary>
        public static MainWindowPage CredentialList => Credentials;
        public static MainWindowPage ImportCameraView => ImportCamera;
        public static MainWindowPage ExportCameraView => ExportCamera;
        public static MainWindowPage ImportDecision => ImportResult;
        public static MainWindowPage EditEnrollment => EnrollEditView;
        public static MainWindowPage EnrollFingerprint => FingerprintSelection;
        public static MainWindowPage EnrollFingerprintScan => FingerprintScan;
        public static MainWindowPage ResetSecurityKeyPIN => UpdateSecurityKeyPin;
        public static MainWindowPage GPGKeys => ManageGPGKeys;
    }

    /// <summary>
    /// step is kept whatever skip holds. IsCompleted reads only skip.
    /// </summary>
    [Serializable]
    public sealed record OnboardingState(OnboardingStep step, bool skip) : FRecord
    {
        /// <summary>Onboarding counts as done once it is to be skipped.</summary>
        public bool IsCompleted => skip;
    }

    [Serializable]
    public sealed record OnboardingStep(int Tag) : FRecord
    {
        /// <summary>
        /// These constants must match the tags of the instances below, because the Is* checks
        /// compare against them.
        /// </summary>
        public static class Tags { public const int Introduction = 0, NewToBI = 1, SecureAccounts = 2; }
        public static OnboardingStep Introduction { get; } = new(Tags.Introduction);
        public static OnboardingStep NewToBI { get; } = new(Tags.NewToBI);
        public static OnboardingStep SecureAccounts { get; } = new(Tags.SecureAccounts);
        public bool IsIntroduction => Tag == Tags.Introduction;
        public bool IsNewToBI => Tag == Tags.NewToBI;
        public bool IsSecureAccounts => Tag == Tags.SecureAccounts;
    }
}
