using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using TelleNex;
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
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            byte[] setup = Encoding.UTF8.GetBytes("setup");
            // The installer is touch, so each argument it gets apart becomes a file of that name.
            var file = new ManifestFile("DesktopLoginSetup", $"http://127.0.0.1:{port}/setup.exe", Convert.ToBase64String(SHA256.HashData(setup)), "/usr/bin/touch", $"{first} {second}");
            byte[] manifest = Encoding.UTF8.GetBytes(Manifest.ToJSON(new Manifest(new[] { new ManifestUpdate("9.9.9.8", false,
                new[] { new ManifestRelease(EndPointVars.Channel, "t", "s", "", new DateTime(2026, 1, 1), "n", "", new[] { file }) }) })));
            using var http = new HttpListener();
            http.Prefixes.Add($"http://127.0.0.1:{port}/");
            http.Start();
            Task.Run(() =>
            {
                while (http.IsListening)
                {
                    var c = http.GetContext();
                    c.Response.OutputStream.Write(c.Request.Url.AbsolutePath == "/setup.exe" ? setup : manifest);
                    c.Response.Close();
                }
            });
            string config = Path.Combine(EndPointVars.KeyMakerFolder, "EndPointVars.json");
            var vars = JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(config));
            vars["UpdateURL"] = $"http://127.0.0.1:{port}/manifest.json";
            File.WriteAllText(config, JsonConvert.SerializeObject(vars));
            Assert.True(EndPointVars.InitJsonConfig(config));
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
