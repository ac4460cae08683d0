using System;
using System.Collections.Generic;
using System.Threading;
using Microsoft.FSharp.Core;
using Xunit;
using global::KmEnvironment;
using Effect = global::DaldaBex.Effect;
using Env = global::KmEnvironment.Environment;

namespace Security.Tests.KmEnvironment
{
    /// <summary>Environment.Current's mainScheduler/backgroundScheduler, over AsyncEnvironment.live as live wires them, and over the mock.</summary>
    [Collection("KmEnvironment")]
    public class SchedulerTests
    {
        private readonly KmEnvironmentFixture _env;

        public SchedulerTests(KmEnvironmentFixture env) => _env = env;

        /// <summary>
        /// Maps any value to the thread that ran the map, which shows where each step ran.
        /// </summary>
        private static readonly FSharpFunc<int, Thread> CurrentThread = FuncConvert.FromFunc<int, Thread>(_ => Thread.CurrentThread);

        [Fact]
        public void MainRunsOnTheMainThreadAndBackgroundOnAPoolThread()
        {
            // Live async wiring, so the schedulers use the real main thread and the thread pool.
            Env.Current = new MockApp { Async = AsyncEnvironment.live }.Build();
            var main = Env.Current.mainScheduler;
            var background = Env.Current.backgroundScheduler;

            // observeOn: the answer arrives on the main thread.
            Assert.Same(_env.MainThread, KmEnvironmentFixture.First(Scheduler.observeOn(main, Effect.pureEffect(1)).map(CurrentThread)));
            // subscribeOn: the work itself runs in the background.
            Assert.True(KmEnvironmentFixture.First(Scheduler.subscribeOn(background, Effect.pureEffect(1).map(CurrentThread))).IsThreadPoolThread);
            // The usual pairing: the work in the background, its answer on the main thread.
            var both = Scheduler.observeOn(main, Scheduler.subscribeOn(background, Effect.pureEffect(1).map(CurrentThread)));
            // The inner map's thread is kept here. The outer map returns the thread that delivered
            // the answer.
            Thread worker = null;
            Assert.Same(_env.MainThread, KmEnvironmentFixture.First(both.map(FuncConvert.FromFunc<Thread, Thread>(t => { worker = t; return Thread.CurrentThread; }))));
            Assert.True(worker.IsThreadPoolThread);
        }

        [Fact]
        public void TheMockRunsADelayedEffectOnlyOnceTimeHasPassed()
        {
            // A new mock scheduler, so no earlier test's queued actions run here.
            MockScheduler.mockScheduler = MockScheduler.makeMockScheduler;
            Env.Current = new MockApp().Build();
            var main = Env.Current.mainScheduler;
            var seen = new List<int>();

            Scheduler.observeOnDelay(main, When.NewAfter(1000), Effect.pureEffect(7)).run.Invoke(FuncConvert.FromAction<int>(seen.Add));
            // At 999 ms the delay of 1000 has not passed, so nothing has been delivered.
            MockScheduler.addTime(TimeSpan.FromMilliseconds(999));
            Assert.Empty(seen);
            // Exactly 1000 ms delivers the value once.
            MockScheduler.addTime(TimeSpan.FromMilliseconds(1));
            Assert.Equal(new[] { 7 }, seen);
            // More time does not deliver it again.
            MockScheduler.addTime(TimeSpan.FromSeconds(5));
            Assert.Equal(new[] { 7 }, seen);
        }
    }
}
