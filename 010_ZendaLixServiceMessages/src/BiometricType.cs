/*
 * Lists the biometric kinds, which Newtonsoft.Json writes and reads as the strings Fingerprint and
 * Facial, not as numbers.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace ZendaLix.ServiceMessages;

[JsonConverter(typeof(StringEnumConverter))]
public enum BiometricType
{
    [EnumMember(Value="Fingerprint")]
    Fingerprint,
    [EnumMember(Value="Facial")]
    Facial
}
