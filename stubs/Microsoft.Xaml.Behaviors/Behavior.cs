// Stand-in for the Microsoft.Xaml.Behaviors.Wpf package (not served by NuGet): Behavior<T>, as
// ALLATIA's TrackScrollBarVisibilityBehavior uses it.
using System.Windows;

namespace Microsoft.Xaml.Behaviors
{
    /// <summary>
    /// The object the behavior is attached to. Nothing here attaches one (no XAML names the
    /// behavior), so there is no Attach or Detach.
    /// </summary>
    public abstract class Behavior<T> : DependencyObject where T : DependencyObject
    {
        public T AssociatedObject { get; }

        protected virtual void OnAttached() { }

        protected virtual void OnDetaching() { }
    }
}
