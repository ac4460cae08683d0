using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Threading;
using BIDB;
using BILogging;
using CaltaBex;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Hosting.WindowsServices;
using Microsoft.Extensions.Logging;
using Sentry;
using SyroFen.PipeMessages;
using SyroFenLogic;
using TalveLio;
using TelroRel;
using EndPointVars = DorraFen.EndPointVars.EndPointVars;

namespace SyroFen
{
    /// <summary>
    /// The service's lifetime and what its pipe jobs share: the user store, the per-SID account
    /// lock, the entitlements, the PIN policy and the recovery-key lockout.
    /// </summary>
    public class Service
    {
        /// <summary>
        /// The well-known LocalSystem SID. ValidateProcess lets a client running as it act for any
        /// SID.
        /// </summary>
        private const string SystemSID = "S-1-5-18";
        // The desktop authenticator's executable (022's assembly name).
        private const string AuthenticatorName = "DraraFen";
        private const string DBKeyName = "DBAESKey";
        private const string ServiceKeyName = "BeyondServiceRSA";
        /// <summary>
        /// 15 × 60 × 1000 = 900000 ms; the lockout log message prints 900000 / 60000 = 15 minutes.
        /// </summary>
        private const uint RecoveryLockoutMsec = 15 * 60 * 1000;

        private static ConcurrentQueue<Breadcrumb> _BreadCrumbs = new ConcurrentQueue<Breadcrumb>();
        private static TimerQueue<Tuple<long, string>> _RecoveryResets;
        private ServicePipe _Pipe;

        public static Service Current { get; private set; }
        public static ServiceDatabase ServiceDB { get; private set; }
        public static AccountLock AccountLock { get; private set; }
        public ServiceEntitlements Entitlements { get; private set; }

        /// <summary>
        /// Runs the service until the host stops (Ctrl-C, or the service control manager), then
        /// tears it down; returns the process exit code.
        /// </summary>
        public uint Start()
        {
            // Current is set first so that static helpers reach this instance. Until _Pipe is set,
            // GetAuthenticatorPipeClients returns no clients.
            Current = this;
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), EndPointVars.KeyMakerFolder);
            FileSink fileSink = new FileSink("service");
            fileSink.Open(Path.Combine(folder, "logs", "service"));
            Log.Initialize(new BaseLogSink[] { fileSink, new DebugSink(), new SentrySink() });
            Log.Write($"SyroFen service starting. Version: {EndPointVars.FullVersion}");

            // Sync is set up before the start-up work is posted to its MainThreadContext and
            // before Sync.Run.
            Sync.Initialize();
            using Mutex mutex = new Mutex(false, EndPointVars.SyroFenMutexName);

            ServiceDB = new ServiceDatabase();
            var opened = ServiceDB.Open(Path.Combine(folder, "Service.db"));
            if (opened.IsError)
            {
                Log.Write(LogMode.Error, $"Failed to open the service database: {opened.Error}");
                Log.Shutdown();
                // Exit codes: 1 means the database won't open, 2 the pipe won't start, 3 no
                // database key on a TPM machine, and 0 a normal stop.
                return 1;
            }

            // TPMMgr.Init takes the opened database, so it must come after Open has succeeded.
            TPMMgr.Init(ServiceDB);
            if (TPMMgr.IsValid)
            {
                // A failed integrity check is only logged, and start-up goes on.
                var integrityError = TPMMgr.CheckIntegrity();
                if (integrityError != null)
                {
                    Log.Write(LogMode.Error, $"TPM integrity check failed: {integrityError}");
                }
            }

            // Without a TPM nothing can be enrolled, so the store then holds no secrets to seal.
            var dbKey = LoadDatabaseKey();
            if (dbKey.IsError)
            {
                Log.Write(LogMode.Error, $"Service database encryption key unavailable: {dbKey.Error}");
                // Only a TPM machine stops here. Otherwise start-up continues with
                // ServiceDB.Encryption left unset.
                if (TPMMgr.IsValid)
                {
                    ServiceDB.Close();
                    Log.Shutdown();
                    return 3;
                }
            }
            else
            {
                ServiceDB.Encryption = new ServiceDBEncryption(dbKey.Success);
            }

            // These shared objects exist before the pipe starts, because the jobs use them as soon
            // as a client connects.
            Entitlements = new ServiceEntitlements();
            Entitlements.CaptureEntitlements();
            AccountLock = new AccountLock();
            _RecoveryResets = new TimerQueue<Tuple<long, string>>();
            _RecoveryResets.Start();

            // Handlers are registered before the pipe starts, so no message can arrive for a type
            // that has no handler yet.
            RegisterHandlers();
            _Pipe = new ServicePipe(EndPointVars.SyroFenPipeName);
            var piped = _Pipe.Start();
            if (!piped.Succeeded)
            {
                Log.Write(LogMode.Error, $"Failed to start pipe '{EndPointVars.SyroFenPipeName}': {piped.Error}");
                // Only what has started so far is torn down; the host and Sync.Run have not been
                // started yet.
                _RecoveryResets.Stop();
                ServiceDB.Close();
                Log.Shutdown();
                return 2;
            }
            Log.Write($"Listening on pipe '{EndPointVars.SyroFenPipeName}'");

            SyroFenEnvironment.UpdateEnvironment.sendUpdateProgress = SvcUpdateMgr.SendUpdateProgress;
            // This runs on the main thread context, not here. Start is sent before Initialize
            // because the application state does not exist before Start.
            Sync.MainThreadContext.Post(o =>
            {
                NetMap.programIStore.Send(ProgramAction.NewStart(Environment.CommandLine));
                SvcUpdateMgr.SubscribeUpdate();
                NetMap.applicationIStore.Send(ApplicationAction.Initialize);
            }, null);

            // A missing Security event log only turns off password-change tracking; it does not
            // stop the service.
            try
            {
                PasswordChanged.Subscribe();
            }
            catch (Exception e)
            {
                Log.Write($"PasswordChanged: Security event log unavailable: {e.Message}");
            }

            IHost host = Host.CreateDefaultBuilder()
                .UseWindowsService()
                .ConfigureServices(services =>
                {
                    services.AddHostedService<Worker>();
                    // SessionLifetime replaces the lifetime only when the service control manager
                    // runs the process. From a console, no session changes are handled.
                    if (WindowsServiceHelpers.IsWindowsService())
                    {
                        services.AddSingleton<IHostLifetime, SessionLifetime>();
                    }
                })
                .Build();
            // Stopping the host shuts Sync down, which lets Start go on to the teardown after
            // Sync.Run.
            host.Services.GetRequiredService<IHostApplicationLifetime>().ApplicationStopping.Register(Sync.Shutdown);
            host.StartAsync().GetAwaiter().GetResult();
            host.Services.GetRequiredService<ILogger<Service>>().LogInformation("Listening on pipe '{Pipe}'; log in {Folder}", EndPointVars.SyroFenPipeName, fileSink.Folder);

            Sync.Run();

            // Teardown stops the inputs (password events, updates, biometrics, the pipe) before
            // the host and the reset timers. The database closes last because the earlier parts
            // write to it.
            Log.Write("SyroFen service stopping.");
            PasswordChanged.Unsubscribe();
            SvcUpdateMgr.Shutdown();
            BiometricVerification.StopListening();
            _Pipe.Close();
            host.StopAsync().GetAwaiter().GetResult();
            host.Dispose();
            _RecoveryResets.Stop();
            ServiceDB.Close();
            Log.Write("SyroFen service stopped.");
            Log.Shutdown();
            return 0;
        }

        /// <summary>
        /// Each name is the message Type a client sends. Renaming one breaks any client that still
        /// sends the old name.
        /// </summary>
        private static void RegisterHandlers()
        {
            ServicePipe.RegisterHandler("QueryEnrollment", MsgQueryEnrollment.Execute);
            ServicePipe.RegisterHandler("QueryUserEnrollment", MsgQueryUserEnrollment.Execute);
            ServicePipe.RegisterHandler("QueryUPNFromSID", MsgQueryUPNFromSID.Execute);
            ServicePipe.RegisterHandler("QueryAnyEnrollment", MsgAnyQueryEnrollment.Execute);
            ServicePipe.RegisterHandler("QueryAuthenticationUser", MsgQueryAuthenticationUser.Execute);
            ServicePipe.RegisterHandler("VerifyPIN", MsgVerifyPIN.Execute);
            ServicePipe.RegisterHandler("ChangePIN", MsgChangePIN.Execute);
            ServicePipe.RegisterHandler("CacheCredential", MsgCacheCredential.Execute);
            ServicePipe.RegisterHandler("CertificateRequest", MsgCertificateRequest.Execute);
            ServicePipe.RegisterHandler("Rollback", MsgRollback.Execute);
            ServicePipe.RegisterHandler("PerformPINRecovery", MsgPerformPINRecovery.Execute);
            ServicePipe.RegisterHandler("ValidateRecoveryKey", MsgValidateRecoveryKey.Execute);
            ServicePipe.RegisterHandler("StartBiometricVerify", MsgStartBiometricVerify.Execute);
            ServicePipe.RegisterHandler("StopBiometricVerify", MsgStopBiometricVerify.Execute);
            ServicePipe.RegisterHandler("QueryBiometricVerify", MsgQueryBiometricVerify.Execute);
            ServicePipe.RegisterHandler("StartUpdate", MsgStartUpdate.Execute);
            ServicePipe.RegisterHandler("CancelUpdate", MsgCancelUpdate.Execute);
            ServicePipe.RegisterHandler("MockPasswordChanged", MsgMockPasswordChanged.Execute);
            ServicePipe.RegisterHandler("SignWithDeviceKey", MsgSignWithDeviceKey.Execute);
            ServicePipe.RegisterHandler("GetDeviceKeyCertificate", MsgGetDeviceKeyCertifcate.Execute);
        }

        /// <summary>
        /// The database's AES key is kept in the meta table sealed by the service's TPM key; a
        /// missing one (first run, or deleted by the TPM integrity check) is created.
        /// </summary>
        private static Result<SecureKeyAES, string> LoadDatabaseKey()
        {
            var stored = ServiceDB.QueryMetaValue(DBKeyName);
            if (stored.IsError)
            {
                return Result<SecureKeyAES, string>.NewError(stored.Error);
            }

            // A null success means no key has been stored yet. A stored key that fails to unseal
            // returns an error and is never replaced by a new one.
            if (stored.Success != null)
            {
                var unsealed = ServiceStore.UnsealData(ServiceKeyName, Convert.FromBase64String(stored.Success));
                return unsealed.IsError
                    ? Result<SecureKeyAES, string>.NewError(unsealed.Error)
                    : Result<SecureKeyAES, string>.NewResult(new SecureKeyAES(unsealed.Success));
            }

            Log.Write("Creating a new service database encryption key.");
            // 32 random bytes make a 256-bit AES key.
            byte[] key = RandomNumberGenerator.GetBytes(32);
            var sealedKey = ServiceStore.SealData(ServiceKeyName, key);
            if (sealedKey.IsError)
            {
                return Result<SecureKeyAES, string>.NewError(sealedKey.Error);
            }

            // The new key is used only once its sealed copy is written. If the write fails, the
            // key is dropped and the next start creates another.
            var written = ServiceDB.SetMetaValue(DBKeyName, Convert.ToBase64String(sealedKey.Success));
            return written.IsError
                ? Result<SecureKeyAES, string>.NewError(written.Error)
                : Result<SecureKeyAES, string>.NewResult(new SecureKeyAES(key));
        }

        //
        // Breadcrumbs for Sentry events
        //

        public static Breadcrumb[] GetBreadcrumbs()
        {
            return _BreadCrumbs.ToArray();
        }

        /// <summary>Messages are cut to 275 characters; the newest 1000 are kept.</summary>
        public static void AddBreadcrumb(string message)
        {
            // Example: a 300-character message keeps characters 0 to 274.
            string msg = message.Length <= 275 ? message : message.Substring(0, 275);
            _BreadCrumbs.Enqueue(new Breadcrumb(msg, "default", null, (string?)null, BreadcrumbLevel.Info));

            // The oldest breadcrumbs leave first, so the newest 1000 remain.
            while (_BreadCrumbs.Count > 1000)
            {
                _BreadCrumbs.TryDequeue(out Breadcrumb _);
            }
        }

        //
        // The user store (a success holding null means not found)
        //

        public static Result<UserEntry, string> ReadUserEntryBySID(string sid) => ServiceDB.ReadUserEntryBySID(sid);

        public static Result<UserEntry, string> ReadUserEntryByUPN(string upn) => ServiceDB.ReadUserEntryByUPN(upn);

        public static Result<UserEntry, string> ReadUserEntryByDomain(string user, string domain) => ServiceDB.ReadUserEntryByDomain(user, domain);

        public static Result<LegacyUserEntry, string> ReadLegacyUserEntryBySID(string sid) => ServiceDB.ReadLegacyUserEntryBySID(sid);

        public static Result<SIDEntry, string> ReadSIDEntryBySID(string sid) => ServiceDB.ReadSIDEntryBySID(sid);

        public static Result<SIDEntry, string> ReadSIDEntryByDomain(string user, string domain) => ServiceDB.ReadSIDEntryByDomain(user, domain);

        public static Result<SIDEntry, string> ReadSIDEntryByUPN(string upn) => ServiceDB.ReadSIDEntryByUPN(upn);

        public static Result<Unit, string> WriteUserEntry(UserEntry entry) => ServiceDB.WriteUserEntry(entry);

        public static Result<Unit, string> WriteLegacyUserEntry(LegacyUserEntry entry) => ServiceDB.WriteLegacyUserEntry(entry);

        public static Result<Unit, string> DeleteUserEntryBySID(string sid) => ServiceDB.DeleteUserEntryBySID(sid);

        public static Result<Unit, string> DeleteLegacyUserEntryBySID(string sid) => ServiceDB.DeleteLegacyUserEntryBySID(sid);

        public static Result<Unit, string> DeleteLegacyUserEntry(long id) => ServiceDB.DeleteLegacyUserEntry(id);

        public static Result<Unit, string> DeleteSIDEntryBySID(string sid) => ServiceDB.DeleteSIDEntryBySID(sid);

        public static Result<int, string> QueryUserEntryCount() => ServiceDB.QueryUserEntryCount();

        //
        // PIN policy and recovery keys
        //

        /// <summary>
        /// Checks the PIN against the policy under HKLM\&lt;KeyMakerPolicyRegistry&gt;\PIN, with the
        /// desktop app's validator (Windows Hello's bounds where the policy sets none).
        /// </summary>
        public static Result<bool, string> ValidatePIN(string pin)
        {
            try
            {
                return Result<bool, string>.NewResult(BINativeOps.NETPINValidator.Create(EndPointVars.KeyMakerPolicyRegistry + "\\PIN").Validate(pin));
            }
            catch (Exception e)
            {
                // Any exception from the native validator becomes an error result rather than a
                // false.
                return Result<bool, string>.NewError(e.Message);
            }
        }

        /// <summary>Tops the user's recovery keys back up to ten and writes the entry.</summary>
        public static Result<Unit, string> FillRecoveryKeys(ref UserEntry user)
        {
            var keys = user.RecoveryKeys.ToList();
            // Only the shortfall is generated: 7 stored keys get 3 new ones, and 12 stay 12. If
            // one generation fails, the entry keeps its old keys and nothing is written.
            while (keys.Count < 10)
            {
                var key = ServiceStore.GenerateRecoveryKey();
                if (key.IsError)
                {
                    return Result<Unit, string>.NewError(key.Error);
                }
                keys.Add(key.Success);
            }

            user.RecoveryKeys = keys.ToArray();
            return WriteUserEntry(user);
        }

        /// <summary>
        /// After too many failed recovery attempts the user is locked out of recovery; the counter
        /// goes back to 0 once the lockout time has passed, if the entry is still the same one.
        /// </summary>
        public static void DelayRecoveryKeyReset(long id, string sid)
        {
            Log.Write($"Recovery locked for SID '{sid}' for {RecoveryLockoutMsec / 60000} minutes.");
            _RecoveryResets.Add(RecoveryLockoutMsec, Tuple.Create(id, sid), (timerId, entry) =>
            {
                // The reset runs under the SID's account lock, so it does not overlap another
                // locked job on the same entry.
                AccountLock.Lock(entry.Item2, () =>
                {
                    var found = ReadUserEntryBySID(entry.Item2);
                    // A different Id means the entry was deleted and re-enrolled during the
                    // lockout; the new entry's counter is left alone.
                    if (found.IsError || found.Success == null || found.Success.Id != entry.Item1)
                    {
                        return;
                    }

                    found.Success.RecoveryAttempts = 0;
                    var written = WriteUserEntry(found.Success);
                    Log.Write(written.IsError
                        ? $"Failed to reset recovery attempts for SID '{entry.Item2}': {written.Error}"
                        : $"Recovery attempts reset for SID '{entry.Item2}'.");
                });
            });
        }

        /// <summary>The connected desktop authenticators, of one SID or (null) of every user.</summary>
        public static ServicePipeClient[] GetAuthenticatorPipeClients(string sid)
        {
            // Before Start has run, or before the pipe exists, there are no clients.
            if (Current?._Pipe == null)
            {
                return new ServicePipeClient[0];
            }

            // Only executables named DraraFen count, in any case and with any extension; the
            // folder is not checked.
            return Current._Pipe.Clients.OfType<ServicePipeClient>()
                .Where(c => c.Path != null && string.Equals(Path.GetFileNameWithoutExtension(c.Path), AuthenticatorName, StringComparison.OrdinalIgnoreCase))
                .Where(c => sid == null || string.Equals(c.SID, sid, StringComparison.OrdinalIgnoreCase))
                .ToArray();
        }

        //
        // Checks and host calls of the jobs
        //

        /// <summary>
        /// The caller must run as the SID it asks about (or as SYSTEM), from an executable that
        /// passes the Authenticode trust check.
        /// </summary>
        public bool ValidateProcess(ServicePipeClient client, string sid, out string error)
        {
            // A client with no SID is refused outright. SID comparison ignores case, and SYSTEM
            // may act for any SID.
            if (client.SID == null || (!string.Equals(client.SID, sid, StringComparison.OrdinalIgnoreCase) && client.SID != SystemSID))
            {
                error = $"Client SID '{client.SID}' may not act for SID '{sid}'";
                return false;
            }

            // An empty path is refused before the trust check is called.
            if (string.IsNullOrEmpty(client.Path) || !KeyMaker.AuthenticodeTools.IsTrusted(client.Path))
            {
                error = $"Client process '{client.Path}' is not trusted";
                return false;
            }

            error = null;
            return true;
        }

        /// <summary>Sets the smart card service (SCardSvr) to start automatically and starts it.</summary>
        public void EnsureSmartCardServiceRunning(bool wait)
        {
            IntPtr scm = Win32.OpenSCManager(null, null, SCM_ACCESS.SC_MANAGER_CONNECT);
            if (scm == IntPtr.Zero)
            {
                Log.Write($"SCardSvr: failed to open the service control manager: {Marshal.GetLastPInvokeError()}");
                return;
            }

            IntPtr svc = Win32.OpenService(scm, "SCardSvr", SERVICE_ACCESS.SERVICE_CHANGE_CONFIG | SERVICE_ACCESS.SERVICE_START | SERVICE_ACCESS.SERVICE_QUERY_STATUS);
            if (svc == IntPtr.Zero)
            {
                Log.Write($"SCardSvr: failed to open the service: {Marshal.GetLastPInvokeError()}");
                Win32.CloseServiceHandle(scm);
                return;
            }

            // A failed configuration change is only logged; the start is still attempted.
            if (!Win32.ChangeServiceConfig(svc, Win32.SERVICE_NO_CHANGE, SERVICE_START.SERVICE_AUTO_START, Win32.SERVICE_NO_CHANGE, null, null, IntPtr.Zero, null, null, null, null))
            {
                Log.Write($"SCardSvr: failed to set automatic start: {Marshal.GetLastPInvokeError()}");
            }

            const int ERROR_SERVICE_ALREADY_RUNNING = 1056;
            // Already running counts as success, so the wait below still applies.
            if (!Win32.StartService(svc, 0, null) && Marshal.GetLastPInvokeError() != ERROR_SERVICE_ALREADY_RUNNING)
            {
                Log.Write($"SCardSvr: failed to start: {Marshal.GetLastPInvokeError()}");
            }
            else
            {
                var deadline = Stopwatch.StartNew();
                // Polls every 250 ms for at most 30 s, about 120 polls. It stops early if the
                // status query fails and gives no error when the deadline passes.
                while (wait && Win32.QueryServiceStatus(svc, out var status) && status.dwCurrentState != SERVICE_STATE.SERVICE_RUNNING && deadline.ElapsedMilliseconds < 30000)
                {
                    Thread.Sleep(250);
                }
            }

            // Every path that opened the service handle reaches these closes.
            Win32.CloseServiceHandle(svc);
            Win32.CloseServiceHandle(scm);
        }

        public Result<Unit, string> CacheCredentialByDomain(string sid, string domain, string user, string reader, string pin)
        {
            return CredentialProvider.CacheCredentialByDomain(sid, domain, user, reader, pin);
        }

        public Result<Unit, string> CacheCredentialByUpn(string sid, string user, string upn, string reader, string pin)
        {
            return CredentialProvider.CacheCredentialByUpn(sid, user, upn, reader, pin);
        }

        public Result<DirectoryJoinType, string> GetDirectoryJoinType()
        {
            return VSC.GetDeviceJoinType();
        }

        /// <summary>The SID's signed-in session, else the session of its connected authenticator.</summary>
        public (bool FoundSession, uint UserSession) GetUserSessionID(string sid)
        {
            // A signed-in session takes precedence over an authenticator client's session.
            var signedIn = SessionLifetime.Sessions.Values.FirstOrDefault(s => string.Equals(s.Session.SID, sid, StringComparison.OrdinalIgnoreCase));
            if (signedIn != null)
            {
                return (true, signedIn.Session.WTS);
            }

            foreach (var client in GetAuthenticatorPipeClients(sid))
            {
                try
                {
                    // The first client whose process still exists gives the session. A vanished
                    // process is logged and the next client is tried.
                    return (true, (uint)Process.GetProcessById((int)client.PID).SessionId);
                }
                catch (Exception e)
                {
                    Log.Write($"GetUserSessionID: no session for PID {client.PID}: {e.Message}");
                }
            }

            // 0 is not a session here; callers must check FoundSession.
            return (false, 0);
        }
    }
}
