using System;
using System.Threading;
using System.Threading.Tasks;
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
                // Initialize runs on the thread that then calls Run, so that thread is the one
                // posted work must run on.
                Sync.Initialize();
                runThread = Thread.CurrentThread.ManagedThreadId;
                // Posting from a pool thread makes the work cross threads. The thread id it
                // records must still equal the run thread's.
                ThreadPool.QueueUserWorkItem(_ => Sync.MainThreadContext.Post(__ =>
                {
                    workThread = Thread.CurrentThread.ManagedThreadId;
                    // Shutdown from inside the posted work is what lets Run return and done be
                    // set.
                    Sync.Shutdown();
                }, null));
                Sync.Run();
                done.Set();
            });
            main.Start();

            Assert.True(done.Wait(5000), "Run did not return after Shutdown");
            Assert.Equal(runThread, workThread);
        }

        [Fact]
        public void SendFromTheRunThreadRunsInline()
        {
            bool sent = false;
            var done = new ManualResetEventSlim();
            var main = new Thread(() =>
            {
                Sync.Initialize();
                Sync.MainThreadContext.Post(_ =>
                {
                    // Send from the run thread itself has to run inline. That thread is busy in
                    // this callback and could not take a queued item.
                    Sync.MainThreadContext.Send(__ => sent = true, null);
                    Sync.Shutdown();
                }, null);
                Sync.Run();
                done.Set();
            }) { IsBackground = true };
            main.Start();

            Assert.True(done.Wait(5000), "Send from the run thread did not return");
            Assert.True(sent);
        }

        [Fact]
        public void SendGetsTheCallbacksExceptionAndTheQueueGoesOn()
        {
            var queue = new ThreadMessageQueue();
            var context = new QueueSyncContext(queue);
            new Thread(context.Run) { IsBackground = true }.Start();

            var send = Task.Run(() => context.Send(_ => throw new InvalidOperationException("boom"), null));
            // ContinueWith waits without rethrowing, so the fault can be read from send.Exception
            // next.
            Assert.True(send.ContinueWith(_ => { }).Wait(5000), "Send did not return");
            Assert.IsType<InvalidOperationException>(send.Exception.InnerException);
            bool ran = false;
            // A second Send that completes shows the queue thread outlived the exception.
            Assert.True(Task.Run(() => context.Send(_ => ran = true, null)).Wait(5000), "the queue stopped");
            Assert.True(ran);
            // Stop lets context.Run end.
            queue.Stop();
        }
    }
}
