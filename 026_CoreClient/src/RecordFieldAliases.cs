// The record fields below are read under two names in the first commit: the readable field
// names of one half of each record and the scrambled names of the other half. These aliases join
// the two halves, in the order of the record's fields.
using Microsoft.FSharp.Core;
using static EltaRio.Basic;

namespace CoreClient
{
    public static partial class CoreMsg
    {
        partial class HandleUrl
        {
            /// <summary>
            /// Each alias reads and writes the backing field itself, so a write under either name
            /// is seen under the other. These are properties, not fields, so RecordOps.Values,
            /// which reads fields only, never sees them and the compared field list stays the same.
            /// </summary>
            internal string xc { get => _url; set => _url = value; }
            internal string xd { get => _allowedDomains; set => _allowedDomains = value; }
            /// <summary>
            /// The alias has the field's own type, so callers of either name see the same
            /// TrustedSource value with no conversion.
            /// </summary>
            internal TrustedSource xe { get => _trusted; set => _trusted = value; }
            internal FlowType xf { get => _flowType; set => _flowType = value; }
            internal bool xg { get => _returnCredentialType; set => _returnCredentialType = value; }
        }

        partial class CreateCredentialV2
        {
            /// <summary>
            /// Keep each alias's type equal to its field's type; a different type would no longer
            /// let both halves read the same storage.
            /// </summary>
            internal CoreMsg.CredentialType xm { get => _credentialType; set => _credentialType = value; }
            internal string xn { get => _handle; set => _handle = value; }
            internal string xo { get => _name; set => _name = value; }
            internal string xp { get => _imageUrl; set => _imageUrl = value; }
            internal string xq { get => _upn; set => _upn = value; }
            internal string xr { get => _userDisplayName; set => _userDisplayName = value; }
            internal string xs { get => _userId; set => _userId = value; }
            internal string xt { get => _deviceId; set => _deviceId = value; }
            internal string xu { get => _enrollUri; set => _enrollUri = value; }
            internal string xv { get => _loginUri; set => _loginUri = value; }
            internal string xw { get => _desktopLoginUrl; set => _desktopLoginUrl = value; }
            internal string xx { get => _deviceGatewayUrl; set => _deviceGatewayUrl = value; }
            internal string xy { get => _migrateAddr; set => _migrateAddr = value; }
            internal string xz { get => _v1ApiUrl; set => _v1ApiUrl = value; }
        }

        partial class DeleteAllProfilesRequest
        {
            /// <summary>
            /// Only a getter is joined here, so this name cannot be assigned; writes go through the
            /// field.
            /// </summary>
            internal CoreMsg.CredentialType yd => _deleteAllProfiles;
        }

        partial class ConfigureGit
        {
            internal string ym { get => _repo_path; set => _repo_path = value; }
            internal string yn { get => _key_fingerprint; set => _key_fingerprint = value; }
            internal string yo { get => _gpg_cli_path; set => _gpg_cli_path = value; }
            internal bool yp { get => _always_sign; set => _always_sign = value; }
            internal bool yq { get => _set_email; set => _set_email = value; }
            internal bool yr { get => _set_name; set => _set_name = value; }
        }

        partial class DlEnroll
        {
            internal string zl { get => publicKey; set => publicKey = value; }
            internal string zm { get => credentialId; set => credentialId = value; }
            internal string zn { get => userPrincipalName; set => userPrincipalName = value; }
            internal string zo { get => domainName; set => domainName = value; }
            internal string zp { get => dlBaseUrl; set => dlBaseUrl = value; }
        }

        partial class DlEnrollRequest
        {
            /// <summary>
            /// The property hands out the stored DlEnroll reference, so changes made through it
            /// show in this request.
            /// </summary>
            internal global::CoreClient.CoreMsg.DlEnroll zq { get => dlEnroll; set => dlEnroll = value; }
        }

        partial class ModernWDLEnroll
        {
            /// <summary>
            /// These aliases are read-only, like the fields they expose.
            /// </summary>
            internal string zw => enroll_type;
            internal string zx => device_type;
            internal string zy => device_id;
            internal string zz => subject_id;
            internal string aaa => upn;
            internal string aab => pin;
            internal string aac => initiator_id;
            internal string aad => tenant_id;
            internal string aae => realm_id;
            internal string aaf => display_name;
        }

        partial class HostFilePath
        {
            internal PathType aas { get => _pathType; set => _pathType = value; }
            internal string aat { get => _path; set => _path = value; }
        }

        partial class ClientEnvironment
        {
            internal global::CoreClient.CoreMsg.CryptoSource aav { get => cryptoSource; set => cryptoSource = value; }
            internal global::CoreClient.CoreMsg.KeyStorageStrategy aaw { get => keyStorageStrategy; set => keyStorageStrategy = value; }
            internal bool aax { get => optimizelyPgpKeys; set => optimizelyPgpKeys = value; }
            internal bool aay { get => secureFleet; set => secureFleet = value; }
            internal string aaz { get => gdcUrl; set => gdcUrl = value; }
            internal string aba { get => authBaseUrl; set => authBaseUrl = value; }
            internal string abb { get => urlScheme; set => urlScheme = value; }
            internal string abc { get => keymakerAllowedDomains; set => keymakerAllowedDomains = value; }
            internal string abd { get => unattestedEventUrl; set => unattestedEventUrl = value; }
            internal string abe { get => sshConfigPath; set => sshConfigPath = value; }
            internal string abf { get => sshAgentSocketFileName; set => sshAgentSocketFileName = value; }
            internal string abg { get => keymakerSocketFileName; set => keymakerSocketFileName = value; }
            internal bool abh { get => autoProxySupport; set => autoProxySupport = value; }
            internal string abi { get => desktopLoginUrl; set => desktopLoginUrl = value; }
        }

        partial class VerifyPivPinResponse
        {
            /// <summary>
            /// this.value is needed because inside the setter the implicit parameter value hides
            /// the field of the same name.
            /// </summary>
            internal string abl { get => value; set => this.value = value; }
        }

        partial class UsedFactor
        {
            /// <summary>
            /// The @ changes nothing in C# here; the fields are named _some_biometric and so on.
            /// </summary>
            internal bool abm { get => @_some_biometric; set => @_some_biometric = value; }
            internal bool abn { get => @_fingerprint; set => @_fingerprint = value; }
            internal bool abo { get => @_face; set => @_face = value; }
            internal bool abp { get => @_iris; set => @_iris = value; }
            internal bool abq { get => @_some_knowledge; set => @_some_knowledge = value; }
            internal bool abr { get => @_pin; set => @_pin = value; }
            internal bool abs { get => @_password; set => @_password = value; }
            internal bool abt { get => @_some_possession; set => @_some_possession = value; }
            internal bool abu { get => @_watch; set => @_watch = value; }
            internal bool abv { get => @_unknown; set => @_unknown = value; }
        }

        partial class VerifyUserResponse
        {
            internal VerifiedQualification abz { get => @_verifyUserResponse; set => @_verifyUserResponse = value; }
        }

        partial class UrlCode
        {
            internal string acf => _url;
        }

        partial class ExportV3
        {
            internal string ach { get => _credentialId; set => _credentialId = value; }
            internal global::CoreClient.CoreMsg.ExportV3Code aci { get => _code; set => _code = value; }
        }
    }

    public static partial class HostMsg
    {
        partial class AuthenticationPrompt
        {
            internal string afg { get => appName; set => appName = value; }
            internal string afh { get => correlationId; set => correlationId = value; }
            /// <summary>
            /// An array assignment shares the reference, so both names see later element changes.
            /// </summary>
            internal EltaRio.Basic.PromptDetails[] afi { get => args; set => args = value; }
        }

        partial class User
        {
            internal string afx { get => idField; set => idField = value; }
            internal string afy { get => externalIdField; set => externalIdField = value; }
            internal string afz { get => emailField; set => emailField = value; }
            internal string aga { get => userNameField; set => userNameField = value; }
            internal string agb { get => displayNameField; set => displayNameField = value; }
        }

        partial class DeviceCredential
        {
            internal string agc { get => idField; set => idField = value; }
        }

        partial class SsidResponse
        {
            internal string agd { get => nameField; set => nameField = value; }
        }

        partial class DeleteKeyRequest
        {
            internal string aej { get => _deleteKey; set => _deleteKey = value; }
        }

        partial class PgpKey
        {
            internal string age { get => handleField; set => handleField = value; }
            internal string agf { get => managedKeyHandleField; set => managedKeyHandleField = value; }
            /// <summary>
            /// The fields field2 to field6 are used under these names as they stand.
            /// </summary>
            internal string agg { get => field2; set => field2 = value; }
            internal string agh { get => field3; set => field3 = value; }
            internal string agi { get => field4; set => field4 = value; }
            internal string agj { get => field5; set => field5 = value; }
            internal string agk { get => field6; set => field6 = value; }
        }

        partial class CoreCredentialV0
        {
            /// <summary>
            /// These getters are read-only, so a CoreCredentialV0 is changed only through its
            /// fields.
            /// </summary>
            internal string agl => idField;
            /// <summary>
            /// A FSharpResult holds either the string or a Json.CoreError, so readers must match on
            /// the case before using the text.
            /// </summary>
            internal FSharpResult<string, Json.CoreError> agm => createdField;
            internal string agn => stateField;
            internal FSharpResult<string, Json.CoreError> ago => handleField;
            internal FSharpResult<string, Json.CoreError> agp => keyHandleField;
            internal string agq => nameField;
            internal string agr => imageUrlField;
            internal FSharpResult<string, Json.CoreError>[] ags => chainHandlesField;
            internal string agt => enrollUriField;
            internal string agu => loginUriField;
            internal string agv => desktopLoginUrlField;
            internal string agw => deviceGatewayUrlField;
            internal string agx => migrateAddrField;
            internal FSharpResult<string, Json.CoreError> agy => rootFingerprintField;
            /// <summary>
            /// FSharpOption None is null, so an absent user or device credential reads as null
            /// here.
            /// </summary>
            internal FSharpOption<HostMsg.User> agz => userField;
            internal FSharpOption<HostMsg.DeviceCredential> aha => deviceCredentialField;
            internal HostMsg.SsidResponse[] ahb => ssidsField;
        }

        partial class PolicyOutcome
        {
            internal PolicyDecision ahm { get => _decision; set => _decision = value; }
            internal FSharpOption<PolicyDenialReason> ahn { get => _reason; set => _reason = value; }
        }

        partial class CoreCredentialV1
        {
            internal string ahx { get => _id; set => _id = value; }
            internal string ahy { get => _local_created; set => _local_created = value; }
            internal string ahz { get => _local_updated; set => _local_updated = value; }
            internal string aia { get => _api_base_url; set => _api_base_url = value; }
            internal string aib { get => _tenant_id; set => _tenant_id = value; }
            internal string aic { get => _tenant_display_name; set => _tenant_display_name = value; }
            internal string aid { get => _realm_id; set => _realm_id = value; }
            internal string aie { get => _realm_display_name; set => _realm_display_name = value; }
            internal string aif { get => _identity_id; set => _identity_id = value; }
            internal string aig { get => _identity_display_name; set => _identity_display_name = value; }
            internal string aih { get => _identity_username; set => _identity_username = value; }
            internal string aii { get => _identity_email_address; set => _identity_email_address = value; }
            internal string aij { get => _key_handle; set => _key_handle = value; }
            internal string aik { get => _state; set => _state = value; }
            internal string ail { get => _created; set => _created = value; }
            internal string aim { get => _updated; set => _updated = value; }
            internal string ain { get => _logo_url_light; set => _logo_url_light = value; }
            internal string aio { get => _logo_url_dark; set => _logo_url_dark = value; }
            internal string aip { get => _support_url; set => _support_url = value; }
        }

        partial class AuthNCredentialsRequest
        {
            /// <summary>
            /// The array reference is shared, not copied.
            /// </summary>
            internal CoreCredentialV1[] ait { get => _credentials; set => _credentials = value; }
        }

        partial class ExportV3State
        {
            internal string aiz { get => _credential_id; set => _credential_id = value; }
            internal global::CoreClient.HostMsg.EnumState aja { get => _state; set => _state = value; }
        }

        partial class CredentialBindImport
        {
            internal global::CoreClient.HostMsg.CredentialBind ajm { get => _Import; set => _Import = value; }
        }

        partial class SecureFleetCredential
        {
            internal string ajq { get => _id; set => _id = value; }
            internal string ajr { get => _tenantId; set => _tenantId = value; }
            internal string ajs { get => _realmId; set => _realmId = value; }
            internal string ajt { get => _created; set => _created = value; }
            internal string aju { get => _state; set => _state = value; }
        }
    }
}
