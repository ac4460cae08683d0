namespace BIEventClient;

/// <summary>
/// Context pushes form a stack; Pop removes the most recent one whatever its kind.
/// </summary>
public interface IEventLogger
{
    /// <summary>
    /// Adds correlation ID to logger. Correlation ID will be tied to the logger until popped or disposed.
    /// </summary>
    DisposePopper PushCorrelationId(string correlationId);

    /// <summary>
    /// Adds credential info to logger. Credential info will be attached to the logger until popped or disposed.
    /// </summary>
    DisposePopper PushCredentialInfo(string credentialId, string tenantId, string realmId, uint credentialVersion);

    /// <summary>
    /// Manually pops the last pair.
    /// </summary>
    void Pop();

    /// <summary>
    /// Sends the event with the context currently pushed; failures are silent apart from debug
    /// output.
    /// </summary>
    void Emit(ClientEvent clientEvent);
}
