/*
 * Wraps a native logger handle from BIEventBridge: the constructor allocates it and the finalizer
 * frees it. The push methods return a DisposePopper bound to this logger only when the native call
 * succeeds, so a failed push is never popped later. Emit serializes the event to JSON and passes
 * the string to the native logger. Negative native codes count as failures and are only reported
 * through Global.LogDebug.
 */
using System.Text.Json;
using BIEventBridge;

namespace BIEventClient;

internal class EventLogger : IEventLogger
{
    private readonly nint _handle;

    internal EventLogger()
    {
        _handle = BIEvent.LoggerNew();
    }

    ~EventLogger()
    {
        BIEvent.LoggerFree(_handle);
    }

    public DisposePopper PushCorrelationId(string correlationId)
    {
        var result = BIEvent.LoggerPushCorrelationId(_handle, correlationId);
        if (result < 0)
        {
            Global.LogDebug($"Failed to push correlation ID (code: {result})");
            return new DisposePopper(null);
        }

        return new DisposePopper(this);
    }

    public DisposePopper PushCredentialInfo(string credentialId, string tenantId, string realmId, uint credentialVersion)
    {
        var result = BIEvent.LoggerPushCredentialInfo(_handle, credentialId, tenantId, realmId, credentialVersion);
        if (result < 0)
        {
            Global.LogDebug($"Failed to push credential info (code: {result})");
            return new DisposePopper(null);
        }

        return new DisposePopper(this);
    }

    public void Pop()
    {
        var result = BIEvent.LoggerPop(_handle);
        if (result < 0)
        {
            Global.LogDebug($"Failed to pop enrichment (code: {result})");
        }
    }

    public void Emit(ClientEvent clientEvent)
    {
        string json;
        try
        {
            json = JsonSerializer.Serialize(clientEvent);
        }
        catch (Exception ex)
        {
            Global.LogDebug($"Failed to serialize client event: {ex}");
            // A serialization failure drops the event without calling the native emit.
            return;
        }

        var result = BIEvent.LoggerEmit(_handle, json);
        if (result < 0)
        {
            Global.LogDebug($"Failed to emit client event (code: {result})");
        }
    }
}
