/*
 * Mirrors a ScrollViewer's computed horizontal and vertical scroll bar visibility into two
 * dependency properties on the behavior. OnAttached subscribes to the viewer's ScrollChanged event
 * and OnDetaching unsubscribes. Each event reads both computed visibilities from the sender and
 * copies any that changed into the matching property.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.FSharp.Core;
using Microsoft.Xaml.Behaviors;

namespace ALLATIA
{
  /// <summary>
  /// A behavior that updates the ActualHorizontalScrollBarVisibility and
  /// the ActualVerticalScrollBarVisibility properties whenever the attached
  /// ScrollViewer updates their computed visibility.
  /// </summary>
  public class TrackScrollBarVisibilityBehavior : 
    Behavior<ScrollViewer>
  {
    /// <summary>
    /// Stays Collapsed until the first ScrollChanged arrives, even if the viewer shows a bar from
    /// the start.
    /// </summary>
    public static readonly DependencyProperty ActualHorizontalScrollBarVisibilityProperty =
      DependencyProperty.Register(
        "ActualHorizontalScrollBarVisibility", 
        typeof(Visibility), 
        typeof(TrackScrollBarVisibilityBehavior),
        new FrameworkPropertyMetadata(Visibility.Collapsed));

    public static readonly DependencyProperty ActualVerticalScrollBarVisibilityProperty =
      DependencyProperty.Register(
        "ActualVerticalScrollBarVisibility", 
        typeof(Visibility), 
        typeof(TrackScrollBarVisibilityBehavior),
        new FrameworkPropertyMetadata(Visibility.Collapsed));

    #region Overrides of Behavior

    protected override void OnAttached() =>
      AssociatedObject.ScrollChanged += OnScrollChanged;

    protected override void OnDetaching() =>
      AssociatedObject.ScrollChanged -= OnScrollChanged;

    #endregion

    /// <summary>
    /// The sender and an F# function that wraps the update are handed to Convert.ifType; the event
    /// args are not used.
    /// </summary>
    private void OnScrollChanged(object sender, ScrollChangedEventArgs _) =>
      Convert.ifType<ScrollViewer>(
        FuncConvert.FromAction<ScrollViewer>(
          scrollViewer =>
          {
            var computedHorizontalScrollBarVisibility =
              scrollViewer.ComputedHorizontalScrollBarVisibility;
            
            // Writes only on a change: a stored Collapsed against a computed Visible stores
            // Visible, while Visible against Visible leaves the property alone.
            if (computedHorizontalScrollBarVisibility !=
                (Visibility)GetValue(ActualHorizontalScrollBarVisibilityProperty))
            {
              SetValue(
                ActualHorizontalScrollBarVisibilityProperty, 
                computedHorizontalScrollBarVisibility);
            }

            var computedVerticalScrollBarVisibility =
              scrollViewer.ComputedVerticalScrollBarVisibility;
            
            if (computedVerticalScrollBarVisibility !=
                (Visibility)GetValue(ActualVerticalScrollBarVisibilityProperty))
            {
              SetValue(
                ActualVerticalScrollBarVisibilityProperty, 
                computedVerticalScrollBarVisibility);
            }
          }
        ),
        sender
      );
  }
}
