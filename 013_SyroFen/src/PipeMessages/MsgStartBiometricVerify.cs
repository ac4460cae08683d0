using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CaltaBex;
using ZendaLix.ServiceMessages;
using VelraNix;

namespace SyroFen.PipeMessages
{
    public class MsgStartBiometricVerify
    {
        /// <summary>
        /// Checks run in order: parse, process/SID validation, entitlement. The first one that
        /// fails replies with an error and stops. On success no reply is written here; the client
        /// and context are handed to the listener.
        /// </summary>
        public static void Execute(ServicePipeClient client, string type, long context, string message)
        {
            BILogging.Log.Write("Received StartBiometricVerify from client: " + client.Handle.ToString());

            Task.Run(() => {
                try {
                    var startInfo = StartBiometricVerify.FromJSON(message);
                    if (null == startInfo) {
                        BILogging.Log.Write("Failed to parse StartBiometricVerify client: " + client.Handle.ToString());
                        client.WriteError("Failed to parse StartBiometricVerify client.", context);
                        return;
                    }

                    if (!Service.Current.ValidateProcess(client, startInfo.SID, out string error)) {
                        BILogging.Log.Write("Failed to validate client: " + client.Handle.ToString() + "    Error: " + error);
                        client.WriteError(error, context);
                        return;
                    }

                    if (!Service.Current.Entitlements.IsDesktopLoginAllowed())
                    {
                        BILogging.Log.Write("Desktop Login is not enabled client: " + client.Handle.ToString());
                        client.WriteError($"Desktop Login not enabled", context);
                        return;
                    }

                    BILogging.Log.Write("StartListening for " + startInfo.BioType + " verification for SID:"
                        + startInfo.SID + " force:" + startInfo.Force);
                    // Force is optional in the request; a missing value is treated as false.
                    var result = BiometricVerification.StartListening(startInfo.BioType, context, startInfo.SID, client, startInfo.Force.GetValueOrDefault());
                    if (result.IsError) {
                        BILogging.Log.Write("Failed StartBiometricVerify client: " + client.Handle.ToString() + "    Error: " + result.Error);
                        client.WriteError(result.Error, context);
                        return;
                    }

                    BILogging.Log.Write(BILogging.LogMode.VERBOSE, "StartBiometricVerify Succeeded. Client: " + client.Handle.ToString());
                }
                catch (Exception e) {
                    BILogging.Log.Write(BILogging.LogMode.EXCEPTION, "StartBiometricVerify Exception: " + e.ToString());
                    client.WriteError("Exception occurred in service: " + e.Message, context);
                }
            });
        }
    }
}
