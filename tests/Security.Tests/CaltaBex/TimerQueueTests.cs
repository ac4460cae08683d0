using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading;
using global::CaltaBex;
using Xunit;

namespace Security.Tests.CaltaBex
{
    public class TimerQueueTests
    {
        [Fact]
        public void ItemFiresOnceAtItsTimeAndNotAfterRemoval()
        {
            var fired = new BlockingCollection<(ulong Id, string Obj, long At)>();
            var queue = new TimerQueue<string>();
            var clock = Stopwatch.StartNew();
            TimerQueueDelegate<string> proc = (id, obj) => fired.Add((id, obj, clock.ElapsedMilliseconds));
            var kept = queue.Add(100, "kept", proc);
            var removed = queue.Add(50, "removed", proc);
            queue.Remove(removed);
            Assert.True(queue.Start());
            try
            {
                Assert.True(fired.TryTake(out var first, 5000));
                Assert.Equal((kept, "kept"), (first.Id, first.Obj));
                Assert.True(first.At >= 90, $"fired after {first.At} ms");
                Assert.False(fired.TryTake(out _, 200));
            }
            finally
            {
                queue.Stop(true);
            }
        }
    }
}
