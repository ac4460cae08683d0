using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace Security.Tests.SyroFen
{
    public class FileDownloaderTests
    {
        /// <summary>Reports the first chunk, then holds the download until let go.</summary>
        private sealed class HeldProgress : IProgress<(ulong, ulong)>
        {
            /// <summary>
            /// Reported is set by the first report. Go holds that report, and with it the download,
            /// until the test sets it.
            /// </summary>
            public readonly ManualResetEventSlim Reported = new ManualResetEventSlim(), Go = new ManualResetEventSlim();

            public void Report((ulong, ulong) value)
            {
                Reported.Set();
                // Bounded to 10 s, so a download left unreleased ends the test instead of hanging
                // it.
                Go.Wait(10000);
            }
        }

        [Fact]
        public async Task ACancelledDownloadEndingLateLeavesTheNextDownloadRunning()
        {
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            using var done = new ManualResetEventSlim();
            using var http = new HttpListener();
            http.Prefixes.Add($"http://127.0.0.1:{port}/");
            http.Start();
            _ = Task.Run(() =>
            {
                while (http.IsListening)
                {
                    var c = http.GetContext();
                    _ = Task.Run(() =>
                    {
                        // Only /first sends data, 100 bytes, so only it reports progress. Every
                        // response is then held until done is set and aborted, so no download here
                        // completes.
                        if (c.Request.Url.AbsolutePath == "/first")
                        {
                            c.Response.OutputStream.Write(new byte[100]);
                            c.Response.OutputStream.Flush();
                        }
                        done.Wait(10000);
                        c.Response.Abort();
                    });
                }
            });
            string dir = Directory.CreateTempSubdirectory().FullName;
            // The service's downloader (the app links the same class, so it is named through the service's assembly).
            dynamic downloader = Activator.CreateInstance(typeof(global::SyroFen.SvcUpdateMgr).Assembly.GetType("KeyMaker.FileDownloader"));
            var progress = new HeldProgress();
            try
            {
                Task<bool> first = downloader.DownloadAsync($"http://127.0.0.1:{port}/first", Path.Combine(dir, "first"), progress);
                Assert.True(progress.Reported.Wait(10000));
                // The order matters: cancel first, start the second download while the first is
                // still held inside Report, then release the first so it ends after the second has
                // begun.
                downloader.Cancel();
                downloader.DownloadAsync($"http://127.0.0.1:{port}/second", Path.Combine(dir, "second"), null);
                progress.Go.Set();
                // The first download may end cancelled or otherwise; either way is accepted, as
                // long as it ends within 10 s.
                try { await first.WaitAsync(TimeSpan.FromSeconds(10)); } catch (OperationCanceledException) { }

                // The late end of the first download must not clear the busy state of the second
                // one.
                Assert.True(downloader.IsDownloading);
                // While a download is in flight, another DownloadAsync call returns false.
                Assert.False(await (Task<bool>)downloader.DownloadAsync($"http://127.0.0.1:{port}/third", Path.Combine(dir, "third"), null));
            }
            finally
            {
                // Cancel before releasing the handlers and stopping the listener, so nothing is
                // left writing into dir when it is deleted.
                downloader.Cancel();
                done.Set();
                http.Stop();
                Directory.Delete(dir, true);
            }
        }
    }
}
