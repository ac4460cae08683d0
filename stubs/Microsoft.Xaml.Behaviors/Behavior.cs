// Stand-in for the Microsoft.Xaml.Behaviors.Wpf package (not served by NuGet): Behavior<T>, as
// ALLATIA's TrackScrollBarVisibilityBehavior uses it.
using System.Windows;

namespace Microsoft.Xaml.Behaviors
{
    /// <summary>
    /// Attaches to one object: Attach stores it and calls OnAttached, Detach calls OnDetaching and clears it.
    /// </summary>
    public abstract class Behavior<T> : DependencyObject where T : DependencyObject
    {
        public T AssociatedObject { get; private set; }

        public void Attach(DependencyObject associatedObject)
        {
            AssociatedObject = (T)associatedObject;
            OnAttached();
        }

        public void Detach()
        {
            OnDetaching();
            AssociatedObject = null;
        }

        protected virtual void OnAttached() { }

        protected virtual void OnDetaching() { }
    }
}
