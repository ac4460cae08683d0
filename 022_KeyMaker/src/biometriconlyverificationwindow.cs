/*
 * Runs a WPF dialog that verifies the current Windows user by fingerprint or face and records the
 * outcome in VerifyUserResponse, which starts as a cancellation. ShouldShowDialog initializes each
 * verifier once and caches the result, so later checks do not touch a hung driver again. On load,
 * an optional 90-second auto-close timer starts, and InitInitialBioFactor picks a factor from the
 * registry and from what is enrolled. Each change of BiometricType stops the old factor's
 * verification and starts the new one. The capture callbacks update the status text; on success
 * they save the factor to the registry and close the dialog after 1.5 seconds.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Diagnostics.Tracing;
using System.Linq;
using System.Security.Principal;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Diagnostics;
using KeyMaker.Properties;
using DorraFen.EndPointVars;
using CaltaBex;
using static CoreClient.CoreMsg;
using DaldaBex;
using KmLocalization;
using GalreTo;
using VelraNix;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using BILogging;
using JalriTro;
using SelleTia;
using KmClient;
using KmClient.Sdk.Common;
using static EltaRio.Notifications;
using Localization = KmLocalization.Localization;

namespace KeyMaker;

/// <summary>
/// Interaction logic for BiometricOnlyVerificationWindow.xaml
/// </summary>
public partial class BiometricOnlyVerificationWindow : ThemedWindow
{
    /// <summary>
    /// Settings URI opened through the shell by SetupBiometrics_Click.
    /// </summary>
    private readonly string SettingsLaunchSignIn = "ms-settings:signinoptions";
    /// <summary>
    /// Registry value name under the KeyMaker key; GetLastBioFactor and SetLastBioFactor read and
    /// write it using the two strings below.
    /// </summary>
    private readonly string REG_LAST_BIO_USED = "LastBioFactor";
    private readonly string REG_FACE_FACTOR = "Face";
    private readonly string REG_FINGERPRINT_FACTOR = "Fingerprint";
    /// <summary>
    /// Applied only when the constructor gets closeDialogIfTimeout = true; the timer starts in
    /// ThemedWindow_Loaded.
    /// </summary>
    private static readonly TimeSpan AutoCloseTimeout = TimeSpan.FromSeconds(90);
    /// <summary>
    /// Delay before closing after a successful capture, and also after the fingerprint failure
    /// limit is reached, so the user can see the final message.
    /// </summary>
    private static readonly TimeSpan SuccessTimeout = TimeSpan.FromSeconds(1.5);
    private string _statusMessage = null!;
    private bool _isLoginSuccessful = false;
    private BiometricType _biometricType = BiometricType.Unset;
    private bool _isFingerprintAvailable = false;
    private bool _isFaceAvailable = false;
    private bool _showToggleButton = false;
    private string _originalMessage = string.Empty;
    /// <summary>
    /// In fingerprint mode the fingerprint prompt is appended after a space; other modes show the
    /// caller's message unchanged. The BiometricType setter raises the change notification for this
    /// property.
    /// </summary>
    public string Message { get
        {
            if (BiometricType == BiometricType.Fingerprint)
                return _originalMessage + " " + Localization.fingerprintPrompt;
            return _originalMessage;
        }
    }

    public string Username { get; }

    /// <summary>
    /// Setting this to null or blank hides the status; SetErrorMessageWithFlash compares the old
    /// and new values to decide whether to animate.
    /// </summary>
    public string ErrorMessage
    {
        get { return _statusMessage; }
        private set { SetProperty(ref _statusMessage, value); }
    }
    public string VerifyUserMessage {

        get
        {
            // Default and Unset share the generic "biometrics" wording, so an unknown enum value
            // still formats a sentence.
            switch(BiometricType)
            {
                case BiometricType.Face:
                    return String.Format(Localization.biometricOnlyLabelVerifyUser, Localization.biometricOnlyFacialRecognition);
                case BiometricType.Fingerprint:
                    return String.Format(Localization.biometricOnlyLabelVerifyUser, Localization.biometricOnlyFingerprintRecognition);
                default:
                case BiometricType.Unset:
                    return String.Format(Localization.biometricOnlyLabelVerifyUser, Localization.biometricOnlyBiometrics);
            }
        }
    }

    public bool IsLoginSuccessful
    {
        get
        {
            return _isLoginSuccessful;
        }
        private set
        {
            SetProperty(ref _isLoginSuccessful, value);
        }
    }

    public bool IsCurrentModeFingerprint {  get { return BiometricType == BiometricType.Fingerprint; } }

    public string FactorModeText {
        get
        {
            // Names the factor the user would switch to: Face mode offers fingerprint, and any
            // other mode (Fingerprint or Unset) offers facial recognition.
            if (IsCurrentModeFace)
                return string.Format(Localization.biometricOnlySwitchFactor, Localization.biometricOnlyFingerprintRecognition);
            else
                return string.Format(Localization.biometricOnlySwitchFactor, Localization.biometricOnlyFacialRecognition);
        }
    }

    public bool IsCurrentModeFace { get { return BiometricType == BiometricType.Face; } }

    public BiometricType BiometricType {
        get
        {
            return _biometricType;
        }
        set
        {
            var oldBioType = _biometricType;
            // SetProperty returns false when the value is unchanged, so assigning the current
            // factor does not restart verification. The old factor is stopped before the new one
            // starts. Begin may fail and call HandleError, which can assign this property again.
            // Because the field is already updated, that nested assignment sees the new factor as
            // the old one.
            if (SetProperty(ref _biometricType, value))
            {
                NotifyPropertyChanged(nameof(IsCurrentModeFace));
                NotifyPropertyChanged(nameof(IsCurrentModeFingerprint));
                NotifyPropertyChanged(nameof(FactorModeText));
                NotifyPropertyChanged(nameof(VerifyUserMessage));
                NotifyPropertyChanged(nameof(Message));
                // Setting Unset stops the old factor and starts nothing, which is how HandleError
                // leaves the dialog idle with an error showing.
                switch (oldBioType)
                {
                    case BiometricType.Fingerprint:
                        StopVerifyingFingerprint();
                        break;
                    case BiometricType.Face:
                        StopVerifyingFace();
                        break;
                    default: break;
                }
                switch(_biometricType)
                {
                    case BiometricType.Fingerprint:
                        BeginVerifyingFingerprint();
                        break;
                    case BiometricType.Face:
                        BeginVerifyingFace();
                        break;
                    default: break;
                }
            }
        }
    }

    public bool IsFingerprintAvailable
    {
        get
        {
            return _isFingerprintAvailable;
        }
        private set
        {
            SetProperty(ref _isFingerprintAvailable, value);
        }
    }

    public bool IsFaceAvailable
    {
        get
        {
            return _isFaceAvailable;
        }
        private set
        {
            SetProperty(ref _isFaceAvailable, value);
        }
    }

    public bool ShowToggleButton
    {
        get
        {
            return _showToggleButton;
        }
        private set
        {
            SetProperty(ref _showToggleButton, value);
        }
    }

    /// <summary>
    /// Used only by the auto-close timer; OnClosing cancels it and OnClosed disposes it.
    /// </summary>
    private readonly CancellationTokenSource _autoCloseCancellationTokenSource;
    private readonly string? _userSid;
    /// <summary>
    /// Captured once in the constructor; its SID keys every verifier Initialize call, and its name
    /// supplies Username.
    /// </summary>
    private readonly WindowsIdentity? _userIdentity;
    private readonly bool _closeAfterTimeout;

    /// <summary>
    /// Nullable because OnClosed disposes them and sets them to null; later calls reach them
    /// through ?. and become no-ops.
    /// </summary>
    private BIFingerprintVerifier? _fingerprintVerifier;
    private BIFaceVerifier? _faceVerifier;
    private bool _isClosing;
    private bool _isClosed;
    /// <summary>
    /// These two flags make the Begin and Stop methods idempotent, and they tell OnClosing and the
    /// BiometricType setter what to stop.
    /// </summary>
    private bool _isVerifyingFingerprint;
    private bool _isVerifyingFace;
    /// <summary>
    /// Reset to 0 on each successful BeginVerifyingFingerprint and incremented by
    /// IsMaxFailedFingerprintExceeded.
    /// </summary>
    private int _numberFailedFingerprints;
    private readonly int MaxFailedFingerprints = 5;

    // Guards against hung hardware drivers (Windows Hello / BIO stack) that can
    // cause Initialize to time out. When that happens we remember the result so
    // we don't repeatedly block the UI thread.
    private bool _fingerprintInitAttempted;
    /// <summary>
    /// False when the last Initialize timed out; it is also the cached return value of
    /// TryInitializeFingerprint.
    /// </summary>
    private bool _fingerprintInitCompleted;
    private bool _hasFingerprint;
    /// <summary>
    /// Limits the hung-driver toast to once per window; the face fields below mirror this set.
    /// </summary>
    private bool _fingerprintDriverHungNotified;

    private bool _faceInitAttempted;
    private bool _faceInitCompleted;
    private bool _hasFace;
    private bool _faceDriverHungNotified;

    public BiometricOnlyVerificationWindow(string message, bool closeDialogIfTimeout)
    {
        // The message passed to the log is the caller's prompt text as given.
        LogMessage($"Opening dialog with message: {message}, closeDialogIfTimeout: {closeDialogIfTimeout}");

        _closeAfterTimeout = closeDialogIfTimeout;
        _userIdentity = WindowsIdentity.GetCurrent();
        _fingerprintVerifier = new BIFingerprintVerifier(LogMessage);
        _faceVerifier = new BIFaceVerifier(LogMessage);
        _autoCloseCancellationTokenSource = new CancellationTokenSource();
        _userSid = _userIdentity.User?.ToString();
        Username = _userIdentity.Name?.Split('\\').LastOrDefault()!;
        _originalMessage = message;
        // Default outcome: if the window closes with no capture result, timeout or availability
        // error, callers read a cancellation.
        _verifyUserResponse = VerifyUser.CreateErrorResponse(VerifyUserError.VerificationCanceled);
        // Cleared here and set only by SetupBiometrics_Click, so it reflects this window's last
        // choice.
        VerifyUser.ShowingWindowsBioSetup = false;
        InitializeComponent();
        DataContext = this;
    }

    /// <summary>
    /// A second close request while closing, or after closing, is cancelled. The first one cancels
    /// the auto-close timer and stops any running capture before the window goes away.
    /// </summary>
    protected override void OnClosing(CancelEventArgs e)
    {
        LogMessage("Closing dialog.");
        if (_isClosing || _isClosed)
        {
            e.Cancel = true;
            return;
        }
        base.OnClosing(e);
        _isClosing = true;
        _autoCloseCancellationTokenSource.Cancel();
        StopVerifyingFingerprint();
        StopVerifyingFace();
    }

    protected override void OnClosed(System.EventArgs e)
    {
        // Verifiers are disposed only here, after both captures were stopped in OnClosing.
        base.OnClosed(e);
        _isClosed = true;
        _autoCloseCancellationTokenSource.Dispose();
        _fingerprintVerifier?.Dispose();
        _fingerprintVerifier = null;
        _faceVerifier?.Dispose();
        _faceVerifier = null;

    }

    /// <summary>
    /// Fire-and-forget: the caller does not wait, and cancellation ends it quietly without running
    /// the action. Only the auto-close call passes a token; the success and failure delays cannot
    /// be cancelled, which is why CloseDialog rechecks the closing flags.
    /// </summary>
    private static async void ExecuteAfter(TimeSpan delay, Action action, CancellationToken cancellationToken = default)
    {
        try
        {
            await Task.Delay(delay, cancellationToken);
            action();
        }
        catch (TaskCanceledException)
        {
            // We were canceled.
        }
    }

    private void LogMessage(string message)
    {
        Log.Write("BiometricOnlyWindow: " + message);
    }

    private void SetErrorMessageWithFlash(string newErrorMessage)
    {
        // Capture callbacks may arrive off the UI thread, so the call is re-posted to the
        // dispatcher without waiting.
        if (!Dispatcher.CheckAccess())
        {
            Dispatcher.BeginInvoke(() =>
            {
                SetErrorMessageWithFlash(newErrorMessage);
            });
            return;
        }
        var oldErrorMessage = ErrorMessage;
        ErrorMessage = newErrorMessage;
        // The flash plays only when one non-blank message replaces another. The first message, and
        // clearing it, show without animation, while a repeated failure text visibly blinks from
        // 0.2 to full opacity over 500 ms.
        if (string.IsNullOrWhiteSpace(oldErrorMessage) == false &&
            string.IsNullOrWhiteSpace(newErrorMessage) == false)
        {
            var animation = new DoubleAnimation
            {
                From = 0.2,
                To = 1.0,
                Duration = TimeSpan.FromMilliseconds(500)
            };
            Storyboard.SetTarget(animation, ErrorMessageTextBlock);
            Storyboard.SetTargetProperty(animation, new PropertyPath("Opacity"));
            var storyboard = new Storyboard();
            storyboard.Children.Add(animation);
            storyboard.Begin();
        }
    }

    private void CloseDialog(bool isSuccessful)
    {
        // Marshalled synchronously so DialogResult is always set on the UI thread.
        if (Dispatcher.CheckAccess() == false)
        {
            Dispatcher.Invoke(new Action(() =>
            {
                CloseDialog(isSuccessful);
            }));
            return;
        }
        // Setting DialogResult closes the dialog; skipping it once closing has begun makes a late
        // timer or delayed success close do nothing.
        if (_isClosing == false &&
            _isClosed == false)
        {
            DialogResult = isSuccessful;
        }
    }

    // Checks whether the window should actually be shown. Returns false when:
    //   - the lid is closed
    //   - no biometric hardware is supported, or no enrolled factors exist
    // If hardware is present but only one factor is enrolled, the dialog is
    // shown still so the user can choose to set up the missing factor (or
    // approve via the available one). When both factors fail to initialize
    // within the timeout, the dialog won't show.
    public bool ShouldShowDialog
    {
        // Reading this property has side effects: it runs the one-time verifier initialization
        // and, on each false return, overwrites _verifyUserResponse with the reason.
        get
        {
            if (!ApplicationWindow.Current.IsLidOpen)
            {
                // Lid closed. The window is never rendered in this branch.
                Log.Write("BiometricOnlyWindow: Lid is closed. Not showing dialog");
                _verifyUserResponse = VerifyUser.CreateErrorResponse(VerifyUserError.BiometricNotAvailable);
                return false;
            }

            // If initialization timed out, IsAvailable is not read, so a hung sensor counts as
            // absent hardware.
            bool hasFingerprint = false;
            bool fingerprintAvailable = false;
            if (TryInitializeFingerprint(out hasFingerprint))
                fingerprintAvailable = _fingerprintVerifier!.IsAvailable;

            bool hasFace = false;
            bool faceAvailable = false;
            if (TryInitializeFace(out hasFace))
                faceAvailable = _faceVerifier!.IsAvailable;

            // Hardware is checked before enrollment. For example, an enrolled-less fingerprint
            // reader with no face camera passes this check and then fails the next one with
            // BiometricNotEnrolled.
            if (fingerprintAvailable == false && faceAvailable == false)
            {
                Log.Write("BiometricOnlyWindow: No Biometrics available. Not showing dialog");
                _verifyUserResponse = VerifyUser.CreateErrorResponse(VerifyUserError.BiometricNotSupported);
                return false;
            }

            if (hasFingerprint == false && hasFace == false)
            {
                Log.Write("BiometricOnlyWindow: No Biometrics enrolled. Not showing dialog");
                _verifyUserResponse = VerifyUser.CreateErrorResponse(VerifyUserError.BiometricNotEnrolled);
                return false;
            }

            return true;
        }
    }

    /// <summary>
    /// The first call runs Initialize and caches both results; every later call returns the cache
    /// without touching the driver. The return value means "initialization finished without timing
    /// out", and hasFingerprint is what Initialize returned. A null verifier still marks the
    /// attempt, so later calls return false and false.
    /// </summary>
    private bool TryInitializeFingerprint(out bool hasFingerprint)
    {
        if (_fingerprintInitAttempted)
        {
            hasFingerprint = _hasFingerprint;
            return _fingerprintInitCompleted;
        }

        _fingerprintInitAttempted = true;

        if (_fingerprintVerifier == null)
        {
            hasFingerprint = false;
            return false;
        }

        var result = _fingerprintVerifier.Initialize(_userSid);

        // Timed-out status comes from the verifier's LastInitializeTimedOut, not from the boolean
        // result.
        _fingerprintInitCompleted = !_fingerprintVerifier.LastInitializeTimedOut;
        _hasFingerprint = result;
        hasFingerprint = result;

        if (_fingerprintInitCompleted)
        {
            LogMessage($"Fingerprint init completed; hasFingerprint={hasFingerprint}");
            return true;
        }
        else
        {
            LogMessage("Fingerprint init timed out; fingerprint driver appears hung. Treating fingerprint as unavailable.");
            NotifyFingerprintDriverHung();
            return false;
        }
    }

    /// <summary>
    /// Same caching contract as TryInitializeFingerprint, applied to the face verifier and its own
    /// fields.
    /// </summary>
    private bool TryInitializeFace(out bool hasFace)
    {
        if (_faceInitAttempted)
        {
            hasFace = _hasFace;
            return _faceInitCompleted;
        }

        _faceInitAttempted = true;

        if (_faceVerifier == null)
        {
            hasFace = false;
            return false;
        }

        var result = _faceVerifier.Initialize(_userSid);

        _faceInitCompleted = !_faceVerifier.LastInitializeTimedOut;
        _hasFace = result;
        hasFace = result;

        if (_faceInitCompleted)
        {
            LogMessage($"Face init completed; hasFace={hasFace}");
            return true;
        }
        else
        {
            LogMessage("Face init timed out; face sensor appears hung. Treating face as unavailable.");
            NotifyFaceDriverHung();
            return false;
        }
    }

    private void NotifyFingerprintDriverHung()
    {
        if (_fingerprintDriverHungNotified)
        {
            return;
        }

        _fingerprintDriverHungNotified = true;
        LogMessage("Notifying user (toast) that the fingerprint sensor appears hung.");
        // The warning is sent through the shared toast store rather than shown in this window.
        NetMap.toastIStore.Send(ToastAction.NewShowToast(Toast.NewWarning(Localization.biometricOnlyFingerprintDriverHung)));
    }

    private void NotifyFaceDriverHung()
    {
        if (_faceDriverHungNotified)
        {
            return;
        }

        _faceDriverHungNotified = true;
        LogMessage("Notifying user (toast) that the face sensor appears hung.");
        NetMap.toastIStore.Send(ToastAction.NewShowToast(Toast.NewWarning(Localization.biometricOnlyFaceDriverHung)));
    }

    /// <summary>
    /// Here "available" means initialized in time and enrolled, unlike ShouldShowDialog, which uses
    /// hardware IsAvailable. The registry choice wins if that factor is available, then
    /// fingerprint, then face. For example, if the registry says Face but only fingerprint is
    /// enrolled, fingerprint is chosen. Assigning BiometricType starts that factor's verification.
    /// </summary>
    private void InitInitialBioFactor()
    {
        bool hasFingerprint, hasFace;

        IsFingerprintAvailable = false;
        if (TryInitializeFingerprint(out hasFingerprint))
        {
            IsFingerprintAvailable = hasFingerprint;
            LogMessage($"Init IsFingerprintAvailable: {IsFingerprintAvailable}");
        }

        IsFaceAvailable = false;
        if (TryInitializeFace(out hasFace))
        {
            IsFaceAvailable = hasFace;
            LogMessage($"Init IsFaceAvailable: {IsFaceAvailable}");
        }

        // The switch button appears only when both factors can be used.
        ShowToggleButton = IsFaceAvailable && IsFingerprintAvailable;
        BiometricType lastBioType = GetLastBioFactor();
        if (lastBioType == BiometricType.Face &&
            IsFaceAvailable)
        {
            LogMessage("Init Defaulting to Face because of registry");
            BiometricType = BiometricType.Face;
        }
        else if (lastBioType == BiometricType.Fingerprint &&
            IsFingerprintAvailable)
        {
            LogMessage("Init Defaulting to Fingerprint because of registry");
            BiometricType = BiometricType.Fingerprint;
        }
        else if (IsFingerprintAvailable)
        {
            LogMessage("Init Defaulting to Fingerprint");
            BiometricType = BiometricType.Fingerprint;
        }
        else if (IsFaceAvailable)
        {
            LogMessage("Init Defaulting to Face");
            BiometricType = BiometricType.Face;
        } else
        {
            LogMessage("Init No Biometrics configured.");
            // BiometricType may already be Unset here, in which case the assignment changes
            // nothing and only the error text is shown.
            BiometricType = BiometricType.Unset;
            ErrorMessage = Localization.biometricOnlyStatusBiometricUnavailable;
        }

    }
    private BiometricType GetLastBioFactor()
    {
        // A missing value defaults to an empty string; it and any unrecognised string give Unset.
        var str = RegistryClient.GetRegistryValue(EndPointVars.KeyMakerRegistry, REG_LAST_BIO_USED, string.Empty);
        var result = BiometricType.Unset;
        if (str == REG_FACE_FACTOR)
        {
            result = BiometricType.Face;
        }
        if (str == REG_FINGERPRINT_FACTOR)
        {
            result = BiometricType.Fingerprint;
        }
        if (result != BiometricType.Unset)
        {
            LogMessage($"Read LastFactorUsed from in registry: {result}");
        }
        return result;
    }

    private void SetLastBioFactor(BiometricType lastFactor)
    {
        if (lastFactor == BiometricType.Unset)
        {
            return;
        }
        // Only Face maps to "Face"; every other non-Unset value is stored as "Fingerprint".
        var str = lastFactor switch
        {
            BiometricType.Face => REG_FACE_FACTOR,
            _ => REG_FINGERPRINT_FACTOR,
        };
        RegistryClient.SetRegistryValue(EndPointVars.KeyMakerRegistry, REG_LAST_BIO_USED, str);
        LogMessage($"Saved LastFactorUsed to registry: {lastFactor}");
    }

    private void BeginVerifyingFingerprint()
    {
        if (_isVerifyingFingerprint)
        {
            return;
        }
        
        LogMessage($"Initializing fingerprint verifier for user \"{_userSid}\"");
        // Initialize is called again on every start, outside the one-time cache used by
        // ShouldShowDialog. A null verifier or false result goes to HandleError, which may switch
        // to the other factor.
        if (_fingerprintVerifier?.Initialize(_userSid) != true)
        {
            LogMessage($"Unable to initialize fingerprint verifier for user \"{_userSid}\"");
            HandleError(BioErrorType.NotAvailable);
            return;
        }

        LogMessage($"Verifying fingerprint...");
        if (_fingerprintVerifier?.BeginVerification(VerifyFingerprintCallback) != true)
        {
            LogMessage($"Unable to begin fingerprint verification for user \"{_userSid}\"");
            HandleError(BioErrorType.UnableToStart);
            return;
        }

        // These are set only after capture has actually started, so a failed start leaves the
        // flags clear for HandleError.
        ErrorMessage = null;
        IsFingerprintAvailable = true;

        _isVerifyingFingerprint = true;
        _numberFailedFingerprints = 0;
    }

    private void StopVerifyingFingerprint()
    {
        if (_isVerifyingFingerprint == false)
        {
            return;
        }

        LogMessage("Stopping fingerprint verification");
        _fingerprintVerifier?.StopVerification();
        _isVerifyingFingerprint = false;
    }

    private void VerifyFingerprintCallback(UserIdentityCaptureResult result, int error)
    {
        // Switching on the integer value sends any value outside the four known results to the
        // default branch.
        switch((int)result)
        {
            case (int)UserIdentityCaptureResult.OK:
                LogMessage("Fingerprint Confirmed");
                // The success response is stored before the delayed close, so CloseDialog(true)
                // reports the fingerprint factor.
                _verifyUserResponse = VerifyUser.CreateSuccessResponse(VerifyUser.FactorUsed.Fingerprint);
                ErrorMessage = null;
                IsLoginSuccessful = true;
                SetLastBioFactor(BiometricType.Fingerprint);
                ExecuteAfter(SuccessTimeout, () =>
                {
                    CloseDialog(true);
                });
                break;
            case (int)UserIdentityCaptureResult.Failure:
                // The generic failure text is shown first. On the fifth counted failure it is
                // replaced by the limit message, which flashes because the old text is not blank.
                SetErrorMessageWithFlash(Localization.biometricOnlyStatusGestureFailed);
                LogMessage($"Fingerprint capture failed - need to use a different finger");
                if (IsMaxFailedFingerprintExceeded())
                {
                    StopVerifyingFingerprint();
                    // Verification is stopped and the outcome is reset to a cancellation before
                    // the 1.5-second close, so a late success cannot race it. Canceled and Error
                    // results never count toward the limit.
                    _verifyUserResponse = VerifyUser.CreateErrorResponse(VerifyUserError.VerificationCanceled);
                    SetErrorMessageWithFlash(Localization.biometricOnlyExceededMaxFingerprintAttempts);
                    ExecuteAfter(SuccessTimeout, () =>
                    {
                        CloseDialog(false);
                    });
                }
                break;
            case (int)UserIdentityCaptureResult.Canceled:
                SetErrorMessageWithFlash(Localization.biometricOnlyStatusGestureCanceled);
                LogMessage($"Fingerprint capture canceled");
                break;
            case (int)UserIdentityCaptureResult.Error:
                SetErrorMessageWithFlash(Localization.biometricOnlyStatusGestureError);
                LogMessage($"Gesture capture error");
                break;
            default:
                ErrorMessage = null;
                LogMessage($"Unknown BIUserIdentityResult value");
                break;
        }
    }

    /// <summary>
    /// Mirrors BeginVerifyingFingerprint, except that there is no failure counter to reset.
    /// </summary>
    private void BeginVerifyingFace()
    {
        if (_isVerifyingFace)
        {
            return;
        }

        LogMessage($"Initializing face verifier for user \"{_userSid}\"");
        if (_faceVerifier?.Initialize(_userSid) != true)
        {
            LogMessage($"Unable to initialize face verifier for user \"{_userSid}\"");
            HandleError(BioErrorType.NotAvailable);
            return;
        }

        LogMessage($"Verifying face...");
        if (_faceVerifier?.BeginVerification(VerifyFaceCallback) != true)
        {
            LogMessage($"Unable to begin face verification for user \"{_userSid}\"");
            HandleError(BioErrorType.UnableToStart);
            return;
        }

        ErrorMessage = null;
        IsFaceAvailable = true;

        _isVerifyingFace = true;
    }

    private void StopVerifyingFace()
    {
        if (_isVerifyingFace == false)
        {
            return;
        }

        LogMessage("Stopping face verification");
        _faceVerifier?.StopVerification();
        _isVerifyingFace = false;
    }

    /// <summary>
    /// Unlike the fingerprint callback, failed face captures are not counted, so face capture
    /// continues until success, timeout or close.
    /// </summary>
    private void VerifyFaceCallback(UserIdentityCaptureResult result, int error)
    {
        switch ((int)result)
        {
            case (int)UserIdentityCaptureResult.OK:
                LogMessage("Face Confirmed");
                _verifyUserResponse = VerifyUser.CreateSuccessResponse(VerifyUser.FactorUsed.Face);
                ErrorMessage = null;
                IsLoginSuccessful = true;
                SetLastBioFactor(BiometricType.Face);
                ExecuteAfter(SuccessTimeout, () =>
                {
                    CloseDialog(true);
                });
                break;
            case (int)UserIdentityCaptureResult.Failure:
                SetErrorMessageWithFlash(Localization.biometricOnlyStatusGestureFailed);
                LogMessage($"Face capture failed");
                break;
            case (int)UserIdentityCaptureResult.Canceled:
                SetErrorMessageWithFlash(Localization.biometricOnlyStatusGestureCanceled);
                LogMessage($"Face capture canceled");
                break;
            case (int)UserIdentityCaptureResult.Error:
                SetErrorMessageWithFlash(Localization.biometricOnlyStatusGestureError);
                LogMessage($"Face capture error");
                break;
            default:
                ErrorMessage = null;
                LogMessage($"Unknown BIUserIdentityResult value");
                break;
        }
    }

    /// <summary>
    /// Sets the message first, then marks the current factor unusable and falls back to the other
    /// one if it is still available. When called from inside the BiometricType setter, ChangeFactor
    /// re-enters that setter. For example, a face start failure with fingerprint available switches
    /// to fingerprint. If that also fails, face is now unavailable, so the type becomes Unset and
    /// the last error stays visible.
    /// </summary>
    private void HandleError(BioErrorType errorType)
    {
        switch (errorType)
        {
            case BioErrorType.NotAvailable:
                ErrorMessage = Localization.biometricOnlyStatusBiometricUnavailable;
                break;
            case BioErrorType.UnableToStart:
                ErrorMessage = Localization.biometricOnlyUnableToStart;
                break;
        }

        // Hidden permanently for this window, because at most one factor remains usable.
        ShowToggleButton = false;
        bool hasOtherFactorAvailable = false;
        if (BiometricType == BiometricType.Face)
        {
            IsFaceAvailable = false;
            hasOtherFactorAvailable = IsFingerprintAvailable;
        }
        else if (BiometricType == BiometricType.Fingerprint)
        {
            IsFingerprintAvailable = false;
            hasOtherFactorAvailable = IsFaceAvailable;
        }

        if (hasOtherFactorAvailable)
        {
            LogMessage("Other Biometric is available. Switching.");
            ChangeFactor();
        } else
        {
            LogMessage("No factor is available. Displaying error.");
            BiometricType = BiometricType.Unset;
        }
    }

    private enum BioErrorType
    {
        NotAvailable,
        UnableToStart,
    }

    private void ThemedWindow_Loaded(object sender, RoutedEventArgs e)
    {
        LogMessage("Displaying verification dialog");
        // The timer starts before factor initialization. When it fires, it rechecks the closing
        // flags and records a timeout as the outcome before closing.
        if (_closeAfterTimeout)
        {
            ExecuteAfter(AutoCloseTimeout, () =>
            {
                if (_isClosing == false &&
                    _isClosed == false)
                {
                    _verifyUserResponse = VerifyUser.CreateErrorResponse(VerifyUserError.VerificationTimedOut);
                    LogMessage("Timer elapsed. Closing dialog.");
                    CloseDialog(false);
                }
            }, _autoCloseCancellationTokenSource.Token);
        }
        InitInitialBioFactor();
    }

    private void SetupBiometrics_Click(object sender, RoutedEventArgs e)
    {
        // The outcome is not changed here, so callers see the current response (a cancellation
        // unless set otherwise) together with ShowingWindowsBioSetup = true.
        LogMessage($"User is setting up {BiometricType} biometrics - closing dialog");
        VerifyUser.ShowingWindowsBioSetup = true;
        Process.Start(new ProcessStartInfo(SettingsLaunchSignIn) { UseShellExecute = true });
        CloseDialog(false);
    }

    /// <summary>
    /// Availability is not checked: anything other than Face, including Unset, becomes Face. The
    /// click handler relies on the toggle being shown only when both factors are usable.
    /// </summary>
    private void ChangeFactor()
    {
        if (BiometricType == BiometricType.Face)
        {
            BiometricType = BiometricType.Fingerprint;
        }
        else
        {
            BiometricType = BiometricType.Face;
        }
    }

    private void FactorMode_Click(object sender, RoutedEventArgs e)
    {
        ChangeFactor();
    }

    /// <summary>
    /// Written by the constructor, ShouldShowDialog, the capture callbacks and the auto-close
    /// timer; the last write before close is what callers read.
    /// </summary>
    private Result<VerifyUserResponse, VerifyUserError> _verifyUserResponse;
    public Result<VerifyUserResponse, VerifyUserError> VerifyUserResponse
    {
        get { return _verifyUserResponse; }
    }
    /// <summary>
    /// Not a pure check: each call counts one more failure. With MaxFailedFingerprints = 5, the
    /// first four calls return false and the fifth returns true, also setting the shared
    /// ExceededMaxFailedFingerprints flag.
    /// </summary>
    public bool IsMaxFailedFingerprintExceeded()
    {
        _numberFailedFingerprints++;
        if (_numberFailedFingerprints >= MaxFailedFingerprints)
        {
            Log.Write($"BiometricOnlyWindow: Failed fingerprints {_numberFailedFingerprints} times. Closing dialog");
            VerifyUser.ExceededMaxFailedFingerprints = true;
            return true;
        }
        return false;
    }
}
