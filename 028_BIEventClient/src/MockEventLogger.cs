/*
 * No-op IEventLogger. Its pushes return a DisposePopper with no logger, so disposing them does
 * nothing, and Pop and Emit ignore their input.
 */
namespace BIEventClient;

internal class MockEventLogger : IEventLogger
{
    internal MockEventLogger()
    {
    }

    ~MockEventLogger()
    {
    }

    public DisposePopper PushCorrelationId(string correlationId)
    {
        return new DisposePopper(null);
    }

    public DisposePopper PushCredentialInfo(string credentialId, string tenantId, string realmId,
        uint credentialVersion)
    {
        return new DisposePopper(null);
    }

    public void Pop()
    {
    }

    public void Emit(ClientEvent clientEvent)
    {
    }
}
