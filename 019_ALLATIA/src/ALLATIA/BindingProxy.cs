/*
 * Holds any object in its Data dependency property, which defaults to null; CreateInstanceCore
 * returns a new BindingProxy so that Freezable copies keep this type.
 */
using System.Windows;

namespace ALLATIA
{
    public class BindingProxy : Freezable
    {
        #region Overrides of Freezable

        protected override Freezable CreateInstanceCore()
        {
            return new BindingProxy();
        }

        #endregion
        public static readonly DependencyProperty DataProperty =
            DependencyProperty.Register("Data", typeof(object), typeof(BindingProxy), new UIPropertyMetadata(null));
    }
}
