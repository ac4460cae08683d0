using System.Collections.Concurrent;
using System.ServiceProcess;
using BILogging;
using Microsoft.Extensions.Hosting.WindowsServices;
using Microsoft.Extensions.Options;
using Microsoft.Win32;
using SyroFen.Events;
using SyroFen.Migration;
using VelraNix;

namespace SyroFen
{
    /// <summary>
    /// The Windows service lifetime with session changes: each sign-in and sign-out is recorded in
    /// the service database's events, a legacy enrolment is migrated at sign-in, and the signed-in
    /// sessions are kept for GetUserSessionID.
    /// </summary>
    public class SessionLifetime : WindowsServiceLifetime
    {
        public static ConcurrentDictionary<uint, SessionUser> Sessions { get; } = new ConcurrentDictionary<uint, SessionUser>();

        public SessionLifetime(IHostEnvironment environment, IHostApplicationLifetime applicationLifetime, ILoggerFactory loggerFactory,
            IOptions<HostOptions> optionsAccessor, IOptions<WindowsServiceLifetimeOptions> windowsServiceOptionsAccessor)
            : base(environment, applicationLifetime, loggerFactory, optionsAccessor, windowsServiceOptionsAccessor)
        {
            // Without this, the service control manager sends no session changes and
            // OnSessionChange never runs.
            CanHandleSessionChangeEvent = true;
        }

        protected override void OnSessionChange(SessionChangeDescription changeDescription)
        {
            // Only logon and logoff are handled; other session changes are ignored.
            uint wts = (uint)changeDescription.SessionId;
            if (changeDescription.Reason == SessionChangeReason.SessionLogon)
            {
                var session = WTSFunctions.QueryUserInformation(wts);
                if (session.IsError)
                {
                    Log.Write(LogMode.Error, $"Session {wts} logon: {session.Error}");
                    // The session is not recorded, so its later logoff writes no event.
                    return;
                }

                // The credential provider the user signed in with, as LogonUI records it for the session.
                const string auth = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Authentication\";
                using RegistryKey key = Registry.LocalMachine.OpenSubKey(auth + @"LogonUI\SessionData\" + wts);
                // Either registry key may be missing. The provider GUID or name is then null, and
                // the sign-in is still recorded.
                string guid = key?.GetValue("LastLoggedOnProvider") as string;
                using RegistryKey provider = guid == null ? null : Registry.LocalMachine.OpenSubKey(auth + @"Credential Providers\" + guid);
                UserLogon(new SessionUser(guid, provider?.GetValue("") as string, session.Success));
            }
            else if (changeDescription.Reason == SessionChangeReason.SessionLogoff)
            {
                UserLogoff(wts);
            }
        }

        public static void UserLogon(SessionUser user)
        {
            // The session is recorded before migration, so GetUserSessionID already finds it. A
            // reused session id replaces the older entry.
            Sessions[user.Session.WTS] = user;
            WriteEvent(new UserLogin(user.ProviderGUID, user.ProviderName, user.Session));
            // Migration takes the same per-SID lock as the pipe jobs. A failure is only logged,
            // and the sign-in stays recorded.
            var migrated = Service.AccountLock.Lock(user.Session.SID, () => UserMigration.MigrateLegacyUser(user.Session.WTS, user.Session.SID));
            if (migrated.IsError)
            {
                Log.Write(LogMode.Error, $"Failed to migrate user '{user.Session.SID}': {migrated.Error}");
            }
        }

        public static void UserLogoff(uint wts)
        {
            // Only sessions recorded at logon produce a logout event; an unknown session id is
            // ignored.
            if (Sessions.TryRemove(wts, out SessionUser user))
            {
                WriteEvent(new UserLogout(user.ProviderGUID, user.ProviderName, user.Session));
            }
        }

        private static void WriteEvent(ISystemEvent e)
        {
            // A failed event write is only logged, so it never blocks a sign-in or sign-out.
            var written = Service.ServiceDB.WriteEventEntry(SystemEvent.FromEvent(e));
            if (written.IsError)
            {
                Log.Write(LogMode.Error, $"Failed to record {e.EventType}: {written.Error}");
            }
        }
    }
}
