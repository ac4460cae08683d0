/*
 * Replies to a pipe client with the outcome of a biometric gesture. Execute logs and returns at
 * once, and the reply is built on a thread-pool task. A valid gesture looks up the user's PIN by
 * SID, first in the current user store and then in the legacy store, and sends it with the
 * GreenGesture state. An invalid gesture skips the lookup and sends YellowGesture with an empty
 * PIN. Lookup failures and a missing user end the task with a WriteError that carries the request
 * context.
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
    public class MsgBiometricGestureInput
    {
        private const LogMode DebugLogMode = LogMode.Debug;


        public static void Execute(ServicePipeClient client, long context, BiometricType bioType, string sid, bool validGesture)

        {
            Log.Write("Sending BiometricGestureInput to client: " + client.Handle.ToString());

            Task.Run(() =>
            {
                try
                {
                    // Stays empty for an invalid gesture, so no stored PIN is read or sent in that
                    // case.
                    string pin = "";
                    if (validGesture)
                    {
                        var userEntryGet = Service.ReadUserEntryBySID(sid);
                        if (userEntryGet.IsError)
                        {
                            Log.Write(LogMode.Error, "ReadUserEntryBySID error: " + userEntryGet.Error);
                            client.WriteError("ReadUserEntryBySID error: " + userEntryGet.Error, context);
                            return;
                        }
                        // A null Success with no error means there is no current entry for this
                        // SID; only then is the legacy store tried, so a current entry always wins
                        // over a legacy one.
                        if (userEntryGet.Success == null)
                        {
                            var legacyUserEntryGet = Service.ReadLegacyUserEntryBySID(sid);
                            if (legacyUserEntryGet.IsError)
                            {
                                Log.Write(LogMode.Error, "ReadLegacyUserEntryBySID error: " + legacyUserEntryGet.Error);
                                client.WriteError("ReadLegacyUserEntryBySID error: " + legacyUserEntryGet.Error, context);
                                return;
                            }

                            if (legacyUserEntryGet.Success == null)
                            {
                                Log.Write(LogMode.Error, "User '" + sid + "' not found.");
                                client.WriteError("User '" + sid + "' not found.", context);
                                return;
                            }

                            pin = legacyUserEntryGet.Success.PIN;
                        }
                        else
                        {
                            pin = userEntryGet.Success.PIN;
                        }
                    }

                    var newMsg = new ZendaLix.ServiceMessages.BiometricGestureInput(bioType, sid, validGesture ? ZendaLix.ServiceMessages.BiometricGestureInput.VerifyState.GreenGesture : ZendaLix.ServiceMessages.BiometricGestureInput.VerifyState.YellowGesture, pin);
                    Log.Write(LogMode.Info, "BiometricGestureInput " + (validGesture ? "verified" : "invalid") + " gesture Succeeded. Client: " + client.Handle.ToString() + " SID: " + sid);
                    // nameof gives the plain type name "BiometricGestureInput", which is the
                    // message tag the client receives along with the JSON.
                    client.WriteSuccess(nameof(BiometricGestureInput), ZendaLix.ServiceMessages.BiometricGestureInput.ToJSON(newMsg), context);
                }
                catch (Exception e)
                {
                    // Exceptions are only logged; unlike the lookup failures above, they send the
                    // client no error reply.
                    Log.Write(LogMode.Error, "BiometricGestureInput Exception: " + e.ToString());
                }
                return;
            });
        }
    }
}
