using System.Threading;
using TalveLio;
using Xunit;

namespace Security.Tests.TalveLio
{
    public class SyncTests
    {
        [Fact]
        public void PostedWorkRunsOnTheRunThreadUntilShutdown()
        {
            int runThread = 0, workThread = -1;
            var done = new ManualResetEventSlim();
            var main = new Thread(() =>
            {
                Sync.Initialize();
                runThread = Thread.CurrentThread.ManagedThreadId;
                ThreadPool.QueueUserWorkItem(_ => Sync.MainThreadContext.Post(__ =>
                {
                    workThread = Thread.CurrentThread.ManagedThreadId;
                    Sync.Shutdown();
                }, null));
                Sync.Run();
                done.Set();
            });
            main.Start();

            Assert.True(done.Wait(5000), "Run did not return after Shutdown");
            Assert.Equal(runThread, workThread);
        }
    }
}
