/*
 * Pops one logger enrichment on Dispose, and does nothing when its logger is null.
 */
namespace BIEventClient;

public sealed class DisposePopper : IDisposable
{
    private readonly IEventLogger _elog;

    internal DisposePopper(IEventLogger elog)
    {
        _elog = elog;
    }

    public void Dispose()
    {
        _elog?.Pop();
    }
}
