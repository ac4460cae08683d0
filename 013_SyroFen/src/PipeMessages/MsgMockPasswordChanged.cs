/*
 * Handles a MockPasswordChanged request by invoking PasswordChanged.HandlePasswordChanged for the
 * request's SID. This happens only after parsing, process validation against that SID and the
 * desktop-login entitlement check. No reply is written to the client on any path, and each failure
 * is only logged.
 */
using System;
using System.Diagnostics;
using System.Threading;
using BILogging;
using ZendaLix.ServiceMessages;
using SyroFen;

namespace SyroFen.PipeMessages {
    public class MsgMockPasswordChanged {
        public static void Execute(ServicePipeClient client, string type, long context, string message) {
            Log.Write("Received MockPasswordChanged from client: " + client.Handle);
            System.Threading.Tasks.Task.Run(()=> {
                try {
                    var request = MockPasswordChanged.FromJSON(message);
                    if (request == null) {
                        Log.Write("Failed to parse MockPasswordChanged client: " + client.Handle);
                        return;
                    }
                    var validateError = "";
                    if (!Service.Current.ValidateProcess(client, request.SID, out validateError)) {
                        Log.Write("Failed to validate client: " + client.Handle + "    Error: " + validateError);
                        return;
                    }

                    if (!Service.Current.Entitlements.IsDesktopLoginAllowed()) {
                        Log.Write("Desktop Login is not enabled client: " + client.Handle);
                        return;
                    }

                    // The Security event log object is only constructed and disposed around the
                    // calls. Exceptions from the handler calls are caught and logged inside this
                    // block, so they do not reach the outer catch.
                    using (new EventLog("Security")) {
                        try {
                            PasswordChanged.HandlePasswordChanged(4693, request.SID);
                            // The handler runs twice for the same SID with 4693 as its first
                            // argument, 1.5 seconds apart, and this task is blocked for that
                            // delay.
                            Thread.Sleep(1500);
                            PasswordChanged.HandlePasswordChanged(4693, request.SID);
                        } catch (Exception ex) {
                            var msg = ex.Message;
                            Log.Write("Exception writing security event " + msg);
                        }
                    }
                } catch (Exception e) {
                    Log.Write(LogMode.Error, "MockPasswordChanged Exception: " + e.ToString());
                }
            });
        }
    }
}
