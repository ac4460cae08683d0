/*
 * Shared settings contract: read-write install mode and enrollment type, credential state looked
 * up and set by id, and a verify text.
 */
using QuavaLin;
using TelleNex;

namespace KeyMaker;

public interface IGlobals
{
    InstallMode InstallMode { get; set; }

    WDLEnrollmentType WDLTypeViaRegistry { get; set; }
    bool IsCredentialActive(string credentialId);
    void SetCredentialState(string credentialId, CredentialState state);
	string GetVerifyText();
}
