// Stand-in for the Windows event log (System.Diagnostics.EventLog, System.Diagnostics.Eventing.Reader)
// as SyroFen uses the Security log; off Windows the package only throws PlatformNotSupportedException.
// This host has no Windows event log and nothing here writes security events: a log opens and
// closes, and a watcher is enabled on its query and waits.
using System.Collections.Generic;

namespace System.Diagnostics
{
    internal class EventLog : IDisposable
    {
        readonly string _logName;

        public EventLog(string logName) { _logName = logName; }

        public void Dispose() { }
    }
}

namespace System.Diagnostics.Eventing.Reader
{
    internal enum PathType { LogName = 1, FilePath = 2 }

    internal record EventLogQuery(string Path, PathType PathType, string Query);

    internal class EventProperty
    {
        public object Value { get; }
    }

    internal class EventRecord
    {
        public int Id { get; }
        public IList<EventProperty> Properties { get; }
        public IEnumerable<string> KeywordsDisplayNames { get; }
    }

    internal class EventRecordWrittenEventArgs : EventArgs
    {
        public EventRecord EventRecord { get; }
    }

    internal class EventLogReadingException : Exception { }

    internal class EventLogWatcher : IDisposable
    {
        readonly EventLogQuery _query;

        public EventLogWatcher(EventLogQuery eventQuery) { _query = eventQuery; }

        public bool Enabled { get; set; }

        public event EventHandler<EventRecordWrittenEventArgs> EventRecordWritten;

        public void Dispose() { Enabled = false; }
    }
}
