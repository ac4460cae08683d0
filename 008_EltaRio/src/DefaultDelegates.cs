/*
 * Keeps one process-wide set of delegate entry points, each filled once from the matching member
 * of ApplicationDelegates. The static constructor runs before the first access to any member of
 * DefaultDelegates. It wraps the Invoke method of each ApplicationDelegates member in a new
 * delegate of this class's own type. Each wrapper is bound to the object that member held at that
 * moment, so whatever ApplicationDelegates holds when DefaultDelegates is first touched is what
 * every later call through these fields reaches. The fields are not readonly, so other code in the
 * assembly can still replace any entry after initialisation.
 */
using System.Diagnostics;
using System.Windows;
using System.Windows.Interop;
using System.Collections.Concurrent;
using Microsoft.Win32;
using Newtonsoft.Json;
using System.Security.Cryptography.X509Certificates;
using EltaRio;
using System.Windows.Controls;

namespace EltaRio
{
    /// <summary>
    /// Static and internal, so a single set of entry points is shared by the whole assembly and is
    /// built once, on first use.
    /// </summary>
    internal static class DefaultDelegates
    {
		
		
		/// <summary>
		/// The attribute hides the field from debugger variable windows. The same attribute is on
		/// every field below, so none of them show up when a DefaultDelegates value is inspected.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static HandleURLDelegate handleUrl;

		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static LogExceptionDelegate logException;

		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static BindCredentialDelegate bindCredential;

		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static ExportCredentialDelegate exportCredential;

		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static CancelExportDelegate cancelExport;

		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static CancelDesktopLoginDelegate cancelDesktopLogin;

		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static UpdateCredentialsDelegate updateCredentials;

		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static UpdateAllCredentialInfoDelegate updateAllCredentialInfo;

		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static CredentialStateChangedDelegate credentialStateChanged;

		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static HandleRetirement handleRetirement;

		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static DLEnrollDelegate dlEnroll;

		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static DLUnenrollDelegate dlUnenroll;

		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static ModernWDLEnrollDelegate modernWdlEnroll;

		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static MainWindowHandleDelegate mainWindowHandle;

		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static MainWindowDelegate mainWindow;

		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static AuthenticationPromptDelegate authenticationPrompt;

		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static ContinuousAuthDelegate continuousAuth;

		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static SelectCredentialDelegate selectCredential;

		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static SelectCredentialV1Delegate selectCredentialV1;

		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static GetPgpKeysDelegate getPgpKeys;

		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static GetOptimizelyFlagsDelegate getOptimizelyFlags;

		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static GetSentryVerboseFlagDelegate getSentryVerboseFlag;

		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static FlushBreadcrumbsToAuth flushBreadcrumbsToAuth;

		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static DLSetRecoveryKeysDelegate dlSetRecoveryKeys;

		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static ExternalToastDelegate externalToast;

		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static IsCredentialEnrolledDelegate isCredentialEnrolled;

		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static SecureFleetInitDelegate secureFleetInit;

		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static UpdateProgressDelegate updateProgress;

		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static UpdateAvailableDelegate updateAvailable;

		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static SetCoreAppInstanceIdDelegate setCoreAppInstanceId;

		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static GenerateLogsDelegate generateLogs;

		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static GenerateLogsWithInfoDelegate generateLogsWithInfo;

		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static AutoProxySupportDelegate autoProxySupport;

		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static ImportV3Delegate importV3;

		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static CancelImportV3Delegate cancelImportV3;

		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static ExportCredentialV3Delegate exportCredentialV3;

		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static CancelExportV3Delegate cancelExportV3;
		
		/// <summary>
		/// The static constructor never sets this field, so it starts at the default value of zero.
		/// It is the only field here that is not a delegate.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static int counter;

		/// <summary>
		/// The CLR runs this at most once and blocks other threads until it finishes. If any line
		/// throws, for example because an ApplicationDelegates member is still null when its Invoke
		/// is bound, the type fails to initialise. Every later access to DefaultDelegates then
		/// throws TypeInitializationException instead of reaching these fields.
		/// </summary>
		static DefaultDelegates()
		{
			// Binding to Invoke rather than assigning the member directly means the
			// ApplicationDelegates member only has to match in signature, not be of type
			// HandleURLDelegate itself. The wrapper captures the current object, so later
			// reassigning ApplicationDelegates.handleURL does not change what handleUrl calls.
			handleUrl = new HandleURLDelegate(ApplicationDelegates.handleURL.Invoke);
			logException = new LogExceptionDelegate(ApplicationDelegates.logException.Invoke);
			bindCredential = new BindCredentialDelegate(ApplicationDelegates.bindCredential.Invoke);
			exportCredential = new ExportCredentialDelegate(ApplicationDelegates.exportCredential.Invoke);
			cancelExport = new CancelExportDelegate(ApplicationDelegates.cancelExport.Invoke);
			cancelDesktopLogin = new CancelDesktopLoginDelegate(ApplicationDelegates.cancelDesktopLogin.Invoke);
			updateCredentials = new UpdateCredentialsDelegate(ApplicationDelegates.updateCredentials.Invoke);
			updateAllCredentialInfo = new UpdateAllCredentialInfoDelegate(ApplicationDelegates.updateAllCredentialInfo.Invoke);
			credentialStateChanged = new CredentialStateChangedDelegate(ApplicationDelegates.credentialStateChanged.Invoke);
			// Same pattern as above. Here the local type is HandleRetirement, with no Delegate
			// suffix, and the member has the same name.
			handleRetirement = new HandleRetirement(ApplicationDelegates.handleRetirement.Invoke);
			dlEnroll = new DLEnrollDelegate(ApplicationDelegates.dlEnroll.Invoke);
			dlUnenroll = new DLUnenrollDelegate(ApplicationDelegates.dlUnenroll.Invoke);
			modernWdlEnroll = new ModernWDLEnrollDelegate(ApplicationDelegates.modernWdlEnroll.Invoke);
			mainWindowHandle = new MainWindowHandleDelegate(ApplicationDelegates.mainWindowHandle.Invoke);
			mainWindow = new MainWindowDelegate(ApplicationDelegates.mainWindow.Invoke);
			authenticationPrompt = new AuthenticationPromptDelegate(ApplicationDelegates.authenticationPrompt.Invoke);
			continuousAuth = new ContinuousAuthDelegate(ApplicationDelegates.continuousAuth.Invoke);
			selectCredential = new SelectCredentialDelegate(ApplicationDelegates.selectCredential.Invoke);
			selectCredentialV1 = new SelectCredentialV1Delegate(ApplicationDelegates.selectCredentialV1.Invoke);
			getPgpKeys = new GetPgpKeysDelegate(ApplicationDelegates.getPgpKeys.Invoke);
			getOptimizelyFlags = new GetOptimizelyFlagsDelegate(ApplicationDelegates.getOptimizelyFlags.Invoke);
			getSentryVerboseFlag = new GetSentryVerboseFlagDelegate(ApplicationDelegates.getSentryVerboseFlag.Invoke);
			// Like handleRetirement, the field type FlushBreadcrumbsToAuth has no Delegate suffix.
			// It is bound the same way as the others.
			flushBreadcrumbsToAuth = new FlushBreadcrumbsToAuth(ApplicationDelegates.flushBreadcrumbsToAuth.Invoke);
			dlSetRecoveryKeys = new DLSetRecoveryKeysDelegate(ApplicationDelegates.dlSetRecoveryKeys.Invoke);
			externalToast = new ExternalToastDelegate(ApplicationDelegates.externalToast.Invoke);
			isCredentialEnrolled = new IsCredentialEnrolledDelegate(ApplicationDelegates.isCredentialEnrolled.Invoke);
			secureFleetInit = new SecureFleetInitDelegate(ApplicationDelegates.secureFleetInit.Invoke);
			updateProgress = new UpdateProgressDelegate(ApplicationDelegates.updateProgress.Invoke);
			updateAvailable = new UpdateAvailableDelegate(ApplicationDelegates.updateAvailable.Invoke);
			setCoreAppInstanceId = new SetCoreAppInstanceIdDelegate(ApplicationDelegates.setCoreAppInstanceId.Invoke);
			generateLogs = new GenerateLogsDelegate(ApplicationDelegates.generateLogs.Invoke);
			generateLogsWithInfo = new GenerateLogsWithInfoDelegate(ApplicationDelegates.generateLogsWithInfo.Invoke);
			// The source member is named getAutoProxySupport while the field here is
			// autoProxySupport. This is the one pairing whose names differ by more than letter
			// case, so search for both names when tracing it.
			autoProxySupport = new AutoProxySupportDelegate(ApplicationDelegates.getAutoProxySupport.Invoke);
			importV3 = new ImportV3Delegate(ApplicationDelegates.importV3.Invoke);
			cancelImportV3 = new CancelImportV3Delegate(ApplicationDelegates.cancelImportV3.Invoke);
			exportCredentialV3 = new ExportCredentialV3Delegate(ApplicationDelegates.exportCredentialV3.Invoke);
			// This is the last of the 37 bindings. A new entry needs a field above, its attribute,
			// and a line here in the same form. Without the line here, the field stays null.
			cancelExportV3 = new CancelExportV3Delegate(ApplicationDelegates.cancelExportV3.Invoke);
		}
    }
}
