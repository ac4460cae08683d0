/*
 * Shows a small progress window over an owner window while a delegate runs on a background thread,
 * then passes the result to a completion callback on the UI thread. The owner's enabled state and
 * opacity are captured at construction. Both CloseDialog and the end of PerformAction write them
 * back, so callers can dim or disable the owner through ParentEnabled and ParentOpacity in
 * between. Size and border style depend on whether an explicit height and width were given.
 * PerformAction keeps the window up for a minimum time so that quick actions don't just flash it.
 */
using GalreTo;
using ALLATIA;
using ALLATIA.WinApp;
using ALLATIA.WinApp.Md;
using ALLATIA.WinApp.UIUtilities;
using KmLocalization;
using JalriTro;
using Microsoft.FSharp.Core;
using System;
using System.Diagnostics;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using Localization = KmLocalization.Localization;

namespace KeyMaker.MainWindowViews
{
    public partial class GenericInProgressWindow : Window
    {
        public delegate object? BackgroundActionDelegate();
        public delegate void CompletedDelegate(object? result);

        private bool _parentEnabled = false;
        public bool ParentEnabled
        {
            get { return _parentEnabled; }
            // Writes straight through to Owner, so it relies on the Owner set in the constructor.
            set { _parentEnabled = value; Owner.IsEnabled = _parentEnabled; }
        }

        private bool _originalParentEnabled = false;
        private double _originalParentOpacity = 0;

        private double _parentOpacity = 1; public double ParentOpacity { get { return _parentOpacity; } set { _parentOpacity = value; Owner.Opacity = _parentOpacity; } }

        private string _label = Localization.pgpKeysLabelActivitySpinner;
        public string Label
        {
            get { return _label; }
            set { _label = value; }
        }

        private bool _useParentSize = false;
        private const double _defaultHeight = 125;
        private const double _defaultWidth = 250;

        /// <summary>
        /// Lower bound, in milliseconds, on how long PerformAction keeps the window open.
        /// </summary>
        private const int _minimumProgressDisplayMS = 500;

        public GenericInProgressWindow(Window parentWindow, double? height = null, double? width = null)
        {

            InitializeComponent();

            DataContext = this;

            Owner = parentWindow;
            // Captured before anything changes the owner, so these are the values restored when
            // the window closes.
            _originalParentEnabled = Owner.IsEnabled;
            _originalParentOpacity = Owner.Opacity;

            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            // Explicit sizing applies only when both height and width are given; passing just one
            // falls back to the default 125 by 250.
            if (height != null && width != null)
            {
                _useParentSize = true;
            }
            // Runs after _useParentSize is set, because InitUI and DialogBackground both read it.
            InitUI(height, width);
        }

        private void ThemedUserControl_Loaded(object sender, RoutedEventArgs e)
        {
        }
        private void ThemedUserControl_Unloaded(object sender, RoutedEventArgs e)
        {

        }

        private void InitUI(double? height, double? width)
        {
            if (_useParentSize)
            {
                // Calling Value is safe here because _useParentSize is only set when both sizes
                // are non-null. Setting the maximums too stops the window from growing past these
                // sizes.
                Height = MaxHeight = height.Value;
                Width = MaxWidth = width.Value;
                _border.BorderThickness = new Thickness(3);
                _border.BorderBrush = Microsoft.Windows.Themes.ClassicBorderDecorator.ClassicBorderBrush;
                return;
            }
            // Default mode draws a rounded border in DialogBackground, which is the theme's
            // primary brush when no explicit size was given.
            _border.CornerRadius = new CornerRadius(10);
            _border.BorderBrush = DialogBackground;
            _border.BorderThickness = new Thickness(2);
            SetDialogSize(_defaultHeight, _defaultWidth);
        }

        public void SetDialogSize(double height, double width)
        {
            Height = MaxHeight = height;
            Width = MaxWidth = width;
        }

        public FontFamily DialogFont => Themes.Instance.Current.FontUI;
        public Brush DialogForeground => _useParentSize ? Themes.Instance.Current.Brushes.Foreground : Brushes.White;
        public Brush DialogBackground => _useParentSize ? Themes.Instance.Current.Brushes.Window : Themes.Instance.Current.Brushes.Primary;

        public void CloseDialog()
        {
            Owner.IsEnabled = _originalParentEnabled;
            Owner.Opacity = _originalParentOpacity;
            Close();
        }

        public void PerformAction(BackgroundActionDelegate onAction, CompletedDelegate onCompleted)
        {
            Task.Run(() =>
            {
                var stopwatch = new Stopwatch();
                stopwatch.Start();

                object? result = null;
                Exception? error = null;
                try
                {
                    // A null action leaves result null and still counts as success.
                    result = onAction?.Invoke();
                }
                catch (Exception ex)
                {
                    error = ex;
                }

                stopwatch.Stop();

                var time = stopwatch.ElapsedMilliseconds;
                // Pads short actions up to the minimum; for example, an action that took 120 ms is
                // followed by a 380 ms sleep.
                if (time < _minimumProgressDisplayMS)
                {
                    Thread.Sleep(_minimumProgressDisplayMS - (int)time);
                }

                // Owner and window must be touched on the dispatcher thread. The window closes
                // whether or not the action failed, but onCompleted runs only on success.
                App.CurrentApplication.Dispatcher.InvokeAsync(() =>
                {
                    Owner.IsEnabled = _originalParentEnabled;
                    Owner.Opacity = _originalParentOpacity;
                    Owner.Focus();
                    Owner.Activate();

                    if (error == null)
                    {
                        onCompleted?.Invoke(result);
                    }
                    Close();
                });

                if (error != null)
                {
                    // Rethrows on the pool thread with the original stack trace kept, so the task
                    // started by Task.Run ends faulted with the action's exception.
                    ExceptionDispatchInfo.Capture(error).Throw();
                }
            });
        }

    }
}
