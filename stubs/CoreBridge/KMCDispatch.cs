// Stands in for the managed bridge (KMCDispatch, IKMCCallback, ResponseCallback) of the product's native
// core library (Rust). Requests are answered by the managed Core engine (Core.cs) in the core's JSON wire form.
using System;

namespace CoreBridge
{
    /// <summary>The host side the core calls while a request runs: a HostMsgRequest in, a CoreMsgResponse out.</summary>
    public interface IKMCCallback
    {
        string Callback(string request);
    }

    public delegate void ResponseCallback(string response);

    public static class KMCDispatch
    {
        /// <summary>Runs one CoreMsgRequest (JSON) to completion and returns the reply JSON.</summary>
        public static string DispatchRust(string request, IKMCCallback callback) => Core.Dispatch(request, callback);

        /// <summary>Delivers the events queued by earlier requests through the callback; a failure goes to onFailure.</summary>
        public static void SendEvents(ResponseCallback onFailure, IKMCCallback callback) => Core.SendEvents(onFailure, callback);

        /// <summary>The core's log sink until a request brings its own callback.</summary>
        public static void SetStaticLogger(ResponseCallback onLog) => Core.StaticLogger = onLog;
    }
}
