/*
 * Attaches to a ScrollViewer and, on each ScrollChanged event, computes whether each scroll bar is
 * needed, storing the answers in two dependency properties that XAML can bind a scroll bar's
 * visibility to. The handler is hooked up in OnAttached and removed in OnDetaching, and both
 * properties read Visible until the first event arrives.
 */
using UiHelpers;
using Microsoft.FSharp.Core;
using Microsoft.Xaml.Behaviors;
using System.Windows;
using System.Windows.Controls;

namespace UiHelpers
{
    /// <summary>
    /// Поведение для скрытия полосы прокрутки, если невозможно прокручивать контент.
    /// </summary>
    public class TrackScrollBarVisibilityBehavior : Behavior<ScrollViewer>
    {
        /// <summary>
        /// Assigned once, in the static constructor.
        /// </summary>
        public static DependencyProperty ActualHorizontalScrollBarVisibilityProperty { get; }
        public System.Windows.Visibility ActualHorizontalScrollBarVisibility
        {
            get => (System.Windows.Visibility)GetValue(ActualHorizontalScrollBarVisibilityProperty);
            set => SetValue(ActualHorizontalScrollBarVisibilityProperty, value);
        }

        public static DependencyProperty ActualVerticalScrollBarVisibilityProperty { get; }
        public System.Windows.Visibility ActualVerticalScrollBarVisibility
        {
            get => (System.Windows.Visibility)GetValue(ActualVerticalScrollBarVisibilityProperty);
            set => SetValue(ActualVerticalScrollBarVisibilityProperty, value);
        }

        internal static void scrollChanged(TrackScrollBarVisibilityBehavior behavior, object sender, ScrollChangedEventArgs args)
        {
            // Visible only when the content is wider than the viewport and the control itself is
            // not wider than the content. Example: extent 500, viewport 400 and ActualWidth 600
            // give Collapsed, while ActualWidth 420 gives Visible.
            if (args.ExtentWidth > args.ViewportWidth && behavior.AssociatedObject.ActualWidth > args.ExtentWidth)
            {
                behavior.ActualHorizontalScrollBarVisibility = System.Windows.Visibility.Collapsed;
            }
            else if (args.ExtentWidth > args.ViewportWidth)
            {
                behavior.ActualHorizontalScrollBarVisibility = System.Windows.Visibility.Visible;
            }
            else
            {
                behavior.ActualHorizontalScrollBarVisibility = System.Windows.Visibility.Collapsed;
            }

            // Same three cases as the horizontal check, applied to heights.
            if (args.ExtentHeight > args.ViewportHeight && behavior.AssociatedObject.ActualHeight > args.ExtentHeight)
            {
                behavior.ActualVerticalScrollBarVisibility = System.Windows.Visibility.Collapsed;
            }
            else if (args.ExtentHeight > args.ViewportHeight)
            {
                behavior.ActualVerticalScrollBarVisibility = System.Windows.Visibility.Visible;
            }
            else
            {
                behavior.ActualVerticalScrollBarVisibility = System.Windows.Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Each read builds a new delegate, but delegates with the same target and method compare
        /// equal, so the removal in OnDetaching still takes out the one added in OnAttached.
        /// </summary>
        internal ScrollChangedEventHandler onScrollChanged => (sender, args) => scrollChanged(this, sender, args);

        protected override void OnAttached()
        {
            base.OnAttached();
            AssociatedObject.ScrollChanged += onScrollChanged;
        }

        protected override void OnDetaching()
        {
            AssociatedObject.ScrollChanged -= onScrollChanged;
            base.OnDetaching();
        }

        static TrackScrollBarVisibilityBehavior()
        {
            // Both properties default to Visible.
            ActualHorizontalScrollBarVisibilityProperty = DependencyProperty.Register("ActualHorizontalScrollBarVisibility", typeof(System.Windows.Visibility), typeof(TrackScrollBarVisibilityBehavior), new PropertyMetadata(System.Windows.Visibility.Visible));
            ActualVerticalScrollBarVisibilityProperty = DependencyProperty.Register("ActualVerticalScrollBarVisibility", typeof(System.Windows.Visibility), typeof(TrackScrollBarVisibilityBehavior), new PropertyMetadata(System.Windows.Visibility.Visible));
        }
    }
}
