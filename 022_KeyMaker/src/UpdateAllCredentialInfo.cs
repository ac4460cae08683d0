using BILogging;
using CoreClient;
using JalriTro;
using System;
using System.Threading.Tasks;
using System.Timers;
using Timer = System.Timers.Timer;
using System.Windows.Threading;

namespace KeyMaker
{
    /// <summary>
    /// This class provides a "singleton" timer that will invoke UpdateAllCredentialInfo after an interval of time.
    /// Calling StartTimer() can be used to delay the update as required until the timer invokes the update event.
    /// Calling RefreshAfterDelay() can be used to add further delay to the pending update.
    /// Calling RefreshNow() can be used to update the info before the timer invokes the update.
    /// </summary>
    public static class UpdateAllCredentialInfo
    {
        private static bool _isInitialized = false;
        private static Timer? _timer = null;
        /// <summary>
        /// 60000 ms x 60 x 1 = 3,600,000 ms, one hour.
        /// </summary>
        private static readonly int _timerInterval = 60000 * 60 * 1; // 1 hour intervals.
        /// <summary>
        /// 60000 ms x 2 = 120,000 ms, two minutes.
        /// </summary>
        private static readonly int _timerDelay = 60000 * 2; // 2 minute delay.
        /// <summary>
        /// Captured when the class is first touched, so that must happen on the UI thread for
        /// PerformUpdate to marshal there.
        /// </summary>
        private static readonly Dispatcher Dispatcher = Dispatcher.CurrentDispatcher;

        public static void Init()
        {
            // Until this runs, every public method does nothing, so calls made earlier are dropped
            // rather than queued.
            _isInitialized = true;
            RefreshNow();
        }

        /// <summary>
        ///  Start the timer.  This should be called as soon as an update is required.
        /// </summary>
        public static void StartTimer()
        {
            if (_isInitialized)
            {
                StopTimer();
                Log.Write(LogMode.Debug, $"UpdateAllCredentialInfo: Starting timer.");
                // A fresh timer replaces the old one each call, which restarts the full hour
                // rather than resuming the old countdown.
                _timer = new Timer(_timerInterval);
                _timer.Elapsed += OnTimedEvent;
                _timer.Start();
            }
        }

        /// <summary>
        /// Start the timer and update the info immediately.
        /// </summary>
        public static void RefreshNow()
        {
            if (_isInitialized)
            {
                StartTimer();
                UpdateNow();
            }
        }

        /// <summary>
        /// Start the timer and wait a small amount of time before updating.   
        /// This should be used when we want to avoid short intervals of instability from TPM/HSM operations and repetitive updates.
        /// </summary>
        public static void RefreshAfterDelay()
        {
            if (_isInitialized)
            {
                StartTimer();
                UpdateAfterDelay();
            }
        }

        private static void UpdateNow()
        {
            // Runs the busy checks on the caller's thread; the update itself still goes through
            // the dispatcher.
            OnTimedEvent(null, EventArgs.Empty);
        }

        private static void UpdateAfterDelay()
        {
            // Each delayed retry is an independent task, so repeated calls can queue several
            // updates that all fire later; none are cancelled.
            Task.Delay(_timerDelay).ContinueWith(_ =>
                OnTimedEvent(null, EventArgs.Empty)); ;
        }

        private static void OnTimedEvent(object? source, EventArgs e)
        {
            // Check if an Export Credentials or Export Accounts dialog is open.   These dialogs can have a long lifetime and since more than one
            // can be open at a time, we should protect against resource issues (e.g. with HSM).
            if (App.CurrentApplication.IsDatabaseBusy)
            {
                Log.Write("Delaying UpdateAllCredentialInfo: Export dialog is open.");
                // Retries every two minutes for as long as the database stays busy, while the
                // hourly timer keeps running alongside.
                UpdateAfterDelay();
                return;
            }

            // Check if authentication is in progress.   This includes operations such as biometric enrollment that require an authentication.
            // This also prevents the update during a backup/restore operation (BPP) since that uses PAKDB.
            if (PerformanceAuth.isAuthRunning())
            {
                Log.Write("Delaying UpdateAllCredentialInfo: Authentication is running");
                UpdateAfterDelay();
                return;
            }

            PerformUpdate();
        }

        /// <summary>
        /// Stop the timer.
        /// </summary>
        public static void StopTimer()
        {
            if (_isInitialized)
            {
                Log.Write(LogMode.Debug, $"UpdateAllCredentialInfo: Stopping timer.");
                _timer?.Stop();
            }
        }

        private static void PerformUpdate()
        {
            if (!Dispatcher.CheckAccess())
            {
                // Invoke blocks the timer or task thread until the UI thread finishes the refresh.
                Dispatcher.Invoke(() => { PerformUpdate(); });
            }
            else
            {
                App.CurrentApplication.RefreshCredentialImages();
                App.CurrentApplication.RefreshSelectedCredential();

                Log.Write(LogMode.Debug, $"UpdateAllCredentialInfo: Updating the credential info.");
                NetMap.credentialsIStore.Send(CredentialsAction.UpdateAllCredentialInfo);
            }
        }
    }
}
