using System.Text.Json.Serialization;

namespace BIEventClient.Models;

/// <summary>
/// Written to JSON as member-name strings rather than numbers.
/// </summary>
[JsonConverter(typeof(JsonStringEnumConverter))]
public enum DirectoryUserJoinType
{
    UNKNOWN,
    NOT_JOINED,
    DOMAIN_JOINED,
    HYBRID_AD_JOINED,
    AZURE_AD_JOINED
}
