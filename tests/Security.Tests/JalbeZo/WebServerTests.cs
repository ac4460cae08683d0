using System;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading.Tasks;
using JalbeZo;
using QuavaLin;
using Xunit;

namespace Security.Tests.JalbeZo
{
    public class WebServerTests : IDisposable
    {
        private const string Allowed = "https://localhost";
        /// <summary>
        /// One client for all tests, with a 5-second timeout, so a server that never answers fails
        /// the test instead of hanging it.
        /// </summary>
        private static readonly HttpClient Http = new HttpClient { Timeout = TimeSpan.FromSeconds(5) };
        private readonly WebServer _server = new WebServer();
        /// <summary>
        /// This port is held open for the whole test, so the server must pass over it.
        /// </summary>
        private readonly TcpListener _busy = Listen();
        /// <summary>
        /// Ports are shorts, so only ports below 32768 fit.
        /// </summary>
        private readonly short _port;
        private HandleUrlRequest _received;

        // A listener on a free loopback port below 32768 (ports are shorts).
        private static TcpListener Listen()
        {
            var random = new Random();
            while (true)
            {
                // Next excludes its upper bound, so ports run from 20000 to 31999 and always fit
                // in a short.
                var listener = new TcpListener(IPAddress.Loopback, random.Next(20000, 32000));
                try { listener.Start(); return listener; } catch (SocketException) { }
            }
        }

        public WebServerTests()
        {
            var free = Listen();
            _port = (short)((IPEndPoint)free.LocalEndpoint).Port;
            // The port is freed at once so the server can bind it.
            free.Stop();
        }

        private void Start(Action<HandleUrlRequest> answer)
        {
            short busy = (short)((IPEndPoint)_busy.LocalEndpoint).Port;
            // Ports are tried in the order given. With the busy one first, getting an answer on
            // _port shows the server moves on to the next free port. The first allowed entry
            // carries a path, yet the bare origin is accepted.
            _server.Start(new[] { busy, _port }, new[] { Allowed + "/auth", "https://other.example" }, ServerType.Femto, "app-1",
                request => { _received = request; answer(request); }, "http://localhost/events");
            Assert.True(_server.IsStarted);
        }

        private static Task<HttpResponseMessage> Get(string url, string origin)
        {
            var message = new HttpRequestMessage(HttpMethod.Get, url);
            message.Headers.Add("Origin", origin);
            return Http.SendAsync(message);
        }

        [Fact]
        public async Task AllowedOriginRequestGoesToTheAppAndGetsItsAnswerOnTheFirstFreePort()
        {
            Start(request => request.Success(new HandleURLResponse(new Uri("https://localhost/done"), "bundle-1")));

            var response = await Get($"http://127.0.0.1:{_port}/auth?code=42", Allowed);

            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Equal($"http://127.0.0.1:{_port}/auth?code=42", _received.RequestUrl.ToString());
            Assert.Equal(Allowed, Assert.Single(response.Headers.GetValues("Access-Control-Allow-Origin")));
            // A success answer carries the redirect URL and bundle under snake-case keys.
            Assert.Equal("{\"redirect_url\":\"https://localhost/done\",\"redirect_bundle\":\"bundle-1\"}", await response.Content.ReadAsStringAsync());
        }

        [Fact]
        public async Task AppErrorIsAnsweredAsAnError()
        {
            Start(request => request.Error("sign-in \"denied\""));

            // The origin differs in case from the allowed entry and is still accepted.
            var response = await Get($"http://127.0.0.1:{_port}/auth", "https://OTHER.example");

            Assert.Equal(HttpStatusCode.InternalServerError, response.StatusCode);
            // Quotes in the app's message come back escaped inside the JSON string.
            Assert.Equal("{\"error\":\"sign-in \\\"denied\\\"\"}", await response.Content.ReadAsStringAsync());
        }

        [Fact]
        public async Task OtherOriginsAreRefusedWithoutReachingTheApp()
        {
            Start(request => request.Success(new HandleURLResponse(new Uri("https://localhost/done"), null)));

            Assert.Equal(HttpStatusCode.Forbidden, (await Get($"http://127.0.0.1:{_port}/auth", "https://evil.example")).StatusCode);
            // A refused origin never reaches the handler, so nothing was recorded.
            Assert.Null(_received);
        }

        public void Dispose()
        {
            _server.Dispose();
            _busy.Stop();
        }
    }
}
