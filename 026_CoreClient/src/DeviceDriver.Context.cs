/*
 * Builds callback results from the client configuration: device info serialized as protobuf bytes,
 * timed and traced as an auth span, and whether to check feature flags.
 */
using System;
using System.Diagnostics;
using EltaRio;
using SelleTia;
using BILogging;
using Google.Protobuf;
using Microsoft.FSharp.Core;
using static CoreClient.Performance;
using static EltaRio.Basic;

namespace CoreClient
{
    [Serializable]
    public partial class CallbackHandler
    {
        /// <summary>
        /// Must be set before either callback runs, since both read it.
        /// </summary>
        internal CoreConfig config;

        public byte[] OnDeviceInfo()
        {
            Log.Write("Collecting Device Info.");

            var stopWatch = Stopwatch.StartNew();
            var perfNode = PerformanceAuth.startAuthSpan("device-info");

            var devInfo = SelleTia.ClientInfo.GetDeviceInfo(
              config.ProductVersion,
              config.KeyMakerRegistry
            );
            // The cast lets the protobuf ToByteArray extension serialize the result.
            var tableBytes = ((Google.Protobuf.IMessage)devInfo).ToByteArray();

            PerformanceAuth.finishAuthSpan(perfNode);
            stopWatch.Stop();
            Log.Write("Device Info Query Completed: " + stopWatch.Elapsed.ToString());

            return tableBytes;
        }

        public bool OnCheckFeatureFlags()
        {
            // Ordinal, case-sensitive comparison, so "Production" or a null channel still returns
            // true.
            return !string.Equals(config.Channel, "production");
        }
    }
}
