/*
 * Tells a pipe client that biometric verification stopped, either through a device error or
 * through a cancel. Execute returns at once, and a thread-pool task builds the message from its
 * arguments and sends it with the request context; exceptions are only logged.
 */
using BILogging;
using ZendaLix.ServiceMessages;
using ZendaLix;
using CaltaBex;
using BIDB;
using TelroRel;
using VelraNix;
using DorraFen.EndPointVars;
using DalriLio;
using TelleNex;
using Newtonsoft.Json;
using System.Diagnostics;
using TalveLio;
using SyroFen;

namespace SyroFen.PipeMessages
{
    public class MsgBiometricVerifyStopped
    {
        private const LogMode DebugLogMode = LogMode.Debug;

        public static void Execute(ServicePipeClient client, long context, BiometricType bioType, string sid, bool deviceError, string reason)

        {
            Log.Write("Sending BiometricVerifyStopped to client: " + client.Handle.ToString());

            Task.Run(() =>
            {

                try
                {
                    var newMsg = new ZendaLix.ServiceMessages.BiometricVerifyStopped(bioType, sid, deviceError, reason);
                    // The reason appears in the log only when deviceError is true, but it is
                    // passed into the message in both cases.
                    Log.Write(LogMode.Info, "BiometricVerifyStopped message sent. Client: " + client.Handle.ToString() + " SID: " + sid + (deviceError ? " Error Reason:" + reason : " Verification Canceled "));
                    client.WriteSuccess(nameof(BiometricVerifyStopped), ZendaLix.ServiceMessages.BiometricVerifyStopped.ToJSON(newMsg), context);
                }
                catch (Exception e)
                {
                    Log.Write(LogMode.Error, "BiometricVerifyStopped Exception: " + e.ToString());
                }
                return;
            });
        }
    }
}
