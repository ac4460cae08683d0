using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using global::SyroFen;
using VelraNix;
using Xunit;
using EndPointVars = DorraFen.EndPointVars.EndPointVars;

namespace Security.Tests.SyroFen
{
    [Collection("SyroFen service")]
    public class SessionTests
    {
        /// <summary>
        /// The RunningService parameter ties this class to the "SyroFen service" collection;
        /// nothing of it is used here.
        /// </summary>
        public SessionTests(RunningService service)
        {
        }

        [Fact]
        public void SignInAndOutAreRecordedAndTheSessionKeptInBetween()
        {
            const string sid = "S-1-5-21-1-2-3-1107";
            SessionLifetime.UserLogon(new SessionUser("{prov}", "Provider", new WTSSession(7, true, sid, "bob", "CORP")));
            // Logon of session 7 must make the SID resolve to that session, and logoff must make
            // it resolve to (false, 0) again.
            Assert.Equal((true, 7u), Service.Current.GetUserSessionID(sid));

            SessionLifetime.UserLogoff(7);
            Assert.Equal((false, 0u), Service.Current.GetUserSessionID(sid));

            var events = new List<string>();
            using var db = new SQLiteConnection("Data Source=" + Path.Combine(EndPointVars.KeyMakerFolder, "Service.db"));
            db.Open();
            using var reader = new SQLiteCommand("SELECT json FROM events ORDER BY id", db).ExecuteReader();
            while (reader.Read())
            {
                events.Add(reader.GetString(0));
            }
            // Events are read in id order and exactly two are expected: the login with its WTS
            // session and SID, then the logout. Any other event in the database fails the test.
            Assert.Collection(events,
                e => Assert.Contains($"\"EventType\":\"UserLogin\",\"EventData\":{{\"Remote\":false,\"WTS\":7,\"SID\":\"{sid}\"", e),
                e => Assert.Contains($"\"EventType\":\"UserLogout\"", e));
        }
    }
}
