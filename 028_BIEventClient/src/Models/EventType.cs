using System.Text.Json.Serialization;

namespace BIEventClient.Models;

/// <summary>
/// Event kinds, written to JSON as name strings by the converter.
/// </summary>
[JsonConverter(typeof(JsonStringEnumConverter))]
public enum EventType
{
    CLIENT_WDL_ENROLLMENT,
    CLIENT_WDL_UNENROLLMENT
}
