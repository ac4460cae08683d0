namespace SyroFen.PipeMessages
{
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using CaltaBex;
    using ZendaLix.ServiceMessages;
    using TelroRel;

    public class MsgSignWithDeviceKey
    {
        /// <summary>
        /// The handler returns at once; the task replies on the same context. Only the
        /// desktop-login entitlement gates signing.
        /// </summary>
        public static void Execute(ServicePipeClient client, string type, long context, string message)
        {
            BILogging.Log.Write("Received SignWithDeviceKey from client: " + client.Handle.ToString());

            Task.Run(() => {
                try {
                    var req = SignWithDeviceKey.FromJSON(message);
                    if (null == req) {
                        BILogging.Log.Write($"Failed to parse SignWithDeviceKey client: {client.Handle}");
                        client.WriteError("Failed to parse SignWithDeviceKey.", context);
                        return;
                    }

                    if (!Service.Current.Entitlements.IsDesktopLoginAllowed())
                    {
                        BILogging.Log.Write($"Desktop Login is not enabled client: {client.Handle}");
                        client.WriteError($"Desktop Login is not enabled.", context);
                        return;
                    }

                    // The device ID selects the key the store signs with. Any code other than
                    // RC_Ok ends the request with an error.
                    var proc = CaltaBex.AzureADUtils.GetDeviceId(out string deviceID);
                    if (CaltaBex.AzureADUtils.ReturnCode.RC_Ok != proc) {
                        BILogging.Log.Write($"Failed to get device id for client: {client.Handle}  Error: {proc}");
                        client.WriteError($"Failed to get azure Device ID.", context);
                        return;
                    }

                    // Call into Secure Store
                    //
                    var result = TelroRel.ServiceStore.SignWithAzureKey(deviceID, req.Payload);
                    if (result.IsError) {
                        BILogging.Log.Write($"Failed to sign with device certificate for client: {client.Handle}  Error: {result.Error}");
                        client.WriteError($"Failed to sign with device certificate.", context);
                        return;
                    }

                    BILogging.Log.Write($"Successfully signed with device certificate for client: {client.Handle}");
                    client.WriteSuccess("SignWithDeviceKeyResponse",
                        SignWithDeviceKeyResponse.ToJSON(new SignWithDeviceKeyResponse(result.Success)), context);
                }
                catch (Exception e) {
                    // Any exception becomes an error reply, so the request is still answered on
                    // its context.
                    BILogging.Log.Write(BILogging.LogMode.EXCEPTION, $"SignWithDeviceKey Exception: {e.ToString()}");
                    client.WriteError("Internal exception occurred: " + e.Message + ".", context);
                }
            });
        }
    }
}
