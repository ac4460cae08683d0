using System;
using System.Collections.Generic;
using System.Diagnostics.Eventing.Reader;
using BILogging;

namespace CaltaBex
{
  /// <summary>
  /// Watches the Windows event log for one event id at a time and hands each new record to its callback
  /// with the user's SID: the record's property at sidProperty when it has one, else the record's user.
  /// </summary>
  public static class WinEventWatcher
  {
    static readonly Dictionary<int, EventLogWatcher> _Watchers = new Dictionary<int, EventLogWatcher>();

    public static void Subscribe(int eventId, string logName, int sidProperty, bool readExisting, Action<EventRecord, string> callback)
    {
      try
      {
        var watcher = new EventLogWatcher(new EventLogQuery(logName, PathType.LogName, $"*[System/EventID={eventId}]"), null, readExisting);
        watcher.EventRecordWritten += (sender, args) =>
        {
          var r = args.EventRecord;
          if (r == null)
            return;
          var sid = r.Properties.Count > sidProperty ? r.Properties[sidProperty].Value?.ToString() : r.UserId?.Value;
          callback(r, sid);
        };
        watcher.Enabled = true;
        lock (_Watchers)
        {
          Unsubscribe(eventId);
          _Watchers[eventId] = watcher;
        }
      }
      catch (Exception ex)
      {
        Log.Write($"WinEventWatcher: cannot subscribe to {logName} event {eventId}: {ex.Message}");
      }
    }

    public static void Unsubscribe(int eventId)
    {
      lock (_Watchers)
      {
        if (_Watchers.Remove(eventId, out var watcher))
        {
          watcher.Enabled = false;
          watcher.Dispose();
        }
      }
    }
  }
}
