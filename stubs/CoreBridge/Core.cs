// Stands in for the product's native core library (Rust): the local work of the requests the app sends.
using System;

namespace CoreBridge
{
    internal static class Core
    {
        internal static ResponseCallback StaticLogger;
        internal static string Dispatch(string request, IKMCCallback cb) => throw new NotImplementedException();
        internal static void SendEvents(ResponseCallback onFailure, IKMCCallback cb) { }
    }
}
