/*
 * Answers a pipe client's query about whether any user is enrolled, on a background task, once the
 * desktop-login entitlement check passes. GetAnyEnrollmentResponse turns the stored user-entry
 * count into a yes/no answer or an error. Execute serializes that answer to JSON and writes it
 * back under the caller's context. A positive answer also triggers EnsureSmartCardServiceRunning,
 * after the reply has been sent.
 */
using BILogging;
using ZendaLix.ServiceMessages;
using SyroFen;
using CaltaBex;

namespace SyroFen.PipeMessages {
    public class MsgAnyQueryEnrollment {
        /// <summary>
        /// Returns null with error set when the count query fails. Otherwise error is null and the
        /// result is true when at least one entry exists: a count of 0 gives false, and a count of
        /// 3 gives true.
        /// </summary>
        private static bool? GetAnyEnrollmentResponse( out string error) {
            var userCountResult = Service.QueryUserEntryCount();
            if(userCountResult.IsError) {
                error = userCountResult.Error;
                return null;
            }

            error = null;
            return (userCountResult.Success > 0);
        }

        public static void Execute(ServicePipeClient client, string type, long context, string message) {
            Log.Write("Received QueryAnyEnrollment from client: " + client.Handle);
            System.Threading.Tasks.Task.Run(() => {
                if (!Service.Current.Entitlements.IsDesktopLoginAllowed()) {
                    Log.Write("Desktop Login is not enabled client: " + client.Handle);
                    client.WriteError("Desktop Login not enabled", context);
                    return;
                }

                var enrollmentResult = GetAnyEnrollmentResponse(out var enrollmentError);
                if (enrollmentResult == null) {
                    Log.Write("Failed to get any enrollment status client: " + client.Handle + "    Error: " + enrollmentError);
                    client.WriteError(enrollmentError, context);
                    return;
                }

                var response = new QueryAnyEnrollmentResponse(enrollmentResult.Value);
                var js = QueryAnyEnrollmentResponse.ToJSON(response);
                if (js == null) {
                    Log.Write("Failed to json encode QueryAnyEnrollmentResponse to client: " + client.Handle);
                    client.WriteError("Failed to json encode QueryAnyEnrollmentResponse.", context);
                    return;
                }

                Log.Write(LogMode.Verbose, $"QueryAnyEnrollment Succeeded. Client: '{client.Handle}' Response: '{response.Enrollment}'");
                client.WriteSuccess("QueryAnyEnrollmentResponse", js, context);

                // Runs only after WriteSuccess, so the client's reply does not wait on the smart
                // card service check.
                if(response.Enrollment) {
                    Service.Current.EnsureSmartCardServiceRunning(false);
                }
            });
        }

    }
}
