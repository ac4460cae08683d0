using System.Collections.Concurrent;
using Xunit;

namespace Security.Tests.RalveBex
{
    public class LogTests
    {
        [Fact]
        public void WrittenLinesReachTheDelegate()
        {
            var lines = new BlockingCollection<string>();
            global::RalveBex.Log.Initialize(line => lines.Add(line));
            try
            {
                global::RalveBex.Log.Write("first line");
                // Waits up to 5000 ms rather than expecting the line to be in the collection as
                // soon as Write returns.
                Assert.True(lines.TryTake(out string line, 5000));
                Assert.Contains("first line", line);
            }
            finally
            {
                // Runs even when an assertion fails, so the logger started by Initialize is
                // stopped before any other test uses Log.
                global::RalveBex.Log.Shutdown();
            }
        }

        [Fact]
        public void LoggerNeverStartedCanBeDisposed()
        {
            // Disposing a logger that was never started must not throw.
            new global::RalveBex.Logger(line => { }).Dispose();
        }
    }
}
