using System;
using System.IO;
using System.Text;
using System.Threading;
using VelraNix;
using Xunit;
using ZendaLix.ServiceMessages;
using EndPointVars = DorraFen.EndPointVars.EndPointVars;

namespace Security.Tests.SyroFen
{
    [Collection("SyroFen service")]
    public class SvcUpdateMgrTests
    {
        private readonly string _sid;

        public SvcUpdateMgrTests(RunningService service)
        {
            _sid = service.SID;
        }

        [Fact]
        public void TheInstallerGetsEachOfItsArgumentsApart()
        {
            string dir = Directory.CreateTempSubdirectory().FullName;
            string first = Path.Combine(dir, "first"), second = Path.Combine(dir, "second");
            // The installer is touch, so each argument it gets apart becomes a file of that name.
            using var http = RunningService.ServeUpdate("9.9.9.8", "setup.exe", Encoding.UTF8.GetBytes("setup"), "/usr/bin/touch", $"{first} {second}");
            try
            {
                Assert.True(NetPipeRequests.SendRequest("StartUpdate", StartUpdate.ToJSON(new StartUpdate(_sid, "9.9.9.8", DalriLio.ForceUpdateErrorType.NoUpdateError)), "Unit", 5000).IsSuccess);
                for (int i = 0; i < 100 && !(File.Exists(first) && File.Exists(second)); i++)
                {
                    Thread.Sleep(100);
                }
                Assert.True(File.Exists(first) && File.Exists(second));
                // Lets the service end this update (once the installer has exited) before another test starts one.
                Thread.Sleep(500);
            }
            finally
            {
                http.Stop();
                Directory.Delete(dir, true);
            }
        }
    }
}
