// Stand-in for the native event bridge BIEventBridge (the product's telemetry sender), which can't be had here.
// It keeps each logger's pushed context and every emitted event in memory and sends nothing.
namespace BIEventBridge;

/// <summary>Makes the access token the bridge would send events with.</summary>
public delegate string TokenMaker();

/// <summary>An emitted event: its JSON and the logger's pushed context at that time, oldest first.</summary>
public record KeptEvent(string Json, string[] Context);

public static class BIEvent
{
    private static readonly object Gate = new();
    private static readonly Dictionary<nint, List<string>> Loggers = new();
    private static nint _lastHandle;

    public static List<KeptEvent> Events { get; } = new();

    public static string UnattestedUrl { get; private set; }

    public static string AppId { get; private set; }

    public static int Initialize(string unattestedUrl, string appId)
    {
        UnattestedUrl = unattestedUrl;
        AppId = appId;
        return 0;
    }

    /// <summary>Sends nothing; answers how many events are kept.</summary>
    public static int SendAllEvents(TokenMaker maker)
    {
        lock (Gate)
        {
            return Events.Count;
        }
    }

    public static nint LoggerNew()
    {
        lock (Gate)
        {
            Loggers[++_lastHandle] = new List<string>();
            return _lastHandle;
        }
    }

    public static void LoggerFree(nint logger)
    {
        lock (Gate)
        {
            Loggers.Remove(logger);
        }
    }

    public static int LoggerPushCorrelationId(nint logger, string correlationId) =>
        Push(logger, $"correlation_id={correlationId}");

    public static int LoggerPushCredentialInfo(nint logger, string credentialId, string tenantId, string realmId, uint version) =>
        Push(logger, $"credential={credentialId};tenant={tenantId};realm={realmId};version={version}");

    /// <summary>Removes the last push; fails on an unknown logger or an empty context.</summary>
    public static int LoggerPop(nint logger)
    {
        lock (Gate)
        {
            if (!Loggers.TryGetValue(logger, out var context) || context.Count == 0)
                return -1;
            context.RemoveAt(context.Count - 1);
            return 0;
        }
    }

    public static int LoggerEmit(nint logger, string json)
    {
        lock (Gate)
        {
            if (!Loggers.TryGetValue(logger, out var context))
                return -1;
            Events.Add(new KeptEvent(json, context.ToArray()));
            return 0;
        }
    }

    private static int Push(nint logger, string entry)
    {
        lock (Gate)
        {
            if (!Loggers.TryGetValue(logger, out var context))
                return -1;
            context.Add(entry);
            return 0;
        }
    }
}
