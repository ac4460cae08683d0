using CaltaBex;
using ZendaLix.ServiceMessages;
using VelraNix;
using System;
using BILogging;

namespace SyroFen.PipeMessages
{
    public class MsgStopBiometricVerify
    {
        /// <summary>
        /// Runs on the caller's thread rather than in a task, and replies with an empty Unit on
        /// success.
        /// </summary>
        public static void Execute(ServicePipeClient client, string type, long context, string message)
        {
            BILogging.Log.Write("Received StopBiometricVerify from client: " + client.Handle.ToString());
            try
            {
                var stopInfo = StopBiometricVerify.FromJSON(message);
                if (null == stopInfo)
                {
                    BILogging.Log.Write("Failed to parse StopBiometricVerify client: " + client.Handle.ToString());
                    client.WriteError("Failed to parse StopBiometricVerify client.", context);
                    return;
                }

                // The listener to stop is matched by biometric type and the client's process ID.
                var result = BiometricVerification.StopListening(stopInfo.BioType, client.PID, context);
                if (result.IsError)
                {
                    BILogging.Log.Write("Failed StopBiometricVerify client: " + client.Handle.ToString() + "    Error: " + result.Error);
                    client.WriteError(result.Error, context);
                    return;
                }

                BILogging.Log.Write(LogMode.VERBOSE, "StopBiometricVerify for " + stopInfo.BioType + " Succeeded. Client: " + client.Handle.ToString());
                client.WriteSuccess("Unit", "", context);
            }
            catch (Exception e)
            {
                BILogging.Log.Write(LogMode.EXCEPTION, "StopBiometricVerify Exception: " + e.ToString());
                client.WriteError("Exception occurred in service: " + e.Message, context);
            }
        }
    }
}
