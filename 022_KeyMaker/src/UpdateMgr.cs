/*
 * Runs the application's update flow as a static state machine over InstallStatus: Idle,
 * FoundUpdate, Downloading, Verifying, Installing. In User install mode it downloads the
 * manifest's UserSetup file to a temp .exe, checks its SHA-256 and Authenticode signature, and
 * starts it. In DesktopAuth mode it sends StartUpdate to the Service and follows the Service's
 * JSON reports in HandleUpdateProgress. SetInstallStatus keeps the menus, icon, progress modal and
 * toasts in line with the state. Failures end in ShowUpdateError and ResetUpdates, which returns
 * the state to FoundUpdate or Idle.
 */
using EndPointVars = DorraFen.EndPointVars;
using EltaRio;
using ZendaLix;
using ZendaLix.ServiceMessages;
using BIThirdPartyLib;
using TelleNex;
using KmLocalization;
using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using System.Windows;
using Win32 = CaltaBex.Win32;
using Localization = KmLocalization.Localization;

namespace KeyMaker
{
	public static class UpdateMgr
	{
		/// <summary>
		/// Throttles the progress label: after the first redraw, it is redrawn at most every 500
		/// ms, except for the final one.
		/// </summary>
		private const int MIN_TIME_BETWEEN_UPDATES_MSEC = 500;
		/// <summary>
		/// IsInstalling is true only for Downloading, Verifying and Installing, so a found but
		/// untouched update does not count.
		/// </summary>
		private enum InstallStatus
		{
			Idle,
			FoundUpdate,
			Downloading,
			Verifying,
			Installing
		}

		/// <summary>
		/// One downloader is shared by every attempt. Its IsDownloading blocks new update offers,
		/// and ResetUpdates cancels it.
		/// </summary>
		private static readonly FileDownloader _FileDownloader = new();
		private static bool _isAutomatic = false;
		/// <summary>
		/// _version, _manifest and the two flags are set by OnUpdateAvailable and read later by
		/// PerformUpdate, the menu text and HandleDiscoveredUpdate.
		/// </summary>
		private static Version _version;
		private static ManifestRelease _manifest;
		private static bool _isUserInitiated = false;
		private static InstallStatus _installStatus = InstallStatus.Idle;
		private static readonly Stopwatch _Stopwatch = new();
		/// <summary>
		/// Zero means no progress has been drawn yet, so the next progress call draws at once.
		/// </summary>
		private static long _LastElapsedMsec = 0;
		/// <summary>
		/// Tracks whether the progress popup was requested. Labels are only written while it is
		/// open, and CloseModalPopup is sent at most once per opening.
		/// </summary>
		private static bool _progressDialogOpen = false;
		/// <summary>
		/// Each check pairs the real test with this value, so a value other than NoUpdateError
		/// makes that step fail even when the real test passes. ResetUpdates sets it back.
		/// </summary>
		public static DalriLio.ForceUpdateErrorType ForceUpdateError { get; set; } = DalriLio.ForceUpdateErrorType.NoUpdateError;

		/// <summary>
		/// Called during App shutdown. Ensures we cleanup any resources or OS changes
		/// that may not happen if the App exits unexpectedly.
		/// </summary>
		public static void Close()
		{
			ResetUpdates(InstallStatus.Idle);
		}

		public static bool IsInstalling()
		{
			return _installStatus != InstallStatus.Idle && _installStatus != InstallStatus.FoundUpdate;
		}

		public static bool FoundUpdate => _installStatus == InstallStatus.FoundUpdate;

		/// <summary>
		/// Stores the offer, then queues the decision on the app dispatcher. A second call made
		/// before the queued one runs overwrites the stored fields.
		/// </summary>
		public static void OnUpdateAvailable(Version version, ManifestRelease manifest, bool isAutomatic, bool isUserInitiated)
		{
			_version = version;
			_manifest = manifest;
			_isAutomatic = isAutomatic;
			_isUserInitiated = isUserInitiated;

			App.CurrentApplication.Dispatcher.InvokeAsync(() => { UpdateAvailableAsync(); });
		}

		/// <summary>
		/// Skips the offer while a download is running. An automatic update in User mode installs
		/// without asking, and in any other mode it is ignored. A manual offer in System mode is
		/// only logged. Otherwise the state moves to FoundUpdate, whose change triggers
		/// HandleDiscoveredUpdate.
		/// </summary>
		private static void UpdateAvailableAsync()
		{
			if (_FileDownloader.IsDownloading)
			{
				BILogging.Log.Write("UpdateMgr:UpdateAvailable FileDownloader is busy downloading. Skipping Update.");
			}
			else if (_isAutomatic)
			{
				if (App.Globals.InstallMode == TelleNex.InstallMode.User)
				{
					BILogging.Log.Write("UpdateMgr:UpdateAvailable Update is automatic and User Mode. Performing update");
					PerformUpdate();
				}
				else
				{
					BILogging.Log.Write("UpdateMgr:UpdateAvailable Found automatic update, but it's not User mode. Doing nothing.");
				}
			}
			else if (App.Globals.InstallMode == TelleNex.InstallMode.System)
			{
				BILogging.Log.Write(BILogging.LogMode.Error, "UpdateMgr:UpdateAvailable Error: Update found for System mode. Updates not supported. Not displaying update window.");
			}
			else
			{
				SetInstallStatus(InstallStatus.FoundUpdate);
			}
		}
		
		private static async Task<bool> DownloadUpdateAsync(string url, string file)
		{
			try
			{
				// Progress<T> captures the synchronization context it is created on, so progress
				// callbacks are posted back to that thread.
				var callback = new Progress<(ulong downloadedBytes, ulong total)>(p => UpdateDownloadProgress(p.downloadedBytes, p.total));
				var task = _FileDownloader.DownloadAsync(url, file, callback);

				BILogging.Log.Write("UpdateMgr:DownloadUpdate Downloading update: " + url);
				var success = await task;
				BILogging.Log.Write(success ? "UpdateMgr:DownloadUpdate Download update succeeded: " + url :
											  "UpdateMgr:DownloadUpdate Download update canceled: " + url);
				return success;
			}
			catch (Exception e)
			{
				// Thrown failures are logged and return false, just like a canceled download, so
				// the caller treats both the same way.
				App.LogException("UpdateMgr:DownloadUpdate Download updated failed: " + url, e);
			}

			return false;
		}

		/// <summary>
		/// An async void method, so callers cannot await it or see its exceptions. Each failing
		/// step has already reported and reset through HandleDownloadError before it returns.
		/// </summary>
		private static async void PerformUpdate()
		{
			string commandLine = string.Empty;
			string commandArgs = string.Empty;
			string manifestUrl = string.Empty;
			string SHA256 = string.Empty;

			var installMode = App.Globals.InstallMode;
			if (installMode != TelleNex.InstallMode.User)
			{
				BILogging.Log.Write(BILogging.LogMode.Error, $"UpdateMgr:PerformUpdate Error: Attempt to update {installMode} install. Not supported.");
				return;
			}

			foreach (var manifestFile in _manifest.ManifestFiles)
			{
				// Only the first UserSetup entry is used. The break stops the search there.
				if (manifestFile.Type == "UserSetup")
				{
					BILogging.Log.Write("UpdateMgr:PerformUpdate Downloading User install");
					commandLine = manifestFile.CommandLine;
					commandArgs = manifestFile.CommandArgs;
					manifestUrl = manifestFile.URL;
					SHA256 = manifestFile.SHA256;
					break;
				}
			}

			if (string.IsNullOrEmpty(manifestUrl))
			{
				BILogging.Log.Write("UpdateMgr:PerformUpdate Error. No UserSetup entry in manifest.");
				return;
			}

			// Builds "<new guid>.exe" in the temp folder, a new name for each attempt.
			string filePath = Guid.NewGuid().ToString();
			filePath = Path.ChangeExtension(filePath, ".exe");
			filePath = Path.Combine(Path.GetTempPath(), filePath);

			// The change to Downloading opens the progress modal and starts timing before the
			// download begins, so the first callback finds the modal open.
			SetInstallStatus(InstallStatus.Downloading);

			// The forced DownloadError is tested after the download, so the file is still fetched
			// and then deleted by HandleDownloadError.
			if (!(await DownloadUpdateAsync(manifestUrl, filePath)) || ForceUpdateError == DalriLio.ForceUpdateErrorType.DownloadError)
			{
				HandleDownloadError(Localization.windowsDownloadErrorMessage, filePath);
				return;
			}

			if (!VerifyDownload(filePath, SHA256))
			{
				return;
			}

			InstallUpdate(commandLine, commandArgs, filePath);
		}

		/// <summary>
		/// Checks the hash first, then the signature. On either failure the file is deleted and the
		/// state returns to FoundUpdate, and false tells PerformUpdate to stop.
		/// </summary>
		private static bool VerifyDownload(string filePath, string SHA256)
		{
			SetInstallStatus(InstallStatus.Verifying);

			if (!Update.VerifySHA256(filePath, SHA256) || ForceUpdateError == DalriLio.ForceUpdateErrorType.InvalidUpdateHash)
			{
				HandleDownloadError(Localization.updateErrorHash, filePath);
				return false;
			}
			BILogging.Log.Write("UpdateMgr:PerformUpdate Verified install SHA-256.");

			if (!AuthenticodeTools.IsTrusted(filePath) || ForceUpdateError == DalriLio.ForceUpdateErrorType.InvalidUpdateCertificate)
			{
				HandleDownloadError(Localization.updateErrorVerifyTrust, filePath);
				return false;
			}
			BILogging.Log.Write("UpdateMgr:PerformUpdate Verified install certificate");

			return true;
		}

		private static async void InstallUpdate(string commandLine, string commandArgs, string filePath)
		{
			// $DOWNLOAD is replaced before environment variables are expanded. A manifest command
			// line "$DOWNLOAD" becomes the full temp path of the downloaded .exe.
			commandLine = commandLine.Replace("$DOWNLOAD", filePath);
			commandLine = Environment.ExpandEnvironmentVariables(commandLine);
			commandArgs = commandArgs.Replace("$DOWNLOAD", filePath);
			commandArgs = Environment.ExpandEnvironmentVariables(commandArgs);
			try
			{
				if (ForceUpdateError == DalriLio.ForceUpdateErrorType.InstallException)
				{
					throw new System.Exception("Forced Exception From Developer Menu.");
				}

				BILogging.Log.Write("UpdateMgr:PerformUpdate Running install");
				SetInstallStatus(InstallStatus.Installing);
				ProcessStartInfo startInfo = new ProcessStartInfo(commandLine);
				if (!string.IsNullOrEmpty(commandArgs))
				{
					// The whole argument string is passed as the command-line arguments, so the
					// installer receives each space-separated switch separately.
					startInfo.Arguments = commandArgs;
				}
				if (_isAutomatic)
				{
					// Automatic updates add /silent: "/x" becomes "/x /silent", and empty
					// arguments become "/silent".
					startInfo.Arguments = string.IsNullOrEmpty(startInfo.Arguments) ? "/silent" : startInfo.Arguments + " /silent";
				}

				var process = Process.Start(startInfo);
				if (process == null || ForceUpdateError == DalriLio.ForceUpdateErrorType.InstallStartError)
				{
					// Kills a process that did start when the failure is only forced.
					process?.Kill();

					var errorMsg = string.Format(Localization.updateExecuteFailed, Localization.windowsUpdateFailedToStart);
					HandleDownloadError(errorMsg, filePath);
				}
				else
				{
					// The installer files are deleted as soon as the process starts. If a delete
					// throws, DeleteFile schedules removal at reboot instead.
					DeleteInstallFiles(filePath);

					// Wait for it to finish.
					await process.WaitForExitAsync();

					// Shouldn't get here, but if we do, then there was an install error.
					var errorMsg = string.Format(Localization.updateExecuteFailed, Localization.windowsUpdateFailedToFinish);
					HandleDownloadError(errorMsg, filePath);
				}
			}
			catch (Exception e)
			{
				var errorMsg = string.Format(Localization.updateExecuteFailed, e.Message);
				HandleDownloadError(errorMsg, filePath);
			}
		}
		/// <summary>
		/// The state ends at FoundUpdate, so the menu offers the install again after any download,
		/// verification or start failure.
		/// </summary>
		private static void HandleDownloadError(string message, string filePath)
		{
			BILogging.Log.Write("UpdateMgr:HandleDownloadError " + message);
			ShowUpdateError(message);
			DeleteInstallFiles(filePath);
			ResetUpdates(InstallStatus.FoundUpdate);
		}

		/// <summary>
		/// Used only in install modes other than User. The Service reports each stage as JSON, and
		/// the stages are mapped onto the same InstallStatus steps. The first Progress message
		/// opens the modal through the status change.
		/// </summary>
		public static void HandleUpdateProgress(string jsonMessage)
		{
			if (App.Globals.InstallMode == TelleNex.InstallMode.User)
			{
				// User installs don't use the Service to update.
				return;
			}

			var progress = UpdateProgress.FromJSON(jsonMessage);
			switch (progress.ProgressState)
			{
				case ProgressState.Progress:
					SetInstallStatus(InstallStatus.Downloading);
					UpdateDownloadProgress(progress.DownloadedBytes, progress.TotalBytes);
					break;

				case ProgressState.StartVerify:
					SetInstallStatus(InstallStatus.Verifying);
					break;

				case ProgressState.StartInstall:
					SetInstallStatus(InstallStatus.Installing);
					break;

				case ProgressState.InstallSucceeded:
					BILogging.Log.Write($"UpdateMgr:UpdateProgress Install started. PID: {progress.PID}");
					break;

				case ProgressState.UpdateNone:
					BILogging.Log.Write("UpdateMgr: UpdateProgress Received up-to-date from Service");
					App.ShowMessageBox(Localization.updateNoneAvailable, MessageBoxButton.OK, MessageBoxImage.Information);
					ResetUpdates(InstallStatus.Idle);
					break;

				case ProgressState.DownloadError:
				case ProgressState.ManifestError:
				case ProgressState.InvalidVersion:
				case ProgressState.InstallError:
				case ProgressState.InvalidHash:
				case ProgressState.InvalidAuthenticode:
					var error = GetErrorString(progress.ProgressState, progress.ErrorInfo);
					BILogging.Log.Write("UpdateMgr:UpdateProgress Error from Service: " + error);
					ShowUpdateError(error);

					// InvalidVersion and ManifestError go back to Idle, so the menu reads as a
					// check for updates. The other errors keep FoundUpdate, so the user can retry
					// the install.
					if (progress.ProgressState == ProgressState.InvalidVersion ||
						progress.ProgressState == ProgressState.ManifestError)
					{
						ResetUpdates(InstallStatus.Idle);
					}
					else
					{
						ResetUpdates(InstallStatus.FoundUpdate);
					}
					break;
			}
		}

		private static string GetErrorString(ProgressState progressState, string errorInfo)
		{
			switch (progressState)
			{
				case ProgressState.InvalidVersion:
					return Localization.windowsDownloadInvalidVersion;
				case ProgressState.InstallError:
					// A missing detail is replaced with "Unknown error." before it is placed into
					// the localized message.
					var info = errorInfo ?? "Unknown error.";
					return string.Format(Localization.updateExecuteFailed, info);
				case ProgressState.DownloadError:
					return Localization.windowsDownloadErrorMessage;
				case ProgressState.InvalidHash:
					return Localization.updateErrorHash;
				case ProgressState.InvalidAuthenticode:
					return Localization.updateErrorVerifyTrust;
				case ProgressState.ManifestError:
					return Localization.windowsDownloadManifesetError;
				default:
					// States that are not errors give an empty string. HandleUpdateProgress only
					// calls this method for error states.
					return string.Empty;
			}
		}

		/// <summary>
		/// The order matters. _isUserInitiated is cleared and the modal is closed before
		/// SetInstallStatus runs. When that call changes the state to FoundUpdate,
		/// HandleDiscoveredUpdate therefore shows a toast, not a Yes/No box.
		/// </summary>
		private static void ResetUpdates(InstallStatus status)
		{
			BILogging.Log.Write("UpdateMgr:ResetUpdates");
			ForceUpdateError = DalriLio.ForceUpdateErrorType.NoUpdateError;
			_FileDownloader?.Cancel();
			_Stopwatch?.Stop();
			_isUserInitiated = false;
			CloseProgressModal();
			SetInstallStatus(status);
		}

		private static void DeleteFile(string filePath)
		{
			try
			{
				if (File.Exists(filePath))
				{
					File.Delete(filePath);
					BILogging.Log.Write("UpdateMgr:DeleteFile Deleted " + filePath);
				}
			}
			catch
			{
				BILogging.Log.Write("UpdateMgr:DeleteFile Scheduling '" + filePath + "' to be deleted on reboot.");
				// MoveFileEx with a null target and MOVEFILE_DELAY_UNTIL_REBOOT marks the file for
				// deletion at the next reboot.
				CaltaBex.Win32.MoveFileEx(filePath, null, CaltaBex.Win32.MoveFileFlags.MOVEFILE_DELAY_UNTIL_REBOOT);
			}
		}
		private static void DeleteInstallFiles(string filePath)
		{
			// Also removes the .tmp file with the same name, for example "x.exe" with "x.tmp".
			string decryptedFilePath = Path.ChangeExtension(filePath, ".tmp");
			DeleteFile(filePath);
			DeleteFile(decryptedFilePath);
		}

		public static void ShowUpdateError(string message)
		{
			CloseProgressModal();
			JalriTro.NetMap.toastIStore.Send(JalriTro.ToastAction.NewShowToast(EltaRio.Notifications.Toast.NewError(message)));
		}

		/// <summary>
		/// Passing the current state means no change is detected. Menus, icon and modal label are
		/// redrawn, but the one-time actions do not run again.
		/// </summary>
		public static void ShowInstallStatus()
		{
			SetInstallStatus(_installStatus);
		}

		private static void SetInstallStatus(InstallStatus status)
		{
			// statusChange limits HandleDiscoveredUpdate and InitDownloading to real transitions.
			// Menus and icon are refreshed on every call.
			bool statusChange = _installStatus != status;
			if (statusChange)
			{
				_installStatus = status;
				BILogging.Log.Write($"UpdateMgr:SetInstallStatus Status changed to {status}");
			}

			switch (status)
			{
				case InstallStatus.Idle:
					RefreshMenus(Localization.mainWindowMenuCheckForUpdates, true);
					IconMgr.ShowIcon(IconMgr.IconType.Normal);
					// Lets the next found update show its toast again.
					_shownUpdateFoundToast = false;
					break;

				case InstallStatus.FoundUpdate:
					RefreshMenus(string.Format(Localization.menuItemInstallUpdate, _version), true);
					IconMgr.ShowIcon(IconMgr.IconType.FoundUpdate);
					if (statusChange)
					{
						HandleDiscoveredUpdate();
					}
					break;

				case InstallStatus.Downloading:
					RefreshMenus(Localization.menuItemUpdateInProgress, false);
					IconMgr.ShowIcon(IconMgr.IconType.Busy);
					if (statusChange)
					{
						// forceRestart makes every new download reopen the modal and draw its
						// first progress at once.
						InitDownloading(forceRestart: true);
					}
					break;

				case InstallStatus.Verifying:
					UpdateProgressModalLabel(Localization.windowsDownloadStatusVerifyInstall);
					break;

				case InstallStatus.Installing:
					UpdateProgressModalLabel(Localization.windowsDownloadStatusInstallingUpdate);
					break;
			}
		}

		private static void RefreshMenus(string menuText, bool enabled)
		{
			// Updates each window that exists. A null window is skipped.
			if (MainWindow.Current != null)
			{
				MainWindow.Current.UpdateMenuText = menuText;
				MainWindow.Current.UpdateMenuEnabled = enabled;
			}
			if (App.CurrentApplication.AppWindow != null)
			{
				App.CurrentApplication.AppWindow.UpdateMenuText = menuText;
				App.CurrentApplication.AppWindow.UpdateMenuEnabled = enabled;
			}
		}

		private static void HandleDiscoveredUpdate()
		{
			// A user-started check asks first. Yes goes through UpdateMenuClicked, which queues
			// RunUpdate. No leaves the state at FoundUpdate for the menu.
			if (_isUserInitiated)
			{
				var messageBoxResult = App.ShowMessageBox(string.Format(Localization.updateWindowMessage, _version, EndPointVars.EndPointVars.FileVersion), MessageBoxButton.YesNo, MessageBoxImage.Question);
				if (messageBoxResult == MessageBoxResult.Yes)
				{
					// User is ready to download and install now.
					BILogging.Log.Write("UpdateMgr:RefreshInstallStatus User selected to install update now.");
					UpdateMenuClicked();
				}
			}
			else
			{
				// Show a toast to let the user know an update is waiting.
				ShowUpdateFoundToast();
			}
		}

		private static bool _shownUpdateFoundToast = false;
		public static void ShowUpdateFoundToast()
		{
			// Shows the toast once per Idle cycle, and only while the main window is active.
			// Otherwise the flag stays false, so a later call can still show it.
			if (!_shownUpdateFoundToast && MainWindow.Current != null && MainWindow.Current.IsActive)
			{
				var toast = EltaRio.Notifications.Toast.NewInfo(Localization.windowsUpdateFound);
				JalriTro.NetMap.toastIStore.Send(JalriTro.ToastAction.NewShowToast(toast.With(null, null, null, null, null, EltaRio.Notifications.ToastLocation.InternalToast, null)));
				_shownUpdateFoundToast = true;
			}
		}

		public static void UpdateMenuClicked()
		{
			// When AuthSvr restarts to perform automatic update, it comes back in DesktopLogin Mode.
			// This keeps the UpdateMgr FoundUpdate status alive, allowing the user to update now.
			if (App.Globals.InstallMode == TelleNex.InstallMode.DesktopAuth &&
				ForceUpdateError != DalriLio.ForceUpdateErrorType.NoUpdateError)
			{
				// Set directly, not through SetInstallStatus, so no menu refresh or
				// HandleDiscoveredUpdate happens.
				_installStatus = InstallStatus.FoundUpdate;
			}

			BILogging.Log.Write($"UpdateMgr:UpdateMenuClicked Status: {_installStatus}");

			// Downloading, Verifying and Installing match no case, so clicking during an install
			// does nothing.
			switch (_installStatus)
			{
				case InstallStatus.Idle:
					JalriTro.NetMap.updateIStore.Send(JalriTro.UpdateAction.CheckForUpdate);
					break;

				case InstallStatus.FoundUpdate:
					App.CurrentApplication.Dispatcher.InvokeAsync(() => { RunUpdate(); });
					break;
			}
		}

		private static void RunUpdate()
		{
			switch (App.Globals.InstallMode)
			{
				case TelleNex.InstallMode.User:
					BILogging.Log.Write("UpdateMgr:RunUpdate UserMode: Performing update.");
					PerformUpdate();
					break;

				case TelleNex.InstallMode.DesktopAuth:
					BILogging.Log.Write("UpdateMgr:RunUpdate DesktopLogin Mode: Sending StartUpdate message to Service.");
					// Forwards the version and the current ForceUpdateError in the StartUpdate
					// action.
					JalriTro.NetMap.applicationIStore.Send(JalriTro.ApplicationAction.NewStartUpdate(_version.ToString(), ForceUpdateError));
					break;

				case TelleNex.InstallMode.System:
					BILogging.Log.Write(BILogging.LogMode.Error, "UpdateMgr:RunUpdate Error: User approved System update. Not supported, so nothing to do.");
					break;
			}
		}

		private static void InitDownloading(bool forceRestart)
		{
			// Without forceRestart, it only starts when the stopwatch is stopped, for example
			// after ResetUpdates. That lets a Service progress report reopen the modal on its own.
			if (forceRestart || !_Stopwatch.IsRunning)
			{
				_Stopwatch.Stop();
				_Stopwatch.Start();
				_LastElapsedMsec = 0;
				ShowProgressModal();
			}
		}

		private static void UpdateDownloadProgress(ulong downloaded, ulong total)
		{
			InitDownloading(forceRestart: false);

			long currentElapsedMsec = _Stopwatch.ElapsedMilliseconds;
			// A negative difference is treated as zero, so no redraw is triggered by it.
			long elapsedMsecDifference = currentElapsedMsec >= _LastElapsedMsec ? currentElapsedMsec - _LastElapsedMsec : 0;
			// With the last redraw at 1200 ms, a call at 1500 ms (difference 300) is skipped
			// unless downloaded reaches total. A call at 1700 ms (difference 500) redraws.
			bool updateTotal = _LastElapsedMsec == 0 || downloaded >= total || elapsedMsecDifference >= MIN_TIME_BETWEEN_UPDATES_MSEC;
			if (updateTotal)
			{
				// Stores at least 1, so that zero keeps meaning "nothing drawn yet".
				_LastElapsedMsec = currentElapsedMsec > 0 ? currentElapsedMsec : 1;
				// For example, 25,000,000 of 100,000,000 bytes gives (int)25.0 = 25.
				int percent = (int)((double)downloaded / total * 100);
				UpdateProgressModalLabel(String.Format(Localization.updateDownloadProgressMessage, percent.ToString()));
			}
		}

		private static void ShowProgressModal()
		{
			_progressDialogOpen = true;

			var label = string.Format(Localization.updateDownloadProgressMessage, "0");
			JalriTro.NetMap.mainWindowIStore.Send(JalriTro.MainWindowAction.NewShowModalPopup(JalriTro.ModalPopup.NewProgress(label)));
		}

		private static void UpdateProgressModalLabel(string label)
		{
			// The label is written only while the popup is open and its spinner view exists.
			if (_progressDialogOpen && MainWindowViews.ProgressSpinnerView.Current != null)
			{
				MainWindowViews.ProgressSpinnerView.Current.Label = label;
			}
		}

		private static void CloseProgressModal()
		{
			if (_progressDialogOpen)
			{
				JalriTro.NetMap.mainWindowIStore?.Send(JalriTro.MainWindowAction.CloseModalPopup);
				_progressDialogOpen = false;
			}
		}

		private static async void WaitForPID(int pid)
		{
			// We don't want to exit the app until the installer quits. 
			try
			{
				// A PID of 0 skips the wait. A missing process makes GetProcessById throw, which
				// the catch logs. Every path ends with the error toast and FoundUpdate.
				if (pid == 0)
				{
					BILogging.Log.Write("UpdateMgr:WaitForPID Invalid PID. Skipping wait.");
				}
				else
				{
					var process = System.Diagnostics.Process.GetProcessById(pid);
					if (process == null)
					{
						BILogging.Log.Write($"UpdateMgr:WaitForPID Unable to create process from PID {pid}. Skipping wait.");
					}
					else
					{
						BILogging.Log.Write($"UpdateMgr:WaitForPID Waiting for PID: {pid} to finish");
						await process.WaitForExitAsync();
					}
				}
			}
			catch (Exception e)
			{
				BILogging.Log.Write("UpdateMgr:WaitForPID Exception: " + e.Message);
			}

			// If we get here, the install failed.
			var errorMsg = string.Format(Localization.updateExecuteFailed, Localization.windowsUpdateFailedToFinish);
			BILogging.Log.Write("UpdateMgr:WaitForPID " + errorMsg);
			ShowUpdateError(errorMsg);
			ResetUpdates(InstallStatus.FoundUpdate);
		}
	}
}
