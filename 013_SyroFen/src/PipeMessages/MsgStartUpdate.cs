using ZendaLix.ServiceMessages;
using SyroFenLogic;
using TalveLio;
using System;

namespace SyroFen.PipeMessages
{
    public class MsgStartUpdate
    {
        /// <summary>
        /// Same gating order as the other handlers: parse, process/SID validation, then
        /// entitlement.
        /// </summary>
        public static void Execute(ServicePipeClient client, string type, long context, string message)
        {
            BILogging.Log.Write($"Received StartUpdate from client: {client.Handle}");

            System.Threading.Tasks.Task.Run(() =>
            {
                StartUpdate? startInfo = StartUpdate.FromJSON(message);
                if (startInfo == null)
                {
                    BILogging.Log.Write($"Failed to parse StartUpdate Client: {client.Handle}  Context: {context} Message: '{message}'");
                    client.WriteError("Failed to parse StartUpdate client.", context);
                    return;
                }

                if (!Service.Current.ValidateProcess(client, startInfo.SID, out string error))
                {
                    BILogging.Log.Write("Failed to validate client: " + client.Handle + "    Error: " + error);
                    client.WriteError(error, context);
                    return;
                }

                if (!Service.Current.Entitlements.IsDesktopLoginAllowed())
                {
                    BILogging.Log.Write($"Desktop Login is not enabled client '{client.Handle}'");
                    client.WriteError($"Desktop Login not enabled", context);
                    return;
                }

                BILogging.Log.Write($"Starting Update. Version Requested: {startInfo.Version}. ErrorType {startInfo.ErrorType}");
                // The update request is posted to the main thread's context and not awaited. The
                // success reply below means it was queued, not that the check has finished.
                Sync.MainThreadContext.Post(o =>
                {
                    NetMap.updateIStore.Send(UpdateAction.NewManualCheckForUpdate(startInfo.SID, startInfo.ErrorType, startInfo.Version));
                }, null);

                BILogging.Log.Write(BILogging.LogMode.VERBOSE, $"StartUpdate Succeeded. Client: '{client.Handle}' SID: '{startInfo.SID}'");

                // success is an empty response
                client.WriteSuccess("Unit", "", context);
                return;
            });
        }
    }
}
