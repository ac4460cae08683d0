/*
 * Cancels an update in progress when a validated, entitled pipe client asks. Execute starts a
 * thread-pool task and returns right away. The task parses the message and checks the process
 * against the request's SID and the desktop-login entitlement. It then calls
 * SvcUpdateMgr.CancelUpdate and replies with an empty "Unit" success. Unlike the other handlers
 * here, the task has no try/catch, so an exception ends it without a reply.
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
using TalveLio;
namespace SyroFen.PipeMessages
{
    public class MsgCancelUpdate
    {
        public static void Execute(ServicePipeClient client, string type, long context, string message)

        {
            Log.Write("Received CancelUpdate from client: " + client.Handle.ToString());

            Task.Run(() =>
            {


                var request = CancelUpdate.FromJSON(message);
                if (request == null)
                {
                    // The raw message goes into the log so that a request which fails to parse can
                    // be seen as it was received.
                    Log.Write("Failed to parse CancelUpdate Client: " + client.Handle.ToString() + "  Context: " + context.ToString() + " Message: '" + message.ToString() + "'");
                    client.WriteError("Failed to parse CancelUpdate client.", context);
                    return;
                }


                if (!Service.Current.ValidateProcess(client, request.SID, out var validateError))
                {
                    Log.Write("Failed to validate client: " + client.Handle.ToString() + "    Error: " + validateError);
                    client.WriteError(validateError, context);
                    return;
                }

                #region Licensed Check
                if (!Service.Current.Entitlements.IsDesktopLoginAllowed())
                {
                    Log.Write("Desktop Login is not enabled client '" + client.Handle + "'");
                    client.WriteError("Desktop Login not enabled", context);
                    return;
                }
                #endregion

                Log.Write($"Cancelling update");
                SvcUpdateMgr.CancelUpdate();

                var mode = LogMode.Info;
                Log.Write(mode, $"CancelUpdate Succeeded. Client: '{client.Handle}' SID: '{request.SID}'");
                client.WriteSuccess("Unit", "", context);
            });

            // Runs as soon as the task is queued, before the cancel or the reply happens.
            return;
        }
    }
}
