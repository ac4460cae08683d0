using System;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using OnLog = global::CoreClient.Callbacks.OnLogDelegate;

namespace KmEnvironment
{
    /// <summary>The run bodies the partial closures of the environment are missing.</summary>
    public static partial class Environment
    {
        internal sealed partial class DeleteCredentialAction
        {
            /// <summary>
            /// The dispatcher's result is returned unchanged, and core log lines go through
            /// LogBridge.
            /// </summary>
            public override FSharpResult<Unit, string> Invoke(Unit _) =>
                global::CoreClient.Dispatchers.secureFleetDeleteCredential(config, credId, new OnLog(LogBridge.Invoke));
        }

        internal sealed partial class FetchSecureFleetCredentials
        {
            public override FSharpResult<global::CoreClient.HostMsg.SecureFleetCredential[], string> Invoke(Unit _) =>
                global::CoreClient.Dispatchers.secureFleetAllCredentials(config, new OnLog(LogAction.Invoke));
        }

        /// <summary>Asks CredUI for the user's credentials over a parent window, as verifyUserIsAuthenticated does for consent.</summary>
        internal sealed partial class CredentialPromptState
        {
            public override Unit Invoke(CaltaBex.AuthParent parent)
            {
                // Handle is only read after Create succeeds. On failure the callback gets Error
                // and no prompt is shown.
                if (authParent.contents.Create())
                    return cb.Invoke(FSharpResult<bool, string>.NewOk(CredUiValidator.Invoke(authParent.contents.Handle, caption, message)));
                return cb.Invoke(FSharpResult<bool, string>.NewError("Unable to create parent window."));
            }
        }
    }

    public static partial class Logging
    {
        internal sealed partial class ReducerClosure<State, Action>
        {
            /// <summary>Runs the reducer and adds an effect that logs the action.</summary>
            public override Tuple<State, FSharpList<DaldaBex.Effect.Effect<Action>>> Invoke(State state, Action action)
            {
                var result = FSharpFunc<State, Action>.InvokeFast(reducer.reduce, state, action);
                // The action is rendered through string concatenation, which uses its ToString.
                var logAction = LogMessageEffect<Action>.Instance.Invoke("Action: " + action);
                // The log effect is consed onto the front, so it comes before the reducer's own
                // effects.
                return Tuple.Create(result.Item1, FSharpList<DaldaBex.Effect.Effect<Action>>.Cons(logAction, result.Item2));
            }
        }
    }

    public static partial class Eventing
    {
        internal sealed partial class SendEventsClosure
        {
            /// <summary>Has the core send the events it holds; never calls back.</summary>
            public override Unit Invoke(FSharpFunc<Nothing, Unit> _)
            {
                // Start queues the send on the thread pool and returns at once. Invoke finishes
                // before any event is sent.
                FSharpAsync.Start(global::CoreClient.Dispatchers.sendEvents(config, new OnLog(LogWriter.Invoke)), null);
                return null;
            }
        }
    }

    public static partial class Service
    {
        internal partial class PipeMessageCallback
        {
            public override Unit Invoke(FSharpResult<ServiceConnection.PipeMessage, string> result) =>
                callback.Invoke(ServiceConnection.ServicePipeAction.NewMessage(result));
        }
    }
}
