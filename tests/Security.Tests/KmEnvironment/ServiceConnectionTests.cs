using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using BIPipes;
using Microsoft.FSharp.Core;
using Newtonsoft.Json;
using Xunit;
using global::KmEnvironment;
using Action = global::KmEnvironment.ServiceConnection.ServicePipeAction;
using Env = global::KmEnvironment.Environment;

namespace Security.Tests.KmEnvironment
{
    /// <summary>A service end that signs a SignWithDeviceKey payload by reversing it; it answers nothing else.</summary>
    internal sealed class SigningServer : PipeServer
    {
        public SigningServer(string name) : base(name, false) { }

        public override PipeClient OnNewClient(ulong handle) => new Client(this, handle);

        private sealed class Client : PipeClient
        {
            private List<byte> _buffer = new List<byte>();

            public Client(PipeServer server, ulong handle) : base(server, handle) { }

            protected override void OnRead(byte[] chunk)
            {
                _buffer.AddRange(chunk);
                while (_buffer.Count >= 8 && _buffer.Count >= 8 + (int)BitConverter.ToUInt64(_buffer.Take(8).ToArray()))
                {
                    int size = (int)BitConverter.ToUInt64(_buffer.Take(8).ToArray());
                    var request = JsonConvert.DeserializeObject<Dictionary<string, string>>(Encoding.UTF8.GetString(_buffer.Skip(8).Take(size).ToArray()));
                    _buffer = _buffer.Skip(8 + size).ToList();
                    if (request["Type"] != "SignWithDeviceKey")
                        continue;
                    string payload = JsonConvert.DeserializeObject<Dictionary<string, string>>(request["Message"])["Payload"];
                    string response = JsonConvert.SerializeObject(new Dictionary<string, string> { ["Signature"] = new string(payload.Reverse().ToArray()) });
                    string result = JsonConvert.SerializeObject(new Dictionary<string, string> { ["Result"] = "Success", ["Type"] = "SignWithDeviceKeyResponse", ["Success"] = response });
                    WritePacket(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new Dictionary<string, string> { ["Type"] = "Result", ["Context"] = request["Context"], ["Message"] = result })));
                }
            }
        }
    }

    [Collection("KmEnvironment")]
    public class ServiceConnectionTests
    {
        private readonly KmEnvironmentFixture _env;

        public ServiceConnectionTests(KmEnvironmentFixture env) => _env = env;

        [Fact]
        public void ATypedRequestGoesOverThePipeAndItsReplyReachesTheCallback()
        {
            var server = new SigningServer(_env.PipeName);
            Assert.True(server.Start().Succeeded);
            using var serviceRunning = new Mutex(false, _env.PipeName);
            try
            {
                Env.Current = new MockApp { Service = Service.ServiceEnvironment.live, DLEnroll = DLEnroll.DLEnrollEnvironment.live }.Build();
                var actions = new BlockingCollection<Action>();
                // service.initialize makes the pipe; the first request connects it and is sent.
                Env.Current.service.initialize.run.Invoke(FuncConvert.FromAction<Action>(actions.Add));
                Assert.True(actions.Take().IsInitialized);

                var signature = KmEnvironmentFixture.First(Env.Current.dlEnroll.signWithDeviceKey.Invoke("payload"));

                Assert.Equal(FSharpResult<string, string>.NewOk("daolyap"), signature);
                Assert.Contains(actions.ToArray(), a => a.IsConnected);
            }
            finally
            {
                ServiceConnection.servicePipe?.Value.Close();
                server.Close();
            }
        }

        [Fact]
        public void ARequestWithoutTheServiceRunningFailsAtOnce()
        {
            ServiceConnection.createConnection(new ServiceConnection.ServicePipeEvents<ServiceConnection.ServicePipe>(
                FuncConvert.FromAction<ServiceConnection.ServicePipe>(_ => { }), FuncConvert.FromAction<FSharpResult<Unit, string>>(_ => { }),
                FuncConvert.FromAction<Unit>(_ => { }), FuncConvert.FromAction<uint>(_ => { }), FuncConvert.FromAction<Unit>(_ => { }),
                FuncConvert.FromAction<FSharpResult<ServiceConnection.PipeMessage, string>>(_ => { })));

            Env.Current = new MockApp { DLEnroll = DLEnroll.DLEnrollEnvironment.live }.Build();
            var signature = KmEnvironmentFixture.First(Env.Current.dlEnroll.signWithDeviceKey.Invoke("payload"));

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
            static byte[] Frame(string type)
            {
                byte[] body = Encoding.UTF8.GetBytes("{\"Type\":\"" + type + "\",\"Message\":\"\"}");
                return [.. BitConverter.GetBytes((ulong)body.Length), .. body];
            }

            pipe.OnRead([.. Frame("UpdateRecoveryKeys"), .. Frame("NotifyPasswordChanged")]);

            Assert.Equal(new[] { "UpdateRecoveryKeys", "NotifyPasswordChanged" }, types);
        }
    }
}
