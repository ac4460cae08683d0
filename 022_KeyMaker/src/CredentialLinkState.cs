/*
 * Holds the display state for one credential's link options: which optional sections to show,
 * their text and the actions behind them, plus the enrollment status.
 */
namespace KeyMaker
{
    public class CredentialLinkState
    {
        public string credentialID;
        public bool showGPGKeys;
        public string gpgKeysText;
        public bool showLegacyAction;
        public string legacyText;
        public LinkAction legacyAction;
        public bool showSecurityKey;
        public string securityKeyText;
        public LinkAction securityKeyAction;
        public JalriTro.EnrollmentStatus enrollmentStatus;

        /// <summary>
        /// Strings start empty rather than null, flags start false, and the status starts
        /// Undefined; the two LinkAction fields are not assigned and keep their type's default.
        /// </summary>
        public CredentialLinkState()
        {
            credentialID = string.Empty;
            showGPGKeys = false;
            gpgKeysText = string.Empty;
            showLegacyAction = false;
            showSecurityKey = false;
            legacyText = string.Empty;
            securityKeyText = string.Empty;
            enrollmentStatus = JalriTro.EnrollmentStatus.Undefined;
        }
    }
}
