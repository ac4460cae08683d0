/*
 * Exposes a fixed set of UI texts as static read-only properties, each of which passes one
 * constant key to Language.GetLocalizedString and returns that call's result unchanged. The class
 * stores nothing, so every property read repeats the lookup, and a caller that keeps the returned
 * string keeps that value even if a later read would return something else. No property depends on
 * another, and no order of reads is needed. With nullable annotations enabled, the declared string
 * type tells callers to expect a non-null value, but whether that holds depends entirely on
 * GetLocalizedString.
 */
#nullable enable
using System.Runtime.CompilerServices;

namespace KmLocalization
{
    /// <summary>
    /// A class for getting localized strings
    /// </summary>
    public partial class Localization
    {
        /// <summary>
        /// Each getter's key literal is spelled exactly like its property name, and the literal
        /// alone decides which entry is fetched. Renaming a property through a refactoring tool
        /// leaves the quoted key unchanged, and editing only the key changes the text without any
        /// compile error. For example, changing "infoSectionRootFingerprintCopySuccess" here to
        /// another spelling still builds, and any mismatch shows up only at run time.
        /// </summary>
        public static string infoSectionRootFingerprintCopySuccess { get { return Language.GetLocalizedString("infoSectionRootFingerprintCopySuccess"); } }
        /// <summary>
        /// There is no backing field, cache or lazy value, so reading this property twice calls
        /// GetLocalizedString twice. In a loop of 100 reads that means 100 lookups. Callers on hot
        /// paths can read it once and reuse the string, accepting that the stored copy will not
        /// follow later lookups.
        /// </summary>
        public static string registrationFailureServiceUnavailable { get { return Language.GetLocalizedString("registrationFailureServiceUnavailable"); } }
        public static string deviceInfoBitLockerError { get { return Language.GetLocalizedString("deviceInfoBitLockerError"); } }
        public static string onboardingViewLocatePasskeysHavePasskeyButton { get { return Language.GetLocalizedString("onboardingViewLocatePasskeysHavePasskeyButton"); } }
        public static string onboardingViewNewToBI { get { return Language.GetLocalizedString("onboardingViewNewToBI"); } }
        /// <summary>
        /// Long names carry no length rule here, because the key is just a string literal. The
        /// entry the lookup finds must use this exact key, character for character, including the
        /// mixed case of each word.
        /// </summary>
        public static string addCredentialFlowImportTypeSelectionKeyboardButtonText { get { return Language.GetLocalizedString("addCredentialFlowImportTypeSelectionKeyboardButtonText"); } }
        public static string toastOpenLinkCallToActionCaps { get { return Language.GetLocalizedString("toastOpenLinkCallToActionCaps"); } }
        /// <summary>
        /// The string is returned exactly as the lookup gives it, with no formatting, trimming or
        /// substitution in this getter. Any progress number or other value shown with this text
        /// must be added by the caller.
        /// </summary>
        public static string deletePasskeyProgress { get { return Language.GetLocalizedString("deletePasskeyProgress"); } }
        public static string secureFleetMenuTitle { get { return Language.GetLocalizedString("secureFleetMenuTitle"); } }
        public static string registrationAndSigningNotFound { get { return Language.GetLocalizedString("registrationAndSigningNotFound"); } }
        public static string deviceInfoSoftwareCategoryAntiVirus { get { return Language.GetLocalizedString("deviceInfoSoftwareCategoryAntiVirus"); } }
        public static string deviceInfoError { get { return Language.GetLocalizedString("deviceInfoError"); } }
        public static string onboardingViewPasskeyInstructionsTitle { get { return Language.GetLocalizedString("onboardingViewPasskeyInstructionsTitle"); } }
        public static string enrollmentCreatePIN { get { return Language.GetLocalizedString("enrollmentCreatePIN"); } }
        public static string mdlDesktopAuthenticateUnlock { get { return Language.GetLocalizedString("mdlDesktopAuthenticateUnlock"); } }
        public static string windowsDownloadStatusConnecting { get { return Language.GetLocalizedString("windowsDownloadStatusConnecting"); } }
        /// <summary>
        /// Short prefixes such as wdl2 and mdl are copied into the key unchanged. A new entry in
        /// one of these groups must repeat the prefix exactly in both the property name and the
        /// literal, or the lookup goes to a different key.
        /// </summary>
        public static string wdl2PINSaveFailed { get { return Language.GetLocalizedString("wdl2PINSaveFailed"); } }
        public static string onboardingViewPasskeyKeeperTitle { get { return Language.GetLocalizedString("onboardingViewPasskeyKeeperTitle"); } }
        public static string coreSuccessResultPolicyAllowWithMessage { get { return Language.GetLocalizedString("coreSuccessResultPolicyAllowWithMessage"); } }
        public static string securityKeyInfoSetUpButton { get { return Language.GetLocalizedString("securityKeyInfoSetUpButton"); } }
        public static string exportCopyCodeAccessibilityText { get { return Language.GetLocalizedString("exportCopyCodeAccessibilityText"); } }
        /// <summary>
        /// No try or catch surrounds any lookup. If GetLocalizedString throws for a key, the
        /// exception reaches the code that read the property at the moment of the read.
        /// </summary>
        public static string errorReportTitle { get { return Language.GetLocalizedString("errorReportTitle"); } }
        public static string versionRetirementToast { get { return Language.GetLocalizedString("versionRetirementToast"); } }
        public static string exportV3ActionTitle { get { return Language.GetLocalizedString("exportV3ActionTitle"); } }
        public static string mdlDesktopLoginFailed { get { return Language.GetLocalizedString("mdlDesktopLoginFailed"); } }
        public static string mdlEnrollScanCancelButton { get { return Language.GetLocalizedString("mdlEnrollScanCancelButton"); } }
        public static string biometricOnlyUnableToStart { get { return Language.GetLocalizedString("biometricOnlyUnableToStart"); } }
        public static string registrationFailureUnableToRegisterCredential { get { return Language.GetLocalizedString("registrationFailureUnableToRegisterCredential"); } }
        public static string registerNewCredentialDescriptionSubText { get { return Language.GetLocalizedString("registerNewCredentialDescriptionSubText"); } }
        public static string aboutPasskeyInfoHeader { get { return Language.GetLocalizedString("aboutPasskeyInfoHeader"); } }
        public static string promptDLUnenrollWindows { get { return Language.GetLocalizedString("promptDLUnenrollWindows"); } }
        public static string importProgressBackToCamera { get { return Language.GetLocalizedString("importProgressBackToCamera"); } }
        /// <summary>
        /// Only a getter is declared, so no code can assign a replacement string through this
        /// class. Changing the text shown means changing what the lookup returns for this key, not
        /// this property.
        /// </summary>
        public static string appName { get { return Language.GetLocalizedString("appName"); } }
        public static string emptyCredentialViewRegisterDescription { get { return Language.GetLocalizedString("emptyCredentialViewRegisterDescription"); } }
        public static string returnHome { get { return Language.GetLocalizedString("returnHome"); } }
        public static string emptyCredentialViewRetryButton { get { return Language.GetLocalizedString("emptyCredentialViewRetryButton"); } }
        public static string pgpKeysLabelCreateKey { get { return Language.GetLocalizedString("pgpKeysLabelCreateKey"); } }
        public static string errorReportCancelButton { get { return Language.GetLocalizedString("errorReportCancelButton"); } }
        public static string deviceInfoSoftwareCategoryFirewall { get { return Language.GetLocalizedString("deviceInfoSoftwareCategoryFirewall"); } }
        public static string updateDownloadProgressMessage { get { return Language.GetLocalizedString("updateDownloadProgressMessage"); } }
        public static string errorReportNameHeader { get { return Language.GetLocalizedString("errorReportNameHeader"); } }
        public static string enrollmentErrorMessage { get { return Language.GetLocalizedString("enrollmentErrorMessage"); } }
        public static string decisionViewNothingLeft { get { return Language.GetLocalizedString("decisionViewNothingLeft"); } }
        /// <summary>
        /// Properties take no arguments, so any count that belongs with this label must be supplied
        /// and combined by the caller. This getter returns the same lookup result no matter how
        /// many items exist.
        /// </summary>
        public static string pgpKeysLabelKeysCount { get { return Language.GetLocalizedString("pgpKeysLabelKeysCount"); } }
        public static string pgpKeysSignAllRepo { get { return Language.GetLocalizedString("pgpKeysSignAllRepo"); } }
        public static string pgpKeysErrorMissingUserName { get { return Language.GetLocalizedString("pgpKeysErrorMissingUserName"); } }
        public static string pgpKeysLabelExpires { get { return Language.GetLocalizedString("pgpKeysLabelExpires"); } }
        /// <summary>
        /// Unlike most keys, this one begins with a capital letter, and the literal keeps that
        /// capital. Lowering the first letter in either the property name or the key would break
        /// the match between the two.
        /// </summary>
        public static string TPMSettingsSoftwareWarning { get { return Language.GetLocalizedString("TPMSettingsSoftwareWarning"); } }
        public static string errorDLJoinAzure { get { return Language.GetLocalizedString("errorDLJoinAzure"); } }
        public static string registrationLinkInvalidTitle { get { return Language.GetLocalizedString("registrationLinkInvalidTitle"); } }
        public static string importLabelNoCodeInstructions { get { return Language.GetLocalizedString("importLabelNoCodeInstructions"); } }
        public static string mdlButtonDeleteAllEnrollment { get { return Language.GetLocalizedString("mdlButtonDeleteAllEnrollment"); } }
        public static string credentialSelectionItemWithAlertWithUserAccessibilityText { get { return Language.GetLocalizedString("credentialSelectionItemWithAlertWithUserAccessibilityText"); } }
        public static string completeDesktopLogin { get { return Language.GetLocalizedString("completeDesktopLogin"); } }
        public static string importV3Step3 { get { return Language.GetLocalizedString("importV3Step3"); } }
        public static string pgpKeysFieldSelectRepositoryPath { get { return Language.GetLocalizedString("pgpKeysFieldSelectRepositoryPath"); } }
        public static string pgpKeysErrorInvalidRepo { get { return Language.GetLocalizedString("pgpKeysErrorInvalidRepo"); } }
        public static string iconTitleButtonInfo { get { return Language.GetLocalizedString("iconTitleButtonInfo"); } }
        public static string enrollmentDeleteScanAgain { get { return Language.GetLocalizedString("enrollmentDeleteScanAgain"); } }
        public static string mdlEnrolledDeviceRowLabelStatus { get { return Language.GetLocalizedString("mdlEnrolledDeviceRowLabelStatus"); } }
        /// <summary>
        /// The digit inside this name is part of the key text and nothing more. No code here counts
        /// or checks the length of any code being copied.
        /// </summary>
        public static string genericClipboardCopy9DigitCode { get { return Language.GetLocalizedString("genericClipboardCopy9DigitCode"); } }
        public static string deviceInfoSoftwareStatusError { get { return Language.GetLocalizedString("deviceInfoSoftwareStatusError"); } }
        public static string onboardingViewSelectPathTitleDesktop { get { return Language.GetLocalizedString("onboardingViewSelectPathTitleDesktop"); } }
        public static string mdlDeleteAllEnrolledDevicesTitle { get { return Language.GetLocalizedString("mdlDeleteAllEnrolledDevicesTitle"); } }
        public static string securityKeyInfoModel { get { return Language.GetLocalizedString("securityKeyInfoModel"); } }
        public static string wdl2FactoryResetKeySuccess { get { return Language.GetLocalizedString("wdl2FactoryResetKeySuccess"); } }
        public static string credentialViewAddCredentialTip { get { return Language.GetLocalizedString("credentialViewAddCredentialTip"); } }
        public static string aboutPasskeyAboutButton { get { return Language.GetLocalizedString("aboutPasskeyAboutButton"); } }
        public static string updateNoneAvailable { get { return Language.GetLocalizedString("updateNoneAvailable"); } }
        public static string quitCompletelyAlertBody { get { return Language.GetLocalizedString("quitCompletelyAlertBody"); } }
        public static string windowsDownloadMessage { get { return Language.GetLocalizedString("windowsDownloadMessage"); } }
        public static string mdlEnrolledDeviceStatusError { get { return Language.GetLocalizedString("mdlEnrolledDeviceStatusError"); } }
        public static string enrollOnBehalfParsingError { get { return Language.GetLocalizedString("enrollOnBehalfParsingError"); } }
        public static string editPINMatchMessage { get { return Language.GetLocalizedString("editPINMatchMessage"); } }
        public static string securityKeyInfoBackButton { get { return Language.GetLocalizedString("securityKeyInfoBackButton"); } }
        public static string deleteAlertTitle { get { return Language.GetLocalizedString("deleteAlertTitle"); } }
        public static string addCredentialFlowImportTypeSelectionCameraNotSupportedOnDeviceButtonTextDescription { get { return Language.GetLocalizedString("addCredentialFlowImportTypeSelectionCameraNotSupportedOnDeviceButtonTextDescription"); } }
        public static string toastDismissCallToActionCaps { get { return Language.GetLocalizedString("toastDismissCallToActionCaps"); } }
        public static string infoSectionCredentialDeviceDeletedDescription { get { return Language.GetLocalizedString("infoSectionCredentialDeviceDeletedDescription"); } }
        public static string deviceInfoSoftwareStatusUnknown { get { return Language.GetLocalizedString("deviceInfoSoftwareStatusUnknown"); } }
        public static string webView2InstallNotFound { get { return Language.GetLocalizedString("webView2InstallNotFound"); } }
        public static string wdl2KeySetupSuccessOnBehalf { get { return Language.GetLocalizedString("wdl2KeySetupSuccessOnBehalf"); } }
        public static string credentialSelectionItemWithAlertWithUserNoEnterAccessibilityText { get { return Language.GetLocalizedString("credentialSelectionItemWithAlertWithUserNoEnterAccessibilityText"); } }
        public static string exportLabelCodeExpiration { get { return Language.GetLocalizedString("exportLabelCodeExpiration"); } }
        public static string registerNewCredentialDescription { get { return Language.GetLocalizedString("registerNewCredentialDescription"); } }
        public static string pgpKeysLabelRepository { get { return Language.GetLocalizedString("pgpKeysLabelRepository"); } }
        public static string deviceInfoSoftwareStatusExpired { get { return Language.GetLocalizedString("deviceInfoSoftwareStatusExpired"); } }
        public static string errorReportNamePlaceholder { get { return Language.GetLocalizedString("errorReportNamePlaceholder"); } }
        /// <summary>
        /// Because the members are static, reading them needs no Localization instance and touches
        /// no per-instance state. Menu code can therefore read these values directly at any point.
        /// </summary>
        public static string menuItemCloseWindow { get { return Language.GetLocalizedString("menuItemCloseWindow"); } }
        public static string menuItemCopy { get { return Language.GetLocalizedString("menuItemCopy"); } }
        public static string menuItemUpdates { get { return Language.GetLocalizedString("menuItemUpdates"); } }
        public static string accessibilityItemToastInfo { get { return Language.GetLocalizedString("accessibilityItemToastInfo"); } }
        public static string deviceInfoSoftwareStatusSnoozed { get { return Language.GetLocalizedString("deviceInfoSoftwareStatusSnoozed"); } }
        public static string biometricOnlyStatusGestureError { get { return Language.GetLocalizedString("biometricOnlyStatusGestureError"); } }
        public static string wdl2SelfEnrollDisabledToolTip { get { return Language.GetLocalizedString("wdl2SelfEnrollDisabledToolTip"); } }
        public static string enrollmentConfirmPIN { get { return Language.GetLocalizedString("enrollmentConfirmPIN"); } }
        public static string pgpKeysPlaceholderCompany { get { return Language.GetLocalizedString("pgpKeysPlaceholderCompany"); } }
        public static string errorDLAzureADEnroll { get { return Language.GetLocalizedString("errorDLAzureADEnroll"); } }
        public static string mdlOneDesktopLogin { get { return Language.GetLocalizedString("mdlOneDesktopLogin"); } }
        public static string quitCompletelyAlertTitle { get { return Language.GetLocalizedString("quitCompletelyAlertTitle"); } }
        public static string deviceInfoWindowsSystemDrive { get { return Language.GetLocalizedString("deviceInfoWindowsSystemDrive"); } }
        public static string onboardingViewLocatePasskeysDescription { get { return Language.GetLocalizedString("onboardingViewLocatePasskeysDescription"); } }
        public static string fingerprintNotCentered { get { return Language.GetLocalizedString("fingerprintNotCentered"); } }
        public static string secureFleetRealmID { get { return Language.GetLocalizedString("secureFleetRealmID"); } }
        public static string importV3Step2Subtitle { get { return Language.GetLocalizedString("importV3Step2Subtitle"); } }
        public static string enrollmentFingerprint { get { return Language.GetLocalizedString("enrollmentFingerprint"); } }
        public static string enrollmentCredentialMismatchError { get { return Language.GetLocalizedString("enrollmentCredentialMismatchError"); } }
        public static string enrollmentCredCacheContinue { get { return Language.GetLocalizedString("enrollmentCredCacheContinue"); } }
        public static string mdlEnrolledDevicesLabel { get { return Language.GetLocalizedString("mdlEnrolledDevicesLabel"); } }
        public static string aboutPasskeyTrustedDevicesListDescription { get { return Language.GetLocalizedString("aboutPasskeyTrustedDevicesListDescription"); } }
        public static string sendFeedbackCommentsHeader { get { return Language.GetLocalizedString("sendFeedbackCommentsHeader"); } }
        public static string pgpKeysButtonViewDetails { get { return Language.GetLocalizedString("pgpKeysButtonViewDetails"); } }
        /// <summary>
        /// Result texts such as this one are plain lookups as well. Mapping an actual outcome to
        /// the right property is left to the caller, because nothing here inspects any result
        /// value.
        /// </summary>
        public static string coreFailureResultSelectPasskeyTimedOut { get { return Language.GetLocalizedString("coreFailureResultSelectPasskeyTimedOut"); } }
        public static string biometricOnlyFacialRecognition { get { return Language.GetLocalizedString("biometricOnlyFacialRecognition"); } }
        public static string wdl2SetupKey { get { return Language.GetLocalizedString("wdl2SetupKey"); } }
        public static string deviceInfoTPMNotAvailable { get { return Language.GetLocalizedString("deviceInfoTPMNotAvailable"); } }
        public static string credentialViewItemNoUserAccessibilityText { get { return Language.GetLocalizedString("credentialViewItemNoUserAccessibilityText"); } }
        public static string mdlButtonDesktopLogins { get { return Language.GetLocalizedString("mdlButtonDesktopLogins"); } }
        public static string pgpKeysLabelCommitsWereSigned { get { return Language.GetLocalizedString("pgpKeysLabelCommitsWereSigned"); } }
        public static string secureFleetStopCollecting { get { return Language.GetLocalizedString("secureFleetStopCollecting"); } }
        public static string windowsDownloadStatusInstallingUpdate { get { return Language.GetLocalizedString("windowsDownloadStatusInstallingUpdate"); } }
        public static string importV3Remaining { get { return Language.GetLocalizedString("importV3Remaining"); } }
        public static string onboardingViewEnrollExisting { get { return Language.GetLocalizedString("onboardingViewEnrollExisting"); } }
        public static string mdlUnenrollDeviceSubtitle { get { return Language.GetLocalizedString("mdlUnenrollDeviceSubtitle"); } }
        public static string credentialCardAboutThisCredentialCallToAction { get { return Language.GetLocalizedString("credentialCardAboutThisCredentialCallToAction"); } }
        public static string pgpKeysRowLabelFingerprint { get { return Language.GetLocalizedString("pgpKeysRowLabelFingerprint"); } }
        public static string deletePasskeyErrorTimeout { get { return Language.GetLocalizedString("deletePasskeyErrorTimeout"); } }
        public static string accessibilityItemToastWarning { get { return Language.GetLocalizedString("accessibilityItemToastWarning"); } }
        public static string wdl2EnrollPasskeyMenuItem { get { return Language.GetLocalizedString("wdl2EnrollPasskeyMenuItem"); } }
        public static string deviceInfoSoftwareCategoryAntiMalware { get { return Language.GetLocalizedString("deviceInfoSoftwareCategoryAntiMalware"); } }
        public static string inlineToastCredentialImportSuccess { get { return Language.GetLocalizedString("inlineToastCredentialImportSuccess"); } }
        public static string mdlDesktopAlreadyEnrolled { get { return Language.GetLocalizedString("mdlDesktopAlreadyEnrolled"); } }
        public static string credentialSelectionItemWithAlertNoUserAccessibilityText { get { return Language.GetLocalizedString("credentialSelectionItemWithAlertNoUserAccessibilityText"); } }
        public static string coreFailureResultVerificationCanceled { get { return Language.GetLocalizedString("coreFailureResultVerificationCanceled"); } }
        public static string pgpKeysBackButton { get { return Language.GetLocalizedString("pgpKeysBackButton"); } }
        public static string accessibilityItemDraraFen { get { return Language.GetLocalizedString("accessibilityItemDraraFen"); } }
        public static string wdl2KeySetupGenericError { get { return Language.GetLocalizedString("wdl2KeySetupGenericError"); } }
        public static string settingsRowAbout { get { return Language.GetLocalizedString("settingsRowAbout"); } }
        public static string pgpKeysButtonSetRepository { get { return Language.GetLocalizedString("pgpKeysButtonSetRepository"); } }
        public static string importLabelScanQRCode { get { return Language.GetLocalizedString("importLabelScanQRCode"); } }
        public static string onboardingViewPasskeyInstructionsDescMobile { get { return Language.GetLocalizedString("onboardingViewPasskeyInstructionsDescMobile"); } }
        /// <summary>
        /// This getter enforces no PIN length. Any lower or upper bound that the returned sentence
        /// describes must be checked by the code that validates the PIN, and any numbers placed
        /// into the text must come from the caller.
        /// </summary>
        public static string pinLengthBetween { get { return Language.GetLocalizedString("pinLengthBetween"); } }
        public static string registrationReturnHome { get { return Language.GetLocalizedString("registrationReturnHome"); } }
        public static string deviceInfoSubsectionTitleTenantHandle { get { return Language.GetLocalizedString("deviceInfoSubsectionTitleTenantHandle"); } }
        public static string addCredentialFlowImportTypeSelectionCallToAction { get { return Language.GetLocalizedString("addCredentialFlowImportTypeSelectionCallToAction"); } }
        public static string enrollmentPINMatch { get { return Language.GetLocalizedString("enrollmentPINMatch"); } }
        public static string biometricOnlySetupBiometrics { get { return Language.GetLocalizedString("biometricOnlySetupBiometrics"); } }
        public static string exportV3CancelButton { get { return Language.GetLocalizedString("exportV3CancelButton"); } }
        public static string decisionViewStep2Subtitle { get { return Language.GetLocalizedString("decisionViewStep2Subtitle"); } }
        public static string exportLabelOr { get { return Language.GetLocalizedString("exportLabelOr"); } }
        public static string importButtonScanQRCode { get { return Language.GetLocalizedString("importButtonScanQRCode"); } }
        public static string credentialInfoSectionTitleHeader { get { return Language.GetLocalizedString("credentialInfoSectionTitleHeader"); } }
        public static string addCredentialFlowCloseButton { get { return Language.GetLocalizedString("addCredentialFlowCloseButton"); } }
        public static string menuItemSelectAll { get { return Language.GetLocalizedString("menuItemSelectAll"); } }
        public static string exportV3SuccessToast { get { return Language.GetLocalizedString("exportV3SuccessToast"); } }
        public static string biometricOnlyLabelScanYourFingerprint { get { return Language.GetLocalizedString("biometricOnlyLabelScanYourFingerprint"); } }
        public static string importButtonCancel { get { return Language.GetLocalizedString("importButtonCancel"); } }
        public static string registerNewCredentialCallToAction { get { return Language.GetLocalizedString("registerNewCredentialCallToAction"); } }
        public static string flowDLClose { get { return Language.GetLocalizedString("flowDLClose"); } }
        public static string enrollmentFingerScanMessage { get { return Language.GetLocalizedString("enrollmentFingerScanMessage"); } }
        /// <summary>
        /// Cancel and close texts are only labels. Reading them triggers no action, and the only
        /// call each getter makes is the lookup.
        /// </summary>
        public static string credentialSelectionCancelLogin { get { return Language.GetLocalizedString("credentialSelectionCancelLogin"); } }
        public static string menuHelpTitle { get { return Language.GetLocalizedString("menuHelpTitle"); } }
        public static string addCredentialFlowImportTypeSelectionCameraCallToAction { get { return Language.GetLocalizedString("addCredentialFlowImportTypeSelectionCameraCallToAction"); } }
        public static string addCredentialFlowBackButtonToImportChoice { get { return Language.GetLocalizedString("addCredentialFlowBackButtonToImportChoice"); } }
        public static string editDLUnenroll { get { return Language.GetLocalizedString("editDLUnenroll"); } }
        public static string genericClipboardCopyTenantHandle { get { return Language.GetLocalizedString("genericClipboardCopyTenantHandle"); } }
        public static string deviceInfoSubsectionTitleUserEmail { get { return Language.GetLocalizedString("deviceInfoSubsectionTitleUserEmail"); } }
        public static string scanQRCodeCameraAccessDenied { get { return Language.GetLocalizedString("scanQRCodeCameraAccessDenied"); } }
        public static string enrollmentRDPError { get { return Language.GetLocalizedString("enrollmentRDPError"); } }
        public static string secureFleetSuccessToast { get { return Language.GetLocalizedString("secureFleetSuccessToast"); } }
        public static string coreFailureResultBiometricsCanceled { get { return Language.GetLocalizedString("coreFailureResultBiometricsCanceled"); } }
        public static string menuItemHide { get { return Language.GetLocalizedString("menuItemHide"); } }
        public static string registrationFailureTryAgain { get { return Language.GetLocalizedString("registrationFailureTryAgain"); } }
        public static string deviceInfoVolume { get { return Language.GetLocalizedString("deviceInfoVolume"); } }
        public static string enrollmentScanComplete { get { return Language.GetLocalizedString("enrollmentScanComplete"); } }
        public static string pgpKeysLabelConfigureRepoEmail { get { return Language.GetLocalizedString("pgpKeysLabelConfigureRepoEmail"); } }
        public static string registrationFailureAlreadyRegistered { get { return Language.GetLocalizedString("registrationFailureAlreadyRegistered"); } }
        public static string registrationAndSigningInvalidToken { get { return Language.GetLocalizedString("registrationAndSigningInvalidToken"); } }
        public static string infoSectionTitleCreatedAt { get { return Language.GetLocalizedString("infoSectionTitleCreatedAt"); } }
        public static string onboardingViewNext { get { return Language.GetLocalizedString("onboardingViewNext"); } }
        public static string aboutPasskeyTrustedDevicesListHeader { get { return Language.GetLocalizedString("aboutPasskeyTrustedDevicesListHeader"); } }
        public static string pgpKeysCancelButton { get { return Language.GetLocalizedString("pgpKeysCancelButton"); } }
        public static string aboutPasskeyDeleteButton { get { return Language.GetLocalizedString("aboutPasskeyDeleteButton"); } }
        public static string coreFailureResultUserSuspended { get { return Language.GetLocalizedString("coreFailureResultUserSuspended"); } }
        public static string toastGoToLinkCallToAction { get { return Language.GetLocalizedString("toastGoToLinkCallToAction"); } }
        public static string networkErrorConnectionTimeout { get { return Language.GetLocalizedString("networkErrorConnectionTimeout"); } }
        public static string enrollmentSuccessMessageNotCached { get { return Language.GetLocalizedString("enrollmentSuccessMessageNotCached"); } }
        /// <summary>
        /// The key is taken as written. Whatever spelling appears in the literal must also appear
        /// in the stored entries for the lookup to match.
        /// </summary>
        public static string mdlDekstopVerificationError { get { return Language.GetLocalizedString("mdlDekstopVerificationError"); } }
        public static string pgpKeysDeleteKeyConfirmation { get { return Language.GetLocalizedString("pgpKeysDeleteKeyConfirmation"); } }
        public static string mdlTapToUnlock { get { return Language.GetLocalizedString("mdlTapToUnlock"); } }
        public static string wdl2MultipleKeysSubtitle { get { return Language.GetLocalizedString("wdl2MultipleKeysSubtitle"); } }
        public static string infoSectionCredentialUserSuspendedDescription { get { return Language.GetLocalizedString("infoSectionCredentialUserSuspendedDescription"); } }
        public static string enrollmentFingerprintMessage { get { return Language.GetLocalizedString("enrollmentFingerprintMessage"); } }
        public static string windowsDownloadStatusVerifyInstall { get { return Language.GetLocalizedString("windowsDownloadStatusVerifyInstall"); } }
        public static string onboardingViewSelectPathNewPasskey { get { return Language.GetLocalizedString("onboardingViewSelectPathNewPasskey"); } }
        public static string sendFeedbackSubmitButton { get { return Language.GetLocalizedString("sendFeedbackSubmitButton"); } }
        public static string credentialViewItemWithUserNoEnterAccessibilityText { get { return Language.GetLocalizedString("credentialViewItemWithUserNoEnterAccessibilityText"); } }
        public static string iconTitleButtonClose { get { return Language.GetLocalizedString("iconTitleButtonClose"); } }
        public static string pgpKeysDeleteThisKeyButton { get { return Language.GetLocalizedString("pgpKeysDeleteThisKeyButton"); } }
        public static string mdlResyncDeviceButton { get { return Language.GetLocalizedString("mdlResyncDeviceButton"); } }
        public static string credentialSelectionWindowTitle { get { return Language.GetLocalizedString("credentialSelectionWindowTitle"); } }
        public static string menuItemInstallUpdate { get { return Language.GetLocalizedString("menuItemInstallUpdate"); } }
        public static string menuItemRefreshCredentials { get { return Language.GetLocalizedString("menuItemRefreshCredentials"); } }
        public static string successfulDLUnenrollWindows { get { return Language.GetLocalizedString("successfulDLUnenrollWindows"); } }
        public static string errorDLUnenrollAzureAD { get { return Language.GetLocalizedString("errorDLUnenrollAzureAD"); } }
        public static string fingerprintPlaceFinger { get { return Language.GetLocalizedString("fingerprintPlaceFinger"); } }
        public static string pgpKeysNoCancelButton { get { return Language.GetLocalizedString("pgpKeysNoCancelButton"); } }
        public static string pgpKeysLabelEmailAddress { get { return Language.GetLocalizedString("pgpKeysLabelEmailAddress"); } }
        public static string iconTitleButtonInstall { get { return Language.GetLocalizedString("iconTitleButtonInstall"); } }
        public static string enrollmentUnused { get { return Language.GetLocalizedString("enrollmentUnused"); } }
        public static string menuItemCut { get { return Language.GetLocalizedString("menuItemCut"); } }
        public static string windowsDownloadInvalidVersion { get { return Language.GetLocalizedString("windowsDownloadInvalidVersion"); } }
        public static string wdl2MultipleKeysTitle { get { return Language.GetLocalizedString("wdl2MultipleKeysTitle"); } }
        public static string deviceInfoSubsectionTitleDeviceType { get { return Language.GetLocalizedString("deviceInfoSubsectionTitleDeviceType"); } }
        /// <summary>
        /// Choosing between a single-item and a multiple-item wording is not done here. The caller
        /// decides which property to read based on its own count, and this getter always asks for
        /// the same key.
        /// </summary>
        public static string credentialViewCountMultiple { get { return Language.GetLocalizedString("credentialViewCountMultiple"); } }
        public static string userFeedbackSubmissionFailureMessage { get { return Language.GetLocalizedString("userFeedbackSubmissionFailureMessage"); } }
        public static string versionRetirementTitle { get { return Language.GetLocalizedString("versionRetirementTitle"); } }
        public static string editDLTitle { get { return Language.GetLocalizedString("editDLTitle"); } }
        public static string menuIconAccessibilityText { get { return Language.GetLocalizedString("menuIconAccessibilityText"); } }
        public static string decisionViewScan { get { return Language.GetLocalizedString("decisionViewScan"); } }
        public static string exportLabelScanQrUsingCamera { get { return Language.GetLocalizedString("exportLabelScanQrUsingCamera"); } }
        public static string onboardingViewSecureAccountNextButton { get { return Language.GetLocalizedString("onboardingViewSecureAccountNextButton"); } }
        /// <summary>
        /// The order of the properties has no effect, because each one is self-contained. A new
        /// entry can go anywhere in the list, as long as its name is unique within the class and
        /// its key literal matches the stored entry.
        /// </summary>
        public static string enrollmentFingerScanMessageComplete { get { return Language.GetLocalizedString("enrollmentFingerScanMessageComplete"); } }
    }
}
