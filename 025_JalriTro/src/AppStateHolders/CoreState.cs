/*
 * Builds three reducers as singletons: a core reducer with its initial state, a continuous-auth
 * reducer and a service-pipe reducer. Each reducer wraps a function object that takes a state and
 * an action and returns a state with a list of effects. The continuous-auth and pipe handlers hand
 * back the state they receive unchanged, so all their work is in the effects. The public JalriTro
 * properties read readonly fields in the AppStateHolders classes, and each field is set once when
 * its holder class is initialized. Service events come back in as PipeEvent actions, which the
 * pipe reducer turns into log effects or a message action.
 */
using System;
using System.Diagnostics;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using static DaldaBex.Effect;
using static DaldaBex.Reducer;
using ServicePipeAction = KmEnvironment.ServiceConnection.ServicePipeAction;

namespace AppStateHolders
{

    /// <summary>
    /// Holds the core reducer and the state it starts from, both built once in the static
    /// constructor so every reader sees the same instances.
    /// </summary>
    internal static class CoreReducerHolder
    {
        /// <summary>
        /// Starting CoreState, hidden from debugger variable windows like the other holder fields.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly JalriTro.CoreState InitialCoreState;
        /// <summary>
        /// Core reducer; its step logic lives in CoreStepper.Instance, which this class only wraps.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly DaldaBex.Reducer.Reducer<JalriTro.CoreState, JalriTro.CoreAction> CoreReducer;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static int CoreRevision;
        /// <summary>
        /// Runs once, before the first access to any static member of this class, so both readonly
        /// fields are set before anyone reads them.
        /// </summary>
        static CoreReducerHolder()
        {
            // Starts in Initializing mode with all three other CoreState fields null; code reading
            // the initial state must handle those nulls.
            var initialState = new JalriTro.CoreState(JalriTro.CoreMode.Initializing, null, null, null);
            InitialCoreState = initialState;
            var reducer = new DaldaBex.Reducer.Reducer<JalriTro.CoreState, JalriTro.CoreAction>(JalriTro.CoreReducer.CoreStepper.Instance);
            CoreReducer = reducer;
        }
    }
}
namespace JalriTro
{
    /// <summary>
    /// Continuous-auth reducer: on every action it starts the continuousAuth effect and schedules a
    /// delayed AuthorizeTimer.
    /// </summary>
    public static class ContinuousAutReducer
    {
        /// <summary>
        /// Reads the holder field, so each access returns the same reducer instance.
        /// </summary>
        public static Reducer<ApplicationState, ContinuousAuthAction> continuousAuthReducer => AppStateHolders.ContinuousAuthReducerHolder.ContinuousAuthReducerValue;
        
        /// <summary>
        /// Its input type is Nothing, so it only retypes the continuousAuth effect to produce
        /// ContinuousAuthAction; if Invoke is ever reached it throws.
        /// </summary>
        internal sealed class NeverCalledAuthMapperA : FSharpFunc<Nothing, ContinuousAuthAction>
        {
            [DebuggerNonUserCode]
            internal NeverCalledAuthMapperA()
            {
            }
            public override ContinuousAuthAction Invoke(Nothing x)
            {
                throw new Exception("never called");
            }
            /// <summary>
            /// Shared instance, so no new mapper is allocated on each action.
            /// </summary>
            internal static readonly ContinuousAutReducer.NeverCalledAuthMapperA SharedMapperAInstance = new ContinuousAutReducer.NeverCalledAuthMapperA();
        }

        /// <summary>
        /// Same role as mapper A, but used by the Tag == 1 branch.
        /// </summary>
        internal sealed class NeverCalledAuthMapperB : FSharpFunc<Nothing, ContinuousAuthAction>
        {
            [DebuggerNonUserCode]
            internal NeverCalledAuthMapperB()
            {
            }
            public override ContinuousAuthAction Invoke(Nothing x)
            {
                throw new Exception("never called");
            }
            internal static readonly ContinuousAutReducer.NeverCalledAuthMapperB SharedMapperBInstance = new ContinuousAutReducer.NeverCalledAuthMapperB();
        }
        
        /// <summary>
        /// Two-argument reducer function; deriving from OptimizedClosures lets both arguments be
        /// passed in one call.
        /// </summary>
        internal sealed class ContinuousAuthReducerFunc : OptimizedClosures.FSharpFunc<ApplicationState, ContinuousAuthAction, Tuple<ApplicationState, FSharpList<Effect<ContinuousAuthAction>>>>
        {
            [DebuggerNonUserCode]
            internal ContinuousAuthReducerFunc()
            {
            }
            /// <summary>
            /// Both branches build the same result: the unchanged state plus a two-element list,
            /// the background continuousAuth effect first and the delayed AuthorizeTimer second.
            /// </summary>
            public override Tuple<ApplicationState, FSharpList<Effect<ContinuousAuthAction>>> Invoke(ApplicationState state, ContinuousAuthAction action)
            {
                Effect<ContinuousAuthAction> effect;
                // Tag 1 takes the lower branch and every other tag takes this one; only the mapper
                // instance differs between them.
                if (action.Tag != 1)
                {
                    var nextState = state;
                    // The continuousAuth effect is retyped to ContinuousAuthAction, so it fits in
                    // this reducer's effect list.
                    effect = KmEnvironment.Environment.Current.kmc.continuousAuth.map(NeverCalledAuthMapperA.SharedMapperAInstance);
                    // effect2 must capture the background-scheduled effect before effect is
                    // reassigned on the next line; swapping these two lines would schedule the
                    // timer twice and drop the auth call.
                    var effect2 = KmEnvironment.Scheduler.subscribeOn(KmEnvironment.Environment.Current.backgroundScheduler, effect);
                    // AuthorizeTimer is an action this reducer also handles, so handling it again
                    // starts another auth call and another timer.
                    effect = DaldaBex.Effect.pureEffect(ContinuousAuthAction.AuthorizeTimer);
                    // The timer is delivered on the main scheduler after When.NewAfter(60000),
                    // while the auth work runs on the background scheduler.
                    return new Tuple<ApplicationState, FSharpList<Effect<ContinuousAuthAction>>>(nextState, FSharpList<Effect<ContinuousAuthAction>>.Cons(effect2, FSharpList<Effect<ContinuousAuthAction>>.Cons(KmEnvironment.Scheduler.subscribeOnDelay(KmEnvironment.Environment.Current.mainScheduler, KmEnvironment.When.NewAfter(60000), effect), FSharpList<Effect<ContinuousAuthAction>>.Empty)));
                }
                // Tag 1 path, same effects as above but retyped through mapper B.
                var nextState2 = state;
                effect = KmEnvironment.Environment.Current.kmc.continuousAuth.map(NeverCalledAuthMapperB.SharedMapperBInstance);
                var effect3 = KmEnvironment.Scheduler.subscribeOn(KmEnvironment.Environment.Current.backgroundScheduler, effect);
                effect = DaldaBex.Effect.pureEffect(ContinuousAuthAction.AuthorizeTimer);
                // Same list order as the other branch: the auth effect first, then the delayed
                // timer.
                return new Tuple<ApplicationState, FSharpList<Effect<ContinuousAuthAction>>>(nextState2, FSharpList<Effect<ContinuousAuthAction>>.Cons(effect3, FSharpList<Effect<ContinuousAuthAction>>.Cons(KmEnvironment.Scheduler.subscribeOnDelay(KmEnvironment.Environment.Current.mainScheduler, KmEnvironment.When.NewAfter(60000), effect), FSharpList<Effect<ContinuousAuthAction>>.Empty)));
            }
            /// <summary>
            /// Single reducer function instance that ContinuousAuthReducerHolder wraps.
            /// </summary>
            internal static readonly ContinuousAutReducer.ContinuousAuthReducerFunc ContinuousAuthReducerFuncInstance = new ContinuousAutReducer.ContinuousAuthReducerFunc();
        }
    }
}
namespace AppStateHolders
{
    /// <summary>
    /// Holds the continuous-auth reducer, built once by the field initializer.
    /// </summary>
    internal static class ContinuousAuthReducerHolder
    {
        /// <summary>
        /// Wraps the shared ContinuousAuthReducerFunc; continuousAuthReducer returns this same
        /// object.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly DaldaBex.Reducer.Reducer<JalriTro.ApplicationState, JalriTro.ContinuousAuthAction> ContinuousAuthReducerValue = new DaldaBex.Reducer.Reducer<JalriTro.ApplicationState, JalriTro.ContinuousAuthAction>(JalriTro.ContinuousAutReducer.ContinuousAuthReducerFunc.ContinuousAuthReducerFuncInstance);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static int AuthRevision;
    }
}
namespace JalriTro
{

    /// <summary>
    /// Pipe reducer: it starts and connects the service, then turns each pipe event into log
    /// effects and, for good messages, a NewMessage action.
    /// </summary>
    public static class ServicePipeReducer
    {
        /// <summary>
        /// Reads the holder field, so each access returns the same reducer instance.
        /// </summary>
        public static Reducer<ApplicationState, ServiceConnectionAction> _ServicePipeReducer => AppStateHolders.ServicePipeReducerHolder.PipeReducerValue;
        
        /// <summary>
        /// Only called for action tag 2, so the cast to PipeEvent holds; any other action would
        /// throw InvalidCastException. unitVar is not read.
        /// </summary>
        internal static Tuple<ApplicationState, FSharpList<Effect<ServiceConnectionAction>>> HandlePipeAction(ApplicationState state, ServiceConnectionAction action, Unit unitVar)
        {
            var pipeEvent = (ServiceConnectionAction.PipeEvent)action;
            // Dispatches on the inner pipe event; no branch changes state, and tag 0 or unknown
            // tags give no effects.
            switch (pipeEvent.item.Tag)
            {
                // ConnectionResult carries a Result: Ok logs success and Error logs the message,
                // except the case checked below.
                case 1:
                    {
                        var connectionResult = (ServicePipeAction.ConnectionResult)pipeEvent.item;
                        var another = connectionResult.Item;
                        if (another.IsError)
                        {
                            var errorResult = another.ErrorValue;
                            // String.Contains is ordinal and case-sensitive, so "Service not
                            // running yet" gives no effects at all, while "service not running" is
                            // still logged as an error.
                            if (errorResult.Contains("Service not running"))
                                return new Tuple<ApplicationState, FSharpList<Effect<ServiceConnectionAction>>>(state, FSharpList<Effect<ServiceConnectionAction>>.Empty);
                            var nextState2 = state;
                            // Each log effect is retyped through its own mapper so it fits the
                            // ServiceConnectionAction effect list.
                            return new Tuple<ApplicationState, FSharpList<Effect<ServiceConnectionAction>>>(nextState2, FSharpList<Effect<ServiceConnectionAction>>.Cons(KmEnvironment.Environment.Current.log.Invoke("Error connecting to service: " + errorResult).map(NeverCalledLogErrorMapper.LogErrorMapperInstance), FSharpList<Effect<ServiceConnectionAction>>.Empty));
                        }
                        var nextState3 = state;
                        // Successful connection: one log effect, state unchanged.
                        return new Tuple<ApplicationState, FSharpList<Effect<ServiceConnectionAction>>>(nextState3, FSharpList<Effect<ServiceConnectionAction>>.Cons(KmEnvironment.Environment.Current.log.Invoke("Successfully connected to service.").map(NeverCalledLogConnectedMapper.LogConnectedMapperInstance), FSharpList<Effect<ServiceConnectionAction>>.Empty));
                    }
                // Connected event: only logged.
                case 2:
                    {
                        var nextState4 = state;
                        return new Tuple<ApplicationState, FSharpList<Effect<ServiceConnectionAction>>>(nextState4, FSharpList<Effect<ServiceConnectionAction>>.Cons(KmEnvironment.Environment.Current.log.Invoke("Received connected event on pipe.").map(NeverCalledLogConnectEventMapper.LogConnectEventMapperInstance), FSharpList<Effect<ServiceConnectionAction>>.Empty));
                    }
                // Disconnected event: only logged; no reconnect is started here.
                case 3:
                    {
                        var nextState5 = state;
                        return new Tuple<ApplicationState, FSharpList<Effect<ServiceConnectionAction>>>(nextState5, FSharpList<Effect<ServiceConnectionAction>>.Cons(KmEnvironment.Environment.Current.log.Invoke("Received disconnected event on pipe.").map(NeverCalledLogDisconnectMapper.LogDisconnectMapperInstance), FSharpList<Effect<ServiceConnectionAction>>.Empty));
                    }
                // PipeError carries a value that is appended to the log text; e.g. a value of 5
                // gives "Received pipe error: 5".
                case 4:
                    {
                        var pipeError = (ServicePipeAction.PipeError)pipeEvent.item;
                        var num = pipeError.Item;
                        var nextState6 = state;
                        var text = "Received pipe error: ";
                        var num3 = num;
                        var infoText = text + num3.ToString();
                        return new Tuple<ApplicationState, FSharpList<Effect<ServiceConnectionAction>>>(nextState6, FSharpList<Effect<ServiceConnectionAction>>.Cons(KmEnvironment.Environment.Current.log.Invoke(infoText).map(NeverCalledLogPipeErrorMapper.LogPipeErrorMapperInstance), FSharpList<Effect<ServiceConnectionAction>>.Empty));
                    }
                // Message carries a Result of a pipe message or an error text.
                case 5:
                    {
                        var message = (ServicePipeAction.Message)pipeEvent.item;
                        var another2 = message.Item;
                        // On Ok, two effects are returned, the log first and then a NewMessage
                        // action pairing Type with Message, so the log effect precedes the
                        // dispatch in the list.
                        if (another2.IsOk)
                        {
                            var pipeMessage = another2.ResultValue;
                            var nextState = state;
                            // The message type is quoted in the log; e.g. Type "ping" gives
                            // "Received pipe message type 'ping'.".
                            return new Tuple<ApplicationState, FSharpList<Effect<ServiceConnectionAction>>>(nextState, FSharpList<Effect<ServiceConnectionAction>>.Cons(KmEnvironment.Environment.Current.log.Invoke("Received pipe message type '" + pipeMessage.Type + "'.").map(NeverCalledLogMessageMapper.LogMessageMapperInstance), FSharpList<Effect<ServiceConnectionAction>>.Cons(DaldaBex.Effect.pureEffect(ServiceConnectionAction.NewMessage(new Tuple<string, string>(pipeMessage.Type, pipeMessage.Message))), FSharpList<Effect<ServiceConnectionAction>>.Empty)));
                        }
                        // On Error, only the error text is logged and no NewMessage is produced.
                        var errorValue2 = another2.ErrorValue;
                        var nextState7 = state;
                        return new Tuple<ApplicationState, FSharpList<Effect<ServiceConnectionAction>>>(nextState7, FSharpList<Effect<ServiceConnectionAction>>.Cons(KmEnvironment.Environment.Current.log.Invoke("Received pipe message error: " + errorValue2).map(NeverCalledLogMessageErrorMapper.LogMessageErrorMapperInstance), FSharpList<Effect<ServiceConnectionAction>>.Empty));
                    }
                // Covers tag 0 and any other value: state unchanged, empty effect list.
                default:
                    {
                        return new Tuple<ApplicationState, FSharpList<Effect<ServiceConnectionAction>>>(state, FSharpList<Effect<ServiceConnectionAction>>.Empty);
                    }
            }
        }
        
        /// <summary>
        /// Turns each ServicePipeAction coming from the service into a PipeEvent action, so service
        /// output goes through tag 2 of this reducer.
        /// </summary>
        internal sealed class PipeEventWrapper : FSharpFunc<ServicePipeAction, ServiceConnectionAction>
        {
            [DebuggerNonUserCode]
            internal PipeEventWrapper()
            {
            }
            /// <summary>
            /// Stateless, so one shared instance serves every initialize effect.
            /// </summary>
            public override ServiceConnectionAction Invoke(ServicePipeAction Item)
            {
                return ServiceConnectionAction.NewPipeEvent(Item);
            }
            internal static readonly ServicePipeReducer.PipeEventWrapper PipeEventWrapperInstance = new ServicePipeReducer.PipeEventWrapper();
        }

        /// <summary>
        /// Input type Nothing: retypes the connect effect to produce ServiceConnectionAction, and
        /// throws if ever invoked.
        /// </summary>
        internal sealed class NeverCalledConnectMapper : FSharpFunc<Nothing, ServiceConnectionAction>
        {
            [DebuggerNonUserCode]
            internal NeverCalledConnectMapper()
            {
            }
            public override ServiceConnectionAction Invoke(Nothing x)
            {
                throw new Exception("never called");
            }
            internal static readonly ServicePipeReducer.NeverCalledConnectMapper ConnectMapperInstance = new ServicePipeReducer.NeverCalledConnectMapper();
        }

        /// <summary>
        /// This and the mappers below each retype one log effect in HandlePipeAction in the same
        /// way; each throws if reached.
        /// </summary>
        internal sealed class NeverCalledLogErrorMapper : FSharpFunc<Nothing, ServiceConnectionAction>
        {
            [DebuggerNonUserCode]
            internal NeverCalledLogErrorMapper()
            {
            }
            public override ServiceConnectionAction Invoke(Nothing x)
            {
                throw new Exception("never called");
            }
            internal static readonly ServicePipeReducer.NeverCalledLogErrorMapper LogErrorMapperInstance = new ServicePipeReducer.NeverCalledLogErrorMapper();
        }

        internal sealed class NeverCalledLogConnectedMapper : FSharpFunc<Nothing, ServiceConnectionAction>
        {
            [DebuggerNonUserCode]
            internal NeverCalledLogConnectedMapper()
            {
            }
            public override ServiceConnectionAction Invoke(Nothing x)
            {
                throw new Exception("never called");
            }
            internal static readonly ServicePipeReducer.NeverCalledLogConnectedMapper LogConnectedMapperInstance = new ServicePipeReducer.NeverCalledLogConnectedMapper();
        }
        
        internal sealed class NeverCalledLogConnectEventMapper : FSharpFunc<Nothing, ServiceConnectionAction>
        {
            [DebuggerNonUserCode]
            internal NeverCalledLogConnectEventMapper()
            {
            }
            public override ServiceConnectionAction Invoke(Nothing x)
            {
                throw new Exception("never called");
            }
            internal static readonly ServicePipeReducer.NeverCalledLogConnectEventMapper LogConnectEventMapperInstance = new ServicePipeReducer.NeverCalledLogConnectEventMapper();
        }

        internal sealed class NeverCalledLogDisconnectMapper : FSharpFunc<Nothing, ServiceConnectionAction>
        {
            [DebuggerNonUserCode]
            internal NeverCalledLogDisconnectMapper()
            {
            }
            public override ServiceConnectionAction Invoke(Nothing x)
            {
                throw new Exception("never called");
            }
            internal static readonly ServicePipeReducer.NeverCalledLogDisconnectMapper LogDisconnectMapperInstance = new ServicePipeReducer.NeverCalledLogDisconnectMapper();
        }

        internal sealed class NeverCalledLogPipeErrorMapper : FSharpFunc<Nothing, ServiceConnectionAction>
        {
            [DebuggerNonUserCode]
            internal NeverCalledLogPipeErrorMapper()
            {
            }
            public override ServiceConnectionAction Invoke(Nothing x)
            {
                throw new Exception("never called");
            }
            internal static readonly ServicePipeReducer.NeverCalledLogPipeErrorMapper LogPipeErrorMapperInstance = new ServicePipeReducer.NeverCalledLogPipeErrorMapper();
        }

        internal sealed class NeverCalledLogMessageMapper : FSharpFunc<Nothing, ServiceConnectionAction>
        {
            [DebuggerNonUserCode]
            internal NeverCalledLogMessageMapper()
            {
            }
            public override ServiceConnectionAction Invoke(Nothing x)
            {
                throw new Exception("never called");
            }
            internal static readonly ServicePipeReducer.NeverCalledLogMessageMapper LogMessageMapperInstance = new ServicePipeReducer.NeverCalledLogMessageMapper();
        }

        internal sealed class NeverCalledLogMessageErrorMapper : FSharpFunc<Nothing, ServiceConnectionAction>
        {
            [DebuggerNonUserCode]
            internal NeverCalledLogMessageErrorMapper()
            {
            }
            public override ServiceConnectionAction Invoke(Nothing x)
            {
                throw new Exception("never called");
            }
            internal static readonly ServicePipeReducer.NeverCalledLogMessageErrorMapper LogMessageErrorMapperInstance = new ServicePipeReducer.NeverCalledLogMessageErrorMapper();
        }
        
        /// <summary>
        /// Top-level pipe reducer function that ServicePipeReducerHolder wraps.
        /// </summary>
        internal sealed class ServicePipeReducerFunc : OptimizedClosures.FSharpFunc<ApplicationState, ServiceConnectionAction, Tuple<ApplicationState, FSharpList<Effect<ServiceConnectionAction>>>>
        {
            [DebuggerNonUserCode]
            internal ServicePipeReducerFunc()
            {
            }
            /// <summary>
            /// Picks one of four paths by action tag; every path returns the input state unchanged.
            /// </summary>
            public override Tuple<ApplicationState, FSharpList<Effect<ServiceConnectionAction>>> Invoke(ApplicationState state, ServiceConnectionAction action)
            {
                // Tags 0 to 3 have their own cases; unknown tags share the tag 0 path.
                switch (action.Tag)
                {
                    // Tag 0 and unknown tags start the service and stream its events back as
                    // PipeEvent actions.
                    case 0:
                    default:
                        {
                            var nextState2 = state;
                            var f = ServicePipeReducer.PipeEventWrapper.PipeEventWrapperInstance;
                            var service = KmEnvironment.Environment.Current.service.initialize;
                            // The initialize stream is observed on the main scheduler, then each
                            // item is wrapped by PipeEventWrapper, giving a one-effect list.
                            return new Tuple<ApplicationState, FSharpList<Effect<ServiceConnectionAction>>>(nextState2, FSharpList<Effect<ServiceConnectionAction>>.Cons(DaldaBex.Effect.effectMap(f, KmEnvironment.Scheduler.observeOn(KmEnvironment.Environment.Current.mainScheduler, service)), FSharpList<Effect<ServiceConnectionAction>>.Empty));
                        }
                    // Tag 1 runs connect on the background scheduler; its result comes back
                    // through the initialize stream, not through this effect.
                    case 1:
                        {
                            var nextState = state;
                            var service = KmEnvironment.Environment.Current.service.connect.map(NeverCalledConnectMapper.ConnectMapperInstance);
                            return new Tuple<ApplicationState, FSharpList<Effect<ServiceConnectionAction>>>(nextState, FSharpList<Effect<ServiceConnectionAction>>.Cons(KmEnvironment.Scheduler.subscribeOn(KmEnvironment.Environment.Current.backgroundScheduler, service), FSharpList<Effect<ServiceConnectionAction>>.Empty));
                        }
                    case 2:
                        {
                            // Pipe events are handled in HandlePipeAction; null fills the unused
                            // Unit argument.
                            return ServicePipeReducer.HandlePipeAction(state, action, null);
                        }
                    // Tag 3 yields no effect and no state change.
                    case 3:
                        {
                            return new Tuple<ApplicationState, FSharpList<Effect<ServiceConnectionAction>>>(state, FSharpList<Effect<ServiceConnectionAction>>.Empty);
                        }
                }
            }
            /// <summary>
            /// Single reducer function instance shared by the holder.
            /// </summary>
            internal static readonly ServicePipeReducer.ServicePipeReducerFunc ServicePipeReducerFuncInstance = new ServicePipeReducer.ServicePipeReducerFunc();
        }
    }
}
namespace AppStateHolders
{
    /// <summary>
    /// Holds the pipe reducer, built once by the field initializer.
    /// </summary>
    internal static class ServicePipeReducerHolder
    {
        /// <summary>
        /// Wraps the shared ServicePipeReducerFunc; _ServicePipeReducer returns this same object.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly DaldaBex.Reducer.Reducer<JalriTro.ApplicationState, JalriTro.ServiceConnectionAction> PipeReducerValue = new DaldaBex.Reducer.Reducer<JalriTro.ApplicationState, JalriTro.ServiceConnectionAction>(JalriTro.ServicePipeReducer.ServicePipeReducerFunc.ServicePipeReducerFuncInstance);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static int PipeRevision;
    }
}
