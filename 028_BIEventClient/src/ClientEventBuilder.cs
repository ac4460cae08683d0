/*
 * Fluent builder for ClientEvent. The constructor fixes the event type and data, and each setter
 * stores one optional value and returns the same builder for chaining. Build copies the current
 * values into a new ClientEvent.
 */
using BIEventClient.Models;

namespace BIEventClient;

public class ClientEventBuilder
{
    private readonly EventType _eventType;
    private readonly object _data;
    private string _outcome;
    private string _outcomeDetail;
    private bool? _isPrivate;

    public ClientEventBuilder(EventType eventType, object data)
    {
        _eventType = eventType;
        _data = data;
        _outcome = null;
        _outcomeDetail = null;
        _isPrivate = null;
    }

    public ClientEventBuilder Outcome(string outcome)
    {
        _outcome = outcome;
        return this;
    }

    public ClientEventBuilder OutcomeDetail(string outcomeDetail)
    {
        _outcomeDetail = outcomeDetail;
        return this;
    }

    /// <summary>
    /// There is no way to set false, so the flag stays null (unset) unless this is called.
    /// </summary>
    public ClientEventBuilder Private()
    {
        _isPrivate = true;
        return this;
    }

    public ClientEvent Build()
    {
        return new ClientEvent(_eventType, _data, _outcome, _outcomeDetail, _isPrivate);
    }
}
