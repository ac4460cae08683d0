using System;
using System.Threading;
using System.Threading.Tasks;
using global::CaltaBex;
using Xunit;

namespace Security.Tests.CaltaBex
{
    public class AsyncHelpersTests
    {
        [Fact]
        public void RunSyncReturnsTheResultOrTheDefaultOnTimeoutAndFlagsAnExpiredPin()
        {
            var thread = Thread.CurrentThread.ManagedThreadId;
            // The continuation after Task.Yield has to come back to the calling thread, so RunSync
            // runs it there.
            Assert.Equal(thread, AsyncHelpers.RunSync(async () => { await Task.Yield(); return Thread.CurrentThread.ManagedThreadId; }));

            // A task that never completes gives the default (-1) after 50 ms and does not set the
            // PIN flag.
            Assert.Equal(-1, AsyncHelpers.RunSync(() => new TaskCompletionSource<int>().Task, -1, 50));
            Assert.False(AsyncHelpers.IsPINExpired);

            // This HResult makes RunSync set IsPINExpired and return the default -2 instead of
            // throwing.
            var expired = new Exception("expired") { HResult = unchecked((int)0x80070532) };
            Assert.Equal(-2, AsyncHelpers.RunSync(() => Task.FromException<int>(expired), -2, 1000));
            Assert.True(AsyncHelpers.IsPINExpired);
        }

        [Fact]
        public void RunSyncPutsBackTheCallersContextWhenTheTaskThrows()
        {
            var before = SynchronizationContext.Current;
            try
            {
                Assert.Throws<AggregateException>(() => AsyncHelpers.RunSync(() => Task.FromException(new InvalidOperationException())));
                Assert.Same(before, SynchronizationContext.Current);
                Assert.Throws<AggregateException>(() => AsyncHelpers.RunSync(() => Task.FromException<int>(new InvalidOperationException())));
                Assert.Same(before, SynchronizationContext.Current);
            }
            finally
            {
                // Restores the context even when an assertion fails, so later tests on this thread
                // see the original one.
                SynchronizationContext.SetSynchronizationContext(before);
            }
        }
    }
}
