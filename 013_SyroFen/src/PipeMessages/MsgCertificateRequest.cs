/*
 * Enrolls a user for key-based login when a pipe client asks. Execute parses and validates the
 * request, then works inside Service.AccountLock.Lock for the request's SID. There it refuses when
 * a current or legacy enrollment exists, when TPMMgr.IsValid is false, or when the PIN fails
 * policy. Otherwise it builds a subject, enrolls a card through TelroRel.VSC.EnrollCard, generates
 * ten recovery keys and writes a UserEntry. It returns the key material, card details and recovery
 * keys as a CertificateRequestResponse, and every early refusal replies with WriteError and the
 * request context.
 */
using DorraFen.EndPointVars;
using BILogging;
using BIDB;
using ZendaLix.ServiceMessages;

namespace SyroFen.PipeMessages
{
    public class MsgCertificateRequest
    {
        private const LogMode DebugLogMode = LogMode.Debug;

        /// <summary>
        /// Throws instead of returning an error when enrollment fails, so that failure sends no
        /// WriteError of its own. The KeyCredential owner is the UPN when DomainName is empty and
        /// the DName otherwise; an empty DeviceId gives a null credential GUID.
        /// </summary>
        private static Tuple<KeyCredential, TelroRel.VSCInfo> EnrollWithRequest(CertificateRequest request, string subject, string pin)
        {
            // This is an enrollment request from a connected client
            Log.Write("Creating a VSC for User: " + request.UserName + "  UPN: " + request.UserPrincipalName + " Subject: " + subject);
            var error_or_vsc = TelroRel.VSC.EnrollCard(subject, request.DName, request.UserPrincipalName, request.SID, pin, request.Handle, DorraFen.EndPointVars.EndPointVars.KeyMakerPolicyRegistry);
            if (error_or_vsc.IsError)
            {
                Log.Write("Error occurred - " + error_or_vsc.Error);
                throw new Exception(error_or_vsc.Error);
            }

            // new Guid throws FormatException on a DeviceId that is not a GUID string, so that
            // case also leaves through an exception.
            Guid? credGuid = string.IsNullOrEmpty(request.DeviceId) ? null : new Guid(request.DeviceId);
            string owner;

            if (string.IsNullOrEmpty(request.DomainName))
            {
                Log.Write("Using UPN as the certificate owner - UPN: " + request.UserPrincipalName ?? "");
                owner = request.UserPrincipalName;
            }
            else
            {
                Log.Write("Using DN as the certificate owner - DN: " + request.DName ?? "");
                owner = request.DName;
            }

            // Built from the public key and reset salt returned by the enrollment, so it describes
            // the new card rather than anything taken from the request.
            var certificateKeyCred = new KeyCredential(error_or_vsc.Success.PubKey, credGuid, owner, error_or_vsc.Success.ResetSalt);

            return new Tuple<KeyCredential, TelroRel.VSCInfo>(certificateKeyCred, error_or_vsc.Success);
        }

        /// <summary>
        /// A fresh GUID goes into every subject, so two calls give different strings. For SID S-1,
        /// UPN a@b and no tenant the result is "CN = S-1/&lt;guid&gt;/login.windows.net/a@b"; with
        /// tenant T it is ".../login.windows.net/T/a@b".
        /// </summary>
        private static string GenerateSubject(CertificateRequest request)
        {
            string subject = "";
            if (string.IsNullOrEmpty(request.AzureTenantId))
            {
                subject = $"CN = {request.SID}/{Guid.NewGuid()}/login.windows.net/{request.UserPrincipalName}";
            }
            else
            {
                subject = $"CN = {request.SID}/{Guid.NewGuid()}/login.windows.net/{request.AzureTenantId}/{request.UserPrincipalName}";
            }

            return subject;
        }

        public static void Execute(ServicePipeClient client, string type, long context, string message)
        {
            // Read before the task starts and used only in log lines; all lookups and the stored
            // entry use request.SID instead.
            var clientSID = client.SID;
            Log.Write("Received CertificateRequest from client: " + client.Handle.ToString());

            Task.Run(() =>
            {
                try
                {
                    var request = CertificateRequest.FromJSON(message);
                    if (request == null)
                    {
                        Log.Write("Failed to parse CertificateRequest client: " + client.Handle.ToString());
                        client.WriteError("Failed to parse CertificateRequest client.", context);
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
                        Log.Write("Desktop Login is not enabled client: " + client.Handle.ToString());
                        client.WriteError("Desktop Login not enabled", context);
                        return;
                    }
                    #endregion

                    // Both enrollment checks, the card creation and the write of the entry run in
                    // the one callback passed to the lock keyed by the request's SID.
                    Service.AccountLock.Lock(request.SID, () =>
                    {
                        var existingEnrollmentGet = Service.ReadUserEntryBySID(request.SID);
                        if (existingEnrollmentGet.IsError)
                        {
                            Log.Write($"Failed to query enrollment for client '{client.Handle.ToString()}': {existingEnrollmentGet.Error}");
                            client.WriteError("Failed to query enrollment: " + existingEnrollmentGet.Error, context);
                            return;
                        }

                        // A non-null Success means an entry was found; an entry in either store
                        // stops a second enrollment for the SID.
                        if (existingEnrollmentGet.Success != null)
                        {
                            Log.Write("An enrollment already exists for SID: " + clientSID);
                            client.WriteError("Enrollment already exists", context);
                            return;
                        }

                        var legacyEnrollmentGet = Service.ReadLegacyUserEntryBySID(request.SID);
                        if (legacyEnrollmentGet.IsError)
                        {
                            Log.Write($"Failed to query legacy enrollment for client '{client.Handle.ToString()}': {legacyEnrollmentGet.Error}");
                            client.WriteError("Failed to query enrollment: " + legacyEnrollmentGet.Error, context);
                            return;
                        }

                        if (legacyEnrollmentGet.Success != null)
                        {
                            Log.Write("An legacy enrollment already exists for SID: " + clientSID);
                            client.WriteError("Enrollment already exists", context);
                            return;
                        }

                        // Checked after the lookups and before any PIN check or card creation;
                        // TPMMgr.Init is what sets this flag.
                        if (!TPMMgr.IsValid)
                        {
                            Log.Write("Cannot Enroll. TPM is invalid.");
                            client.WriteError("TPM is invalid", context);
                            return;
                        }

                        var pin = request.UserPIN;

                        var checkResult = Service.ValidatePIN(pin);
                        if (checkResult.IsError)
                        {
                            Log.Write("Failed to enroll user. Error validating PIN against policy for user '" + request.SID + "': " + checkResult.Error);
                            client.WriteError("Failed to enroll user. Error validating PIN against policy: " + checkResult.Error, context);
                            return;
                        }

                        // ValidatePIN separates a check that failed to run (IsError) from a PIN
                        // that was checked and rejected (Success false); both stop the enrollment.
                        if (!checkResult.Success)
                        {
                            Log.Write("Failed to enroll user. PIN does not validate against policy for change '" + request.SID + "'.");
                            client.WriteError("Failed to enroll user. PIN does not validate against policy.", context);
                            return;
                        }

                        string subject = GenerateSubject(request);
                        var tuple = EnrollWithRequest(request, subject, pin);

                        KeyCredential credential = tuple.Item1;
                        TelroRel.VSCInfo vscInfo = tuple.Item2;

                        var recoveryKeys = new List<string>();
                        // Collects exactly ten keys; the first failure stops the loop and ends the
                        // request before the user entry is written.
                        while (recoveryKeys.Count < 10)
                        {
                            var recoveryResult = TelroRel.ServiceStore.GenerateRecoveryKey();
                            if (recoveryResult.IsError)
                            {
                                Log.Write("failed to generate recovery key for '" + clientSID + "': " + recoveryResult.Error);
                                client.WriteError("failed to generate recovery key: " + recoveryResult.Error, context);
                                return;
                            }

                            recoveryKeys.Add(recoveryResult.Success);
                        }

                        // The stored PIN is request.UserPIN, while the container, reader,
                        // instance, admin key and public key come from the enrollment result. The
                        // timestamp is the current UTC time as a Windows file time.
                        var userEntry = new UserEntry(request.UserName, request.DomainName, request.UserPrincipalName, request.SID, vscInfo.Reader, request.UserPIN, vscInfo.ContainerName, vscInfo.InstanceID, request.Handle, request.CredentialId, vscInfo.AdminKey, vscInfo.PubKey, DateTime.UtcNow.ToFileTimeUtc(), recoveryKeys.ToArray(), 0u);
                        var writeResult = Service.WriteUserEntry(userEntry);
                        if (writeResult.IsError)
                        {
                            Log.Write("failed to save user entry for client '" + clientSID + "': " + writeResult.Error);
                            client.WriteError("failed to save user entry: " + writeResult.Error, context);
                            return;
                        }

                        // Key material and reset salt are sent as Base64, together with the
                        // subject built above, so the client gets the same string that was used
                        // for the card.
                        var newMsg = new CertificateRequestResponse(Convert.ToBase64String(credential.RawKeyMaterial), credential.ToDNWithBinary(), Convert.ToBase64String(credential.ResetSalt), vscInfo.ContainerName, vscInfo.Reader, vscInfo.InstanceID, subject, vscInfo.PIN, recoveryKeys.ToArray());

                        Log.Write(LogMode.Info, "CertificateRequest Succeeded. Client: " + client.Handle.ToString());
                        client.WriteSuccess(nameof(CertificateRequestResponse), CertificateRequestResponse.ToJSON(newMsg), context);
                        return;
                    });
                }
                catch (Exception e)
                {
                    Log.Write(LogMode.Error, "CertificateRequest Exception: " + e.ToString());
                    client.WriteError("Exception occurred in service: " + e.Message, context);
                }
                return;
            });
        }
    }
}
