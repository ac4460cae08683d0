using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using QuavaLin.Execution;
using Xunit;

namespace Security.Tests.QuavaLin
{
    public class SequentialExecutorTests
    {
        [Fact]
        public async Task QueuedWorkRunsOneAtATimeInOrder()
        {
            using var executor = new SequentialExecutor("test");
            var events = new List<string>();
            // Each item awaits a delay, so if two overlapped, one item's start would land between
            // another's start and end.
            var tasks = Enumerable.Range(0, 5).Select(i => executor.ExecuteAsync(async () =>
            {
                lock (events) events.Add("start " + i);
                await Task.Delay(20);
                lock (events) events.Add("end " + i);
                return i;
            })).ToArray();
            // Five seconds at most, so a stuck queue fails the test instead of hanging it.
            var results = await Task.WhenAll(tasks).WaitAsync(TimeSpan.FromSeconds(5));
            Assert.Equal(new[] { 0, 1, 2, 3, 4 }, results);
            Assert.Equal(Enumerable.Range(0, 5).SelectMany(i => new[] { "start " + i, "end " + i }), events);
        }

        [Fact]
        public async Task AFailureReachesItsCallerAndTheQueueGoesOn()
        {
            using var executor = new SequentialExecutor("test");
            // The throw reaches the returned task, not the call to ExecuteAsync.
            var failed = executor.ExecuteAsync(new Func<int>(() => throw new InvalidOperationException("boom")));
            await Assert.ThrowsAsync<InvalidOperationException>(() => failed.WaitAsync(TimeSpan.FromSeconds(5)));
            // The queue still runs work after a failure, here through the blocking Execute.
            Assert.Equal(2, executor.Execute(() => 2));
        }
    }
}
