/*
 * Works out which credential links to show (GPG keys, security key, legacy desktop login enroll or
 * settings) and publishes the result to subscribed controls as a CredentialLinkState. Init and
 * RefreshLink refresh entitlements for the selected credential, then
 * UpdateLinkForCurrentCredential calls UpdateLink, which asks EntitlementsMgr for entitlements and
 * passes GetEntitlementsCallback as the continuation. The callback builds the state with
 * GetLinksState and raises ShowLinks on the application's dispatcher. GetLinksState combines
 * entitlements, active status, install mode, the registry enrollment type and a per-credential
 * enrollment status cache. That cache is filled through SetEnrollmentStatus and guarded by a lock.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using QuavaLin;
using BILogging;
using KmEnvironment;
using KmLocalization;
using JalriTro;
using DaldaBex;
using Action = System.Action;
using Localization = KmLocalization.Localization;

namespace KeyMaker
{
    // CredentialLinkMgr is responsible for displaying state relevant links for a given credential.
    // It knows which state properties to inspect in order to determine which links should be shown.
    // Actual link state is stored in a CredentialLinkState object. It's that object that is subscribed
    // to by controls that wish to display links.
    // Get OL: CredentialLinkMgr.Init()
    // Set OL: CredentialLinkMgr.UpdateLinkForCurrentCredential()
    public static class CredentialLinkMgr
    {
        /// <summary>
        /// Raised with the computed state, only through the dispatcher in GetEntitlementsCallback.
        /// It is null while nobody is subscribed, which is why it is invoked with the
        /// null-conditional operator. As a static event, it keeps its subscribers alive until they
        /// unsubscribe.
        /// </summary>
        private static event ShowLinksDelegate ShowLinks = null;

        /// <summary>
        /// In this class it is only ever tested for null, as a gate for Init and UpdateLink. Once
        /// set, it is never re-read from the application.
        /// </summary>
        private static CoreClient _coreClient = null;
        /// <summary>
        /// Cache keyed by credential ID. Every read and write goes through
        /// _lockCredEnrollmentStatus. It is populated only through SetEnrollmentStatus, so a
        /// credential that was never set reads as missing.
        /// </summary>
        private static Dictionary<string, EnrollmentStatus> _dictCredEnrollmentStatus = new Dictionary<string, EnrollmentStatus>();
        private static System.Object _lockCredEnrollmentStatus = new System.Object();

        public delegate void ShowLinksDelegate(CredentialLinkState state);

        // Initialize all links
        public static void Init()
        {
            // If no core client can be obtained, Init skips both the entitlement refresh and the
            // link update, and subscribers receive nothing.
            if (InitCoreClient())
            {
                Log.Write("CredentialLinkMgr:Init Started");
                RefreshAllEntitlments();
                UpdateLinkForCurrentCredential();
                Log.Write("CredentialLinkMgr:Init Finished");
            }
        }

        // Initilize the core client
        private static bool InitCoreClient()
        {
            // Only tries to fetch the client while the cache is still empty, so a failed attempt
            // is retried on the next call.
            if (_coreClient == null)
            {
                if (App.CurrentApplication == null)
                {
                    Log.Write("CredentialLinkMgr:InitCoreClient Application is null. Can't initialize");
                    return false;
                }

                // Only logs and does not return. The null client is then assigned, so the method
                // returns false and a later call will try again.
                if (App.CurrentApplication.CoreClient == null)
                {
                    Log.Write("CredentialLinkMgr:InitCoreClient CoreClient is null. Can't initialize.");
                }

                _coreClient = App.CurrentApplication.CoreClient;
            }

            return _coreClient != null;
        }

        // Subscribe to show link event
        public static void SubscribeShowLinks(ShowLinksDelegate showDelegate)
        {
            ShowLinks += showDelegate;
        }

        // Unsubscribe from show link event
        public static void UnsubscribeShowLinks(ShowLinksDelegate showDelegate)
        {
            ShowLinks -= showDelegate;
        }

        // Get all entitlements for all credentials from core
        private static void RefreshAllEntitlments()
        {
            // With no application the method returns silently, without logging.
            if (App.CurrentApplication != null)
            {
                if (App.CurrentApplication.Credentials == null)
                {
                    Log.Write("CredentialLinkMgr No entitlements to refresh because no credentials.");
                    return;
                }

                // NOTE: non-ui validate entitlements takes care of getting entitlements for all credentials.
                // We only need to update just this one because it changed as a result of user credential action
                Log.Write("CredentialLinkMgr: Refreshing all entitlements (Start)");
                // Despite the method name, only the selected credential is refreshed. If there is
                // no selection, credentialID stays empty and the fetch below is skipped.
                var credentialID = string.Empty;
                if ((App.CurrentApplication != null) && (App.CurrentApplication.SelectedCredential != null))
                {
                    credentialID = App.CurrentApplication.SelectedCredential.ID;
                }

                if (!string.IsNullOrEmpty(credentialID))
                {
                    Log.Write("CredentialLinkMgr: Getting entitlements for " + credentialID + " (Start)");
                    EntitlementsMgr.GetEntitlements(credentialID);
                    Log.Write("CredentialLinkMgr: Getting entitlements for " + credentialID + " (End)");
                }

                Log.Write("CredentialLinkMgr: Refreshing all entitlmenets (End)");
            }
        }

        // Do a full refresh of the link
        public static void RefreshLink()
        {
            Log.Write(LogMode.Debug, "CredentialLinkMgr:RefreshLink");
            // Order matters: the needs-refresh state is reset first, then entitlements are
            // fetched, and only then are the links recomputed from them.
            EntitlementsMgr.ResetNeedsRefresh();
            RefreshAllEntitlments();
            UpdateLinkForCurrentCredential();
        }

        // Update link for the currently selected credential
        public static void UpdateLinkForCurrentCredential()
        {
            // With no selected credential nothing is recomputed, so subscribers keep whatever
            // state they last received.
            if (App.CurrentApplication.SelectedCredential != null)
            {
                UpdateLink(App.CurrentApplication.SelectedCredential.ID);
            }
        }

        // Inspect the entitlements object for a credential and show links accordingly
        public static void UpdateLink(string credentialID)
        {
            // Stops before touching EntitlementsMgr, so no callback fires and no links change for
            // an empty or null ID.
            if (string.IsNullOrEmpty(credentialID))
            {
                Log.Write("CredentialLinkMgr:UpdateLink Error. Null credential ID");
                return;
            }

            if (!InitCoreClient())
            {
                Log.Write("CredentialLinkMgr:UpdateLink Error. Unable to initialize CoreClient");
                return;
            }

            // Link computation continues in GetEntitlementsCallback, which receives this
            // credential ID together with its entitlements.
            EntitlementsMgr.GetEntitlementsWithCallback(credentialID, GetEntitlementsCallback);
        }

        private static string GPGLinkText(string credentialID)
        {
            // Picks the label from whether keys already exist for the credential: a title when
            // they do, an add-key prompt when they don't. This is independent of whether the link
            // is shown at all.
            return GPGKeys.HasKeys(credentialID) ? Localization.pgpKeysTitle : Localization.pgpKeysAddKey;
        }

        public static void GetEntitlementsCallback(string credentialID, CoreEntitlements coreEntitlements)
        {
            // The state is built on the calling thread, and only the event raise is marshalled to
            // the application's dispatcher. InvokeAsync queues the work and returns without
            // waiting.
            var state = GetLinksState(credentialID, coreEntitlements);

            // Show the links (via the binding object set by the control)
            ((DispatcherObject)App.CurrentApplication).Dispatcher.InvokeAsync((Action)delegate
            {
                ShowLinks?.Invoke(state);
            });
        }

        /// <summary>
        /// Each link field starts hidden and is only switched on by the checks below. The early
        /// returns for inactive credentials and user installs therefore leave the remaining links
        /// hidden.
        /// </summary>
        public static CredentialLinkState GetLinksState(string credentialID, CoreEntitlements coreEntitlements)
        {
            // Handle null coreEntitlements
            var entitlements = coreEntitlements;
            // A missing entitlements object is replaced by a default CoreEntitlements, so every
            // later flag read is valid and takes its default value.
            if (entitlements == null)
            {
                Log.Write("CredentialLinkMgr Entitlements for " + credentialID + " are NULL");
                entitlements = new CoreEntitlements();
            }
            else
            {
                Log.Write("CredentialLinkMgr Entitlements for " + credentialID + " are " + entitlements.ToString());
            }


            // Create a new state to hold the links of interest. Initial state is nothing selected.
            var state = new CredentialLinkState();
            // The credential ID is set even for the inactive early return, so subscribers can tell
            // which credential a hidden state belongs to.
            state.credentialID = credentialID;

            // Hide all links if credentialID isn't active
            if (!App.Globals.IsCredentialActive(state.credentialID))
            {
                Log.Write("CredentialLinkMgr Hiding all passkey links because credential " + state.credentialID + " is not active");
                // Leave all links hidden
                return state;
            }

            // GPG Keys (Either Entitlement OR Optimizely)
            state.showGPGKeys = entitlements.GPGKeysEnabled;
            // The GPG link is shown if the entitlement is set. Otherwise it falls back to
            // GPGKeys.IsFeatureFlagEnabled.
            if (state.showGPGKeys)
            {
                Log.Write("CredentialLinkMgr Showing GPG link for " + credentialID + " because entitlement is set.");
            }
            else
            {
                state.showGPGKeys = GPGKeys.IsFeatureFlagEnabled;
                Log.Write($"CredentialLinkMgr GPGKeys entitlement for {credentialID} is not set. Using Optimizely which is : {state.showGPGKeys}");
            }
            state.gpgKeysText = GPGLinkText(credentialID);

            // Check install mode
            var isUserInstall = App.Globals.InstallMode != TelleNex.InstallMode.Machine;

            // Get Cached Enrollment Status
            state.enrollmentStatus = GetEnrollmentStatus(credentialID);
            // GetEnrollmentStatus returns null on a cache miss. Treating that as Undefined means
            // the legacy checks below never see null.
            if (state.enrollmentStatus == null)
            {
                Log.Write($"CredentialLinkMgr EnrollmentStatus for {credentialID} is NULL. Setting to Undefined.");
                state.enrollmentStatus = EnrollmentStatus.Undefined;
            }
            else
            {
                Log.Write($"CredentialLinkMgr EnrollmentStatus for {credentialID} is {state.enrollmentStatus}");
            }

            // The key type is only logged here and has no effect on any link.
            var keyType = CredentialInfo.GetKeyType(credentialID);
            Log.Write($"CredentialLinkMgr Credential KeyType is {keyType}");

            // Security Key Links
            if (App.Globals.WDLTypeViaRegistry == WDLEnrollmentType.Modern)
            {
                // A Modern registry type shows the security key link whatever the entitlements
                // say.
                Log.Write("CredentialLinkMgr Showing security key link for " + credentialID + " because registry key is modern");
                state.showSecurityKey = true;
                state.securityKeyText = Localization.securityKeySettings;
                state.securityKeyAction = LinkAction.SecurityKeySettings;
            }
            else if (entitlements.DesktopLoginEnrollmentType == WDLEnrollmentType.Modern)
            {
                // Without a Modern registry type, a Modern entitlement enrollment type is not
                // enough on its own. User enrollment must also be enabled, otherwise the link
                // stays hidden.
                if (entitlements.DesktopLoginUserEnrollmentEnabled)
                {

                    Log.Write("CredentialLinkMgr Showing security key link for " + credentialID + " because enrollment type is modern and user enrollment is enabled.");
                    state.showSecurityKey = true;
                    state.securityKeyText = Localization.securityKeySettings;
                    state.securityKeyAction = LinkAction.SecurityKeySettings;
                }
                else
                {
                    Log.Write("CredentialLinkMgr Hiding security key link for " + credentialID + " because registry key isn't modern, enrollment type is modern, BUT user enrollment isn't enabled.");
                }
            }
            else
            {
                Log.Write("CredentialLinkMgr Hiding security key link for " + credentialID + " because registry key isn't modern and enrollment type isn't modern.");
            }


            // Legacy Desktop Login Links, hide if userInstall
            if (isUserInstall)
            {
                // A user install returns here with the GPG and security key decisions already made
                // but all legacy fields untouched.
                Log.Write("CredentialLinkMgr Hiding Legacy desktop login links for " + credentialID + " because it's a User Install");
                return state;
            }

            // If Enrolled show settings
            if (state.enrollmentStatus == EnrollmentStatus.AlreadyEnrolled)
            {
                // Being already enrolled shows the settings link regardless of the registry type
                // or legacy entitlements.
                Log.Write("CredentialLinkMgr Showing legacy settings link for " + credentialID + " because enroll status is already_enrolled.");
                state.showLegacyAction = true;
                state.legacyText = Localization.desktopLoginSettings;
                state.legacyAction = LinkAction.LegacySettings;
            }

            // Show enroll if Not Enrolled (regardless of configuration)
            // We override initial selection because the user has more "important" things to do than configure settings
            else if (App.Globals.WDLTypeViaRegistry == WDLEnrollmentType.Legacy && state.enrollmentStatus == EnrollmentStatus.NotEnrolled)
            {
                // This and the next two branches set the identical enroll link. Any one of three
                // things is enough when the status is NotEnrolled: a Legacy registry type, the
                // legacy entitlement, or a Legacy entitlement enrollment type. Example: registry
                // Modern, DesktopLoginLegacyEnabled true, status NotEnrolled fails this branch and
                // matches the next one.
                Log.Write("CredentialLinkMgr Showing legacy enroll link for " + credentialID + " because registry is legacy and enrollment status is Not Enrolled.");
                state.showLegacyAction = true;
                state.legacyText = Localization.enrollInDesktopLogin;
                state.legacyAction = LinkAction.LegacyEnroll;
            }
            else if (entitlements.DesktopLoginLegacyEnabled && state.enrollmentStatus == EnrollmentStatus.NotEnrolled)
            {
                Log.Write("CredentialLinkMgr Showing legacy enroll link for " + credentialID + " because legacy entitlement is set and enrollment status is Not Enrolled.");
                state.showLegacyAction = true;
                state.legacyText = Localization.enrollInDesktopLogin;
                state.legacyAction = LinkAction.LegacyEnroll;
            }
            else if (entitlements.DesktopLoginEnrollmentType == WDLEnrollmentType.Legacy && state.enrollmentStatus == EnrollmentStatus.NotEnrolled)
            {
                Log.Write("CredentialLinkMgr Showing legacy enroll link for " + credentialID + " because enrollment type is legacy and enrollment status is Not Enrolled.");
                state.showLegacyAction = true;
                state.legacyText = Localization.enrollInDesktopLogin;
                state.legacyAction = LinkAction.LegacyEnroll;
            }

            // Legacy Not available
            else if (state.enrollmentStatus == EnrollmentStatus.Undefined)
            {
                // Undefined also covers credentials with no cached status, so a credential never
                // passed to SetEnrollmentStatus gets no legacy link.
                Log.Write("CredentialLinkMgr Hiding legacy link because enrollment status is undefined.");
            }

            else if ((App.Globals.WDLTypeViaRegistry != WDLEnrollmentType.Legacy) && (!entitlements.DesktopLoginLegacyEnabled) && (entitlements.DesktopLoginEnrollmentType != WDLEnrollmentType.Legacy))
            {
                // This and the final branch only log the reason. Both leave the legacy link
                // hidden, exactly as the Undefined branch does.
                Log.Write("CredentialLinkMgr Hiding legacy link because registry isn't legacy, legacy entitlement isn't set, and enrollment type isn't legacy.");
            }

            else
            {
                Log.Write("CredentialLinkMgr Hiding legacy link because requirements aren't met.");
            }

            // Reached for machine installs after the legacy decision. The security key and GPG
            // fields keep the values set above.
            return state;
        }

        public static EnrollmentStatus GetEnrollmentStatus(string credentialID)
        {
            // The lookup and the read happen under the same lock, so a concurrent
            // SetEnrollmentStatus cannot slip in between them. Dictionary lookups throw on a null
            // key.
            lock (_lockCredEnrollmentStatus)
            {
                if (_dictCredEnrollmentStatus.ContainsKey(credentialID))
                {
                    return _dictCredEnrollmentStatus[credentialID];
                }
            }

            // Can't locate credentialID
            return null;
        }

        public static void SetEnrollmentStatus(string credentialID, EnrollmentStatus enrollmentStatus)
        {
            lock (_lockCredEnrollmentStatus)
            {
                // The indexer adds a new entry or overwrites an existing one, so setting the same
                // credential twice keeps the last status. A null ID throws.
                _dictCredEnrollmentStatus[credentialID] = enrollmentStatus;
            }
        }

        public static string GetEnrollmentString(EnrollmentStatus enrollmentStatus)
        {
            // Yields "NULL" for a null status, matching the cache-miss result of
            // GetEnrollmentStatus, so it is safe to use directly in log text.
            return enrollmentStatus?.GetName() ?? "NULL";
        }
    }
}
