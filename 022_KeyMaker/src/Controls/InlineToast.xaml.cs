/*
 * Slides a toast message into and out of view and dismisses it after a timeout. Setting Mode runs
 * TriggerTransition on the dispatcher thread, which parks the control one rendered height above
 * its place and then stops, starts or clears according to the mode. Storyboard completions, the
 * dismissal timer and the dismiss and report buttons each send an InlineToastAction to
 * NetMap.toastIStore instead of changing Mode here. SendErrorReport is derived from Toast, so each
 * Toast change also announces it.
 */
using static EltaRio.Notifications;
using DalriLio;
using GalreTo;
using KmLocalization;
using JalriTro;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Localization = KmLocalization.Localization;
using Microsoft.FSharp.Core;

namespace KeyMaker.Controls;

public partial class InlineToast
{
    /// <summary>
    /// Null while nothing is shown; the Hidden transition clears it.
    /// </summary>
    private Toast? _toast;

    private InlineToastMode _mode = InlineToastMode.Hidden;
    /// <summary>
    /// Set to minus the rendered height, e.g. -48 for a toast 48 units tall, so bound translations
    /// start fully out of view.
    /// </summary>
    private double _rolledUpPosition;

    /// <summary>
    /// Loaded in the constructor after InitializeComponent; the transition code dereferences both
    /// without null checks.
    /// </summary>
    private readonly Storyboard? ToastRollUpStoryboard;
    private readonly Storyboard? ToastRollDownStoryboard;
    /// <summary>
    /// Its interval is replaced with the toast's duration each time the Shown state is entered.
    /// </summary>
    private readonly System.Windows.Threading.DispatcherTimer _inlineToastTimer = new();
    private static readonly TimeSpan ShortToastDuration = TimeSpan.FromSeconds(5);
    private static readonly TimeSpan LongToastDuration = TimeSpan.FromSeconds(30);

    public Toast? Toast
    {
        get => _toast;
        set
        {
            if (_toast != value)
            {
                SetProperty(ref _toast, value);
                // SendErrorReport has no field of its own, so its bindings refresh only through
                // this notification.
                NotifyPropertyChanged(nameof(SendErrorReport));
            }
        }
    }

    public InlineToastMode Mode
    {
        get => _mode;
        set
        {
            // SetProperty reports whether the value changed, so reassigning the current mode
            // restarts neither an animation nor the timer.
            if (SetProperty(ref _mode, value))
            {
                TriggerTransition(value);
            }
        }
    }

    public double RolledUpPosition
    {
        get => _rolledUpPosition;
        private set => SetProperty(ref _rolledUpPosition, value);
    }

    public bool SendErrorReport
    {
        get
        {
            // No error report is offered when there is no toast or reporting is disabled.
            if (_toast is null || !DorraFen.EndPointVars.EndPointVars.IsSentryEnabled)
            {
                return false;
            }
            // Check localized version against the most canonical text
            return _toast.Text.Contains(Localization.registrationAndSigningGenericFailure);
        }
    }

    public InlineToast()
    {
        // The timer stays stopped until the Shown state sets a real interval and starts it.
        _inlineToastTimer.Interval = TimeSpan.FromSeconds(0);
        _inlineToastTimer.Tick += Toast_Tick;

        InitializeComponent();

        ToastRollUpStoryboard = (Storyboard)FindResource("ToastRollUp");
        ToastRollDownStoryboard = (Storyboard)FindResource("ToastRollDown");
    }

    private void TriggerTransition(InlineToastMode mode)
    {
        // Invoke waits for the UI-thread call, and the return keeps the body from also running on
        // this thread.
        if (!Dispatcher.CheckAccess())
        {
            Dispatcher.Invoke(() => TriggerTransition(mode));
            return;
        }

        KeyMaker.MainWindow.Current.BringToFront();

        // Ensure the latest render size has been determined prior to
        // setting RolledUpPosition, which causes XAML updates bound
        // to off-screen rollout translation.
        UpdateLayout();

        // Immediately move the toast offscreen, out-of-view
        RolledUpPosition = -this.RenderSize.Height;

        // Then trigger the appropriate animation, according to the toast's current mode
        switch (mode)
        {
            // A null mode matches no case, so only the off-screen move above takes effect.
            case not null when mode.IsHidden:

                ToastRollDownStoryboard!.Stop();
                ToastRollUpStoryboard!.Stop();

                // InlineToast is currently empty (hidden).

                Toast = null;
                break;

            case not null when mode.IsAnimatingDown:

                // Stopping the opposite storyboard first keeps two animations from driving the
                // position at once.
                ToastRollUpStoryboard!.Stop();
                ToastRollDownStoryboard!.Begin();
                break;

            case not null when mode.IsAnimatingUp:

                ToastRollDownStoryboard!.Stop();
                ToastRollUpStoryboard!.Begin();
                break;

            case not null when mode.IsShown:
                ToastRollDownStoryboard!.Stop();
                ToastRollUpStoryboard!.Stop();

                // InlineToast is currently visible, so restart the toast dismissal timer.
                // When the timer expires the toast will automatically be dismissed.
                TimeSpan toastDuration = Toast?.Duration switch
                {
                    ToastDuration d when d.IsShortDuration => ShortToastDuration,
                    ToastDuration d when d.IsLongDuration => LongToastDuration,
                    _ => LongToastDuration
                };
                // A short duration gives 5 seconds; a long one, a missing toast or any other
                // duration gives 30.
                _inlineToastTimer.Interval = toastDuration;
                _inlineToastTimer.Start();
                break;
        }
    }

    private void RollDown_Completed(object? sender, EventArgs e)
    {
        // Reports the finished slide-in to the store instead of setting Mode here.
        NetMap.toastIStore.Send(ToastAction.NewInlineToast(InlineToastAction.AnimatingDownComplete));
    }

    private void RollUp_Completed(object? sender, EventArgs e)
    {
        NetMap.toastIStore.Send(ToastAction.NewInlineToast(InlineToastAction.AnimatingUpComplete));
    }

    private void StopToastWithAction(InlineToastAction action)
    {
        // Stopping first keeps a later tick from sending a second action for the same toast.
        _inlineToastTimer.Stop();
        NetMap.toastIStore.Send(ToastAction.NewInlineToast(action));
    }

    private void Toast_Tick(object? sender, EventArgs e)
    {
        StopToastWithAction(InlineToastAction.TimeoutToast);
    }

    private void Toast_ReportError(object sender, RoutedEventArgs e)
    {
        StopToastWithAction(InlineToastAction.DismissToast);

        // DefaultValue(null) turns an empty Context option into null for the form.
        KeyMaker.MainWindow.Current.ShowErrorReportForm(Toast!.Context.DefaultValue(null));
    }

    private void Toast_Dismiss(object sender, RoutedEventArgs e)
    {
        StopToastWithAction(InlineToastAction.DismissToast);
    }
}
