/*
 * Modal picker for one credential from a list. The dialog ends in one of three ways: a click or
 * Enter on an item selects that credential and sets DialogResult to true, Cancel clears the
 * selection and sets it to false, and a 90-second timer runs the Cancel path with IsTimeOut set to
 * true. Callers read SelectedCredential, DialogResult and IsTimeOut afterwards.
 */
using VelraNix;
using QuavaLin;
using GalreTo;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Timers;
using JalriTro;
using static EltaRio.Basic;

using Application = System.Windows.Application;
using Button = System.Windows.Controls.Button;
using Timer = System.Timers.Timer;

namespace KeyMaker
{
    /// <summary>
    /// Interaction logic for SelectCredentialWindow.xaml
    /// </summary>
    public partial class SelectCredentialWindow : ThemedWindow
    {
        private ICredential _selectedCredential;
        private ICredential _pressedCredential;
        private Timer _timeOutTimer;

        public bool IsTimeOut { get; private set; }
        public string Tenant { get; }

        public ICredential SelectedCredential
        {
            get => _selectedCredential;
            set => SetProperty(ref _selectedCredential, value);
        }

        // Track mouse down locations so we can differentiate from mouse-down-and-drag-away vs mouse-down-and-up (which is a click)
        public ICredential PressedCredential
        {
            get => _pressedCredential;
            private set => SetProperty(ref _pressedCredential, value);
        }

        public ObservableCollection<ICredential> Credentials { get; }

        /// <summary>
        /// 90000 ms is 90 seconds.
        /// </summary>
        private readonly int _timeOutMsec = 90000; // 1.5 monutes

        //-------------------------------------------------------------------------
        public SelectCredentialWindow(IEnumerable<ICredential> credentials)
        {
            Credentials = new ObservableCollection<ICredential>(credentials);
            // Tenant is the Name of the first credential, or null when the list is empty.
            Tenant = Credentials.FirstOrDefault()?.Name;

            InitializeComponent();
            DataContext = this;

            // System.Timers.Timer raises Elapsed on a thread-pool thread, which is why
            // TimerElapsed marshals onto the UI dispatcher.
            _timeOutTimer = new Timer(_timeOutMsec);
            _timeOutTimer.Elapsed += TimerElapsed;
            _timeOutTimer.Start();
            // Stops the timer on every way the window can close, including closing it directly.
            Closed += (s, args) => _timeOutTimer.Stop();
        }

        //-------------------------------------------------------------------------
        private void TimerElapsed(object sender, ElapsedEventArgs e)
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                BILogging.Log.Write("Timer elapsed for Select Credential dialog. Closing dialog.");

                IsTimeOut = true;
                // A timeout follows exactly the Cancel path. IsTimeOut is set first so callers can
                // tell a timeout from a user cancel.
                CancelButton_Click(null, null);
            });

            return;
        }

        //-------------------------------------------------------------------------
        private void SelectCredential(object source)
        {
            // Anything that is not a credential, such as an element without a credential
            // DataContext, clears the selection and leaves the dialog open.
            if (source is ICredential credential)
            {
                SelectedCredential = credential;
                DialogResult = true;

                _timeOutTimer.Stop();
                Close();
            }
            else
            {
                SelectedCredential = null;
            }
        }

        //-------------------------------------------------------------------------
        private void ThemedWindow_Loaded(object sender, RoutedEventArgs e)
        {
            LabelTitle.Focus();
        }

        //-------------------------------------------------------------------------
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            SelectedCredential = null;
            DialogResult = false;

            _timeOutTimer.Stop();
            Close();
        }

        //-------------------------------------------------------------------------
        private void CredentialItem_Click(object sender, RoutedEventArgs e)
        {
            SelectCredential(sender);
        }

        // Make window draggable from anywhere
        private void ThemedWindow_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                this.DragMove();
            }
        }

        //-------------------------------------------------------------------------
        private void ListViewCredentials_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return || e.Key == Key.Enter)
            {
                // Enter selects the item behind the element that has keyboard focus, found through
                // its DataContext.
                SelectCredential((e.OriginalSource as FrameworkElement)?.DataContext);
            }
        }

        private ICredential GetCredentialFromMouseEvent(MouseButtonEventArgs e)
        {
            return (e.OriginalSource as FrameworkElement)?.DataContext as ICredential;
        }

        private void ListViewCredentials_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton == MouseButton.Left)
            {
                PressedCredential = GetCredentialFromMouseEvent(e);
            }
        }

        private void ListViewCredentials_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton == MouseButton.Left)
            {
                ICredential mouseUp = GetCredentialFromMouseEvent(e);

                // Selects only when press and release land on the same credential. If both land on
                // empty space, both are null and SelectCredential(null) just clears the selection.
                if (PressedCredential == mouseUp)
                {
                    // succeeded in mouse down on something and mouse down on same thing = click
                    SelectCredential(PressedCredential);
                }

                // Mouse up, kill mouse down
                PressedCredential = null;
            }
        }
    }
}
