using System;
using CoreBridge;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using static EltaRio.Basic;

namespace CoreClient
{
    public static partial class CoreClient
    {
        internal sealed partial class DispatchEventsBody<T>
        {
            /// <summary>
            /// Hands the core a callback for the events it delivers and a sink for a failed send,
            /// run so that an exception is logged instead of escaping the unawaited async.
            /// </summary>
            public override FSharpAsync<Unit> Invoke(Unit unitVar)
            {
                var core = new CoreCallback<T>(new EventsHostMsgCallback<T>(callback), callback.clientArg);
                var resp = new ResponseCallback(SendEventsFailureCallback.Invoke);
                return AsyncPrimitives.MakeAsync(new DispatchEventsTryWith(ExtraTopLevelOperators.DefaultAsyncBuilder.Delay(new SendEventsStep<T>(resp, core))));
            }
        }

        public partial class CoreCallback<T>
        {
            public CoreCallback(FSharpFunc<Tuple<string, FSharpOption<T>>, string> callBack, FSharpOption<T> callData)
            {
                this.callBack = callBack;
                this.callData = callData;
            }

            /// <summary>The core's request to the host (a HostMsgRequest) in, the host's CoreMsgResponse out.</summary>
            public string Callback(string request)
            {
                return callBack.Invoke(Tuple.Create(request, callData));
            }
        }
    }

    public partial class CallbackHandler
    {
        public CallbackHandler(CoreConfig config)
        {
            this.config = config;
        }
    }
}
