using System;
using System.Collections.Generic;
using Microsoft.FSharp.Core;
using Xunit;
using global::KmEnvironment;

namespace Security.Tests.KmEnvironment
{
    [Collection("KmEnvironment")]
    public class MockSchedulerTests
    {
        [Fact]
        public void ActionsRunInTheOrderTheyWereQueued()
        {
            // A new mock scheduler, so actions queued by another test are not run here.
            MockScheduler.mockScheduler = MockScheduler.makeMockScheduler;
            var ran = new List<int>();
            MockScheduler.addMockAction(When.Immediately, false, FuncConvert.FromAction(() => ran.Add(1)));
            MockScheduler.addMockAction(When.Immediately, false, FuncConvert.FromAction(() => ran.Add(2)));
            MockScheduler.addMockAction(When.NewAfter(10), false, FuncConvert.FromAction(() => ran.Add(3)));
            MockScheduler.addMockAction(When.NewAfter(10), false, FuncConvert.FromAction(() => ran.Add(4)));

            // Zero elapsed time runs only the Immediately actions, in the order they were added.
            MockScheduler.addTime(TimeSpan.Zero);
            Assert.Equal(new[] { 1, 2 }, ran);
            // Once 10 ms have passed, both After(10) actions run, again in the order they were
            // queued.
            MockScheduler.addTime(TimeSpan.FromMilliseconds(10));
            Assert.Equal(new[] { 1, 2, 3, 4 }, ran);
        }
    }
}
