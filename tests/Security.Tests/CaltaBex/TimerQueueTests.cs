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
            // Records the elapsed time of each firing so its delay can be checked.
            var fired = new BlockingCollection<(ulong Id, string Obj, long At)>();
            var queue = new TimerQueue<string>();
            var clock = Stopwatch.StartNew();
            TimerQueueDelegate<string> proc = (id, obj) => fired.Add((id, obj, clock.ElapsedMilliseconds));
            var kept = queue.Add(100, "kept", proc);
            // Removed before Start, so it must never fire, although its 50 ms delay is the shorter
            // one.
            var removed = queue.Add(50, "removed", proc);
            queue.Remove(removed);
            Assert.True(queue.Start());
            try
            {
                Assert.True(fired.TryTake(out var first, 5000));
                Assert.Equal((kept, "kept"), (first.Id, first.Obj));
                // The 10 ms slack below the 100 ms delay allows for timer resolution.
                Assert.True(first.At >= 90, $"fired after {first.At} ms");
                // Nothing more within 200 ms: the kept item fires once and the removed one not at
                // all.
                Assert.False(fired.TryTake(out _, 200));
            }
            finally
            {
                queue.Stop(true);
            }
        }

        [Fact]
        public void ItemFiresAfterAStopAndAStart()
        {
            var fired = new BlockingCollection<string>();
            var queue = new TimerQueue<string>();
            Assert.True(queue.Start());
            // After Stop(true) a second Start has to give a working worker again.
            queue.Stop(true);
            Assert.True(queue.Start());
            try
            {
                queue.Add(10, "after restart", (id, obj) => fired.Add(obj));
                Assert.True(fired.TryTake(out var obj, 5000), "nothing fired after the restart");
                Assert.Equal("after restart", obj);
            }
            finally
            {
                queue.Stop(true);
            }
        }

        [Fact]
        public void ItemFiresWhileAnotherWaitsLongerThanInt32MaxValue()
        {
            var fired = new BlockingCollection<string>();
            var queue = new TimerQueue<string>();
            TimerQueueDelegate<string> proc = (id, obj) => fired.Add(obj);
            // uint.MaxValue ms is longer than Int32.MaxValue ms. The worker still has to serve
            // shorter items while this one waits.
            queue.Add(uint.MaxValue, "far", proc);
            queue.Add(10, "first", proc);
            Assert.True(queue.Start());
            try
            {
                Assert.True(fired.TryTake(out var first, 5000));
                Assert.Equal("first", first);
                // Added after the first firing, to check that the worker is still alive while the
                // far item waits.
                queue.Add(10, "second", proc);
                Assert.True(fired.TryTake(out var second, 5000), "the worker stopped");
                Assert.Equal("second", second);
            }
            finally
            {
                queue.Stop(true);
            }
        }
    }
}
