/*
 * Exposes the application's localized UI text as static members of the partial Localization class,
 * each of which forwards a fixed resource key to the Language class and returns whatever that call
 * gives back. Plain text entries are read-only string properties whose getter calls
 * Language.GetLocalizedString on every read, so nothing is cached and each read reflects what
 * Language returns at that moment. Count-dependent entries are properties of type Func<decimal,
 * string>. Reading one performs no lookup; only invoking the returned delegate calls
 * Language.GetLocalizedPlural with the key and the count. No state is kept in these members, and
 * they need no particular call order among themselves.
 */
using System;

namespace KmLocalization
{

    public partial class Localization
    {
        /// <summary>
        /// Every string property here follows one pattern: an expression-bodied getter that passes
        /// a string literal key to Language.GetLocalizedString. The literal is independent of the
        /// property name. Renaming the property alone leaves the lookup unchanged, while editing
        /// the literal alone changes which entry is requested.
        /// </summary>
        public static string pgpKeysInvalidExpirationDate => Language.GetLocalizedString("pgpKeysInvalidExpirationDate");
        /// <summary>
        /// Because the getter runs on each access, a caller that copies menuFileTitle into a field
        /// keeps the text from that moment. Reading the property again is what picks up whatever
        /// Language returns now.
        /// </summary>
        public static string menuFileTitle => Language.GetLocalizedString("menuFileTitle");
        public static string deviceInfoSubsectionTitleSdk => Language.GetLocalizedString("deviceInfoSubsectionTitleSdk");
        public static string onboardingViewContinueInBrowser => Language.GetLocalizedString("onboardingViewContinueInBrowser");
        public static string exportLabelPending => Language.GetLocalizedString("exportLabelPending");
        public static string biometricPromptExport => Language.GetLocalizedString("biometricPromptExport");
        public static string alertDelete => Language.GetLocalizedString("alertDelete");
        public static string updateWindowHeader => Language.GetLocalizedString("updateWindowHeader");
        public static string biometricVerificationUnavailable => Language.GetLocalizedString("biometricVerificationUnavailable");
        public static string deviceInfoSoftwareStatus => Language.GetLocalizedString("deviceInfoSoftwareStatus");
        /// <summary>
        /// The key is passed in full as written and is not built from shorter parts, so the
        /// resource entry must carry exactly this long name.
        /// </summary>
        public static string platformPromotionCallToActionViewAvailablePlatforms => Language.GetLocalizedString("platformPromotionCallToActionViewAvailablePlatforms");
        public static string pgpKeysCreateButton => Language.GetLocalizedString("pgpKeysCreateButton");
        public static string pgpKeysDeleteButton => Language.GetLocalizedString("pgpKeysDeleteButton");
        public static string registrationLinkInvalidContactAdmin => Language.GetLocalizedString("registrationLinkInvalidContactAdmin");
        public static string deviceInfoWindowsSystemDriveError => Language.GetLocalizedString("deviceInfoWindowsSystemDriveError");
        public static string biometricPromptShort => Language.GetLocalizedString("biometricPromptShort");
        /// <summary>
        /// Returns the localized text unformatted. The member takes no arguments, so if the entry
        /// contains placeholders for a message, the caller fills them.
        /// </summary>
        public static string coreFailureResultWithMessage => Language.GetLocalizedString("coreFailureResultWithMessage");
        public static string flowDLCancel => Language.GetLocalizedString("flowDLCancel");
        public static string mdlOneEnrolledDeviceLabel => Language.GetLocalizedString("mdlOneEnrolledDeviceLabel");
        public static string menuItemOpenDraraFen => Language.GetLocalizedString("menuItemOpenDraraFen");
        /// <summary>
        /// As with coreFailureResultWithMessage, nothing is inserted into the text here.
        /// coreFailureResultPolicyDenied further down is a separate key fetched by its own getter,
        /// so the two texts are looked up independently.
        /// </summary>
        public static string coreFailureResultPolicyDeniedWithMessage => Language.GetLocalizedString("coreFailureResultPolicyDeniedWithMessage");
        public static string initializationErrorAppFolder => Language.GetLocalizedString("initializationErrorAppFolder");
        public static string enrollmentCancelFingerprintScan => Language.GetLocalizedString("enrollmentCancelFingerprintScan");
        public static string registrationAndSigningMissingToken => Language.GetLocalizedString("registrationAndSigningMissingToken");
        public static string decisionViewInput => Language.GetLocalizedString("decisionViewInput");
        public static string mdlEnrollDeviceButton => Language.GetLocalizedString("mdlEnrollDeviceButton");
        public static string exportV3Step4Subtitle => Language.GetLocalizedString("exportV3Step4Subtitle");
        public static string securityKeyInfoTitle => Language.GetLocalizedString("securityKeyInfoTitle");
        public static string loadingNotice => Language.GetLocalizedString("loadingNotice");
        public static string deviceInfoSoftwareCategoryAntiSpyware => Language.GetLocalizedString("deviceInfoSoftwareCategoryAntiSpyware");
        public static string emptyCredentialViewWindowsTitle => Language.GetLocalizedString("emptyCredentialViewWindowsTitle");
        public static string credentialCardLogoAccessibilityText => Language.GetLocalizedString("credentialCardLogoAccessibilityText");
        /// <summary>
        /// Each errorDL key is its own independent lookup, and the shared prefix is not handled in
        /// any way. Adding another such text therefore means adding both a resource entry and a
        /// property in this same one-line form.
        /// </summary>
        public static string errorDLAzureAccessToken => Language.GetLocalizedString("errorDLAzureAccessToken");
        public static string wdl2Continue => Language.GetLocalizedString("wdl2Continue");
        public static string passkeyViewScanButton => Language.GetLocalizedString("passkeyViewScanButton");
        public static string versionRetirementUpdateLabel => Language.GetLocalizedString("versionRetirementUpdateLabel");
        public static string secureFleetDeleteAlertTitle => Language.GetLocalizedString("secureFleetDeleteAlertTitle");
        public static string importV3Step1 => Language.GetLocalizedString("importV3Step1");
        /// <summary>
        /// Success and failure texts for the same step are distinct keys, with wdl2KeySetupFailed
        /// being another property. Each needs its own resource entry, and reading one never touches
        /// the other.
        /// </summary>
        public static string wdl2KeySetupSuccess => Language.GetLocalizedString("wdl2KeySetupSuccess");
        public static string genericClipboardCopyFail => Language.GetLocalizedString("genericClipboardCopyFail");
        public static string credentialViewItemWithUserAccessibilityText => Language.GetLocalizedString("credentialViewItemWithUserAccessibilityText");
        public static string enrollmentScanErrorIncomplete => Language.GetLocalizedString("enrollmentScanErrorIncomplete");
        public static string mdlTapToReveal => Language.GetLocalizedString("mdlTapToReveal");
        public static string wdl2EnrollPasskeyToolTip => Language.GetLocalizedString("wdl2EnrollPasskeyToolTip");
        public static string secureFleetCreated => Language.GetLocalizedString("secureFleetCreated");
        public static string coreFailureResultPolicyDenied => Language.GetLocalizedString("coreFailureResultPolicyDenied");
        public static string aboutPasskeyHeader => Language.GetLocalizedString("aboutPasskeyHeader");
        public static string iconTitleButtonExport => Language.GetLocalizedString("iconTitleButtonExport");
        public static string enrollmentScanErrorDuplicate => Language.GetLocalizedString("enrollmentScanErrorDuplicate");
        public static string pgpKeysSignOneRepo => Language.GetLocalizedString("pgpKeysSignOneRepo");
        public static string quitCompletelyAlertConfirm => Language.GetLocalizedString("quitCompletelyAlertConfirm");
        public static string importV3UseEitherCode => Language.GetLocalizedString("importV3UseEitherCode");
        public static string deviceInfoSubsectionTitleFileVault => Language.GetLocalizedString("deviceInfoSubsectionTitleFileVault");
        public static string toastDismissCallToAction => Language.GetLocalizedString("toastDismissCallToAction");
        public static string macDLEnrollmentButtonConnect => Language.GetLocalizedString("macDLEnrollmentButtonConnect");
        /// <summary>
        /// Returned as a complete string. The getter takes no input, so any text that follows this
        /// prefix is joined outside this class.
        /// </summary>
        public static string loginUrlButtonPrefix => Language.GetLocalizedString("loginUrlButtonPrefix");
        public static string menuItemQuit => Language.GetLocalizedString("menuItemQuit");
        public static string menuItemDisableAutoProxy => Language.GetLocalizedString("menuItemDisableAutoProxy");
        public static string errorDLAzureADUnenroll => Language.GetLocalizedString("errorDLAzureADUnenroll");
        public static string deviceInfoEnabled => Language.GetLocalizedString("deviceInfoEnabled");
        public static string aboutPasskeyTrustedDevicesCurrentDevice => Language.GetLocalizedString("aboutPasskeyTrustedDevicesCurrentDevice");
        public static string pgpKeysLabelCommitFingerprintError => Language.GetLocalizedString("pgpKeysLabelCommitFingerprintError");
        /// <summary>
        /// Only text is returned. No minimum is computed or enforced here, and any number the text
        /// mentions comes from the resource entry or from the caller.
        /// </summary>
        public static string pinNumericMinimum => Language.GetLocalizedString("pinNumericMinimum");
        public static string biometricOnlyFaceDriverHung => Language.GetLocalizedString("biometricOnlyFaceDriverHung");
        public static string aboutCopyrightNoticeAccessibilityText => Language.GetLocalizedString("aboutCopyrightNoticeAccessibilityText");
        public static string infoSectionCredentialDeletedTitle => Language.GetLocalizedString("infoSectionCredentialDeletedTitle");
        public static string settingsSubmitFeedback => Language.GetLocalizedString("settingsSubmitFeedback");
        public static string enrollOnBehalfNoCredentialError => Language.GetLocalizedString("enrollOnBehalfNoCredentialError");
        public static string coreFailureResultUserDeleted => Language.GetLocalizedString("coreFailureResultUserDeleted");
        public static string importV3AddPasskey => Language.GetLocalizedString("importV3AddPasskey");
        /// <summary>
        /// The underscore is part of the key literal and must match the resource entry as written.
        /// No boolean value is converted into this text; it is a plain lookup like its neighbours.
        /// </summary>
        public static string deviceInfo_no => Language.GetLocalizedString("deviceInfo_no");
        public static string pgpKeysCreateKeyButton => Language.GetLocalizedString("pgpKeysCreateKeyButton");
        public static string pgpKeysLabelConfigureRepository => Language.GetLocalizedString("pgpKeysLabelConfigureRepository");
        public static string pgpKeysLabelCommitsSigned => Language.GetLocalizedString("pgpKeysLabelCommitsSigned");
        public static string sendFeedbackCommentsEmptyError => Language.GetLocalizedString("sendFeedbackCommentsEmptyError");
        public static string pgpKeysLabelConfigureRepoDescription => Language.GetLocalizedString("pgpKeysLabelConfigureRepoDescription");
        public static string windowsDownloadErrorMessage => Language.GetLocalizedString("windowsDownloadErrorMessage");
        public static string windowsDownloadPleaseWait => Language.GetLocalizedString("windowsDownloadPleaseWait");
        public static string deviceInfoSoftwareNameError => Language.GetLocalizedString("deviceInfoSoftwareNameError");
        public static string menuItemUndo => Language.GetLocalizedString("menuItemUndo");
        public static string importCodeFilledAccessibilityText => Language.GetLocalizedString("importCodeFilledAccessibilityText");
        public static string onboardingViewSelectPathExistingPasskey => Language.GetLocalizedString("onboardingViewSelectPathExistingPasskey");
        public static string pgpKeysRowLabelInfo => Language.GetLocalizedString("pgpKeysRowLabelInfo");
        public static string mainWindowGenerateLogs => Language.GetLocalizedString("mainWindowGenerateLogs");
        /// <summary>
        /// This key begins with uppercase letters, unlike most neighbours. It is passed exactly as
        /// spelled, as is TPMSettingsDeleteProfiles.
        /// </summary>
        public static string TPMNotSupported => Language.GetLocalizedString("TPMNotSupported");
        public static string backButtonPromptMessageBottomManual => Language.GetLocalizedString("backButtonPromptMessageBottomManual");
        public static string updateWindowTitle => Language.GetLocalizedString("updateWindowTitle");
        public static string enrollmentCredCacheInProgress => Language.GetLocalizedString("enrollmentCredCacheInProgress");
        public static string deviceInfoSubsectionTitleOSVersion => Language.GetLocalizedString("deviceInfoSubsectionTitleOSVersion");
        public static string passkeyViewSearchPasskeysWatermark => Language.GetLocalizedString("passkeyViewSearchPasskeysWatermark");
        public static string passkeyViewSettingsButton => Language.GetLocalizedString("passkeyViewSettingsButton");
        public static string pgpKeysRowLabelPublicKey => Language.GetLocalizedString("pgpKeysRowLabelPublicKey");
        public static string pgpKeysLabelName => Language.GetLocalizedString("pgpKeysLabelName");
        public static string menuItemOpen => Language.GetLocalizedString("menuItemOpen");
        public static string wdl2StatusMultipleKeys => Language.GetLocalizedString("wdl2StatusMultipleKeys");
        public static string deleteCredentialFailure => Language.GetLocalizedString("deleteCredentialFailure");
        public static string platformPromotionCallToActionMobile => Language.GetLocalizedString("platformPromotionCallToActionMobile");
        public static string flowDLBackSetupBiometric => Language.GetLocalizedString("flowDLBackSetupBiometric");
        public static string mdlAlertUnenrollMessage => Language.GetLocalizedString("mdlAlertUnenrollMessage");
        public static string mdlDesktopEnrollmentFailed => Language.GetLocalizedString("mdlDesktopEnrollmentFailed");
        public static string errorDLMissingTenantId => Language.GetLocalizedString("errorDLMissingTenantId");
        public static string emptyCredentialViewRegisterTitle => Language.GetLocalizedString("emptyCredentialViewRegisterTitle");
        public static string pgpKeysLabelCommitFingerprintSigned => Language.GetLocalizedString("pgpKeysLabelCommitFingerprintSigned");
        public static string mdlBottomSheetSubtitle => Language.GetLocalizedString("mdlBottomSheetSubtitle");
        public static string mdlUnenrollDeviceButton => Language.GetLocalizedString("mdlUnenrollDeviceButton");
        public static string registrationWithCustomPolicyMessage => Language.GetLocalizedString("registrationWithCustomPolicyMessage");
        public static string wdl2KeyDetected => Language.GetLocalizedString("wdl2KeyDetected");
        public static string decisionViewOr => Language.GetLocalizedString("decisionViewOr");
        public static string layeredAuthScanQRCode => Language.GetLocalizedString("layeredAuthScanQRCode");
        public static string aboutPasskeyBackButton => Language.GetLocalizedString("aboutPasskeyBackButton");
        public static string enrollmentError => Language.GetLocalizedString("enrollmentError");
        public static string windowsUpdateFailedToStart => Language.GetLocalizedString("windowsUpdateFailedToStart");
        public static string layeredAuthNoCameraTitle => Language.GetLocalizedString("layeredAuthNoCameraTitle");
        public static string pgpKeysCheckboxAlwaysSign => Language.GetLocalizedString("pgpKeysCheckboxAlwaysSign");
        public static string exportV3Step4 => Language.GetLocalizedString("exportV3Step4");
        /// <summary>
        /// A distinct key from deviceInfo_no, fetched by its own getter. Choosing between the two
        /// for a given value is left to the caller.
        /// </summary>
        public static string deviceInfo_true => Language.GetLocalizedString("deviceInfo_true");
        public static string codeInputDescriptions => Language.GetLocalizedString("codeInputDescriptions");
        public static string editDLNoFingerprint => Language.GetLocalizedString("editDLNoFingerprint");
        /// <summary>
        /// Only the template text is fetched and nothing is filled in. Whatever values the template
        /// expects are supplied where it is used.
        /// </summary>
        public static string generateLogsFailureTemplate => Language.GetLocalizedString("generateLogsFailureTemplate");
        public static string pinDenySpecialCharacters => Language.GetLocalizedString("pinDenySpecialCharacters");
        public static string deviceInfoBiometricsNotAvailable => Language.GetLocalizedString("deviceInfoBiometricsNotAvailable");
        public static string deviceInfoSubsectionTitleUserName => Language.GetLocalizedString("deviceInfoSubsectionTitleUserName");
        public static string deviceInfoSubsectionTitlePreviewSdk => Language.GetLocalizedString("deviceInfoSubsectionTitlePreviewSdk");
        public static string biometricOnlyLabelVerifyUser => Language.GetLocalizedString("biometricOnlyLabelVerifyUser");
        public static string wdl2PinMustBeNumeric => Language.GetLocalizedString("wdl2PinMustBeNumeric");
        public static string quitAlertBody => Language.GetLocalizedString("quitAlertBody");
        public static string registrationFailureSendErrorReport => Language.GetLocalizedString("registrationFailureSendErrorReport");
        public static string mdlEnrolledDeviceRowLabelLastUsed => Language.GetLocalizedString("mdlEnrolledDeviceRowLabelLastUsed");
        public static string credentialCardRemoveCredentialCallToAction => Language.GetLocalizedString("credentialCardRemoveCredentialCallToAction");
        public static string deletePasskeyErrorGeneral => Language.GetLocalizedString("deletePasskeyErrorGeneral");
        public static string coreFailureResultClockDrift => Language.GetLocalizedString("coreFailureResultClockDrift");
        public static string sendFeedbackTitle => Language.GetLocalizedString("sendFeedbackTitle");
        /// <summary>
        /// The match and no-match texts (enrollmentPINNoMatch is another property) are separate
        /// keys. Which one to show is decided by the caller, not here.
        /// </summary>
        public static string enrollmentPINMatchMessage => Language.GetLocalizedString("enrollmentPINMatchMessage");
        public static string enrollmentRDPMessage => Language.GetLocalizedString("enrollmentRDPMessage");
        public static string deviceInfoTPMHardware => Language.GetLocalizedString("deviceInfoTPMHardware");
        /// <summary>
        /// The trailing 0 belongs to the key. The getter does not index into a list; it requests
        /// this one literal entry.
        /// </summary>
        public static string scanQRCodeSubTextAccessDenied0 => Language.GetLocalizedString("scanQRCodeSubTextAccessDenied0");
        public static string deviceInfoUnknown => Language.GetLocalizedString("deviceInfoUnknown");
        public static string pgpKeysSuccessConfiguringRepo => Language.GetLocalizedString("pgpKeysSuccessConfiguringRepo");
        public static string coreFailureResultInvalidPIN => Language.GetLocalizedString("coreFailureResultInvalidPIN");
        public static string enrollmentCreatePINFingerprintsInfo => Language.GetLocalizedString("enrollmentCreatePINFingerprintsInfo");
        public static string pgpKeysLabelKeyComment => Language.GetLocalizedString("pgpKeysLabelKeyComment");
        public static string mainWindowMenuCheckForUpdates => Language.GetLocalizedString("mainWindowMenuCheckForUpdates");
        public static string securityKeyInfoNotModifiable => Language.GetLocalizedString("securityKeyInfoNotModifiable");
        public static string infoSectionCredentialInvalidTitle => Language.GetLocalizedString("infoSectionCredentialInvalidTitle");
        public static string sendFeedbackCheckboxIncludeLogs => Language.GetLocalizedString("sendFeedbackCheckboxIncludeLogs");
        public static string mdlDesktopAuthenticateReveal => Language.GetLocalizedString("mdlDesktopAuthenticateReveal");
        public static string coreFailureResultUserVerificationCancelled => Language.GetLocalizedString("coreFailureResultUserVerificationCancelled");
        public static string wdl2ResetSecurityKeyToolTip => Language.GetLocalizedString("wdl2ResetSecurityKeyToolTip");
        public static string addCredentialFlowBackButton => Language.GetLocalizedString("addCredentialFlowBackButton");
        public static string mdlChangePasswordButton => Language.GetLocalizedString("mdlChangePasswordButton");
        public static string securityKeyInsertDuringAuth => Language.GetLocalizedString("securityKeyInsertDuringAuth");
        public static string errorDLNotJoined => Language.GetLocalizedString("errorDLNotJoined");
        public static string editDLIncorrectPIN => Language.GetLocalizedString("editDLIncorrectPIN");
        public static string mdlDesktopAuthenticateLogin => Language.GetLocalizedString("mdlDesktopAuthenticateLogin");
        public static string mainWindowMenuTPMSettings => Language.GetLocalizedString("mainWindowMenuTPMSettings");
        /// <summary>
        /// The caps form is its own key. The getter does no case conversion, so any uppercase
        /// wording comes from the resource text itself.
        /// </summary>
        public static string toastReportErrorCallToActionCaps => Language.GetLocalizedString("toastReportErrorCallToActionCaps");
        public static string desktopLoginTitle => Language.GetLocalizedString("desktopLoginTitle");
        public static string exportV3Step3Subtitle => Language.GetLocalizedString("exportV3Step3Subtitle");
        public static string extensionsSubsectionDesktopLoginEditLink => Language.GetLocalizedString("extensionsSubsectionDesktopLoginEditLink");
        public static string emptyCredentialViewImportDescription => Language.GetLocalizedString("emptyCredentialViewImportDescription");
        public static string scanQRCodeSubTextSwitchToCodeInput => Language.GetLocalizedString("scanQRCodeSubTextSwitchToCodeInput");
        public static string secureFleetTenantID => Language.GetLocalizedString("secureFleetTenantID");
        public static string exportV3EnterActionButton => Language.GetLocalizedString("exportV3EnterActionButton");
        public static string authenticationPromptDecline => Language.GetLocalizedString("authenticationPromptDecline");
        public static string onboardingViewGoBack => Language.GetLocalizedString("onboardingViewGoBack");
        public static string addCredentialFlowBackButtonToAddCredential => Language.GetLocalizedString("addCredentialFlowBackButtonToAddCredential");
        public static string enrollmentPINNoMatch => Language.GetLocalizedString("enrollmentPINNoMatch");
        public static string errorDLJoinAD => Language.GetLocalizedString("errorDLJoinAD");
        public static string wdl2PlugInKey => Language.GetLocalizedString("wdl2PlugInKey");
        public static string updatePreparingProgressMessage => Language.GetLocalizedString("updatePreparingProgressMessage");
        public static string appContextMenuShutdown => Language.GetLocalizedString("appContextMenuShutdown");
        public static string helloPinHasExpired => Language.GetLocalizedString("helloPinHasExpired");
        public static string errorDLUnknownJoinType => Language.GetLocalizedString("errorDLUnknownJoinType");
        public static string biometricOnlyLabelScanYourFace => Language.GetLocalizedString("biometricOnlyLabelScanYourFace");
        public static string wdl2OldPINLabel => Language.GetLocalizedString("wdl2OldPINLabel");
        public static string onboardingViewPasskeyKeeperDesc => Language.GetLocalizedString("onboardingViewPasskeyKeeperDesc");
        public static string pgpKeysLabelCommitWasSigned => Language.GetLocalizedString("pgpKeysLabelCommitWasSigned");
        public static string wdl2KeySetupFailed => Language.GetLocalizedString("wdl2KeySetupFailed");
        public static string aboutTitleFull => Language.GetLocalizedString("aboutTitleFull");
        public static string deviceInfoSoftwareCategoryError => Language.GetLocalizedString("deviceInfoSoftwareCategoryError");
        public static string addCredentialOptionsTitle => Language.GetLocalizedString("addCredentialOptionsTitle");
        public static string addCredentialOptionsHaveExistingCredential => Language.GetLocalizedString("addCredentialOptionsHaveExistingCredential");
        public static string addCredentialFlowImportTypeSelectionKeyboardCallToAction => Language.GetLocalizedString("addCredentialFlowImportTypeSelectionKeyboardCallToAction");
        public static string registrationPopupDismiss => Language.GetLocalizedString("registrationPopupDismiss");
        public static string pgpKeysButtonConfigure => Language.GetLocalizedString("pgpKeysButtonConfigure");
        public static string exportV3AlertTitle => Language.GetLocalizedString("exportV3AlertTitle");
        public static string enrollmentCreatePINHelloLink => Language.GetLocalizedString("enrollmentCreatePINHelloLink");
        public static string decisionViewBackToBrowser => Language.GetLocalizedString("decisionViewBackToBrowser");
        public static string accessibilityItemToastSuccess => Language.GetLocalizedString("accessibilityItemToastSuccess");
        public static string infoSectionCredentialDeviceDeletedTitle => Language.GetLocalizedString("infoSectionCredentialDeviceDeletedTitle");
        public static string securityKeySettings => Language.GetLocalizedString("securityKeySettings");
        public static string shutdownAlertBody => Language.GetLocalizedString("shutdownAlertBody");
        public static string iconTitleButtonDone => Language.GetLocalizedString("iconTitleButtonDone");
        public static string mdlDesktopFailedToGetCredentials => Language.GetLocalizedString("mdlDesktopFailedToGetCredentials");
        public static string knowledgebaseArticleDeviceDeletedState => Language.GetLocalizedString("knowledgebaseArticleDeviceDeletedState");
        public static string backButtonPromptMessageTop => Language.GetLocalizedString("backButtonPromptMessageTop");
        public static string mainWindowMenuClose => Language.GetLocalizedString("mainWindowMenuClose");
        public static string webView2InstallError => Language.GetLocalizedString("webView2InstallError");
        public static string onboardingViewSecureAccountDescription => Language.GetLocalizedString("onboardingViewSecureAccountDescription");
        public static string enrollmentInProgress => Language.GetLocalizedString("enrollmentInProgress");
        public static string mdlDesktopInvalidCredentials => Language.GetLocalizedString("mdlDesktopInvalidCredentials");
        public static string initializationErrorCoreClient => Language.GetLocalizedString("initializationErrorCoreClient");
        /// <summary>
        /// The key literal must stay character for character as written, because it is exactly what
        /// Language receives. Here the property name and the literal are spelled the same.
        /// </summary>
        public static string windowsDownloadManifesetError => Language.GetLocalizedString("windowsDownloadManifesetError");
        /// <summary>
        /// This is the last plain string property. The members after it return a delegate instead
        /// of text.
        /// </summary>
        public static string TPMSettingsDeleteProfiles => Language.GetLocalizedString("TPMSettingsDeleteProfiles");
        /// <summary>
        /// Unlike the string properties, this getter fetches no text. It hands back a function, and
        /// the localized plural is looked up only when that function is called with a count.
        /// </summary>
        public static Func<decimal, string> importSuccessWithCredentialsCount
        {
            // The getter has no side effects and holds no state, so reading the property
            // repeatedly does nothing by itself. Only calls to the returned function reach
            // Language.
            get
            {
                // The lambda captures no variables, only the constant key, so it can be stored and
                // invoked later. The lookup then happens when it is invoked, not when the property
                // was read.
                return (count) =>
                {
                    // The decimal count is forwarded unchanged with the key. For example,
                    // importSuccessWithCredentialsCount(3) converts the int 3 to 3m and calls
                    // GetLocalizedPlural("importSuccessWithCredentialsCount", 3m). Zero, negative
                    // or fractional counts are not checked here.
                    return Language.GetLocalizedPlural("importSuccessWithCredentialsCount", count);
                };
            }
        }
        /// <summary>
        /// Called as pgpKeysLabelCommits(n): reading the property yields the delegate and the
        /// parentheses invoke it. One expression therefore both gets the function and performs the
        /// lookup with n.
        /// </summary>
        public static Func<decimal, string> pgpKeysLabelCommits
        {
            get
            {
                return (count) =>
                {
                    // Any handling of the count beyond passing it on happens inside
                    // Language.GetLocalizedPlural. This lambda adds nothing and returns that
                    // call's result directly.
                    return Language.GetLocalizedPlural("pgpKeysLabelCommits", count);
                };
            }
        }
        /// <summary>
        /// The parameter type is decimal, so int, long or byte counts convert implicitly, while a
        /// double must be cast. For example, passkeyViewCount(2.0) does not compile, but
        /// passkeyViewCount(2.0m) does.
        /// </summary>
        public static Func<decimal, string> passkeyViewCount
        {
            get
            {
                return (count) =>
                {
                    // The key literal and the property name are identical. As with the string
                    // properties, the literal alone decides what is looked up.
                    return Language.GetLocalizedPlural("passkeyViewCount", count);
                };
            }
        }
        /// <summary>
        /// A caller that passes a count taken from a collection, such as 4 other devices, gets
        /// GetLocalizedPlural("passkeyOtherDevicesCount", 4m). The property never inspects any
        /// collection itself.
        /// </summary>
        public static Func<decimal, string> passkeyOtherDevicesCount
        {
            get
            {
                return (count) =>
                {
                    return Language.GetLocalizedPlural("passkeyOtherDevicesCount", count);
                };
            }
        }
        /// <summary>
        /// Same delegate shape as the entries above. Whether the count is 1m or 12m, it reaches
        /// Language exactly as given, with no rounding or clamping.
        /// </summary>
        public static Func<decimal, string> importTenantRegistrations
        {
            get
            {
                return (count) =>
                {
                    return Language.GetLocalizedPlural("importTenantRegistrations", count);
                };
            }
        }
        /// <summary>
        /// Kept separate from credentialViewListAccessibilityText below even though both take a
        /// count. Each uses its own key, so the two texts can differ for the same count.
        /// </summary>
        public static Func<decimal, string> credentialViewCount
        {
            get
            {
                return (count) =>
                {
                    return Language.GetLocalizedPlural("credentialViewCount", count);
                };
            }
        }
        /// <summary>
        /// Accessibility text has its own plural key. Invoking it with the same count passed to
        /// credentialViewCount performs a second, independent lookup.
        /// </summary>
        public static Func<decimal, string> credentialViewListAccessibilityText
        {
            get
            {
                return (count) =>
                {
                    return Language.GetLocalizedPlural("credentialViewListAccessibilityText", count);
                };
            }
        }
        /// <summary>
        /// Like the other delegate properties, this returns text only when invoked. For example,
        /// credentialSelectionPasskeyListAccessibilityText(0) passes 0m along with this key.
        /// </summary>
        public static Func<decimal, string> credentialSelectionPasskeyListAccessibilityText
        {
            get
            {
                return (count) =>
                {
                    // The result of GetLocalizedPlural is returned without trimming, formatting or
                    // a fallback added here.
                    return Language.GetLocalizedPlural("credentialSelectionPasskeyListAccessibilityText", count);
                };
            }
        }
    }
}
