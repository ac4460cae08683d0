using System.Text.Json.Serialization;

namespace BIEventClient.Models;

/// <summary>
/// Data of a CLIENT_WDL_ENROLLMENT event; unset members are sent as null.
/// </summary>
public class ClientWdlEnrollment
{
    [JsonPropertyName("join_type")]
    public DirectoryUserJoinType JoinType { get; set; }

    [JsonPropertyName("user_name")]
    public string UserName { get; set; }

    [JsonPropertyName("upn")]
    public string Upn { get; set; }

    [JsonPropertyName("sid")]
    public string Sid { get; set; }

    [JsonPropertyName("domain")]
    public string Domain { get; set; }

    [JsonPropertyName("device_id")]
    public string DeviceId { get; set; }

    [JsonPropertyName("azure_tenant_id")]
    public string AzureTenantId { get; set; }
}

/// <summary>
/// Data of a CLIENT_WDL_UNENROLLMENT event, with the same members.
/// </summary>
public class ClientWdlUnenrollment : ClientWdlEnrollment
{
}
