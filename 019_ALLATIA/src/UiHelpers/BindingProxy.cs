/*
 * Holds any object in a Freezable dependency property named Data, so a value can be bound into
 * this instance and read back elsewhere through the static accessors.
 */
namespace UiHelpers
{
    using System;

    [Serializable]
    public class BindingProxy : System.Windows.Freezable
    {
        public static System.Windows.DependencyProperty DataProperty { get; }

        static BindingProxy()
        {
            DataProperty = System.Windows.DependencyProperty.Register("Data", typeof(object), typeof(BindingProxy));
        }

        public static object GetData(System.Windows.DependencyObject obj)
        {
            return obj.GetValue(DataProperty);
        }

        public static void SetData(System.Windows.DependencyObject obj, object value)
        {
            obj.SetValue(DataProperty, value);
        }

        /// <summary>
        /// Freezable requires this factory, and the clones it makes when copying or freezing come
        /// from here.
        /// </summary>
        protected override System.Windows.Freezable CreateInstanceCore()
        {
            return new BindingProxy();
        }
    }
}
