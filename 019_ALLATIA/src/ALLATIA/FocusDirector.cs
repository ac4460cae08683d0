/*
 * Moves keyboard focus to elements chosen by a named action. Setting the attached Action property
 * on a FrameworkElement from None to another value records the element by weak reference in
 * FocusReferences, and unloading the element drops that entry. Focus walks the list in
 * registration order and focuses the first live element whose current Action matches and that is
 * focusable, visible and enabled. The same walk prunes entries whose element has been collected.
 * FocusElementByAction defers that walk onto AppDispatcher, and failures in registration or
 * focusing are logged rather than thrown.
 */
using BILogging;
using System;
using System.Windows;
using System.Windows.Threading;
using System.Collections.Generic;

namespace ALLATIA
{
  public static partial class FocusDirector
  {
    public static Dispatcher AppDispatcher { get; set; }

    /// <summary>
    /// Queued at Input priority, so focus moves after pending layout and input work instead of at
    /// once. AppDispatcher has to be set before the first call.
    /// </summary>
    public static void FocusElementByAction(FocusAction action) =>
      AppDispatcher.BeginInvoke(DispatcherPriority.Input, new Action(() => Focus(action)));

    /// <summary>
    /// True for an element that is shown: visible itself and inside a shown parent.
    /// </summary>
    public static bool IsAVisible(DependencyObject target) =>
      target is UIElement element && element.IsVisible;

    /// <summary>
    /// Entries stay in registration order, so the earliest registered match wins; an element that
    /// is set back to None and then given an action again gets a second entry.
    /// </summary>
    public static List<WeakReference<FrameworkElement>> FocusReferences { get; } =
      new List<WeakReference<FrameworkElement>>();

    public static readonly DependencyProperty ActionProperty =
      DependencyProperty
        .RegisterAttached(
          "Action",
          typeof(FocusAction),
          typeof(FocusDirector),
          new UIPropertyMetadata(
            FocusAction.None,
            new PropertyChangedCallback(focusInternal)));

    public static FocusAction GetAction(DependencyObject target) =>
      (FocusAction)target.GetValue(ActionProperty);

    public static void SetAction(DependencyObject target, FocusAction action) =>
      target.SetValue(
        ActionProperty,
        action);

    public static bool IsAccessibleToUser(DependencyObject target) =>
      IsAVisible(target) &&
      (bool)target.GetValue(UIElement.IsEnabledProperty);

    /// <summary>
    /// Only the step from None to another action registers the element; switching between two
    /// actions keeps the existing entry, since Focus reads the current value each time. Elements
    /// that are not FrameworkElements are ignored.
    /// </summary>
    private static void focusInternal(DependencyObject o, DependencyPropertyChangedEventArgs e)
    {
      if (o is FrameworkElement element)
      {
        try
        {
          if (Equals(e.OldValue, FocusAction.None) && !Equals(e.NewValue, FocusAction.None))
          {
            var reference = new WeakReference<FrameworkElement>(element);

            FocusReferences.Add(reference);

            element.Unloaded +=
              (_, _) => FocusReferences.Remove(reference);
          }
        }
        catch (Exception ex)
        {
          Log.Write($"Failed to attach {nameof(FocusAction)}: {ex}");
        }
      }
    }

    public static void Focus(FocusAction action)
    {
      try
      {
        // Dead entries are gathered here and removed after the loop, because removing from the
        // list inside the foreach would throw.
        var deadReferences = new HashSet<WeakReference<FrameworkElement>>();

        var focusDirected = false;

        // Search for focus targets that have a matching action
        foreach (var targetReference in FocusReferences)
        {
          if (targetReference.TryGetTarget(out var target))
          {
            // Once focus has been placed, the loop keeps going only to find dead entries.
            if (!focusDirected)
            {
              var targetAction = (FocusAction)target.GetValue(ActionProperty);
              if (targetAction == action &&
                  target.Focusable &&
                  IsAccessibleToUser(target))
              {
                target.Focus();
                focusDirected = true;
              }
            }
          }
          else
          {
            deadReferences.Add(targetReference); // target is not alive anymore
          }
        }

        // Remove all stale references
        FocusReferences.RemoveAll(deadReferences.Contains);
      }
      catch (Exception ex)
      {
        Log.Write($"Failed to focus {action}: {ex}");
      }
    }
  }

  public static class FocusDirectorExtensions
  {
    public static FocusAction GetAction(this DependencyObject target) =>
      FocusDirector.GetAction(target);

    public static void SetAction(this DependencyObject target, FocusAction action) =>
      FocusDirector.SetAction(target, action);
  }
}
