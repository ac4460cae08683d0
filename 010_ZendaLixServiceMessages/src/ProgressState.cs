using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ZendaLix.ServiceMessages;

/// <summary>
/// Members are written as the EnumMember strings, so a C# rename leaves the JSON text unchanged.
/// Changing a Value string breaks peers that still send the old text.
/// </summary>
[JsonConverter(typeof(StringEnumConverter))]
public enum ProgressState {
    [EnumMember(Value = "Downloading")]
    Downloading,

    [EnumMember(Value = "Verifying")]
    Verifying,

    [EnumMember(Value = "Installing")]
    Installing,

    [EnumMember(Value = "StartedInstall")]
    StartedInstall,

    [EnumMember(Value = "UpToDate")]
    UpToDate,

    [EnumMember(Value = "OutOfDate")]
    OutOfDate,

    [EnumMember(Value = "InvalidManifest")]
    InvalidManifest,

    [EnumMember(Value = "InstallError")]
    InstallError,

    [EnumMember(Value = "DownloadError")]
    DownloadError,

    [EnumMember(Value = "InvalidHash")]
    InvalidHash,

    [EnumMember(Value = "InvalidCredential")]
    InvalidCredential,

    // Other names the service's update store sends the same states under.
    Errored = InvalidManifest,
    Complete = UpToDate,

    // The names the service's update manager (013 SvcUpdateMgr) sends them under.
    VersionNotAvailable = OutOfDate,
    VerifyingDownload = Verifying,
    InstallingDownload = Installing,
    InvalidCertificate = InvalidCredential,
    FailedToInstall = InstallError,
    // The names the desktop app (022 UpdateMgr) reads them under.
    Progress = Downloading,
    StartVerify = Verifying,
    StartInstall = Installing,
    InstallSucceeded = StartedInstall,
    UpdateNone = UpToDate,
    ManifestError = InvalidManifest,
    InvalidVersion = OutOfDate,
    InvalidAuthenticode = InvalidCredential
}
