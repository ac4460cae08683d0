using static EltaRio.Basic;
using BILogging;
using GalreTo;
using System;
using System.Threading;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Interop;

namespace KeyMaker.Controls
{
    /// <summary>
    /// Interaction logic for AuthenticationPromptModal
    /// </summary>
    public partial class AuthenticationPromptModal : ThemedWindow
    {
        private bool _Result;

        public PromptDetails[] Details;
        private System.Timers.Timer _timeOutTimer;
        /// <summary>
        /// 90000 ms, so an unanswered prompt is denied after 90 seconds.
        /// </summary>
        private readonly int _timeOutMsec = 90000;

        /// <summary>
        /// A new helper on each read; the handle is zero until the window has been shown.
        /// </summary>
        public IntPtr Handle { get { return new WindowInteropHelper(this).Handle; } }

        /// <summary>
        /// The result of the modal (true is Allow, false is Deny)
        /// </summary>
        public bool Result
        {
            get { return _Result; }
        }

        /// <summary>
        /// The constructor
        /// </summary>
        /// <param name="appName">the application to authenticate to</param>
        /// <param name="details">the details that will be logged</param>
        public AuthenticationPromptModal(String appName, PromptDetails[] details)
        {
            InitializeComponent();
            DataContext = this;
            Details = details;

            // Diaply the Application Name and the details in the Prompt
            AppInfo.Inlines.Add("Are you trying to log in with your ");
            AppInfo.Inlines.Add(new Run(appName) { FontWeight = FontWeights.ExtraBold });
            AppInfo.Inlines.Add(" account?");
            PromptDetailsView.ItemsSource = Details;

            // Set a timeout to close the prompt after a certain amount of time
            _timeOutTimer = new System.Timers.Timer(_timeOutMsec);
            _timeOutTimer.Elapsed += TimerElapsed;
            _timeOutTimer.Start();
        }

        private void TimerElapsed(Object sender, ElapsedEventArgs e)
        {
            // Elapsed fires on a thread-pool thread, so closing the dialog has to be marshalled to
            // the UI thread.
            Application.Current.Dispatcher.Invoke(new Action(() =>
           {
               Log.Write("Timer elapsed for Authentication Prompt (ISP-29) dialog. Closing dialog.");
               // Trigger the deny logic for this dialog
               Deny_Click(null, null);
           }));
        }

        /// <summary>
        /// Handler for clicking the allow button in the modal
        /// </summary>
        private void Allow_Click(object sender, RoutedEventArgs e)
        {
            // Stop the timer
            _timeOutTimer.Stop();
            // Result is set before DialogResult, because setting DialogResult closes the window.
            _Result = true;
            DialogResult = true;
        }

        /// <summary>
        /// Handler for clicking the deny button in the modal
        /// </summary>
        private void Deny_Click(object sender, RoutedEventArgs e)
        {
            // Stop the timer
            _timeOutTimer.Stop();
            _Result = false;
            DialogResult = false;
        }

        private void ThemedWindow_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                // DragMove is valid only while the left button is down, so other buttons are
                // ignored.
                this.DragMove();
            }
        }

        private void ThemedWindow_Loaded(object sender, RoutedEventArgs e)
        {
        }
    }
}
