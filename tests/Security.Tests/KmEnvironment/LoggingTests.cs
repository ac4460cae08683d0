using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using BILogging;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Xunit;
using global::KmEnvironment;
using Effect = global::DaldaBex.Effect;
using Env = global::KmEnvironment.Environment;

namespace Security.Tests.KmEnvironment
{
    /// <summary>Logging.logging over the environment's live log slot; BILogging's sinks are the process's, so this runs alone.</summary>
    [Collection("BILogging")]
    public class LoggingTests
    {
        /// <summary>
        /// Keeps each line BILogging writes, so the test can read them back.
        /// </summary>
        private class ListSink : BaseLogSink
        {
            public readonly ConcurrentQueue<string> Lines = new ConcurrentQueue<string>();
            public override void Write(string message) => Lines.Enqueue(message);
        }

        [Fact]
        public void TheLoggingReducerLogsEachActionAndKeepsTheReducersEffects()
        {
            // Only the log slot is live. Everything else in the environment is the mock's.
            Env.Current = new MockApp { Log = MockApp.Live<FSharpFunc<string, Effect.Effect<Nothing>>>("LogEntryEffect") }.Build();
            // The inner reducer counts actions and returns one effect per action, answering the
            // action with " done" added.
            var reducer = Logging.logging(new global::DaldaBex.Reducer.Reducer<int, string>(FuncConvert.FromFunc((int state) => FuncConvert.FromFunc((string action) =>
                Tuple.Create(state + 1, FSharpList<Effect.Effect<string>>.Cons(Effect.pureEffect(action + " done"), FSharpList<Effect.Effect<string>>.Empty))))));
            var sink = new ListSink();
            var sent = new List<string>();
            // Sinks are process-wide, so they are set before reducing and shut down in the finally
            // block. Later tests then never log into this sink.
            Log.Initialize(new BaseLogSink[] { sink });
            try
            {
                int state = 0;
                foreach (var action in new[] { "Start", "Stop" })
                {
                    var (next, effects) = FSharpFunc<int, string>.InvokeFast(reducer.reduce, state, action);
                    state = next;
                    foreach (var effect in effects)
                        effect.run.Invoke(FuncConvert.FromAction<string>(sent.Add));
                }

                Assert.Equal(2, state);
                Assert.Equal(new[] { "Start done", "Stop done" }, sent);
                // Other lines may be logged, so only action lines are compared, each from its
                // first '[' so any prefix before the level is ignored.
                Assert.Equal(new[] { "[Info] Action: Start", "[Info] Action: Stop" }, sink.Lines.Where(l => l.Contains("Action: ")).Select(l => l.Substring(l.IndexOf('['))));
            }
            finally
            {
                Log.Shutdown();
            }
        }
    }
}
