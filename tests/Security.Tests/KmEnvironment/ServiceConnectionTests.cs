using System;
using System.Collections.Concurrent;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Microsoft.FSharp.Core;
using Security.Tests.SyroFen;
using Xunit;
using global::KmEnvironment;
using Action = global::KmEnvironment.ServiceConnection.ServicePipeAction;
using Env = global::KmEnvironment.Environment;
using X509CertificateLoader = System.Security.Cryptography.X509Certificates.X509CertificateLoader;

namespace Security.Tests.KmEnvironment
{
    /// <summary>The app's connection to the service running in this process, on a device with an Azure AD join record.</summary>
    [Collection("SyroFen service")]
    public class ServiceConnectionToTheServiceTests
    {
        /// <summary>
        /// RunningService hosts the service in this process for the pipe to reach.
        /// </summary>
        public ServiceConnectionToTheServiceTests(RunningService service) { }

        [Fact]
        public void ATypedRequestGoesOverThePipeAndItsReplyReachesTheCallback()
        {
            // The join record is written only for this test and deleted in the finally block.
            string record = Path.Combine(TelroRel.SoftwareTPM.Folder, "AzureADJoin");
            File.WriteAllLines(record, new[] { Guid.NewGuid().ToString(), Guid.NewGuid().ToString() });
            try
            {
                Env.Current = new MockApp { Service = Service.ServiceEnvironment.live, DLEnroll = DLEnroll.DLEnrollEnvironment.live }.Build();
                var actions = new BlockingCollection<Action>();
                // service.initialize makes the pipe; the first request connects it and is sent.
                Env.Current.service.initialize.run.Invoke(FuncConvert.FromAction<Action>(actions.Add));
                // Requests are made only after the pipe reports Initialized.
                Assert.True(actions.Take().IsInitialized);

                var signature = KmEnvironmentFixture.First(Env.Current.dlEnroll.signWithDeviceKey.Invoke("payload"));
                var certificate = KmEnvironmentFixture.First(Env.Current.dlEnroll.getDeviceKeyCertificate);

                // The signature must verify under the device certificate's RSA key: SHA-256 with
                // PKCS#1 v1.5 padding over the UTF-8 payload.
                using var key = X509CertificateLoader.LoadCertificate(Convert.FromBase64String(certificate.ResultValue)).PublicKey.GetRSAPublicKey();
                Assert.True(key.VerifyData(Encoding.UTF8.GetBytes("payload"), Convert.FromBase64String(signature.ResultValue), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
                Assert.Contains(actions.ToArray(), a => a.IsConnected);
            }
            finally
            {
                // Closes the pipe so later tests start with no connection.
                ServiceConnection.servicePipe?.Value.Close();
                File.Delete(record);
            }
        }
    }

    [Collection("KmEnvironment")]
    public class ServiceConnectionTests
    {
        [Fact]
        public void ARequestWithoutTheServiceRunningFailsAtOnce()
        {
            // A connection with handlers that do nothing. No service runs for this collection, so
            // the request below must fail straight away rather than wait for a reply.
            ServiceConnection.createConnection(new ServiceConnection.ServicePipeEvents<ServiceConnection.ServicePipe>(
                FuncConvert.FromAction<ServiceConnection.ServicePipe>(_ => { }), FuncConvert.FromAction<FSharpResult<Unit, string>>(_ => { }),
                FuncConvert.FromAction<Unit>(_ => { }), FuncConvert.FromAction<uint>(_ => { }), FuncConvert.FromAction<Unit>(_ => { }),
                FuncConvert.FromAction<FSharpResult<ServiceConnection.PipeMessage, string>>(_ => { })));

            Env.Current = new MockApp { DLEnroll = DLEnroll.DLEnrollEnvironment.live }.Build();
            var signature = KmEnvironmentFixture.First(Env.Current.dlEnroll.signWithDeviceKey.Invoke("payload"));

            // The exact error text the caller gets.
            Assert.Equal(FSharpResult<string, string>.NewError("Service not running."), signature);
        }

        /// <summary>A push and a reply can come in one read: each frame is handled, none waits for the next read.</summary>
        [Fact]
        public void FramesReadTogetherAreEachHandled()
        {
            var types = new System.Collections.Generic.List<string>();
            var pipe = new ServiceConnection.ServicePipe(new ServiceConnection.ServicePipeEvents<ServiceConnection.ServicePipe>(
                FuncConvert.FromAction<ServiceConnection.ServicePipe>(_ => { }), FuncConvert.FromAction<FSharpResult<Unit, string>>(_ => { }),
                FuncConvert.FromAction<Unit>(_ => { }), FuncConvert.FromAction<uint>(_ => { }), FuncConvert.FromAction<Unit>(_ => { }),
                FuncConvert.FromAction<FSharpResult<ServiceConnection.PipeMessage, string>>(m => types.Add(m.ResultValue.Type))));
            // A frame is the body length as 8 bytes in BitConverter's byte order, then the UTF-8
            // JSON body. For "UpdateRecoveryKeys" the body is 42 bytes, so the frame is 50.
            static byte[] Frame(string type)
            {
                byte[] body = Encoding.UTF8.GetBytes("{\"Type\":\"" + type + "\",\"Message\":\"\"}");
                return [.. BitConverter.GetBytes((ulong)body.Length), .. body];
            }

            // Both frames arrive in one buffer through a single OnRead.
            pipe.OnRead([.. Frame("UpdateRecoveryKeys"), .. Frame("NotifyPasswordChanged")]);

            Assert.Equal(new[] { "UpdateRecoveryKeys", "NotifyPasswordChanged" }, types);
        }
    }
}
