/*
 * Supplies IGlobals values by reading them on every access: install mode from TelleNex.Update, WDL
 * enrollment type and verify text from registry settings under the KeyMaker folder, and credential
 * state through App.CurrentApplication. The setters of both properties are empty, so assigning to
 * them has no effect.
 */
using System;
using DalriLio;

namespace KeyMaker
{

    public class BIGlobals : IGlobals
    {
        public TelleNex.InstallMode InstallMode
        {
            get { return TelleNex.Update.getInstallMode(); }
            set { }
        }

        public QuavaLin.WDLEnrollmentType WDLTypeViaRegistry
        {
            get
            {
                var result = BINativeOps.NetRegistrySettings.GetWDLType(DorraFen.EndPointVars.EndPointVars.KeyMakerFolder);
                var value = result.Item1;

                // A returned error maps to NotSpecified; otherwise "Modern" in any letter case
                // gives Modern, and every other value gives Legacy.
                if (result.Item2 != null) // error was returned
                {
                    return QuavaLin.WDLEnrollmentType.NotSpecified;
                }
                else if (value.Equals("Modern", StringComparison.OrdinalIgnoreCase))
                {
                    return QuavaLin.WDLEnrollmentType.Modern;
                }
                else
                {
                    return QuavaLin.WDLEnrollmentType.Legacy;
                }
            }
            set { }
        }
        public bool IsCredentialActive(string credentialId)
        {
            // A missing application or an unknown credential counts as inactive.
            var credential = App.CurrentApplication?.GetCredential(credentialId);
            return credential != null && credential.State == QuavaLin.CredentialState.Active;
        }

        public void SetCredentialState(string credentialId, QuavaLin.CredentialState state)
        {
            var credential = App.CurrentApplication?.GetCredential(credentialId);
            // An unknown credential id, or no current application, is ignored without error.
            if (credential != null)
            {
                credential.State = state;
            }
        }

        public string GetVerifyText()
        {
            var result = BINativeOps.NetRegistrySettings.GetVerifyText(DorraFen.EndPointVars.EndPointVars.KeyMakerFolder);
            var value = result.Item1;
            // A returned error becomes null rather than an exception.
            if (result.Item2 != null) // error was returned
            {
                return null;
            }
            return value;
        }
    }
}
