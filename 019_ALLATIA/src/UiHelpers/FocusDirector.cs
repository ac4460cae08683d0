/*
 * Lets XAML tag elements with a FocusAction through the attached Action property, and queues focus
 * changes by action on a shared dispatcher. FocusElementByAction posts a
 * FocusWiring.FocusActionApplier to AppDispatcher at Input priority, so focus moves after the call
 * returns. FocusReferences is a static list of weak references that does not keep elements alive.
 */
namespace UiHelpers
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Media;
    using System.Windows.Threading;
    using App.Behaviors;
    using Microsoft.FSharp.Core;

    [Serializable]
    [AbstractClass]
    [Sealed]
    public static class FocusDirector
    {
        internal static List<WeakReference<FrameworkElement>> FocusReferences;

        public static DependencyProperty ActionProperty { get; }

        public static FocusAction GetAction(DependencyObject obj)
        {
            return (FocusAction)obj.GetValue(FocusDirector.ActionProperty);
        }

        public static void SetAction(DependencyObject obj, FocusAction value)
        {
            obj.SetValue(FocusDirector.ActionProperty, value);
        }

        static FocusDirector()
        {
            FocusDirector.FocusReferences = new List<WeakReference<FrameworkElement>>();
            FocusDirector.ActionProperty =
                DependencyProperty.RegisterAttached("Action", typeof(FocusAction), typeof(FocusDirector));
        }

        public static Dispatcher AppDispatcher { get; set; }

        public static void FocusElementByAction(FocusAction action)
        {
            // AppDispatcher must be assigned before this call, otherwise it throws a
            // NullReferenceException. The returned operation is not awaited.
            var op = FocusDirector.AppDispatcher.BeginInvoke(DispatcherPriority.Input,
                new System.Action(new FocusWiring.FocusActionApplier(action).Invoke));
        }

        internal static bool IsAccessibleToUser(FrameworkElement element)
        {
            while (true)
            {
                if (!element.IsEnabled || element.Visibility != Visibility.Visible)
                {
                    return false;
                }

                // The walk returns true at the first parent that is not a FrameworkElement,
                // including a null parent at the root. A disabled, Hidden or Collapsed element
                // anywhere on the path returns false.
                switch (VisualTreeHelper.GetParent(element))
                {
                    case FrameworkElement parent:
                        element = parent;
                        continue;
                    default:
                        return true;
                }
            }
        }
    }
}
