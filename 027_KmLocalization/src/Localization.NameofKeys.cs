/*
 * Exposes each piece of user-facing text as a static string property of Localization. Each getter
 * passes the property's own identifier, turned into a string by nameof at compile time, to
 * GetLocalizedString and returns whatever that lookup gives back. No getter stores a result, so
 * every read runs the lookup again, and the properties share no state and can be read in any
 * order. The link between a property and its text rests only on how the identifier is spelled, so
 * renaming a property changes the key it requests. The using static directive lets static members
 * of Language be named here without qualification.
 */
using static KmLocalization.Language;

namespace KmLocalization;

public partial class Localization {
    /// <summary>
    /// The key is the constant string "wdl2DisplayName". The compiler resolves nameof, so no
    /// reflection runs when the property is read. Because the body is an expression, the lookup
    /// runs again on every access instead of once, so callers that need one stable value should
    /// read it once and keep it.
    /// </summary>
    public static string wdl2DisplayName => GetLocalizedString(nameof(wdl2DisplayName));
    /// <summary>
    /// Whatever GetLocalizedString returns, null included, is handed back unchanged; no getter in
    /// this file checks or replaces the result.
    /// </summary>
    public static string registrationPolicyViolation => GetLocalizedString(nameof(registrationPolicyViolation));
    /// <summary>
    /// nameof keeps the identifier's casing exactly, so the requested key carries the inner
    /// capitals "TPM" just as written.
    /// </summary>
    public static string deviceInfoTPMAvailable => GetLocalizedString(nameof(deviceInfoTPMAvailable));
    public static string layeredAuthTitle => GetLocalizedString(nameof(layeredAuthTitle));
    public static string biometricPromptGeneric => GetLocalizedString(nameof(biometricPromptGeneric));
    public static string mdlAlertUnenroll => GetLocalizedString(nameof(mdlAlertUnenroll));
    /// <summary>
    /// Only text comes back here. No minimum count or PIN rule is defined or checked by this
    /// property, and the same holds for the other pin-prefixed properties below.
    /// </summary>
    public static string pinUppercaseMinimum => GetLocalizedString(nameof(pinUppercaseMinimum));
    public static string deviceInfoSubsectionTitleAuthentication => GetLocalizedString(nameof(deviceInfoSubsectionTitleAuthentication));
    /// <summary>
    /// The string is returned as the lookup gives it. This getter joins no sentences and takes no
    /// arguments, so any joining or filling in of values is left to the caller.
    /// </summary>
    public static string twoSentencesConcatenatedWithSpace => GetLocalizedString(nameof(twoSentencesConcatenatedWithSpace));
    public static string pgpKeysTheKeyWasCreated => GetLocalizedString(nameof(pgpKeysTheKeyWasCreated));
    public static string importProgressBackToCode => GetLocalizedString(nameof(importProgressBackToCode));
    public static string wdl2RegisteringKey => GetLocalizedString(nameof(wdl2RegisteringKey));
    /// <summary>
    /// The digits in this name are only characters of the key string. Nothing in this getter checks
    /// a PIN length.
    /// </summary>
    public static string wdl2PinMustBeBetween6And8Digits => GetLocalizedString(nameof(wdl2PinMustBeBetween6And8Digits));
    public static string exportInProgress => GetLocalizedString(nameof(exportInProgress));
    public static string exportLabelViewQrOrCode => GetLocalizedString(nameof(exportLabelViewQrOrCode));
    public static string deviceInfoSoftwareCategoryUnknown => GetLocalizedString(nameof(deviceInfoSoftwareCategoryUnknown));
    public static string credentialViewItemMobileWithAlertAccessibilityText => GetLocalizedString(nameof(credentialViewItemMobileWithAlertAccessibilityText));
    /// <summary>
    /// A single string comes back for a single key. No count is taken here, so this property makes
    /// no choice between singular and plural forms.
    /// </summary>
    public static string pgpKeysPlural => GetLocalizedString(nameof(pgpKeysPlural));
    public static string wdlCreateFingerprint => GetLocalizedString(nameof(wdlCreateFingerprint));
    public static string authenticationPromptAgree => GetLocalizedString(nameof(authenticationPromptAgree));
    public static string onboardingViewLocatePasskeysNoPasskeysButton => GetLocalizedString(nameof(onboardingViewLocatePasskeysNoPasskeysButton));
    /// <summary>
    /// Any capitalisation in the displayed text comes from the returned string itself, because this
    /// getter does no upper-casing.
    /// </summary>
    public static string toastReportErrorCallToActionCapsExplicit => GetLocalizedString(nameof(toastReportErrorCallToActionCapsExplicit));
    public static string pgpKeysEmptyListInfo => GetLocalizedString(nameof(pgpKeysEmptyListInfo));
    /// <summary>
    /// "exportV3InProgress" and "exportInProgress" are distinct keys with separate lookups, so
    /// changing one has no effect on the other.
    /// </summary>
    public static string exportV3InProgress => GetLocalizedString(nameof(exportV3InProgress));
    public static string importFailureWithUnknownToken => GetLocalizedString(nameof(importFailureWithUnknownToken));
    public static string credentialSelectionTitle => GetLocalizedString(nameof(credentialSelectionTitle));
    public static string pgpKeysErrorConfiguringRepo => GetLocalizedString(nameof(pgpKeysErrorConfiguringRepo));
    public static string exportV3CameraActionTitle => GetLocalizedString(nameof(exportV3CameraActionTitle));
    public static string enrollmentSuccessMessage => GetLocalizedString(nameof(enrollmentSuccessMessage));
    public static string pgpKeysLabelCreated => GetLocalizedString(nameof(pgpKeysLabelCreated));
    /// <summary>
    /// "menuItemAbout" here and "mainWindowMenuAbout" further down request different keys even
    /// though their names look alike.
    /// </summary>
    public static string menuItemAbout => GetLocalizedString(nameof(menuItemAbout));
    public static string pinSpecialCharactersMinimum => GetLocalizedString(nameof(pinSpecialCharactersMinimum));
    public static string mdlEnrolledDeviceStatusActive => GetLocalizedString(nameof(mdlEnrolledDeviceStatusActive));
    public static string biometricOnlyBiometrics => GetLocalizedString(nameof(biometricOnlyBiometrics));
    public static string genericClipboardCopy => GetLocalizedString(nameof(genericClipboardCopy));
    public static string credentialViewItemWithAlertNoUserAccessibilityText => GetLocalizedString(nameof(credentialViewItemWithAlertNoUserAccessibilityText));
    public static string mdlTapToHide => GetLocalizedString(nameof(mdlTapToHide));
    public static string pgpKeysLabelOption => GetLocalizedString(nameof(pgpKeysLabelOption));
    public static string coreFailureResultVerificationTimedOut => GetLocalizedString(nameof(coreFailureResultVerificationTimedOut));
    public static string setupKeyRegisterKeyButton => GetLocalizedString(nameof(setupKeyRegisterKeyButton));
    /// <summary>
    /// No platform check runs in this getter. The property returns its text on any platform it is
    /// read on, and so does the Windows-named one below.
    /// </summary>
    public static string biometricPromptExportMacOS => GetLocalizedString(nameof(biometricPromptExportMacOS));
    public static string updateWindowReleaseNotesAccessibilityText => GetLocalizedString(nameof(updateWindowReleaseNotesAccessibilityText));
    public static string wdl2NewPINLabel => GetLocalizedString(nameof(wdl2NewPINLabel));
    /// <summary>
    /// The key starts with the capitals "TPM" exactly as written, unlike the lower-case start of
    /// most keys here. Whether case matters when matching is decided by GetLocalizedString.
    /// </summary>
    public static string TPMUnknownVersion => GetLocalizedString(nameof(TPMUnknownVersion));
    public static string registrationLinkInvalidAnotherDeviceMessage => GetLocalizedString(nameof(registrationLinkInvalidAnotherDeviceMessage));
    public static string onboardingViewPasskeyInstructionsDescDesktop => GetLocalizedString(nameof(onboardingViewPasskeyInstructionsDescDesktop));
    public static string codeInputSubTextSwitchToScanQRCode => GetLocalizedString(nameof(codeInputSubTextSwitchToScanQRCode));
    public static string pinLengthExactly => GetLocalizedString(nameof(pinLengthExactly));
    public static string updateExecuteFailed => GetLocalizedString(nameof(updateExecuteFailed));
    /// <summary>
    /// The lookup receives only the key, and no app name is passed in. Any name inserted into the
    /// message must be supplied by whoever uses the returned string.
    /// </summary>
    public static string authenticationPromptMessageWithAppName => GetLocalizedString(nameof(authenticationPromptMessageWithAppName));
    public static string pinDenyNumeric => GetLocalizedString(nameof(pinDenyNumeric));
    public static string alertRemindMeLater => GetLocalizedString(nameof(alertRemindMeLater));
    public static string pgpKeysTheKeyWasDeleted => GetLocalizedString(nameof(pgpKeysTheKeyWasDeleted));
    public static string deletePasskeyErrorOutage => GetLocalizedString(nameof(deletePasskeyErrorOutage));
    public static string errorReportCommentsHeader => GetLocalizedString(nameof(errorReportCommentsHeader));
    public static string pgpKeysRowLabelCreation => GetLocalizedString(nameof(pgpKeysRowLabelCreation));
    public static string menuItemMinimize => GetLocalizedString(nameof(menuItemMinimize));
    public static string passkeyViewMyPasskeysButton => GetLocalizedString(nameof(passkeyViewMyPasskeysButton));
    public static string enrollmentScanFinish => GetLocalizedString(nameof(enrollmentScanFinish));
    public static string softwareVersion => GetLocalizedString(nameof(softwareVersion));
    public static string credentialLoginUriCallToAction => GetLocalizedString(nameof(credentialLoginUriCallToAction));
    public static string settingsTitle => GetLocalizedString(nameof(settingsTitle));
    public static string securityKeyRemoveDuringAuth => GetLocalizedString(nameof(securityKeyRemoveDuringAuth));
    public static string decisionViewEnrollExisting => GetLocalizedString(nameof(decisionViewEnrollExisting));
    public static string pgpKeysErrorDuringCreate => GetLocalizedString(nameof(pgpKeysErrorDuringCreate));
    public static string windowsUpdateFound => GetLocalizedString(nameof(windowsUpdateFound));
    public static string mdlDesktopEnrollSuccessful => GetLocalizedString(nameof(mdlDesktopEnrollSuccessful));
    public static string wdl2DisplayNameToolTip => GetLocalizedString(nameof(wdl2DisplayNameToolTip));
    /// <summary>
    /// This property goes through the same lookup as every other one in the class. Nothing in this
    /// getter treats it differently.
    /// </summary>
    public static string ignoreMe => GetLocalizedString(nameof(ignoreMe));
    public static string onboardingViewSecureAccountDeviceDesc => GetLocalizedString(nameof(onboardingViewSecureAccountDeviceDesc));
    public static string onboardingViewReturnToPreviousStep => GetLocalizedString(nameof(onboardingViewReturnToPreviousStep));
    public static string credentialViewItemAlertAccessibilityText => GetLocalizedString(nameof(credentialViewItemAlertAccessibilityText));
    public static string enrollmentCredCacheMessage => GetLocalizedString(nameof(enrollmentCredCacheMessage));
    public static string wdl2GoBack => GetLocalizedString(nameof(wdl2GoBack));
    public static string settingsRowCreateTest => GetLocalizedString(nameof(settingsRowCreateTest));
    public static string coreFailureResultDeviceDeleted => GetLocalizedString(nameof(coreFailureResultDeviceDeleted));
    public static string exportV3AlertSubtitle => GetLocalizedString(nameof(exportV3AlertSubtitle));
    public static string exportGenericFailure => GetLocalizedString(nameof(exportGenericFailure));
    public static string deviceInfoSubsectionTitleJailbroken => GetLocalizedString(nameof(deviceInfoSubsectionTitleJailbroken));
    public static string onboardingViewSelectViewIntro => GetLocalizedString(nameof(onboardingViewSelectViewIntro));
    public static string credentialCardUserAccountAccessibilityText => GetLocalizedString(nameof(credentialCardUserAccountAccessibilityText));
    public static string credentialInfoRemoveFromDeviceButton => GetLocalizedString(nameof(credentialInfoRemoveFromDeviceButton));
    public static string onboardingViewNoPasskeysReturnButton => GetLocalizedString(nameof(onboardingViewNoPasskeysReturnButton));
    public static string enrollmentInProgressMessage => GetLocalizedString(nameof(enrollmentInProgressMessage));
    public static string TPMSettingsForceSoftware => GetLocalizedString(nameof(TPMSettingsForceSoftware));
    /// <summary>
    /// The trailing "2" is part of the key string. No numbered sequence of texts is assembled here.
    /// </summary>
    public static string wdl2FactoryResetKeyText2 => GetLocalizedString(nameof(wdl2FactoryResetKeyText2));
    public static string infoSectionCredentialUserDeletedTitle => GetLocalizedString(nameof(infoSectionCredentialUserDeletedTitle));
    public static string deviceInfoSubsectionTitleTenantDisplayName => GetLocalizedString(nameof(deviceInfoSubsectionTitleTenantDisplayName));
    public static string layeredAuthCode => GetLocalizedString(nameof(layeredAuthCode));
    public static string mdlDesktopOperationTimedOut => GetLocalizedString(nameof(mdlDesktopOperationTimedOut));
    public static string coreFailureResultNetworkError => GetLocalizedString(nameof(coreFailureResultNetworkError));
    public static string deviceInfoSubsectionTitleModel => GetLocalizedString(nameof(deviceInfoSubsectionTitleModel));
    public static string coreFailureResultBiometricsNotEnrolled => GetLocalizedString(nameof(coreFailureResultBiometricsNotEnrolled));
    public static string pinLengthMaximum => GetLocalizedString(nameof(pinLengthMaximum));
    public static string wdl2KeyCanBeUsed => GetLocalizedString(nameof(wdl2KeyCanBeUsed));
    public static string registrationAndSigningInvalidClientCertificates => GetLocalizedString(nameof(registrationAndSigningInvalidClientCertificates));
    public static string registrationSuccessfulMessageHaveMultipleDevices => GetLocalizedString(nameof(registrationSuccessfulMessageHaveMultipleDevices));
    public static string windowsDownloadStatusDownloading => GetLocalizedString(nameof(windowsDownloadStatusDownloading));
    public static string securityKeyInfoVendor => GetLocalizedString(nameof(securityKeyInfoVendor));
    public static string generatingLogsPopup => GetLocalizedString(nameof(generatingLogsPopup));
    public static string pinDenyLowercase => GetLocalizedString(nameof(pinDenyLowercase));
    /// <summary>
    /// The key starts with an upper-case letter exactly as written, because nameof copies the
    /// identifier unchanged.
    /// </summary>
    public static string ShutdownCompletelyAlertBody => GetLocalizedString(nameof(ShutdownCompletelyAlertBody));
    public static string securityKeyInfoContainsWDLKey => GetLocalizedString(nameof(securityKeyInfoContainsWDLKey));
    public static string credentialRefreshing => GetLocalizedString(nameof(credentialRefreshing));
    public static string editDLPINSuccess => GetLocalizedString(nameof(editDLPINSuccess));
    public static string coreFailureResultClientDenied => GetLocalizedString(nameof(coreFailureResultClientDenied));
    public static string mdlBackButton => GetLocalizedString(nameof(mdlBackButton));
    public static string mainWindowMenuRefresh => GetLocalizedString(nameof(mainWindowMenuRefresh));
    /// <summary>
    /// No count reaches this getter, so the returned string is whatever the lookup yields for the
    /// key alone. Putting a number into it is left to the caller.
    /// </summary>
    public static string importSuccessWithMultipleCredentialsCount => GetLocalizedString(nameof(importSuccessWithMultipleCredentialsCount));
    public static string addCredentialOptionsHaveEmail => GetLocalizedString(nameof(addCredentialOptionsHaveEmail));
    public static string wdl2ResetPIN => GetLocalizedString(nameof(wdl2ResetPIN));
    public static string exportV3Step2 => GetLocalizedString(nameof(exportV3Step2));
    public static string securityKeyInfoEmptyKey => GetLocalizedString(nameof(securityKeyInfoEmptyKey));
    public static string wdl2Cancel => GetLocalizedString(nameof(wdl2Cancel));
    public static string onboardingViewHaveRegistrationCode => GetLocalizedString(nameof(onboardingViewHaveRegistrationCode));
    public static string errorReportEmailPlaceholder => GetLocalizedString(nameof(errorReportEmailPlaceholder));
    public static string userFeedbackNamePlaceholder => GetLocalizedString(nameof(userFeedbackNamePlaceholder));
    /// <summary>
    /// Like the macOS-named property above, this returns its text with no check of the running
    /// platform.
    /// </summary>
    public static string biometricPromptWDLEnrollWindows => GetLocalizedString(nameof(biometricPromptWDLEnrollWindows));
    public static string credentialCardTenantNameAccessibilityText => GetLocalizedString(nameof(credentialCardTenantNameAccessibilityText));
    public static string promptDLRemoveDeviceWindows => GetLocalizedString(nameof(promptDLRemoveDeviceWindows));
    public static string exportV3Title => GetLocalizedString(nameof(exportV3Title));
    public static string initializationErrorAppCreatingInstance => GetLocalizedString(nameof(initializationErrorAppCreatingInstance));
    public static string registrationSuccessfulTitle => GetLocalizedString(nameof(registrationSuccessfulTitle));
    public static string passkeySuccessfullyCreatedDetail => GetLocalizedString(nameof(passkeySuccessfullyCreatedDetail));
    public static string fingerprintAuthRequired => GetLocalizedString(nameof(fingerprintAuthRequired));
    public static string macDLEnrollmentDisconnectDescription => GetLocalizedString(nameof(macDLEnrollmentDisconnectDescription));
    public static string mdlDesktopUnknownError => GetLocalizedString(nameof(mdlDesktopUnknownError));
    public static string coreFailureResultBiometricsTimedOut => GetLocalizedString(nameof(coreFailureResultBiometricsTimedOut));
    public static string mdlDesktopAuthenticateStepUp => GetLocalizedString(nameof(mdlDesktopAuthenticateStepUp));
    public static string deleteAlertBody => GetLocalizedString(nameof(deleteAlertBody));
    public static string importDuplicateCredentialError => GetLocalizedString(nameof(importDuplicateCredentialError));
    public static string editDLFaceOption => GetLocalizedString(nameof(editDLFaceOption));
    public static string mdlDesktopOperationCanceled => GetLocalizedString(nameof(mdlDesktopOperationCanceled));
    public static string infoSectionTitleCredentialHandle => GetLocalizedString(nameof(infoSectionTitleCredentialHandle));
    public static string emptyCredentialViewImportTitle => GetLocalizedString(nameof(emptyCredentialViewImportTitle));
    public static string credentialProcessing => GetLocalizedString(nameof(credentialProcessing));
    public static string pgpKeysSuccessConfiguringAllRepo => GetLocalizedString(nameof(pgpKeysSuccessConfiguringAllRepo));
    public static string wdl2Next => GetLocalizedString(nameof(wdl2Next));
    public static string aboutCopyrightNotice => GetLocalizedString(nameof(aboutCopyrightNotice));
    public static string toastFailureCallToActionDesktop => GetLocalizedString(nameof(toastFailureCallToActionDesktop));
    /// <summary>
    /// nameof yields the identifier exactly as spelled, so this is the precise key string sent to
    /// the lookup. Renaming the property would request a different key.
    /// </summary>
    public static string deletePasskeyErrorOfflie => GetLocalizedString(nameof(deletePasskeyErrorOfflie));
    public static string errorDLUnenrollWindows => GetLocalizedString(nameof(errorDLUnenrollWindows));
    public static string registrationAndSigningEnrollmentRequired => GetLocalizedString(nameof(registrationAndSigningEnrollmentRequired));
    public static string mdlEnrolledDeviceRowLabelName => GetLocalizedString(nameof(mdlEnrolledDeviceRowLabelName));
    public static string mdlEnrolledDeviceStatusOutOfSync => GetLocalizedString(nameof(mdlEnrolledDeviceStatusOutOfSync));
    public static string pgpKeysErrorMissingRepo => GetLocalizedString(nameof(pgpKeysErrorMissingRepo));
    public static string importFailureCredentialAlreadyExists => GetLocalizedString(nameof(importFailureCredentialAlreadyExists));
    public static string credentialCardUserNameAccessibilityText => GetLocalizedString(nameof(credentialCardUserNameAccessibilityText));
    public static string menuItemCreateTest => GetLocalizedString(nameof(menuItemCreateTest));
    public static string coreFailureResultSecurityKeyNotFound => GetLocalizedString(nameof(coreFailureResultSecurityKeyNotFound));
    public static string decisionViewNewToBI => GetLocalizedString(nameof(decisionViewNewToBI));
    public static string pgpKeysCloseButton => GetLocalizedString(nameof(pgpKeysCloseButton));
    public static string wdl2PINSaved => GetLocalizedString(nameof(wdl2PINSaved));
    /// <summary>
    /// The whole identifier becomes the key however long it is. nameof does not shorten it.
    /// </summary>
    public static string addCredentialFlowImportTypeSelectionCameraUnavailableButtonTextDescription => GetLocalizedString(nameof(addCredentialFlowImportTypeSelectionCameraUnavailableButtonTextDescription));
    /// <summary>
    /// Only the key is passed, so no tenant value is wrapped in parentheses here. The returned
    /// string is handed back as is.
    /// </summary>
    public static string passkeyViewTenantParentheses => GetLocalizedString(nameof(passkeyViewTenantParentheses));
    public static string mdlNotEnrolledMessage => GetLocalizedString(nameof(mdlNotEnrolledMessage));
    public static string credentialCardExportCallToAction => GetLocalizedString(nameof(credentialCardExportCallToAction));
    public static string importV3EnterCode => GetLocalizedString(nameof(importV3EnterCode));
    public static string extensionsSubsectionDesktopLoginEnrolled => GetLocalizedString(nameof(extensionsSubsectionDesktopLoginEnrolled));
    public static string networkErrorServiceUnavailable => GetLocalizedString(nameof(networkErrorServiceUnavailable));
    public static string menuItemsGenerateLogs => GetLocalizedString(nameof(menuItemsGenerateLogs));
    public static string coreFailureResultCredentialNotFound => GetLocalizedString(nameof(coreFailureResultCredentialNotFound));
    public static string importV3Step4 => GetLocalizedString(nameof(importV3Step4));
    public static string errorReportErrorMessageAccessibilityText => GetLocalizedString(nameof(errorReportErrorMessageAccessibilityText));
    public static string biometricVerificationUnsupported => GetLocalizedString(nameof(biometricVerificationUnsupported));
    public static string enrollmentCreatePINInfo => GetLocalizedString(nameof(enrollmentCreatePINInfo));
    public static string credentialCardCodeUsageCallToAction => GetLocalizedString(nameof(credentialCardCodeUsageCallToAction));
    public static string pgpKeysLabelCommitError => GetLocalizedString(nameof(pgpKeysLabelCommitError));
    public static string signingSuccessWithCredential => GetLocalizedString(nameof(signingSuccessWithCredential));
    public static string credentialSelectionItemWithUserAccessibilityText => GetLocalizedString(nameof(credentialSelectionItemWithUserAccessibilityText));
    public static string extensionsSubsectionTitleDesktopLogin => GetLocalizedString(nameof(extensionsSubsectionTitleDesktopLogin));
    public static string onboardingViewNoPasskeysDescription => GetLocalizedString(nameof(onboardingViewNoPasskeysDescription));
    public static string enrollmentFingerScan => GetLocalizedString(nameof(enrollmentFingerScan));
    public static string biometricOnlyFingerprintRecognition => GetLocalizedString(nameof(biometricOnlyFingerprintRecognition));
    public static string registrationFailureSubmitFeedback => GetLocalizedString(nameof(registrationFailureSubmitFeedback));
    public static string exportQRCodeAccessibilityText => GetLocalizedString(nameof(exportQRCodeAccessibilityText));
    public static string editDLFingerprintOption => GetLocalizedString(nameof(editDLFingerprintOption));
    public static string mdlAlertUnenrollTitle => GetLocalizedString(nameof(mdlAlertUnenrollTitle));
    public static string errorDLTenantId => GetLocalizedString(nameof(errorDLTenantId));
    public static string registrationAndSigningTokenExpired => GetLocalizedString(nameof(registrationAndSigningTokenExpired));
    public static string registrationRegisteringCredentialOnThisDevice => GetLocalizedString(nameof(registrationRegisteringCredentialOnThisDevice));
    public static string errorReportEmailHeader => GetLocalizedString(nameof(errorReportEmailHeader));
    public static string enrollmentScanAgain => GetLocalizedString(nameof(enrollmentScanAgain));
    public static string coreFailureResultBiometricsNotAvailable => GetLocalizedString(nameof(coreFailureResultBiometricsNotAvailable));
    public static string credentialSelectionItemWithUserNoEnterAccessibilityText => GetLocalizedString(nameof(credentialSelectionItemWithUserNoEnterAccessibilityText));
    public static string desktopLoginSettings => GetLocalizedString(nameof(desktopLoginSettings));
    public static string secureFleetUnregister => GetLocalizedString(nameof(secureFleetUnregister));
    public static string settingsRowCreateTestWithLoginButton => GetLocalizedString(nameof(settingsRowCreateTestWithLoginButton));
    public static string mdlDesktopEnrollRemove => GetLocalizedString(nameof(mdlDesktopEnrollRemove));
    public static string wdl2KeepKeyPluggedIn => GetLocalizedString(nameof(wdl2KeepKeyPluggedIn));
    public static string editDLEdit => GetLocalizedString(nameof(editDLEdit));
    public static string coreFailureResultChannelClosed => GetLocalizedString(nameof(coreFailureResultChannelClosed));
    public static string registrationAndSigningGenericFailure => GetLocalizedString(nameof(registrationAndSigningGenericFailure));
    public static string infoSectionCredentialViewInstructions => GetLocalizedString(nameof(infoSectionCredentialViewInstructions));
    public static string mdlUnenrollDeviceTitle => GetLocalizedString(nameof(mdlUnenrollDeviceTitle));
    public static string credentialCardTenantHandleAccessibilityText => GetLocalizedString(nameof(credentialCardTenantHandleAccessibilityText));
    public static string biometricOnlyStatusGestureFailed => GetLocalizedString(nameof(biometricOnlyStatusGestureFailed));
    public static string wdl2Close => GetLocalizedString(nameof(wdl2Close));
    public static string deviceInfoSubsectionTitleWatch => GetLocalizedString(nameof(deviceInfoSubsectionTitleWatch));
    public static string credentialCardExportQrCodeAccessibilityText => GetLocalizedString(nameof(credentialCardExportQrCodeAccessibilityText));
    public static string pgpKeysLabelNever => GetLocalizedString(nameof(pgpKeysLabelNever));
    public static string secureFleetTenantNumber => GetLocalizedString(nameof(secureFleetTenantNumber));
    public static string backButtonPromptMessageBottom => GetLocalizedString(nameof(backButtonPromptMessageBottom));
    public static string popoverSetUpTitle => GetLocalizedString(nameof(popoverSetUpTitle));
    /// <summary>
    /// As with the other numbered names, the final digit is just a character of the key. Nothing
    /// here relates it to a text without the digit.
    /// </summary>
    public static string enrollmentCredCacheInProgress2 => GetLocalizedString(nameof(enrollmentCredCacheInProgress2));
    public static string coreFailureResultUnknown => GetLocalizedString(nameof(coreFailureResultUnknown));
    public static string mainWindowMenuAbout => GetLocalizedString(nameof(mainWindowMenuAbout));
    public static string errorDLInternalError => GetLocalizedString(nameof(errorDLInternalError));
    public static string deviceInfoBitLockerDisabled => GetLocalizedString(nameof(deviceInfoBitLockerDisabled));
    /// <summary>
    /// The underscore is kept in the key, so the lookup is asked for "deviceInfo_yes" exactly.
    /// </summary>
    public static string deviceInfo_yes => GetLocalizedString(nameof(deviceInfo_yes));
    public static string scanQRCodeDescription => GetLocalizedString(nameof(scanQRCodeDescription));
    public static string exportV3ActionButton => GetLocalizedString(nameof(exportV3ActionButton));
    public static string passwordChangedFailure => GetLocalizedString(nameof(passwordChangedFailure));
    public static string deviceInfoVolumeError => GetLocalizedString(nameof(deviceInfoVolumeError));
    public static string fingerprintRetryScan => GetLocalizedString(nameof(fingerprintRetryScan));
    public static string mdlDesktopFailedDecodeScheme => GetLocalizedString(nameof(mdlDesktopFailedDecodeScheme));
    public static string mdlDesktopEnrollProgressComplete => GetLocalizedString(nameof(mdlDesktopEnrollProgressComplete));
    public static string coreFailureResultSelectPasskeyCanceled => GetLocalizedString(nameof(coreFailureResultSelectPasskeyCanceled));
    public static string windowsUpdateFailedToFinish => GetLocalizedString(nameof(windowsUpdateFailedToFinish));
    public static string deviceInfoSubsectionTitleBiometrics => GetLocalizedString(nameof(deviceInfoSubsectionTitleBiometrics));
    public static string iconTitleButtonUpdate => GetLocalizedString(nameof(iconTitleButtonUpdate));
    public static string pgpKeysYesDeleteKeyButton => GetLocalizedString(nameof(pgpKeysYesDeleteKeyButton));
    public static string decisionViewGenerate => GetLocalizedString(nameof(decisionViewGenerate));
    public static string registrationSuccessWithCredential => GetLocalizedString(nameof(registrationSuccessWithCredential));
    public static string importCameraPreviewAccessibilityText => GetLocalizedString(nameof(importCameraPreviewAccessibilityText));
    /// <summary>
    /// A new text is added by declaring one more property in this same shape. C# forbids two
    /// members with the same name across all parts of a partial class, so reusing an existing key
    /// name fails to compile rather than shadowing the older entry.
    /// </summary>
    public static string editDLPINTryAgain => GetLocalizedString(nameof(editDLPINTryAgain));
}
