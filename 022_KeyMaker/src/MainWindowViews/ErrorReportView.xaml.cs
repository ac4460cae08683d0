/*
 * Collects user feedback or an error report and sends it to Sentry, optionally with a zip of the
 * authenticator's .log files. On Loaded the Context string becomes the shown ErrorMessage, except
 * for "Settings", which is shown as empty. Submit then captures a Sentry event carrying the name,
 * email, comments and context. Only when ErrorMessage is empty does it also file Sentry user
 * feedback linked to that event. Both Submit and Cancel navigate home and refocus afterwards.
 */
using System.IO;
using System.IO.Compression;
using System.Windows;

using static EltaRio.Notifications;
using ALLATIA;
using JalriTro;
using Sentry;

namespace KeyMaker.MainWindowViews
{
    /// <summary>
    /// Interaction logic for ErrorReportView.xaml
    /// </summary>
    public partial class ErrorReportView : MainWindowView
    {
        /// <summary>
        /// Set by each constructor, so it refers to the most recently built view, which may not be
        /// the one currently on screen.
        /// </summary>
        public static ErrorReportView? Current { get; private set; } = null;

        private string _errorMessage = string.Empty;
        public string Context { get; set; } = null!;
        public string ErrorMessage
        {
            get => _errorMessage;
            private set => SetProperty(ref _errorMessage, value);
        }
        private string _userComments = string.Empty;
        public string UserComments
        {
            get => _userComments;
            set => SetProperty(ref _userComments, value);
        }
        /// <summary>
        /// Pre-filled from the values a previous submission saved on the application, so the fields
        /// carry over between reports.
        /// </summary>
        private string _userName = App.CurrentApplication.UserName;
        public string UserName
        {
            get => _userName;
            set => SetProperty(ref _userName, value);
        }
        private string _userEmail = App.CurrentApplication.UserEmail;
        public string UserEmail
        {
            get => _userEmail;
            set => SetProperty(ref _userEmail, value);
        }

        /// <summary>
        /// Static, so the checkbox choice is shared by every instance and persists after the view
        /// is replaced; it defaults to attaching logs.
        /// </summary>
        private static bool _sendLogs = true;
        public bool SendLogs
        {
            get => _sendLogs;
            set => SetProperty(ref _sendLogs, value);
        }

        public ErrorReportView(MainWindow parent) : base(parent)
        {
            Current = this;
            InitializeComponent();
            DataContext = this;
        }

        /////////////////////////////////////////////////////////////////////////////////////////
        // Event Handlers
        /////////////////////////////////////////////////////////////////////////////////////////
        private void ThemedUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // "Settings" marks plain feedback opened from settings, so no error text is shown; a
            // null Context also ends up as an empty message.
            if (Context == "Settings")
            {
                ErrorMessage = string.Empty;
            }
            else
            {
                ErrorMessage = Context ?? string.Empty;
            }
        }
        private void ThemedUserControl_Unloaded(object sender, RoutedEventArgs e)
        {
        }

        private void Cancel_Clicked(object sender, RoutedEventArgs e)
        {
            JalriTro.NetMap.mainWindowIStore.Send(MainWindowAction.NavigateHome);
            FocusDirector.FocusElementByAction(ALLATIA.FocusAction.ReactToUserInput);
        }

        private void SendUserFeedback()
        {
            // Saving to App.CurrentApplication so that we have the values for later
            App.CurrentApplication.UserName = UserName;
            App.CurrentApplication.UserEmail = UserEmail;

            // With no comments the message falls back to the context; for example, empty comments
            // and Context "Timeout" give "User Feedback: Timeout".
            var eventId = SentrySdk.CaptureEvent(new SentryEvent
            {
                // Use comments as the message if they exist
                // No clear way to pass comments,
                // Looks best to put it in the issue itself
                // And the diagnosti context so it shows up in the nav
                Message =
                    string.IsNullOrEmpty(UserComments)
                    ? $"User Feedback: {Context}"
                    : $"User Feedback: {UserComments}",
                Contexts =
                {
                    {
                        "user_feedback", new Dictionary<string, object?>
                        {
                            { "name", UserName },
                            { "email", UserEmail },
                            { "message", UserComments },
                            { "context", Context },
                        }
                    }
                },
            }, scope =>
            {
                // The scope callback builds the archive only when logs are wanted; if the archive
                // fails, the event is still sent, just without the attachment.
                if (SendLogs && TryCreateLogsArchive(out var stream))
                {
                    scope.AddAttachment(stream, "logs.zip");
                }
            });

            // Only report if the user is not on an error report page
            if (string.IsNullOrEmpty(ErrorMessage))
            {
                // Passing the event id ties this feedback entry to the event captured just above.
                SentrySdk.CaptureFeedback(UserComments, UserEmail, UserName, associatedEventId: eventId);
            }
        }

        private void Submit_Clicked(object sender, RoutedEventArgs e)
        {
            // Sending happens first; the success toast that follows does not depend on the result
            // of either Sentry call.
            SendUserFeedback();

            JalriTro.NetMap.toastIStore.Send(
                JalriTro.ToastAction.NewShowToast(
                    Toast.NewSuccess(KmLocalization.Localization.userFeedbackSubmissionSuccessMessage)
                )
            );
            JalriTro.NetMap.mainWindowIStore.Send(MainWindowAction.NavigateHome);
            FocusDirector.FocusElementByAction(ALLATIA.FocusAction.ReactToUserInput);
        }

        /// <summary>
        /// Zips every *.log file in the authenticator logs folder into memory. An empty folder
        /// still yields a valid empty zip and true. Any exception is logged and yields a null
        /// stream and false.
        /// </summary>
        private static bool TryCreateLogsArchive(out Stream? stream)
        {
            try
            {
                stream = new MemoryStream();
                // leaveOpen is true so that disposing the archive writes the zip directory without
                // closing the MemoryStream that is handed back.
                using (var archive = new ZipArchive(stream, ZipArchiveMode.Create, true))
                {
                    foreach (var logFile in Directory.EnumerateFiles(App.CurrentApplication.AuthenticatorLogsPath, "*.log"))
                    {
                        var entryName = Path.GetFileName(logFile);
                        using var entryStream = archive.CreateEntry(entryName, CompressionLevel.SmallestSize).Open();
                        using var writer = new StreamWriter(entryStream);
                        // Each log is read whole as text and rewritten through a StreamWriter, so
                        // one file that cannot be read throws and fails the whole archive.
                        writer.Write(File.ReadAllText(logFile));
                    }
                }

                // Rewound so the attachment is read from the first byte instead of from the end of
                // the written data.
                stream.Seek(0, SeekOrigin.Begin);
                return true;
            }
            catch (Exception e)
            {
                BILogging.Log.Write($"Failed to attach logs to Sentry: {e}");
            }

            stream = null;
            return false;
        }
    }
}
