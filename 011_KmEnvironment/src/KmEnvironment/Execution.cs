using QuavaLin.Execution;
using CoreClient;
using Microsoft.FSharp.Core;

namespace KmEnvironment
{
#if false // repeats QueueAction.cs, which is built
    public abstract class QueueAction<T>
    {
        /// <summary>
        /// The private constructor closes the hierarchy, so ResultAction and SimpleAction are the
        /// only possible cases.
        /// </summary>
        private QueueAction()
        {
        }

        public sealed class ResultAction : QueueAction<T>
        {
            public ResultAction(string item1, FSharpFunc<Unit, FSharpResult<T, string>> item2)
            {
                Item1 = item1;
                Item2 = item2;
            }

            public string Item1 { get; }

            public FSharpFunc<Unit, FSharpResult<T, string>> Item2 { get; }
        }

        public sealed class SimpleAction : QueueAction<T>
        {
            public SimpleAction(string item1, FSharpFunc<Unit, T> item2)
            {
                Item1 = item1;
                Item2 = item2;
            }

            public string Item1 { get; }

            public FSharpFunc<Unit, T> Item2 { get; }
        }
    }

#endif
    public static class Queues
    {
        public static SequentialExecutor Core
        {
            get { return AuthPerformance.QueueHolder.CoreExecutor; }
        }
    }

    public static class Execution
    {
        public static FSharpResult<T, string> enqueueAndExecute<T>(QueueAction<T> action, SequentialExecutor queue)
        {
            if (action is QueueAction<T>.ResultAction resultAction)
            {
                var name = resultAction.Item1;
                var cb = resultAction.Item2;
                // The span starts before queueing, so its time includes waiting behind earlier
                // work on the queue.
                var performanceEvent = PerformanceAuth.startAuthSpan(name);

                // The outer result carries a thrown exception. The inner result carries the error
                // the callback returned itself. Each path finishes the span exactly once.
                var outcome = queue.Execute(() => Exceptions.unthrow(cb), name);
                if (outcome.IsOk)
                {
                    var r = outcome.ResultValue;
                    if (r.IsOk)
                    {
                        PerformanceAuth.finishAuthSpan(performanceEvent);
                        return FSharpResult<T, string>.NewOk(r.ResultValue);
                    }

                    var error = r.ErrorValue;
                    PerformanceAuth.finishAuthSpanWithError(error, performanceEvent);
                    return FSharpResult<T, string>.NewError(error);
                }

                var exn = outcome.ErrorValue;
                PerformanceAuth.finishAuthSpanWithException(exn, performanceEvent);
                return FSharpResult<T, string>.NewError(exn.Message);
            }

            // Anything that is not a ResultAction must be a SimpleAction, because the hierarchy is
            // closed. A null action fails here.
            var simpleAction = (QueueAction<T>.SimpleAction)action;
            var simpleName = simpleAction.Item1;
            var simpleCb = simpleAction.Item2;
            var simpleEvent = PerformanceAuth.startAuthSpan(simpleName);

            var simpleOutcome = queue.Execute(() => Exceptions.unthrow(simpleCb), simpleName);
            if (simpleOutcome.IsOk)
            {
                PerformanceAuth.finishAuthSpan(simpleEvent);
                return FSharpResult<T, string>.NewOk(simpleOutcome.ResultValue);
            }

            var simpleExn = simpleOutcome.ErrorValue;
            PerformanceAuth.finishAuthSpanWithException(simpleExn, simpleEvent);
            return FSharpResult<T, string>.NewError(simpleExn.Message);
        }
    }
}

namespace AuthPerformance
{
    internal static class EnrollmentState
    {
        /// <summary>
        /// This is process-wide mutable state that starts null, so every caller sees the same
        /// enroller.
        /// </summary>
        internal static VelraNix.BIFingerprintEnroll FingerprintEnroller = null;
    }

    internal static class QueueHolder
    {
        /// <summary>
        /// This is a single static executor shared through Queues.Core, so all callers run on the
        /// same queue.
        /// </summary>
        internal static readonly QuavaLin.Execution.SequentialExecutor CoreExecutor =
            new QuavaLin.Execution.SequentialExecutor("CoreQueue");
    }
}
