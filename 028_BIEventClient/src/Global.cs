using BIEventBridge;

namespace BIEventClient;

public static class Global
{
    /// <summary>
    /// Any value, even empty, enables debug output; it is read once per process, so later changes
    /// are ignored.
    /// </summary>
    private static readonly Lazy<bool> _debugEvents = new(() => Environment.GetEnvironmentVariable("DEBUG_EVENTS") != null);

    /// <summary>
    /// Must be called in the application's main to ensure events can be properly sent.
    /// </summary>
    /// <param name="unattestedUrl">Unattested events host URL</param>
    /// <param name="appId">Application ID</param>
    public static void Initialize(string unattestedUrl, string appId)
    {
        var result = BIEvent.Initialize(unattestedUrl, appId);
        if (result < 0)
        {
            LogDebug($"Failed to initialize eventing system (code: {result})");
        }
    }

    public static IEventLogger NewLogger()
    {
        return new EventLogger();
    }

    public static IEventLogger NewMockLogger()
    {
        return new MockEventLogger();
    }

    /// <summary>
    /// The maker is handed to the native side for sending queued events; failures only show in
    /// debug output.
    /// </summary>
    public static void SendAllEvents(TokenMaker maker)
    {
        var result = BIEvent.SendAllEvents(maker);
        if (result < 0)
        {
            LogDebug($"Failed to send events (code: {result})");
        }
    }

    /// <summary>
    /// Writes to standard output, not a log file, and only when debug events are enabled.
    /// </summary>
    internal static void LogDebug(string msg)
    {
        if (_debugEvents.Value)
        {
            Console.WriteLine("BIEVENT_CLIENT: {0}", msg);
        }
    }
}
