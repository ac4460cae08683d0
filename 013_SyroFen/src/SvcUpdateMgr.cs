/*
 * Runs desktop login updates. SubscribeUpdate watches an update store; when a state with a pending
 * update arrives and no download is running, it stores the user SID, requested version, forced
 * error and the pending version, manifest and automatic flag in static fields, and
 * OnUpdateAvailable decides whether to proceed. PerformUpdate downloads the manifest's
 * DesktopLoginSetup file to a temp .exe, VerifyUpdate checks its SHA-256 and Authenticode
 * signature, and InstallUpdate starts it. Progress goes to every authenticator pipe client through
 * the throttled SendUpdateProgress, and ResetUpdates clears the per-update state after each
 * outcome.
 */
using BILogging;
using ZendaLix;
using ZendaLix.ServiceMessages;
using ZendaLix.Update;
using BINativeOps;
using DalriLio;
using SyroFenLogic;
using TelleNex;
using CaltaBex;
using KeyMaker;
using Update = KeyMaker.Update;
using KmLocalization;
using System.Diagnostics;
using System.Reflection.Metadata;
using Microsoft.FSharp.Core;

namespace SyroFen
{
    public static class SvcUpdateMgr
    {
        /// <summary>
        /// Held so Shutdown can end the store subscription.
        /// </summary>
        private static IDisposable? _UpdateSubscription = null;
        /// <summary>
        /// A single shared downloader; its IsDownloading flag keeps a second pending update from
        /// starting during a download, and ResetUpdates cancels it.
        /// </summary>
        private static readonly FileDownloader _FileDownloader = new FileDownloader();
        public static Update Update = new Update();

        /// <summary>
        /// Set from the store state in SubscribeUpdate and read by OnUpdateAvailable, PerformUpdate
        /// and InstallUpdate; ResetUpdates leaves these three as they are, and the next pending
        /// state overwrites them.
        /// </summary>
        private static ManifestRelease? _manifest = null;
        private static Version? _version = null;
        private static bool _isAutomatic;

        /// <summary>
        /// Clock for throttling Downloading progress; _lastElapsedMsec holds its reading at the
        /// last message sent, with 0 meaning none has been sent since InitStopWatch last reset it.
        /// </summary>
        private static Stopwatch _stopWatch = new Stopwatch();

        private static long _lastElapsedMsec = 0;
        private static object _lockObject = new object();
        /// <summary>
        /// Downloading reports closer together than this are dropped unless they mark completion.
        /// </summary>
        private static readonly long _minTimeBetweenPipeMessagesMsec = 500;

        /// <summary>
        /// True only while a nonempty requested version is set; ResetUpdates clears it.
        /// </summary>
        public static bool HasRequestedUpdate => !string.IsNullOrEmpty(RequestedUpdateVersion);

        public static string RequestedUpdateVersion { get; set; } = string.Empty;

        /// <summary>
        /// User SID put on every UpdateProgress message; empty after ResetUpdates.
        /// </summary>
        public static string SID { get; set; } = string.Empty;

        /// <summary>
        /// Injects a forced failure at the out-of-date, download, hash, certificate,
        /// install-exception and install-start checks below.
        /// </summary>
        public static ForceUpdateErrorType ForceUpdateError { get; set; } = ForceUpdateErrorType.NoUpdateError;

        /// <summary>
        /// Set by CancelUpdate and cleared when PerformUpdate starts; it is checked only after
        /// verification, where it stops the install.
        /// </summary>
        private static bool _cancelled = false;

        // Service Shutting Down. Cleanup Update State.
        public static void Shutdown()
        {
            // Ends the store subscription, then clears the update state and cancels any running
            // download.
            _UpdateSubscription?.Dispose();
            ResetUpdates();
        }

        public static void SubscribeUpdate()
        {
            // Each callback checks the state itself; states without a pending update that exists
            // are ignored.
            _UpdateSubscription = NetMap.updateIStore
                .SubscribeSkippingRepeats((state) =>
                {
                    if (state is not null && state.PendingUpdate is not null && state.PendingUpdate.Exists())
                    {
                        // Only one download runs at a time; a state arriving during one leaves the
                        // running update's values as they are.
                        if (_FileDownloader.IsDownloading)
                        {
                            Log.Write($"SvcUpdateMgr:OnUpdateAvailable FileDownloader is busy downloading update. Skipping.");
                            return;
                        }

                        // Option values from the state fall back to empty strings when absent.
                        SID = state.SID.DefaultValue(string.Empty);
                        ForceUpdateError = state.ForceUpdateError;
                        RequestedUpdateVersion = state.RequestedVersion.DefaultValue(string.Empty);

                        // Splits the pending update into version, manifest and automatic flag.
                        var (Version, Manifest, Automatic) = state.PendingUpdate.Value;
                        _version = Version;
                        _manifest = Manifest;
                        _isAutomatic = Automatic;

                        Log.Write($"SvcUpdateMgr:SubscribeUpdate SID: {SID}, RequestedVersion: {RequestedUpdateVersion}, ForceUpdateVersion={ForceUpdateError}");
                        Log.Write($"SvcUpdateMgr:SubscribeUpdate Pending update. Version: {_version}, Automatic: {_isAutomatic}");

                        // PerformUpdate is async void, so this callback returns once the download
                        // starts awaiting.
                        OnUpdateAvailable();
                    }
                });
        }

        /// <summary>
        /// An automatic update always proceeds. A requested update proceeds only if the pending
        /// version equals the requested one. Anything else is ignored.
        /// </summary>
        private static void OnUpdateAvailable()
        {
            // Automatic Desktop Updates are userless.
            if (_isAutomatic)
            {
                Log.Write($"SvcUpdateMgr:OnUpdateAvailable Update Is Automatic. Performing Update");
                PerformUpdate();
                return;
            }

            // Automated Service Updates are initiated by the Admin or Developer Menus
            if (HasRequestedUpdate)
            {
                // Compared as text, so the requested version must match Version.ToString exactly;
                // a pending 2.1.0 against a requested 2.1 counts as a mismatch.
                var currentVersion = _version.ToString();
                // A forced OutOfDate error takes the mismatch path even when the versions agree.
                if (ForceUpdateError == ForceUpdateErrorType.OutOfDate ||
                    currentVersion != RequestedUpdateVersion)
                {
                    if (ForceUpdateError == ForceUpdateErrorType.OutOfDate)
                    {
                        BILogging.Log.Write($"SvcUpdateMgr:OnUpdateAvailable Forcing Invalid Update Version from Developer menu.");
                    }
                    else
                    {
                        Log.Write($"SvcUpdateMgr:OnUpdateAvailable Update current version {currentVersion} != {RequestedUpdateVersion}. Asking user to check for updates again.");
                    }

                    // The client is told the version is unavailable and the state is cleared;
                    // nothing is downloaded.
                    SendUpdateProgress(UpdateProgress.Create(SID, ProgressState.VersionNotAvailable));
                    ResetUpdates();
                    return;
                }

                Log.Write($"SvcUpdateMgr:OnUpdateAvailable Update is requested. Version is {RequestedUpdateVersion}. Performing update.");
                PerformUpdate();
                return;
            }

            // A state that is neither automatic nor requested still replaced the stored fields,
            // but starts nothing.
            Log.Write($"SvcUpdateMgr:OnUpdateAvailable Update Not Automatic or Requested. Skipping Update.");
            return;
        }

        /// <summary>
        /// Returns the downloader's result; a false result is logged as canceled, and an exception
        /// is logged and also becomes false, so PerformUpdate gets a single failure signal.
        /// </summary>
        private static async Task<bool> DownloadUpdateAsync(string url, string file)
        {
            try
            {
                // Each byte-count report becomes a Downloading progress message, and
                // SendUpdateProgress drops most of them through its 500 ms throttle.
                var progress = new Progress<(ulong DownloadedBytes, ulong TotalBytes)>(p =>
                {
                    SendUpdateProgress(UpdateProgress.CreateDownloading(SID, p.DownloadedBytes, p.TotalBytes));
                });
                var downloadTask = _FileDownloader.DownloadAsync(url, file, progress);

                Log.Write($"SvcUpdateMgr:DownloadUpdateAsync Downloading update: {url}");
                var result = await downloadTask;
                Log.Write(result ? $"SvcUpdateMgr:DownloadUpdateAsync Download update succeeded: {url}" : $"SvcUpdateMgr:DownloadUpdateAsync Download update canceled: {url}");
                return result;
            }
            catch (Exception exc)
            {
                Log.Write(LogMode.SENTRY, $"SvcUpdateMgr:DownloadUpdateAsync Download update failed. URL: {url} Exception: {exc}");
                return false;
            }
        }

        /// <summary>
        /// Runs the update from finding the installer entry to installing it; being async void, it
        /// cannot be awaited, so outcomes reach clients only as progress messages and logs.
        /// </summary>
        public static async void PerformUpdate()
        {
            string commandLine = string.Empty;
            string commandArgs = string.Empty;
            string URL = string.Empty;
            string SHA256 = string.Empty;

            // Find the desktop login installer
            foreach (var manifestFile in _manifest.ManifestFiles)
            {
                // The first manifest entry of type DesktopLoginSetup is used; later entries are
                // ignored.
                if (manifestFile.Type == "DesktopLoginSetup")
                {
                    Log.Write($"SvcUpdateMgr:PerformUpdate Downloading {manifestFile.Type} install");

                    commandLine = manifestFile.CommandLine;
                    commandArgs = manifestFile.CommandArgs;
                    URL = manifestFile.URL;
                    SHA256 = manifestFile.SHA256;
                    break;
                }
            }

            // Without that entry nothing is downloaded and only a log line is written.
            if (string.IsNullOrEmpty(URL))
            {
                Log.Write($"SvcUpdateMgr:PerformUpdate Error. No DesktopLoginSetup entry in manifest.");
                return;
            }

            // Reset the download engine
            _cancelled = false;

            // Forces the throttle open so the first download report of this update is sent at
            // once.
            InitStopWatch(true);

            // Create temporary path and path of file to download local install package
            var filePath = Guid.NewGuid().ToString();
            filePath = Path.ChangeExtension(filePath, ".exe");
            // A random name in the temp folder such as <TEMP>\<guid>.exe; DeleteInstallFiles later
            // removes it along with a matching .tmp file.
            filePath = Path.Combine(Path.GetTempPath(), filePath);

            // Download the setup executable
            bool? downloadSuccess = await DownloadUpdateAsync(URL, filePath);

            // False covers both a failed and a canceled download; the DownloadError setting forces
            // this path even after a good download.
            if (downloadSuccess == false || ForceUpdateError == ForceUpdateErrorType.DownloadError)
            {
                HandleDownloadError(ProgressState.DownloadError, filePath);
            }
            else if (VerifyUpdate(filePath, SHA256))
            {
                // Reached only when VerifyUpdate returns true; on its false paths it has already
                // deleted the file and reset.
                InstallUpdate(commandLine, commandArgs, filePath);
            }
        }

        /// <summary>
        /// Checks run in the order hash, signature, cancellation. Each failure deletes the file and
        /// resets, and the hash and signature failures also report their own progress state.
        /// </summary>
        public static bool VerifyUpdate(string filePath, string SHA256)
        {
            SendUpdateProgress(UpdateProgress.Create(SID, ProgressState.VerifyingDownload));

            // Verify SHA-256
            if (!Update.VerifySHA256(filePath, SHA256) || ForceUpdateError == ForceUpdateErrorType.InvalidUpdateHash)
            {
                HandleDownloadError(ProgressState.InvalidHash, filePath);
                return false;
            }
            Log.Write($"SvcUpdateMgr:PerformUpdate Verified install SHA-256.");

            // Verify digital signature.
            if (!KeyMaker.AuthenticodeTools.IsTrusted(filePath) ||
                ForceUpdateError == ForceUpdateErrorType.InvalidUpdateCertificate)
            {
                HandleDownloadError(ProgressState.InvalidCertificate, filePath);
                return false;
            }
            Log.Write($"SvcUpdateMgr:PerformUpdate Verified install certificate");

            // A cancel that came during download or verification stops here before anything runs,
            // with no progress message sent.
            if (_cancelled)
            {
                BILogging.Log.Write($"SvcUpdateMgr:PerformUpdate User cancelled install during verification. Not running install.");
                DeleteInstallFiles(filePath);
                ResetUpdates();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Puts the downloaded path in place of $DOWNLOAD in the command and arguments, expands
        /// environment variables, starts the installer and waits on it; the cleanup at the end runs
        /// on every path.
        /// </summary>
        static private void InstallUpdate(string commandLine, string commandArgs, string filePath)
        {
            int installPid = 0;
            bool downloadedStarted = false;

            // Example: a command of $DOWNLOAD becomes the temp .exe path, and %VAR% references are
            // then expanded.
            commandLine = commandLine.Replace("$DOWNLOAD", filePath);
            commandLine = Environment.ExpandEnvironmentVariables(commandLine);
            commandArgs = commandArgs.Replace("$DOWNLOAD", filePath);
            commandArgs = Environment.ExpandEnvironmentVariables(commandArgs);

            try
            {
                // Install the Update
                SendUpdateProgress(UpdateProgress.Create(SID, ProgressState.InstallingDownload));
                // Thrown inside the try so it goes through the same catch as a real failure.
                if (ForceUpdateError == ForceUpdateErrorType.InstallException)
                {
                    throw new Exception($"Forced Exception From Developer Menu.");
                }

                Log.Write($"SvcUpdateMgr:PerformUpdate Running install");

                // Attempt to start the installer process as the current user
                // If this is a user initiated update, not an automatic one.
                if (!_isAutomatic)
                {
                    var (FoundSession, UserSession) = Service.Current.GetUserSessionID(SID);
                    if (FoundSession)
                    {
                        BILogging.Log.Write($"SvcUpdateMgr:PerformUpdate Starting install as user with admin privileges with session ID {UserSession}");

                        // No timeout, install-style wait and run as admin; a null winError with a
                        // process ID is treated as a successful start.
                        var (processId, winError) = BINativeOps.ExecuteProcess.ExecuteProcessAsUser(UserSession,
                                                                                                    commandLine,
                                                                                                    commandArgs,
                                                                                                    Path.GetTempPath(),
                                                                                                    0, // Timeout (No Timeout)
                                                                                                    BI_SHOW_CMD.SW_SHOWNORMAL,
                                                                                                    BI_PROCESS_WAIT.WAIT_INSTALL,
                                                                                                    BI_PROCESS_RUN_AS.RUNAS_ADMIN);

                        // A forced start error kills a process that did start and leaves
                        // downloadedStarted false, so the service-account fallback below runs.
                        if (ForceUpdateError == ForceUpdateErrorType.InstallStartError)
                        {
                            if (processId != 0)
                            {
                                Process? setupProcess = Process.GetProcessById((int)processId);
                                setupProcess?.Kill();
                            }
                        }
                        else if (winError != null)
                        {
                            // Error creating the process. Identify the context of the error, but continue.
                            BILogging.Log.Write($"SvcUpdateMgr:PerformUpdate Error starting install as current user. Error Context: {winError}");
                        }
                        else
                        {
                            // Started as user with success
                            BILogging.Log.Write($"SvcUpdateMgr:PerformUpdate Install started successfully. PID: {processId}");
                            SendUpdateProgress(UpdateProgress.CreateStartedInstall(SID, (int)processId));

                            installPid = (int)processId;
                            downloadedStarted = true;
                        }
                    }
                }

                // If we weren't able to start the install as the current user, lets
                // use ProcessStart as the service account
                if (!downloadedStarted)
                {
                    // Fallback for automatic updates, for a SID with no session found, and for a
                    // failed start in the user session.
                    Log.Write($"SvcUpdateMgr:PerformUpdate Starting install under System account.");

                    var psi = new ProcessStartInfo(commandLine);
                    if (!string.IsNullOrEmpty(commandArgs))
                    {
                        // The arguments are passed as a raw string, so the installer splits the
                        // switches itself.
                        psi.Arguments = commandArgs;
                    }
                    if (_isAutomatic)
                    {
                        // Automatic updates add /silent, so no arguments become "/silent" and
                        // "/norestart" becomes "/norestart /silent".
                        psi.Arguments = string.IsNullOrEmpty(psi.Arguments) ? "/silent" : psi.Arguments + " /silent";
                    }
                    psi.Verb = "runAs";

                    var proc = Process.Start(psi);

                    // A null process or a forced start error reports FailedToInstall; with a
                    // forced error, the started process is killed first.
                    if (proc == null || ForceUpdateError == ForceUpdateErrorType.InstallStartError)
                    {
                        if (proc != null)
                        {
                            proc.Kill();
                        }

                        Log.Write($"SvcUpdateMgr:PerformUpdate Error starting install as System");
                        SendUpdateProgress(UpdateProgress.CreateError(SID, ProgressState.FailedToInstall, Localization.windowsUpdateFailedToStart));
                    }
                    else
                    {
                        installPid = proc.Id;
                        BILogging.Log.Write($"SvcUpdateMgr:PerformUpdate Install started successfully. PID: {proc.Id}");
                        SendUpdateProgress(UpdateProgress.CreateStartedInstall(SID, proc.Id));
                        downloadedStarted = true;
                    }
                }

                // Only a started installer is waited on.
                if (downloadedStarted)
                {
                    WaitForPID(installPid);
                }
            }
            catch (Exception exc)
            {
                // The localized failure text is logged, while clients receive the raw exception
                // message.
                string errMsg = string.Format(Localization.updateExecuteFailed, exc.Message);

                Log.Write(LogMode.SENTRY, errMsg);
                SendUpdateProgress(UpdateProgress.CreateError(SID, ProgressState.FailedToInstall, exc.Message));
            }

            // Reached on every path; WaitForPID is async void and returns at its first await, so
            // this cleanup runs while the installer may still be running, and DeleteFile then
            // schedules an in-use file for deletion at reboot.
            DeleteInstallFiles(filePath);
            ResetUpdates();
        }

        /// <summary>
        /// Shared failure path for download, hash and certificate errors: reports the state with no
        /// message text, deletes the file and its .tmp partner, and resets.
        /// </summary>
        public static void HandleDownloadError(ZendaLix.ServiceMessages.ProgressState state, string filePath)
        {
            Log.Write(LogMode.SENTRY, $"SvcUpdateMgr:HandleDownloadError {state}");
            SendUpdateProgress(UpdateProgress.CreateError(SID, state, null));

            DeleteInstallFiles(filePath);
            ResetUpdates();
        }

        /// <summary>
        /// Sets the flag VerifyUpdate checks and cancels the downloader through ResetUpdates; an
        /// installer that has already started is left running.
        /// </summary>
        public static void CancelUpdate()
        {
            _cancelled = true;
            ResetUpdates();
        }

        /// <summary>
        /// Stop followed by Start resumes rather than zeroes the Stopwatch, so elapsed time keeps
        /// growing; setting _lastElapsedMsec to 0 is what reopens the throttle.
        /// </summary>
        private static void InitStopWatch(bool forceRestart)
        {
            // If not running or a restart is forced, restart the clock
            if (forceRestart || !_stopWatch.IsRunning)
            {
                _stopWatch.Stop();
                _stopWatch.Start();

                _lastElapsedMsec = 0;
            }
        }

        /// <summary>
        /// The lock serializes progress from download callbacks and the update path, keeping each
        /// read and update of _lastElapsedMsec together.
        /// </summary>
        public static void SendUpdateProgress(UpdateProgress updateProgress)
        {
            lock (_lockObject)
            {
                // Initialize the stopwatch if this is the first call
                InitStopWatch(false);

                // Get the elapsed time since the last message
                var elapsedMsec = _stopWatch.ElapsedMilliseconds;
                // A reading below the last one is treated as no time elapsed.
                var elapsedSinceLastMsg = elapsedMsec >= _lastElapsedMsec ? elapsedMsec - _lastElapsedMsec : 0L;

                // If the download hasn't completed, and we've already started the message
                // train and we've exceeded the minimum time between messages. Then don't send
                // this message.
                if (
                    updateProgress.ProgressState == ProgressState.Downloading &&
                    _lastElapsedMsec != 0 &&
                    updateProgress.DownloadedBytes < updateProgress.TotalBytes &&
                    elapsedSinceLastMsg < _minTimeBetweenPipeMessagesMsec)
                {
                    // Example: with the last message at 1200 ms, a report at 1500 ms with bytes
                    // outstanding is dropped (300 < 500) and one at 1750 ms is sent. Other states
                    // and the final report, where downloaded equals total, always go out.
                    return;
                }

                // Track the time of the pipe message
                _lastElapsedMsec = elapsedMsec > 0 ? elapsedMsec : 1;

                // Send all clients the update message
                ServicePipeClient[]? clients = Service.GetAuthenticatorPipeClients(null);
                // The message goes to every authenticator client and not only to the one whose SID
                // requested the update; the stored time is at least 1, so a send at 0 ms still
                // counts as sent.
                if (clients is not null)
                {
                    foreach (var client in clients)
                    {
                        client.SendUpdateProgress(updateProgress);
                    }
                }
            }
        }

        /// <summary>
        /// Any failure, such as the file being held open, falls back to MoveFileEx with no
        /// destination and MOVEFILE_DELAY_UNTIL_REBOOT, which marks the file for deletion at the
        /// next restart.
        /// </summary>
        private static void DeleteFile(string filePath)
        {
            try
            {
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                    Log.Write($"SvcUpdateMgr:DeleteFile Deleted {filePath}");
                }
            }
            catch
            {
                // If the file is still in use, schedule to delete on reboot
                Log.Write($"SvcUpdateMgr:DeleteFile Scheduling '{filePath}' to be deleted on reboot.");
                Win32.MoveFileEx(filePath, null, Win32.MoveFileFlags.MOVEFILE_DELAY_UNTIL_REBOOT);
            }
        }

        /// <summary>
        /// Removes the installer and a .tmp file of the same name, such as abc.exe and abc.tmp.
        /// </summary>
        private static void DeleteInstallFiles(string filePath)
        {
            // Delete the files in the temp folder
            var tempBoxFile = Path.ChangeExtension(filePath, ".tmp");
            DeleteFile(filePath);
            DeleteFile(tempBoxFile);
        }

        /// <summary>
        /// Clears the requested version, SID and forced error, cancels any download and stops the
        /// throttle clock; the pending version, manifest and automatic flag stay until the next
        /// state replaces them.
        /// </summary>
        private static void ResetUpdates()
        {
            Log.Write($"SvcUpdateMgr:ResetUpdates Resetting Updates");

            RequestedUpdateVersion = string.Empty;
            SID = string.Empty;
            ForceUpdateError = ForceUpdateErrorType.NoUpdateError;
            _FileDownloader?.Cancel();
            _stopWatch?.Stop();
        }

        /// <summary>
        /// Returns when the pid exits.
        /// This should not return until after an update succeeds or fails.
        /// AutomaticUpdates are an exception because the progress they return may occur after process exit.
        /// So waiting for automatic updates would result in always throwing a failed to complete error.
        /// </summary>
        /// <param name="pid"></param>
        private static async void WaitForPID(int pid)
        {
            try
            {
                // PID 0 means no process was recorded, so there is nothing to wait on.
                if (pid == 0)
                {
                    Log.Write($"SvcUpdateMgr:WaitForPID Invalid PID. Skipping wait.");
                }
                else
                {
                    // GetProcessById throws when no process with that ID is running; that lands in
                    // the catch below.
                    var process = Process.GetProcessById(pid);
                    if (process == null)
                    {
                        Log.Write($"SvcUpdateMgr:WaitForPID Unable to create process from PID {pid}. Skipping wait.");
                    }
                    else
                    {
                        Log.Write($"SvcUpdateMgr:WaitForPID Waiting for PID: {pid} to finish");
                        // Awaiting here returns control to InstallUpdate, which goes on with its
                        // cleanup while this wait continues.
                        await process.WaitForExitAsync();
                    }
                }
            }
            catch (Exception exc)
            {
                Log.Write($"SvcUpdateMgr:WaitForPID Exception: {exc.Message}");
            }

            // Couldn't properly wait for the PID, all bets are off.
            var errMsg = string.Format(Localization.updateExecuteFailed, Localization.windowsUpdateFailedToFinish);
            Log.Write($"SvcUpdateMgr:WaitForPID {errMsg}");
            SendUpdateProgress(UpdateProgress.CreateError(SID, ProgressState.FailedToInstall, Localization.windowsUpdateFailedToFinish));
            ResetUpdates();
        }
    }
}
