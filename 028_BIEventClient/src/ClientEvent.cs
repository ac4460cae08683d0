/*
 * Immutable event record that is serialized to JSON with snake_case property names. Its
 * constructor is internal, so outside code creates it through Builder, which returns a
 * ClientEventBuilder that fills the optional outcome, detail and private fields.
 */
using System.Text.Json.Serialization;
using BIEventClient.Models;

namespace BIEventClient;

public class ClientEvent
{
    internal ClientEvent(EventType eventType, object data, string outcome, string outcomeDetail, bool? isPrivate)
    {
        EventType = eventType;
        Data = data;
        Outcome = outcome;
        OutcomeDetail = outcomeDetail;
        Private = isPrivate;
    }

    [JsonPropertyName("event_type")]
    public EventType EventType { get; }

    [JsonPropertyName("data")]
    public object Data { get; }

    [JsonPropertyName("outcome")]
    public string Outcome { get; }

    [JsonPropertyName("outcome_detail")]
    public string OutcomeDetail { get; }

    /// <summary>
    /// Null unless the builder's Private() was called, so a built event never carries false here.
    /// </summary>
    [JsonPropertyName("private")]
    public bool? Private { get; }

    public static ClientEventBuilder Builder(EventType eventType, object data)
    {
        return new ClientEventBuilder(eventType, data);
    }
}
