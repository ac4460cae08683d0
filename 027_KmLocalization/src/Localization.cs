/*
 * Exposes user-facing text as static, read-only string properties on a partial class, each of
 * which passes a fixed key to Language.GetLocalizedString and returns that call's result
 * unchanged. Each key literal matches its property name character for character, so callers write
 * a member such as Localization.alertOkay instead of a raw key. Every property is
 * expression-bodied, so the lookup runs again on each read and nothing is cached here. The
 * properties share no state and do not depend on one another, so they can be read in any order,
 * and their order in the class has no meaning.
 */
namespace KmLocalization;

public partial class Localization
{
    /// <summary>
    /// The property name and the quoted key are two separate pieces of text. A rename done with a
    /// refactoring tool changes only the name, so the property goes on reading the old entry.
    /// Editing only the string changes which entry the property returns. Keep the two identical, as
    /// every property in this class does.
    /// </summary>
    public static string credentialSelectionItemNoUserAccessibilityText => Language.GetLocalizedString("credentialSelectionItemNoUserAccessibilityText");
    /// <summary>
    /// None of these properties has a setter, so callers cannot assign text through them. The value
    /// a caller sees can change only through what GetLocalizedString returns at the moment of the
    /// read.
    /// </summary>
    public static string menuItemEnableAutoProxy => Language.GetLocalizedString("menuItemEnableAutoProxy");
    /// <summary>
    /// The properties are static, so a caller reads them through the class name and needs no
    /// instance. No constructor or setup call is needed before the first read.
    /// </summary>
    public static string aboutTitle => Language.GetLocalizedString("aboutTitle");
    public static string onboardingViewLocatePasskeysTitle => Language.GetLocalizedString("onboardingViewLocatePasskeysTitle");
    public static string enrollInDesktopLogin => Language.GetLocalizedString("enrollInDesktopLogin");
    /// <summary>
    /// exportV3AlertYes and alertYes further down pass different keys, so they read different
    /// entries. Editing the text behind one leaves the other unchanged, even where the two names
    /// look related.
    /// </summary>
    public static string exportV3AlertYes => Language.GetLocalizedString("exportV3AlertYes");
    public static string biometricOnlyExceededMaxFingerprintAttempts => Language.GetLocalizedString("biometricOnlyExceededMaxFingerprintAttempts");
    public static string wdl2Exit => Language.GetLocalizedString("wdl2Exit");
    /// <summary>
    /// The underscore is part of the key and goes to GetLocalizedString exactly as written.
    /// Changing this name to match the casing style of its neighbours would also mean changing the
    /// key, or the lookup would ask for an entry under a new name.
    /// </summary>
    public static string deviceInfo_false => Language.GetLocalizedString("deviceInfo_false");
    public static string passkeyViewSecureAccountLoginsDescription => Language.GetLocalizedString("passkeyViewSecureAccountLoginsDescription");
    public static string updateErrorHash => Language.GetLocalizedString("updateErrorHash");
    /// <summary>
    /// The getter has no try/catch, so any exception thrown by GetLocalizedString reaches the code
    /// that reads this property. The same holds for every property in the class.
    /// </summary>
    public static string failedToLoadProfiles => Language.GetLocalizedString("failedToLoadProfiles");
    public static string updateWindowReleaseNotesLabel => Language.GetLocalizedString("updateWindowReleaseNotesLabel");
    public static string flowDLFinishEnrollment => Language.GetLocalizedString("flowDLFinishEnrollment");
    public static string importGenericFailure => Language.GetLocalizedString("importGenericFailure");
    public static string deviceInfoSubsectionTitlePassword => Language.GetLocalizedString("deviceInfoSubsectionTitlePassword");
    public static string onboardingViewSelectPathTitleMobile => Language.GetLocalizedString("onboardingViewSelectPathTitleMobile");
    public static string coreFailureResultBiometricsCanceledOrTimedOut => Language.GetLocalizedString("coreFailureResultBiometricsCanceledOrTimedOut");
    public static string deviceInfoLoginProviderName => Language.GetLocalizedString("deviceInfoLoginProviderName");
    /// <summary>
    /// This name spells the code type "Qr", while scanQRCodeCallToAction spells it "QR". Each key
    /// is passed with exactly the casing it has here. Changing the casing in only the property name
    /// or only the string breaks the match between them.
    /// </summary>
    public static string scanQrCodeButton => Language.GetLocalizedString("scanQrCodeButton");
    public static string menuItemPaste => Language.GetLocalizedString("menuItemPaste");
    public static string webView2InstallOfflinePrompt => Language.GetLocalizedString("webView2InstallOfflinePrompt");
    public static string wdl2ResetPINMenuItem => Language.GetLocalizedString("wdl2ResetPINMenuItem");
    public static string deviceInfoBiometricsAvailable => Language.GetLocalizedString("deviceInfoBiometricsAvailable");
    public static string fingerprintSwipeTooShort => Language.GetLocalizedString("fingerprintSwipeTooShort");
    public static string biometricPromptWDLUnEnrollWindows => Language.GetLocalizedString("biometricPromptWDLUnEnrollWindows");
    public static string pgpKeysLabelManageKey => Language.GetLocalizedString("pgpKeysLabelManageKey");
    public static string errorDLInvalidAuthType => Language.GetLocalizedString("errorDLInvalidAuthType");
    public static string wdl2GoToMainMenu => Language.GetLocalizedString("wdl2GoToMainMenu");
    public static string onboardingViewBack => Language.GetLocalizedString("onboardingViewBack");
    public static string pgpKeysPlaceholderKeyDescription => Language.GetLocalizedString("pgpKeysPlaceholderKeyDescription");
    public static string deviceInfoSubsectionTitleTenantId => Language.GetLocalizedString("deviceInfoSubsectionTitleTenantId");
    public static string sendFeedbackContentAccessibilityText => Language.GetLocalizedString("sendFeedbackContentAccessibilityText");
    public static string enrollmentScanNotStarted => Language.GetLocalizedString("enrollmentScanNotStarted");
    public static string menuItemBringAllToFront => Language.GetLocalizedString("menuItemBringAllToFront");
    public static string menuItemAllowSilentUpdates => Language.GetLocalizedString("menuItemAllowSilentUpdates");
    public static string wdl2ResetSecurityKeyMenuItem => Language.GetLocalizedString("wdl2ResetSecurityKeyMenuItem");
    /// <summary>
    /// Like every getter here, this one returns the looked-up string as is. It adds no user or app
    /// details, so any text that must include such values has to be built by the caller.
    /// </summary>
    public static string registrationSuccessfulMessageYouCanNowUseDraraFen => Language.GetLocalizedString("registrationSuccessfulMessageYouCanNowUseDraraFen");
    public static string onboardingViewNoPasskeysTitle => Language.GetLocalizedString("onboardingViewNoPasskeysTitle");
    public static string addCredentialFlowCancelButton => Language.GetLocalizedString("addCredentialFlowCancelButton");
    public static string editDLPINOption => Language.GetLocalizedString("editDLPINOption");
    public static string credentialCardNoUserAccessibilityText => Language.GetLocalizedString("credentialCardNoUserAccessibilityText");
    public static string biometricOnlyStatusGestureCanceled => Language.GetLocalizedString("biometricOnlyStatusGestureCanceled");
    public static string importButtonGoBack => Language.GetLocalizedString("importButtonGoBack");
    public static string biometricPromptGenericMacOS => Language.GetLocalizedString("biometricPromptGenericMacOS");
    public static string enrollmentInitializing => Language.GetLocalizedString("enrollmentInitializing");
    public static string enrollmentCredCacheError => Language.GetLocalizedString("enrollmentCredCacheError");
    public static string pgpKeysLabelKeyCommentWithoutOptional => Language.GetLocalizedString("pgpKeysLabelKeyCommentWithoutOptional");
    public static string importV3Step1Subtitle => Language.GetLocalizedString("importV3Step1Subtitle");
    public static string securityKeyInfoUser => Language.GetLocalizedString("securityKeyInfoUser");
    /// <summary>
    /// This property and scanQRCodeSubTextAccessDenied1 differ only by the trailing digit, and that
    /// digit is part of the key. They are two separate entries. Merging them or dropping the digit
    /// would change which text one group of callers gets.
    /// </summary>
    public static string scanQRCodeSubTextAccessDenied => Language.GetLocalizedString("scanQRCodeSubTextAccessDenied");
    public static string reachabilityStatusOffline => Language.GetLocalizedString("reachabilityStatusOffline");
    public static string codeInputCallToAction => Language.GetLocalizedString("codeInputCallToAction");
    public static string mdlEnrollScanTitle => Language.GetLocalizedString("mdlEnrollScanTitle");
    public static string emptyCredentialViewFailureDescription => Language.GetLocalizedString("emptyCredentialViewFailureDescription");
    public static string pgpKeysLabelActivitySpinner => Language.GetLocalizedString("pgpKeysLabelActivitySpinner");
    public static string errorDLJoinNone => Language.GetLocalizedString("errorDLJoinNone");
    public static string wdl2CanRemoveKey => Language.GetLocalizedString("wdl2CanRemoveKey");
    public static string onboardingViewSecureAccountDeviceGetStarted => Language.GetLocalizedString("onboardingViewSecureAccountDeviceGetStarted");
    public static string scanQRCodeSubTextAccessDenied1 => Language.GetLocalizedString("scanQRCodeSubTextAccessDenied1");
    public static string pinLowercaseMinimum => Language.GetLocalizedString("pinLowercaseMinimum");
    public static string coreFailureResultBiometricsLidClosed => Language.GetLocalizedString("coreFailureResultBiometricsLidClosed");
    public static string importDeviceDropdownAccessibilityText => Language.GetLocalizedString("importDeviceDropdownAccessibilityText");
    public static string deviceInfoSubsectionTitleSecureEnclave => Language.GetLocalizedString("deviceInfoSubsectionTitleSecureEnclave");
    public static string alertNo => Language.GetLocalizedString("alertNo");
    /// <summary>
    /// The getter takes no arguments and does no formatting. If a caller needs a number in the
    /// text, such as a byte count during a download, it must insert that value into the string it
    /// gets back.
    /// </summary>
    public static string windowsDownloadStatusDownloadingBytes => Language.GetLocalizedString("windowsDownloadStatusDownloadingBytes");
    public static string pinLengthMinimum => Language.GetLocalizedString("pinLengthMinimum");
    public static string importModeInfoText => Language.GetLocalizedString("importModeInfoText");
    public static string versionRetirementCallToAction => Language.GetLocalizedString("versionRetirementCallToAction");
    public static string knowledgebaseArticleInvalidState => Language.GetLocalizedString("knowledgebaseArticleInvalidState");
    public static string deviceInfoSubsectionTitleUserDisplayName => Language.GetLocalizedString("deviceInfoSubsectionTitleUserDisplayName");
    public static string addCredentialFlowImportTypeSelectionCameraButtonText => Language.GetLocalizedString("addCredentialFlowImportTypeSelectionCameraButtonText");
    public static string iconTitleButtonDelete => Language.GetLocalizedString("iconTitleButtonDelete");
    public static string mdlEnrolledDeviceRowLabelEnrolled => Language.GetLocalizedString("mdlEnrolledDeviceRowLabelEnrolled");
    public static string menuItemUpdateInProgress => Language.GetLocalizedString("menuItemUpdateInProgress");
    public static string accessibilityItemToastError => Language.GetLocalizedString("accessibilityItemToastError");
    /// <summary>
    /// The digit 9 here is only part of the identifier and the key. Nothing in this class checks or
    /// enforces the length of any code, so changing an input length elsewhere does not change this
    /// property.
    /// </summary>
    public static string importLabelEnter9DigitCode => Language.GetLocalizedString("importLabelEnter9DigitCode");
    public static string emptyCredentialViewCallToAction => Language.GetLocalizedString("emptyCredentialViewCallToAction");
    /// <summary>
    /// Each read makes its own lookup call. For example, a dialog that reads alertYes, alertNo and
    /// alertCancel makes three calls to GetLocalizedString, and reading alertYes twice makes two
    /// calls for that one property.
    /// </summary>
    public static string alertYes => Language.GetLocalizedString("alertYes");
    public static string userFeedbackEmailPlaceholder => Language.GetLocalizedString("userFeedbackEmailPlaceholder");
    public static string editDLPINErrorMessage => Language.GetLocalizedString("editDLPINErrorMessage");
    public static string wdl2SetupKeyFor => Language.GetLocalizedString("wdl2SetupKeyFor");
    public static string enrollmentPINNoMatchMessage => Language.GetLocalizedString("enrollmentPINNoMatchMessage");
    public static string importV3Step2 => Language.GetLocalizedString("importV3Step2");
    public static string onboardingViewSecureAccountDeviceEnterSetupCode => Language.GetLocalizedString("onboardingViewSecureAccountDeviceEnterSetupCode");
    public static string popoverSetUpBody => Language.GetLocalizedString("popoverSetUpBody");
    public static string pgpKeysErrorDuringDelete => Language.GetLocalizedString("pgpKeysErrorDuringDelete");
    public static string secureFleetCredential => Language.GetLocalizedString("secureFleetCredential");
    public static string biometricOnlySwitchFactor => Language.GetLocalizedString("biometricOnlySwitchFactor");
    public static string inlineToastCredentialExportSuccess => Language.GetLocalizedString("inlineToastCredentialExportSuccess");
    public static string editDLVerifyPIN => Language.GetLocalizedString("editDLVerifyPIN");
    public static string extensionsSubsectionDesktopLoginNotEnrolled => Language.GetLocalizedString("extensionsSubsectionDesktopLoginNotEnrolled");
    public static string mdlDesktopFailedToGetPassword => Language.GetLocalizedString("mdlDesktopFailedToGetPassword");
    public static string enrollmentInProgress2 => Language.GetLocalizedString("enrollmentInProgress2");
    public static string wdlConfigureFingerprint => Language.GetLocalizedString("wdlConfigureFingerprint");
    /// <summary>
    /// The property takes no count, so it cannot choose wording from a number on its own. A caller
    /// that shows a count must decide, for example when the count is 1, which property to read.
    /// Nothing here looks at the value.
    /// </summary>
    public static string credentialViewCountSingle => Language.GetLocalizedString("credentialViewCountSingle");
    public static string deviceInfoSubsectionTitleRealmDisplayName => Language.GetLocalizedString("deviceInfoSubsectionTitleRealmDisplayName");
    public static string deviceInfoSubsectionTitleIncremental => Language.GetLocalizedString("deviceInfoSubsectionTitleIncremental");
    public static string menuItemShowAll => Language.GetLocalizedString("menuItemShowAll");
    public static string deviceInfoSubsectionTitleSecurityPatch => Language.GetLocalizedString("deviceInfoSubsectionTitleSecurityPatch");
    public static string onboardingViewSecureAccountTitle => Language.GetLocalizedString("onboardingViewSecureAccountTitle");
    /// <summary>
    /// wdl2xDigitPIN and wdl2xDigitPINToolTip are separate keys that share a prefix. Each property
    /// passes its full key, and no key is built from parts, so searching for a key string finds the
    /// one property that uses it.
    /// </summary>
    public static string wdl2xDigitPIN => Language.GetLocalizedString("wdl2xDigitPIN");
    public static string wdl2KeyCanBeManaged => Language.GetLocalizedString("wdl2KeyCanBeManaged");
    public static string authenticationAlertMessageManual => Language.GetLocalizedString("authenticationAlertMessageManual");
    public static string credentialViewRefreshEntitlementsTip => Language.GetLocalizedString("credentialViewRefreshEntitlementsTip");
    public static string credentialCardCodeUsageCallToActionNoToken => Language.GetLocalizedString("credentialCardCodeUsageCallToActionNoToken");
    public static string exportV3Step3 => Language.GetLocalizedString("exportV3Step3");
    public static string updateWindowMessage => Language.GetLocalizedString("updateWindowMessage");
    public static string updateEnrollmentNotification => Language.GetLocalizedString("updateEnrollmentNotification");
    public static string fingerprintVerified => Language.GetLocalizedString("fingerprintVerified");
    public static string credentialCardWithUserAccessibilityText => Language.GetLocalizedString("credentialCardWithUserAccessibilityText");
    public static string generateLogsSuccess => Language.GetLocalizedString("generateLogsSuccess");
    public static string deviceInfoSectionTitleHeader => Language.GetLocalizedString("deviceInfoSectionTitleHeader");
    public static string credentialViewAddCredentialAccessibilityText => Language.GetLocalizedString("credentialViewAddCredentialAccessibilityText");
    public static string fingerprintNotRecognized => Language.GetLocalizedString("fingerprintNotRecognized");
    public static string pgpKeysSingular => Language.GetLocalizedString("pgpKeysSingular");
    public static string wdl2xDigitPINToolTip => Language.GetLocalizedString("wdl2xDigitPINToolTip");
    public static string importLabelNoCodePrompt => Language.GetLocalizedString("importLabelNoCodePrompt");
    public static string addCredentialFlowNextButton => Language.GetLocalizedString("addCredentialFlowNextButton");
    public static string enrollmentSuccess => Language.GetLocalizedString("enrollmentSuccess");
    public static string pgpKeysPlaceholderEMail => Language.GetLocalizedString("pgpKeysPlaceholderEMail");
    public static string secureFleetDeleteAlertSubtitle => Language.GetLocalizedString("secureFleetDeleteAlertSubtitle");
    public static string flowDLCancelExit => Language.GetLocalizedString("flowDLCancelExit");
    public static string exportLabelTypeInCode => Language.GetLocalizedString("exportLabelTypeInCode");
    public static string passkeySuccessfullyCreated => Language.GetLocalizedString("passkeySuccessfullyCreated");
    public static string exportV3Step2Subtitle => Language.GetLocalizedString("exportV3Step2Subtitle");
    public static string wdl2FactoryResetKeyTitle => Language.GetLocalizedString("wdl2FactoryResetKeyTitle");
    public static string pgpKeysLabelKeyExpiration => Language.GetLocalizedString("pgpKeysLabelKeyExpiration");
    public static string deviceInfoBitLockerEnabled => Language.GetLocalizedString("deviceInfoBitLockerEnabled");
    public static string webView2InstallPrompt => Language.GetLocalizedString("webView2InstallPrompt");
    public static string wdl2ResetPINToolTip => Language.GetLocalizedString("wdl2ResetPINToolTip");
    public static string enrollmentPINLength => Language.GetLocalizedString("enrollmentPINLength");
    public static string menuItemSubmitFeedback => Language.GetLocalizedString("menuItemSubmitFeedback");
    public static string decisionViewStep1Subtitle => Language.GetLocalizedString("decisionViewStep1Subtitle");
    /// <summary>
    /// pinDenyUppercase, pinLowercaseMinimum and pinLengthMinimum only return text. No PIN is read,
    /// measured or checked in this class.
    /// </summary>
    public static string pinDenyUppercase => Language.GetLocalizedString("pinDenyUppercase");
    public static string deviceInfoSubsectionTitleAppVersion => Language.GetLocalizedString("deviceInfoSubsectionTitleAppVersion");
    public static string infoSectionCredentialUserDeletedDescription => Language.GetLocalizedString("infoSectionCredentialUserDeletedDescription");
    public static string extensionsSectionTitleHeader => Language.GetLocalizedString("extensionsSectionTitleHeader");
    public static string popoverLoginButtonBody => Language.GetLocalizedString("popoverLoginButtonBody");
    public static string credentialCardSetUpOtherDevicesCallToAction => Language.GetLocalizedString("credentialCardSetUpOtherDevicesCallToAction");
    public static string pgpKeysErrorInvalidEMailAddress => Language.GetLocalizedString("pgpKeysErrorInvalidEMailAddress");
    public static string deviceInfoLoginProviderGUID => Language.GetLocalizedString("deviceInfoLoginProviderGUID");
    public static string updateErrorVerifyTrust => Language.GetLocalizedString("updateErrorVerifyTrust");
    public static string enrollmentScanPercent => Language.GetLocalizedString("enrollmentScanPercent");
    public static string wdl2StatusKeyDetected => Language.GetLocalizedString("wdl2StatusKeyDetected");
    public static string popoverLoginButtonTitle => Language.GetLocalizedString("popoverLoginButtonTitle");
    public static string editDLUnenrollOption => Language.GetLocalizedString("editDLUnenrollOption");
    public static string pgpKeysTitle => Language.GetLocalizedString("pgpKeysTitle");
    public static string pgpKeysButtonBrowse => Language.GetLocalizedString("pgpKeysButtonBrowse");
    public static string pgpKeysPlaceholderName => Language.GetLocalizedString("pgpKeysPlaceholderName");
    public static string securityKeyInfoContainsKey => Language.GetLocalizedString("securityKeyInfoContainsKey");
    public static string authenticationActivityIndicatorMessage => Language.GetLocalizedString("authenticationActivityIndicatorMessage");
    public static string credentialInfoRemoveFromComputerButton => Language.GetLocalizedString("credentialInfoRemoveFromComputerButton");
    public static string mdlDesktopEnrollmentFailedTryAgain => Language.GetLocalizedString("mdlDesktopEnrollmentFailedTryAgain");
    public static string biometricOnlyLabelHelloUser => Language.GetLocalizedString("biometricOnlyLabelHelloUser");
    public static string platformPromotionCallToActionDesktop => Language.GetLocalizedString("platformPromotionCallToActionDesktop");
    public static string infoSectionCredentialDeletedDescription => Language.GetLocalizedString("infoSectionCredentialDeletedDescription");
    public static string mdlTapToLogin => Language.GetLocalizedString("mdlTapToLogin");
    public static string errorDLDeviceId => Language.GetLocalizedString("errorDLDeviceId");
    public static string layeredAuthEnterCode => Language.GetLocalizedString("layeredAuthEnterCode");
    public static string mainWindowMenuReport => Language.GetLocalizedString("mainWindowMenuReport");
    public static string infoSectionCredentialUserSuspendedTitle => Language.GetLocalizedString("infoSectionCredentialUserSuspendedTitle");
    public static string onboardingViewSecureAccountDeviceTitle => Language.GetLocalizedString("onboardingViewSecureAccountDeviceTitle");
    public static string credentialViewItemWithAlertWithUserAccessibilityText => Language.GetLocalizedString("credentialViewItemWithAlertWithUserAccessibilityText");
    public static string importNoCamera => Language.GetLocalizedString("importNoCamera");
    public static string infoSectionCredentialInvalidDescription => Language.GetLocalizedString("infoSectionCredentialInvalidDescription");
    public static string pgpKeysErrorMissingEMailAddress => Language.GetLocalizedString("pgpKeysErrorMissingEMailAddress");
    /// <summary>
    /// reachabilityStatusOffline and this property are two full keys, not a base key plus a suffix
    /// added at run time. Each reads its own entry.
    /// </summary>
    public static string reachabilityStatusOfflineDescription => Language.GetLocalizedString("reachabilityStatusOfflineDescription");
    public static string aboutDraraFenLogoAccessibilityText => Language.GetLocalizedString("aboutDraraFenLogoAccessibilityText");
    public static string aboutPasskeyScanQRCodeButton => Language.GetLocalizedString("aboutPasskeyScanQRCodeButton");
    public static string appContextMenuReportIssue => Language.GetLocalizedString("appContextMenuReportIssue");
    public static string errorReportSubmitButton => Language.GetLocalizedString("errorReportSubmitButton");
    public static string aboutCompanyAttribution => Language.GetLocalizedString("aboutCompanyAttribution");
    public static string scanQRCodeCallToAction => Language.GetLocalizedString("scanQRCodeCallToAction");
    public static string fingerprintPrompt => Language.GetLocalizedString("fingerprintPrompt");
    public static string mdlEnrollScanDesktopCode => Language.GetLocalizedString("mdlEnrollScanDesktopCode");
    public static string menuWindowTitle => Language.GetLocalizedString("menuWindowTitle");
    /// <summary>
    /// This is the only key here that starts with an uppercase letter. It is passed with that
    /// casing, so keep the property name and the string matching exactly, even if the neighbouring
    /// names use a different style.
    /// </summary>
    public static string TPMSettingsTitle => Language.GetLocalizedString("TPMSettingsTitle");
    public static string importSuccessWithSingleCredential => Language.GetLocalizedString("importSuccessWithSingleCredential");
    public static string onboardingViewGetStarted => Language.GetLocalizedString("onboardingViewGetStarted");
    public static string importButtonEnter9DigitCode => Language.GetLocalizedString("importButtonEnter9DigitCode");
    /// <summary>
    /// A caller that saves the returned string in a field or control keeps that exact value. Only a
    /// new read of the property runs the lookup again.
    /// </summary>
    public static string alertCancel => Language.GetLocalizedString("alertCancel");
    public static string mdlDeleteAllEnrolledDevicesSubtitle => Language.GetLocalizedString("mdlDeleteAllEnrolledDevicesSubtitle");
    public static string menuItemQuitCompletely => Language.GetLocalizedString("menuItemQuitCompletely");
    public static string alertOkay => Language.GetLocalizedString("alertOkay");
    public static string enrollmentInUse => Language.GetLocalizedString("enrollmentInUse");
    public static string addCredentialFlowImportTypeSelectionCameraUnavailableButtonTextHeading => Language.GetLocalizedString("addCredentialFlowImportTypeSelectionCameraUnavailableButtonTextHeading");
    public static string iconTitleButtonRetirementInfo => Language.GetLocalizedString("iconTitleButtonRetirementInfo");
    public static string errorDLEnrollNotConnected => Language.GetLocalizedString("errorDLEnrollNotConnected");
    public static string mdlTapToStepUp => Language.GetLocalizedString("mdlTapToStepUp");
    public static string menuItemRedo => Language.GetLocalizedString("menuItemRedo");
    public static string importV3Subtitle => Language.GetLocalizedString("importV3Subtitle");
    public static string exportV3Step1 => Language.GetLocalizedString("exportV3Step1");
    public static string passwordChangedSuccess => Language.GetLocalizedString("passwordChangedSuccess");
    public static string wdl2FactoryResetKeyText1 => Language.GetLocalizedString("wdl2FactoryResetKeyText1");
    public static string pgpKeysLabelCredential => Language.GetLocalizedString("pgpKeysLabelCredential");
    public static string wdl2FactoryResetKeyFailed => Language.GetLocalizedString("wdl2FactoryResetKeyFailed");
    public static string onboardingViewNothingLeftToDo => Language.GetLocalizedString("onboardingViewNothingLeftToDo");
    public static string credentialViewItemMobileWithoutAlertAccessibilityText => Language.GetLocalizedString("credentialViewItemMobileWithoutAlertAccessibilityText");
    public static string importInProgress => Language.GetLocalizedString("importInProgress");
    public static string deviceInfoSoftwareCategory => Language.GetLocalizedString("deviceInfoSoftwareCategory");
    public static string alertUpdate => Language.GetLocalizedString("alertUpdate");
    public static string windowsDownloadTitle => Language.GetLocalizedString("windowsDownloadTitle");
    public static string wdl2EnterNewPIN => Language.GetLocalizedString("wdl2EnterNewPIN");
    public static string credentialsTableTitle => Language.GetLocalizedString("credentialsTableTitle");
    public static string userFeedbackSubmissionSuccessMessage => Language.GetLocalizedString("userFeedbackSubmissionSuccessMessage");
    public static string deviceInfoSubsectionTitleManufacturer => Language.GetLocalizedString("deviceInfoSubsectionTitleManufacturer");
    public static string deviceInfoSubsectionTitleSecuritySoftware => Language.GetLocalizedString("deviceInfoSubsectionTitleSecuritySoftware");
    public static string fingerprintRemoveAndRetry => Language.GetLocalizedString("fingerprintRemoveAndRetry");
    public static string pgpKeysAddKey => Language.GetLocalizedString("pgpKeysAddKey");
    public static string menuItemHideOthers => Language.GetLocalizedString("menuItemHideOthers");
    public static string biometricOnlyStatusBiometricUnavailable => Language.GetLocalizedString("biometricOnlyStatusBiometricUnavailable");
    public static string enrollmentConfirmPINMessage => Language.GetLocalizedString("enrollmentConfirmPINMessage");
    public static string importCodeAccessibilityText => Language.GetLocalizedString("importCodeAccessibilityText");
    public static string importLabelOr => Language.GetLocalizedString("importLabelOr");
    public static string passkeyDetailsHeader => Language.GetLocalizedString("passkeyDetailsHeader");
    public static string menuEditTitle => Language.GetLocalizedString("menuEditTitle");
    public static string securityKeyInfoSerialNumber => Language.GetLocalizedString("securityKeyInfoSerialNumber");
    public static string menuItemDelete => Language.GetLocalizedString("menuItemDelete");
    public static string exportV3Step1Subtitle => Language.GetLocalizedString("exportV3Step1Subtitle");
    public static string biometricOnlyFingerprintDriverHung => Language.GetLocalizedString("biometricOnlyFingerprintDriverHung");
    public static string deviceInfoDisabled => Language.GetLocalizedString("deviceInfoDisabled");
    public static string versionRetirementToastWithInfo => Language.GetLocalizedString("versionRetirementToastWithInfo");
    public static string registrationLinkInvalidSorryMessage => Language.GetLocalizedString("registrationLinkInvalidSorryMessage");
    /// <summary>
    /// To add an entry, follow the same pattern: a static expression-bodied property whose name
    /// equals its key. Adding a property only names a key and adds no text itself. A second
    /// property with a name already used in this class, in any of its partial declarations, will
    /// not compile.
    /// </summary>
    public static string aboutApplicationIdAccessibilityText => Language.GetLocalizedString("aboutApplicationIdAccessibilityText");
}
