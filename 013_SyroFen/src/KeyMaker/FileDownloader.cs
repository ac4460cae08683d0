/*
 * Downloads a URL to a file while reporting (downloaded, total) byte progress, and allows only one
 * download at a time. A shared lock guards the busy flag, the current cancellation source and the
 * progress sink. DownloadAsync sets them up, Cancel tears them down, and the finally block of
 * DownloadAsync clears them only if its own source is still the current one. InitForDesktopLogin
 * marks the object busy without starting a download, and UpdateProgress lets outside code report
 * progress on the UI thread.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;
#nullable enable

namespace KeyMaker
{
    public class FileDownloader
    {
        private object _lockObject = new();
        private string? _downloadURL;
        private string? _downloadFilePath;
        private CancellationTokenSource? _cancellationTokenSource;
        private IProgress<(ulong downloadedBytes, ulong totalBytes)>? _progress;
        public bool IsDownloading { get; private set; }

        /// <summary>
        /// Returns false right away if a download or desktop login is already marked busy. It also
        /// returns false when the download is canceled.
        /// </summary>
        public async Task<bool> DownloadAsync(string url, string file,
            IProgress<(ulong downloadedBytes, ulong totalBytes)>? progress = null)
        {
            CancellationToken cancellationToken;
            CancellationTokenSource cts;
            lock (_lockObject)
            {
                if (IsDownloading)
                {
                    return false;
                }

                IsDownloading = true;
                _downloadURL = url;
                _downloadFilePath = file;
                _progress = progress;

                // Kept in a local so the finally block can tell whether Cancel or another download
                // has replaced the shared source since this call began.
                cts = _cancellationTokenSource = new CancellationTokenSource();
                cancellationToken = _cancellationTokenSource.Token;
            }

            try
            {
                await Task.Run(async () =>
                {
                    using var client = new HttpClient();
                    using var downloadResponse =
                        await client.GetAsync(url, HttpCompletionOption.ResponseHeadersRead, cancellationToken);
                    // A missing Content-Length header gives a total of 0.
                    var totalBytes = (ulong)downloadResponse.Content.Headers.ContentLength.GetValueOrDefault();
                    var currentBytes = 0UL;
                    using var downloadStream = await downloadResponse.Content.ReadAsStreamAsync(cancellationToken);
                    using var fileStream = new FileStream(file, FileMode.Create);

                    var buffer = new byte[8192];
                    var chunksize = 0;
                    while ((chunksize = await downloadStream.ReadAsync(buffer.AsMemory(0, buffer.Length),
                               cancellationToken)) > 0)
                    {
                        fileStream.Write(buffer, 0, chunksize);

                        currentBytes += (ulong)chunksize;
                        // Skips a report equal to the total so it is sent once, at the end.
                        // Example: total 16384 and two 8192-byte reads report (8192, 16384), skip
                        // the second, then send (16384, 16384). With total 0, every chunk is
                        // reported and the final report is (0, 0).
                        if (currentBytes != totalBytes)
                        {
                            progress?.Report((currentBytes, totalBytes));
                        }
                    }

                    BILogging.Log.Write($"Sending final download progress. Total: {totalBytes}");
                    progress?.Report((totalBytes, totalBytes));
                }, cancellationToken);
                return true;
            }
            catch (TaskCanceledException)
            {
                return false;
            }
            finally
            {
                // Runs even after Cancel has already cleared the state. Only the call that still
                // owns the current source clears the state, so a newer download is left alone.
                lock (_lockObject)
                {
                    if (_cancellationTokenSource == cts)
                    {
                        cts.Dispose();
                        _cancellationTokenSource = null;

                        _downloadFilePath = null;
                        _downloadURL = null;

                        IsDownloading = false;
                    }
                }
            }
        }

        /// <summary>
        /// Marks the object busy with an empty URL and path and no cancellation source.
        /// DownloadAsync then refuses until Cancel resets the state, while progress can still come
        /// in through UpdateProgress.
        /// </summary>
        public void InitForDesktopLogin(IProgress<(ulong downloadedBytes, ulong totalBytes)>? progress)
        {
            lock (_lockObject)
            {
                IsDownloading = true;
                _downloadURL = _downloadFilePath = string.Empty;
                _progress = progress;
                _cancellationTokenSource = null;
            }
        }

        /// <summary>
        /// Also resets the state when no source exists, which is what ends a desktop login. Calling
        /// it when idle does no harm.
        /// </summary>
        public void Cancel()
        {
            lock (_lockObject)
            {
                if (_cancellationTokenSource != null)
                {
                    BILogging.Log.Write("Stopping file download.");
                    _cancellationTokenSource.Cancel();
                    _cancellationTokenSource.Dispose();
                    _cancellationTokenSource = null;
                }

                _downloadFilePath = null;
                _downloadURL = null;

                IsDownloading = false;
            }
        }

        /// <summary>
        /// From a background thread the call is sent synchronously to the WPF dispatcher, so the
        /// progress sink always runs on the UI thread when an application exists.
        /// </summary>
        public void UpdateProgress(ulong downloadedBytes, ulong totalBytes)
        {
            if (System.Windows.Application.Current != null && !System.Windows.Application.Current.Dispatcher.CheckAccess())
            {
                System.Windows.Application.Current.Dispatcher.Invoke(() =>
                {
                    this.UpdateProgress(downloadedBytes, totalBytes);
                });
                return;
            }
            
            _progress?.Report((downloadedBytes, totalBytes));
        }
    }
}
