/*
 * Downloads a URL to a local file inside a small window and reports the outcome through
 * DialogResult. The constructor stores the URL and target path, starts a stopwatch and hooks the
 * WebClient events, but the transfer only begins once the window has loaded. Progress events pass
 * through UpdateBytes, which uses the stopwatch to limit label and bar refreshes to one every 200
 * ms, and BytesToString, which formats sizes in 1024-based units. On completion the window reports
 * false for a cancellation or an error (showing a message for errors) and true otherwise. Closing
 * the window unhooks the completion handler and cancels any transfer still running.
 */
using KmLocalization;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Net;
using System.Windows;
using Localization = KmLocalization.Localization;

namespace KeyMaker
{
    /// <summary>
    /// Interaction logic for DownloadWindow.xaml
    /// </summary>
    public partial class DownloadWindow : Window
    {
        /// <summary>
        /// Binary unit sizes, so 1024 bytes count as one K and 1024 K as one M.
        /// </summary>
        private const double SIZE_KILOBYTE =  1024.0f;
        private const double SIZE_MEGABYTE =  1024.0f * 1024.0f;
        private const double SIZE_GIGABYTE =  1024.0f * 1024.0f * 1024.0f;

        private Stopwatch _Stopwatch = new Stopwatch();
        private WebClient _WebClient = new WebClient();
        private string _URL;
        private string _File;
        /// <summary>
        /// Stopwatch time in milliseconds of the last label and bar refresh; 0 means no refresh has
        /// happened yet.
        /// </summary>
        private long _LastUpdate;

        public DownloadWindow(string url, string file)
        {
            _URL = url;
            _File = file;

            // The stopwatch runs from construction, so every throttling timestamp is measured from
            // when the window was created.
            _Stopwatch.Start();

            _WebClient.DownloadFileCompleted += new AsyncCompletedEventHandler(DownloadComplete);
            _WebClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(DownloadProgress);

            InitializeComponent();

            Icon = App.CurrentApplication.ApplicationIcon;
        }

        private void CancelDownload()
        {
            // After CancelAsync the WebClient still raises DownloadFileCompleted, now with
            // Cancelled set, which routes the result through DownloadComplete.
            _WebClient.CancelAsync();
        }

        public void DownloadComplete(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                // A cancellation from the button reports false to the caller.
                DialogResult = false;

                return;
            }
            else if (e.Error != null)
            {
                // The error text is inserted into the localized template, and the message box is
                // owned by this window.
                App.ShowMessageBox(this, String.Format(Localization.windowsDownloadErrorMessage, e.Error.Message), MessageBoxButton.OK, MessageBoxImage.Error);

                DialogResult = false;

                return;
            }

            DialogResult = true;
        }

        public void DownloadProgress(object sender, DownloadProgressChangedEventArgs e)
        {
            // When the server gives no length, the total is not positive; mapping it to 0 selects
            // the indeterminate branch in UpdateBytes.
            UpdateBytes((ulong)e.BytesReceived, e.TotalBytesToReceive > 0 ? (ulong)e.TotalBytesToReceive : 0);
        }

        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            CancelDownload();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Uri uri = new Uri(_URL);

            // The download starts here rather than in the constructor, so progress events only
            // arrive once the controls from InitializeComponent exist and the window is shown.
            _WebClient.DownloadFileAsync(uri, _File);
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            // Detaching first means the cancellation below does not try to set DialogResult on a
            // window that is already closed.
            _WebClient.DownloadFileCompleted -= DownloadComplete;
            CancelDownload();
        }

        private string BytesToString(ulong bytes)
        {
            // Each branch divides by the largest unit that fits and keeps one decimal. For
            // example, 1536 bytes gives "1.5 K" and 5,000,000 bytes gives "4.8 M".
            if (bytes < SIZE_KILOBYTE)
            {
                return bytes.ToString() + " B";
            }
            else if (bytes < SIZE_MEGABYTE)
            {
                return (bytes / SIZE_KILOBYTE).ToString("F1") + " K";
            }
            else if (bytes < SIZE_GIGABYTE)
            {
                return (bytes / SIZE_MEGABYTE).ToString("F1") + " M";
            }
            else
            {
                return (bytes / SIZE_GIGABYTE).ToString("F1") + " G";
            }
        }

        private void UpdateBytes(ulong downloaded, ulong total)
        {
            bool update = false;
            long now = _Stopwatch.ElapsedMilliseconds;

            // Refreshes run on the first call and then only when at least 200 ms have passed. With
            // events at 50, 150 and 260 ms, the first refreshes and records 50, the second is
            // skipped because only 100 ms have passed, and the third refreshes because 210 ms have
            // passed.
            if (_LastUpdate == 0 || now - _LastUpdate >= 200)
            {
                _LastUpdate = now;
                update = true;
            }

            if (update)
            {
                string bytesDownloaded = BytesToString(downloaded);

                if (total > 0)
                {
                    string bytesRemaining = BytesToString(total);

                    labelProgress.Content = String.Format(Localization.windowsDownloadStatusDownloading, bytesDownloaded, bytesRemaining);

                    // Integer percentage: 512 of 2048 bytes gives (512 * 100) / 2048 = 25.
                    progressDownload.Value = (downloaded * 100) / total;
                }
                else
                {
                    labelProgress.Content = String.Format(Localization.windowsDownloadStatusDownloadingBytes, bytesDownloaded);

                    // With no known total there is no percentage, so the bar switches to an
                    // indeterminate animation and only the received byte count is shown.
                    if (!progressDownload.IsIndeterminate)
                    {
                        progressDownload.IsIndeterminate = true;
                    }
                }
            }
        }
    }
}
