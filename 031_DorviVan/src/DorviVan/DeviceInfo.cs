/*
 * Defines a protocol buffer message describing a device an app ran on: two enums (platform and
 * core) plus nested messages for the answer, version strings, OS and device details, volumes,
 * security software, TPM, locale and several management identifiers. The properties are plain
 * getters and setters over private fields, and every other member applies one shared rule: a null
 * message field, or an enum equal to its default, counts as absent. The same fields are visited by
 * copying, equality, hashing, sizing and writing, so a new field must be added to all five in
 * step. Bytes the parser did not recognise are held in `_unknownFields` and travel through each of
 * those paths too.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace DorviVan {

#region Messages
/// <summary>DeviceInfo contains information about a device where an app was executed.</summary>
public sealed partial class DeviceInfo : pb::IMessage<DeviceInfo>
{
  /// <summary>
  /// Holds fields read from the wire that this type has no property for. It stays null until the
  /// parser finds such a field, so each consumer below checks for null before using it.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  /// <summary>
  /// Returns one shared parser instance that builds `DeviceInfo` objects from bytes or streams, so
  /// callers need not create their own.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<DeviceInfo> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 5 picks the sixth message type listed in the file-level descriptor. It must stay in
    // step with the order of messages in that descriptor, or reflection and JSON formatting will
    // describe the wrong type.
    get { return global::DorviVan.DeviceReflection.Descriptor.MessageTypes[5]; }
  }

  /// <summary>
  /// Explicit interface implementation, so code that only holds an `IMessage` reaches the same
  /// static descriptor as code that knows the concrete type.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public DeviceInfo() {
  }

  /// <summary>
  /// Deep copy: every nested message is cloned rather than shared, so changing the copy's
  /// `OsVersion`, `Volumes` and so on never alters `other`. Null stays null, so an absent field
  /// stays absent in the copy.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public DeviceInfo(DeviceInfo other) : this() {
    answer_ = other.answer_ != null ? other.answer_.Clone() : null;
    // Enums are value types, so plain assignment already gives an independent copy; only
    // `platform_` and `core_` are copied this way.
    platform_ = other.platform_;
    appVersion_ = other.appVersion_ != null ? other.appVersion_.Clone() : null;
    core_ = other.core_;
    osVersion_ = other.osVersion_ != null ? other.osVersion_.Clone() : null;
    deviceType_ = other.deviceType_ != null ? other.deviceType_.Clone() : null;
    authentication_ = other.authentication_ != null ? other.authentication_.Clone() : null;
    volumes_ = other.volumes_ != null ? other.volumes_.Clone() : null;
    securitySoftware_ = other.securitySoftware_ != null ? other.securitySoftware_.Clone() : null;
    authorizationSettings_ = other.authorizationSettings_ != null ? other.authorizationSettings_.Clone() : null;
    applications_ = other.applications_ != null ? other.applications_.Clone() : null;
    appInstanceId_ = other.appInstanceId_ != null ? other.appInstanceId_.Clone() : null;
    hardwareUuid_ = other.hardwareUuid_ != null ? other.hardwareUuid_.Clone() : null;
    intuneManagedDeviceId_ = other.intuneManagedDeviceId_ != null ? other.intuneManagedDeviceId_.Clone() : null;
    osDomainName_ = other.osDomainName_ != null ? other.osDomainName_.Clone() : null;
    hostname_ = other.hostname_ != null ? other.hostname_.Clone() : null;
    hardwareSerialNum_ = other.hardwareSerialNum_ != null ? other.hardwareSerialNum_.Clone() : null;
    tpmInfo_ = other.tpmInfo_ != null ? other.tpmInfo_.Clone() : null;
    crowdstrikeAgentId_ = other.crowdstrikeAgentId_ != null ? other.crowdstrikeAgentId_.Clone() : null;
    biSdkInfo_ = other.biSdkInfo_ != null ? other.biSdkInfo_.Clone() : null;
    keyProvenances_ = other.keyProvenances_ != null ? other.keyProvenances_.Clone() : null;
    isHalEnabled_ = other.isHalEnabled_ != null ? other.isHalEnabled_.Clone() : null;
    locale_ = other.locale_ != null ? other.locale_.Clone() : null;
    intuneManagedDeviceName_ = other.intuneManagedDeviceName_ != null ? other.intuneManagedDeviceName_.Clone() : null;
    intuneDeviceId_ = other.intuneDeviceId_ != null ? other.intuneDeviceId_.Clone() : null;
    jamfProId_ = other.jamfProId_ != null ? other.jamfProId_.Clone() : null;
    googleWorkspaceManagementId_ = other.googleWorkspaceManagementId_ != null ? other.googleWorkspaceManagementId_.Clone() : null;
    // Unknown fields are copied too, so a message that passes through this code and is written out
    // again keeps fields it could not read.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  /// <summary>
  /// Goes through the copy constructor, so the result is a full deep copy, not a shallow one.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public DeviceInfo Clone()  {
    return new DeviceInfo(this);
  }

  /// <summary>Field number for the "answer" field.</summary>
  public const int AnswerFieldNumber = 1;
  /// <summary>
  /// Null means the field is not set: `WriteTo` and `CalculateSize` skip it and `GetHashCode`
  /// leaves it out. Each setter below takes any value, including null, with no check, so assigning
  /// null is how a caller clears a message field.
  /// </summary>
  private global::DorviVan.Answer answer_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::DorviVan.Answer Answer {
    get { return answer_; }
    set {
      answer_ = value;
    }
  }

  /// <summary>Field number for the "platform" field.</summary>
  public const int PlatformFieldNumber = 2;
  /// <summary>
  /// Starts at `Unspecified`, the value that counts as absent. A platform left at or set back to
  /// `Unspecified` is never written, so a reader cannot tell "unset" from "explicitly unspecified".
  /// </summary>
  private global::DorviVan.Platform platform_ = global::DorviVan.Platform.Unspecified;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::DorviVan.Platform Platform {
    get { return platform_; }
    set {
      platform_ = value;
    }
  }

  /// <summary>Field number for the "app_version" field.</summary>
  public const int AppVersionFieldNumber = 3;
  private global::DorviVan.StringMaybe appVersion_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::DorviVan.StringMaybe AppVersion {
    get { return appVersion_; }
    set {
      appVersion_ = value;
    }
  }

  /// <summary>Field number for the "core" field.</summary>
  public const int CoreFieldNumber = 13;
  /// <summary>
  /// Defaults to `Core.Go`, and every serialising method treats that value as absent. Setting
  /// `Core` to `Go` therefore writes nothing, and the receiver sees the same default.
  /// </summary>
  private global::DorviVan.Core core_ = global::DorviVan.Core.Go;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::DorviVan.Core Core {
    get { return core_; }
    set {
      core_ = value;
    }
  }

  /// <summary>Field number for the "os_version" field.</summary>
  public const int OsVersionFieldNumber = 4;
  /// <summary>
  /// Nested message types such as this one live under `DeviceInfo.Types`; the field is null until
  /// assigned or parsed.
  /// </summary>
  private global::DorviVan.DeviceInfo.Types.OSVersion osVersion_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::DorviVan.DeviceInfo.Types.OSVersion OsVersion {
    get { return osVersion_; }
    set {
      osVersion_ = value;
    }
  }

  /// <summary>Field number for the "device_type" field.</summary>
  public const int DeviceTypeFieldNumber = 5;
  private global::DorviVan.DeviceInfo.Types.DeviceType deviceType_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::DorviVan.DeviceInfo.Types.DeviceType DeviceType {
    get { return deviceType_; }
    set {
      deviceType_ = value;
    }
  }

  /// <summary>Field number for the "authentication" field.</summary>
  public const int AuthenticationFieldNumber = 6;
  private global::DorviVan.DeviceInfo.Types.Authentication authentication_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::DorviVan.DeviceInfo.Types.Authentication Authentication {
    get { return authentication_; }
    set {
      authentication_ = value;
    }
  }

  /// <summary>Field number for the "volumes" field.</summary>
  public const int VolumesFieldNumber = 7;
  private global::DorviVan.DeviceInfo.Types.Volumes volumes_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::DorviVan.DeviceInfo.Types.Volumes Volumes {
    get { return volumes_; }
    set {
      volumes_ = value;
    }
  }

  /// <summary>Field number for the "security_software" field.</summary>
  public const int SecuritySoftwareFieldNumber = 8;
  private global::DorviVan.DeviceInfo.Types.SecuritySoftware securitySoftware_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::DorviVan.DeviceInfo.Types.SecuritySoftware SecuritySoftware {
    get { return securitySoftware_; }
    set {
      securitySoftware_ = value;
    }
  }

  /// <summary>Field number for the "authorization_settings" field.</summary>
  public const int AuthorizationSettingsFieldNumber = 9;
  private global::DorviVan.DeviceInfo.Types.AuthorizationSettings authorizationSettings_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::DorviVan.DeviceInfo.Types.AuthorizationSettings AuthorizationSettings {
    get { return authorizationSettings_; }
    set {
      authorizationSettings_ = value;
    }
  }

  /// <summary>Field number for the "applications" field.</summary>
  public const int ApplicationsFieldNumber = 10;
  private global::DorviVan.DeviceInfo.Types.Applications applications_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::DorviVan.DeviceInfo.Types.Applications Applications {
    get { return applications_; }
    set {
      applications_ = value;
    }
  }

  /// <summary>Field number for the "app_instance_id" field.</summary>
  public const int AppInstanceIdFieldNumber = 11;
  private global::DorviVan.StringMaybe appInstanceId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::DorviVan.StringMaybe AppInstanceId {
    get { return appInstanceId_; }
    set {
      appInstanceId_ = value;
    }
  }

  /// <summary>Field number for the "hardware_uuid" field.</summary>
  public const int HardwareUuidFieldNumber = 12;
  private global::DorviVan.StringMaybe hardwareUuid_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::DorviVan.StringMaybe HardwareUuid {
    get { return hardwareUuid_; }
    set {
      hardwareUuid_ = value;
    }
  }

  /// <summary>Field number for the "intune_managed_device_id" field.</summary>
  public const int IntuneManagedDeviceIdFieldNumber = 14;
  private global::DorviVan.StringMaybe intuneManagedDeviceId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::DorviVan.StringMaybe IntuneManagedDeviceId {
    get { return intuneManagedDeviceId_; }
    set {
      intuneManagedDeviceId_ = value;
    }
  }

  /// <summary>Field number for the "os_domain_name" field.</summary>
  public const int OsDomainNameFieldNumber = 15;
  /// <summary>
  /// Uses the same optional wrapper as the other string fields, so presence is shown by the wrapper
  /// object being non-null, not by the string's content.
  /// </summary>
  private global::DorviVan.StringMaybe osDomainName_;
  /// <summary>
  /// general device info
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::DorviVan.StringMaybe OsDomainName {
    get { return osDomainName_; }
    set {
      osDomainName_ = value;
    }
  }

  /// <summary>Field number for the "hostname" field.</summary>
  public const int HostnameFieldNumber = 16;
  private global::DorviVan.StringMaybe hostname_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::DorviVan.StringMaybe Hostname {
    get { return hostname_; }
    set {
      hostname_ = value;
    }
  }

  /// <summary>Field number for the "hardware_serial_num" field.</summary>
  public const int HardwareSerialNumFieldNumber = 17;
  private global::DorviVan.StringMaybe hardwareSerialNum_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::DorviVan.StringMaybe HardwareSerialNum {
    get { return hardwareSerialNum_; }
    set {
      hardwareSerialNum_ = value;
    }
  }

  /// <summary>Field number for the "tpm_info" field.</summary>
  public const int TpmInfoFieldNumber = 18;
  /// <summary>
  /// Field number 18 is above 15, so its tag takes two bytes on the wire; see `WriteTo` and
  /// `CalculateSize`.
  /// </summary>
  private global::DorviVan.DeviceInfo.Types.TPMInfo tpmInfo_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::DorviVan.DeviceInfo.Types.TPMInfo TpmInfo {
    get { return tpmInfo_; }
    set {
      tpmInfo_ = value;
    }
  }

  /// <summary>Field number for the "crowdstrike_agent_id" field.</summary>
  public const int CrowdstrikeAgentIdFieldNumber = 19;
  private global::DorviVan.StringMaybe crowdstrikeAgentId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::DorviVan.StringMaybe CrowdstrikeAgentId {
    get { return crowdstrikeAgentId_; }
    set {
      crowdstrikeAgentId_ = value;
    }
  }

  /// <summary>Field number for the "bi_sdk_info" field.</summary>
  public const int BiSdkInfoFieldNumber = 20;
  private global::DorviVan.DeviceInfo.Types.BiSdkInfo biSdkInfo_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::DorviVan.DeviceInfo.Types.BiSdkInfo BiSdkInfo {
    get { return biSdkInfo_; }
    set {
      biSdkInfo_ = value;
    }
  }

  /// <summary>Field number for the "key_provenances" field.</summary>
  public const int KeyProvenancesFieldNumber = 21;
  private global::DorviVan.DeviceInfo.Types.KeyProvenances keyProvenances_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::DorviVan.DeviceInfo.Types.KeyProvenances KeyProvenances {
    get { return keyProvenances_; }
    set {
      keyProvenances_ = value;
    }
  }

  /// <summary>Field number for the "is_hal_enabled" field.</summary>
  public const int IsHalEnabledFieldNumber = 22;
  /// <summary>
  /// The bool is held in a wrapper message, not a plain `bool`, so null (unknown) can be told apart
  /// from a present `false`.
  /// </summary>
  private global::DorviVan.BoolMaybe isHalEnabled_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::DorviVan.BoolMaybe IsHalEnabled {
    get { return isHalEnabled_; }
    set {
      isHalEnabled_ = value;
    }
  }

  /// <summary>Field number for the "locale" field.</summary>
  public const int LocaleFieldNumber = 23;
  private global::DorviVan.DeviceInfo.Types.Locale locale_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::DorviVan.DeviceInfo.Types.Locale Locale {
    get { return locale_; }
    set {
      locale_ = value;
    }
  }

  /// <summary>Field number for the "intune_managed_device_name" field.</summary>
  public const int IntuneManagedDeviceNameFieldNumber = 24;
  private global::DorviVan.StringMaybe intuneManagedDeviceName_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::DorviVan.StringMaybe IntuneManagedDeviceName {
    get { return intuneManagedDeviceName_; }
    set {
      intuneManagedDeviceName_ = value;
    }
  }

  /// <summary>Field number for the "intune_device_id" field.</summary>
  public const int IntuneDeviceIdFieldNumber = 25;
  private global::DorviVan.StringMaybe intuneDeviceId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::DorviVan.StringMaybe IntuneDeviceId {
    get { return intuneDeviceId_; }
    set {
      intuneDeviceId_ = value;
    }
  }

  /// <summary>Field number for the "jamf_pro_id" field.</summary>
  public const int JamfProIdFieldNumber = 26;
  private global::DorviVan.StringMaybe jamfProId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::DorviVan.StringMaybe JamfProId {
    get { return jamfProId_; }
    set {
      jamfProId_ = value;
    }
  }

  /// <summary>Field number for the "google_workspace_management_id" field.</summary>
  public const int GoogleWorkspaceManagementIdFieldNumber = 27;
  private global::DorviVan.StringMaybe googleWorkspaceManagementId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::DorviVan.StringMaybe GoogleWorkspaceManagementId {
    get { return googleWorkspaceManagementId_; }
    set {
      googleWorkspaceManagementId_ = value;
    }
  }

  /// <summary>
  /// An `as` cast turns any non-`DeviceInfo` argument into null, which the typed overload answers
  /// with false.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as DeviceInfo);
  }

  /// <summary>
  /// Value equality over every field plus unknown fields, checked in the order the fields are
  /// declared, and stopping at the first difference.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(DeviceInfo other) {
    // A null argument is never equal, even to a message with every field absent.
    if (ReferenceEquals(other, null)) {
      return false;
    }
    // Same instance needs no field-by-field walk.
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // `object.Equals` returns true when both sides are null and false when only one is, then
    // defers to the nested message's own `Equals`. So a missing `Answer` equals only another
    // missing `Answer`.
    if (!object.Equals(Answer, other.Answer)) return false;
    // Enums are compared by value with no presence check: two messages whose `Platform` is
    // `Unspecified` match, which fits with that value never being written.
    if (Platform != other.Platform) return false;
    if (!object.Equals(AppVersion, other.AppVersion)) return false;
    if (Core != other.Core) return false;
    if (!object.Equals(OsVersion, other.OsVersion)) return false;
    if (!object.Equals(DeviceType, other.DeviceType)) return false;
    if (!object.Equals(Authentication, other.Authentication)) return false;
    if (!object.Equals(Volumes, other.Volumes)) return false;
    if (!object.Equals(SecuritySoftware, other.SecuritySoftware)) return false;
    if (!object.Equals(AuthorizationSettings, other.AuthorizationSettings)) return false;
    if (!object.Equals(Applications, other.Applications)) return false;
    if (!object.Equals(AppInstanceId, other.AppInstanceId)) return false;
    if (!object.Equals(HardwareUuid, other.HardwareUuid)) return false;
    if (!object.Equals(IntuneManagedDeviceId, other.IntuneManagedDeviceId)) return false;
    if (!object.Equals(OsDomainName, other.OsDomainName)) return false;
    if (!object.Equals(Hostname, other.Hostname)) return false;
    if (!object.Equals(HardwareSerialNum, other.HardwareSerialNum)) return false;
    if (!object.Equals(TpmInfo, other.TpmInfo)) return false;
    if (!object.Equals(CrowdstrikeAgentId, other.CrowdstrikeAgentId)) return false;
    if (!object.Equals(BiSdkInfo, other.BiSdkInfo)) return false;
    if (!object.Equals(KeyProvenances, other.KeyProvenances)) return false;
    if (!object.Equals(IsHalEnabled, other.IsHalEnabled)) return false;
    if (!object.Equals(Locale, other.Locale)) return false;
    if (!object.Equals(IntuneManagedDeviceName, other.IntuneManagedDeviceName)) return false;
    if (!object.Equals(IntuneDeviceId, other.IntuneDeviceId)) return false;
    if (!object.Equals(JamfProId, other.JamfProId)) return false;
    if (!object.Equals(GoogleWorkspaceManagementId, other.GoogleWorkspaceManagementId)) return false;
    // Unknown fields take part in equality, so two messages that agree on every known field still
    // differ if one carried extra unrecognised data.
    return Equals(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// Folds in only the fields `WriteTo` would emit, so equal messages always hash alike, as
  /// `Equals` needs. XOR makes the result independent of the order the fields are combined.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Seed of 1, so a message with no fields set hashes to 1, not 0.
    int hash = 1;
    if (answer_ != null) hash ^= Answer.GetHashCode();
    // Skipped at the default `Unspecified`, the same rule `WriteTo` uses. With both enums at their
    // defaults and nothing else set the hash stays 1.
    if (Platform != global::DorviVan.Platform.Unspecified) hash ^= Platform.GetHashCode();
    if (appVersion_ != null) hash ^= AppVersion.GetHashCode();
    // Same idea for `Core`, whose absent value is `Go`, not the enum's first member.
    if (Core != global::DorviVan.Core.Go) hash ^= Core.GetHashCode();
    if (osVersion_ != null) hash ^= OsVersion.GetHashCode();
    if (deviceType_ != null) hash ^= DeviceType.GetHashCode();
    if (authentication_ != null) hash ^= Authentication.GetHashCode();
    if (volumes_ != null) hash ^= Volumes.GetHashCode();
    if (securitySoftware_ != null) hash ^= SecuritySoftware.GetHashCode();
    if (authorizationSettings_ != null) hash ^= AuthorizationSettings.GetHashCode();
    if (applications_ != null) hash ^= Applications.GetHashCode();
    if (appInstanceId_ != null) hash ^= AppInstanceId.GetHashCode();
    if (hardwareUuid_ != null) hash ^= HardwareUuid.GetHashCode();
    if (intuneManagedDeviceId_ != null) hash ^= IntuneManagedDeviceId.GetHashCode();
    if (osDomainName_ != null) hash ^= OsDomainName.GetHashCode();
    if (hostname_ != null) hash ^= Hostname.GetHashCode();
    if (hardwareSerialNum_ != null) hash ^= HardwareSerialNum.GetHashCode();
    if (tpmInfo_ != null) hash ^= TpmInfo.GetHashCode();
    if (crowdstrikeAgentId_ != null) hash ^= CrowdstrikeAgentId.GetHashCode();
    if (biSdkInfo_ != null) hash ^= BiSdkInfo.GetHashCode();
    if (keyProvenances_ != null) hash ^= KeyProvenances.GetHashCode();
    if (isHalEnabled_ != null) hash ^= IsHalEnabled.GetHashCode();
    if (locale_ != null) hash ^= Locale.GetHashCode();
    if (intuneManagedDeviceName_ != null) hash ^= IntuneManagedDeviceName.GetHashCode();
    if (intuneDeviceId_ != null) hash ^= IntuneDeviceId.GetHashCode();
    if (jamfProId_ != null) hash ^= JamfProId.GetHashCode();
    if (googleWorkspaceManagementId_ != null) hash ^= GoogleWorkspaceManagementId.GetHashCode();
    // Unknown fields are hashed only when present, in line with `Equals` comparing them.
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  /// <summary>
  /// Gives JSON text meant for logs and debugging, built from the descriptor, not the wire bytes.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  /// <summary>
  /// Writes fields in ascending field-number order, not declaration order: `Core` (13) comes after
  /// `HardwareUuid` (12). Each field is a tag followed by its payload. The tag is field number × 8
  /// plus the wire type (2 for length-delimited messages, 0 for varint enums).
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Field 1 as a message: 1 × 8 + 2 = 10. `WriteMessage` writes a length prefix and then the
    // nested bytes.
    if (answer_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(Answer);
    }
    // Field 2 is an enum, wire type 0: 2 × 8 + 0 = 16. The value is cast to `int` and written as a
    // varint.
    if (Platform != global::DorviVan.Platform.Unspecified) {
      output.WriteRawTag(16);
      output.WriteEnum((int) Platform);
    }
    if (appVersion_ != null) {
      output.WriteRawTag(26);
      output.WriteMessage(AppVersion);
    }
    if (osVersion_ != null) {
      output.WriteRawTag(34);
      output.WriteMessage(OsVersion);
    }
    if (deviceType_ != null) {
      output.WriteRawTag(42);
      output.WriteMessage(DeviceType);
    }
    if (authentication_ != null) {
      output.WriteRawTag(50);
      output.WriteMessage(Authentication);
    }
    if (volumes_ != null) {
      output.WriteRawTag(58);
      output.WriteMessage(Volumes);
    }
    if (securitySoftware_ != null) {
      output.WriteRawTag(66);
      output.WriteMessage(SecuritySoftware);
    }
    if (authorizationSettings_ != null) {
      output.WriteRawTag(74);
      output.WriteMessage(AuthorizationSettings);
    }
    if (applications_ != null) {
      output.WriteRawTag(82);
      output.WriteMessage(Applications);
    }
    if (appInstanceId_ != null) {
      output.WriteRawTag(90);
      output.WriteMessage(AppInstanceId);
    }
    if (hardwareUuid_ != null) {
      output.WriteRawTag(98);
      output.WriteMessage(HardwareUuid);
    }
    // Field 13, varint: 13 × 8 = 104, one byte. It is written here to keep numeric order even
    // though `Core` is declared after `AppVersion`.
    if (Core != global::DorviVan.Core.Go) {
      output.WriteRawTag(104);
      output.WriteEnum((int) Core);
    }
    if (intuneManagedDeviceId_ != null) {
      output.WriteRawTag(114);
      output.WriteMessage(IntuneManagedDeviceId);
    }
    if (osDomainName_ != null) {
      output.WriteRawTag(122);
      output.WriteMessage(OsDomainName);
    }
    // Field 16: 16 × 8 + 2 = 130, which is too big for one varint byte. Its low seven bits (2)
    // with the continuation bit set give 130, then the remaining bits give 1, so the tag is
    // written as (130, 1).
    if (hostname_ != null) {
      output.WriteRawTag(130, 1);
      output.WriteMessage(Hostname);
    }
    if (hardwareSerialNum_ != null) {
      output.WriteRawTag(138, 1);
      output.WriteMessage(HardwareSerialNum);
    }
    if (tpmInfo_ != null) {
      output.WriteRawTag(146, 1);
      output.WriteMessage(TpmInfo);
    }
    if (crowdstrikeAgentId_ != null) {
      output.WriteRawTag(154, 1);
      output.WriteMessage(CrowdstrikeAgentId);
    }
    if (biSdkInfo_ != null) {
      output.WriteRawTag(162, 1);
      output.WriteMessage(BiSdkInfo);
    }
    if (keyProvenances_ != null) {
      output.WriteRawTag(170, 1);
      output.WriteMessage(KeyProvenances);
    }
    if (isHalEnabled_ != null) {
      output.WriteRawTag(178, 1);
      output.WriteMessage(IsHalEnabled);
    }
    if (locale_ != null) {
      output.WriteRawTag(186, 1);
      output.WriteMessage(Locale);
    }
    if (intuneManagedDeviceName_ != null) {
      output.WriteRawTag(194, 1);
      output.WriteMessage(IntuneManagedDeviceName);
    }
    if (intuneDeviceId_ != null) {
      output.WriteRawTag(202, 1);
      output.WriteMessage(IntuneDeviceId);
    }
    if (jamfProId_ != null) {
      output.WriteRawTag(210, 1);
      output.WriteMessage(JamfProId);
    }
    if (googleWorkspaceManagementId_ != null) {
      // Field 27: 27 × 8 + 2 = 218. Its low seven bits (90) plus the continuation bit give 218,
      // then 1, so the two tag bytes are (218, 1).
      output.WriteRawTag(218, 1);
      output.WriteMessage(GoogleWorkspaceManagementId);
    }
    // Unknown fields go last, in the form they were read, so data from a newer schema round-trips.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  /// <summary>
  /// Must count exactly the bytes `WriteTo` writes, using the same presence tests. The library uses
  /// this size as the length prefix when the message is nested, so any mismatch corrupts what
  /// follows. Summing makes field order irrelevant here.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (answer_ != null) {
      // 1 for the single tag byte, plus `ComputeMessageSize`, which covers the length prefix and
      // the nested body.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Answer);
    }
    if (Platform != global::DorviVan.Platform.Unspecified) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Platform);
    }
    if (appVersion_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(AppVersion);
    }
    // Enum size is one tag byte plus the varint length of the value. Negative values are
    // sign-extended, so they take ten bytes.
    if (Core != global::DorviVan.Core.Go) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Core);
    }
    if (osVersion_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(OsVersion);
    }
    if (deviceType_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(DeviceType);
    }
    if (authentication_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Authentication);
    }
    if (volumes_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Volumes);
    }
    if (securitySoftware_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(SecuritySoftware);
    }
    if (authorizationSettings_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(AuthorizationSettings);
    }
    if (applications_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Applications);
    }
    if (appInstanceId_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(AppInstanceId);
    }
    if (hardwareUuid_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(HardwareUuid);
    }
    if (intuneManagedDeviceId_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(IntuneManagedDeviceId);
    }
    if (osDomainName_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(OsDomainName);
    }
    if (hostname_ != null) {
      // Tags for fields 16 and above take two bytes, per the (130, 1) encoding in `WriteTo`, hence
      // 2 instead of 1.
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(Hostname);
    }
    if (hardwareSerialNum_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(HardwareSerialNum);
    }
    if (tpmInfo_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(TpmInfo);
    }
    if (crowdstrikeAgentId_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(CrowdstrikeAgentId);
    }
    if (biSdkInfo_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(BiSdkInfo);
    }
    if (keyProvenances_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(KeyProvenances);
    }
    if (isHalEnabled_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(IsHalEnabled);
    }
    if (locale_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(Locale);
    }
    if (intuneManagedDeviceName_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(IntuneManagedDeviceName);
    }
    if (intuneDeviceId_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(IntuneDeviceId);
    }
    if (jamfProId_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(JamfProId);
    }
    if (googleWorkspaceManagementId_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(GoogleWorkspaceManagementId);
    }
    // Counted under the same null check as in `WriteTo`, so the total covers the re-emitted
    // unknown bytes.
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

}

#endregion Messages

}

#endregion Designer generated code
