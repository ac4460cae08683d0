/*
 * Markup extension that gives a property one of two values, Light or Dark, depending on whether
 * the current theme is light. ProvideValue attaches a binding to the theme's IsLight flag, and a
 * private converter picks and converts the matching value whenever that flag changes.
 */
using GalreTo;
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;

namespace ALLATIA;

[Serializable]
public partial class ThemeSwitchExtension : MarkupExtension
{
    internal object LightValue;

    internal object DarkValue;

    public object Light { get => LightValue; set => LightValue = value; }

    public object Dark { get => DarkValue; set => DarkValue = value; }

    public override object ProvideValue(IServiceProvider provider)
    {
        // Without a target service the result is null.
        if (provider.GetService(typeof(IProvideValueTarget)) is IProvideValueTarget target)
        {
            object targetObject = target.TargetObject;
            object targetProperty = target.TargetProperty;
            if (targetObject is DependencyObject dependencyObject)
            {
                // Only a dependency property can hold a binding, so a CLR property target gets
                // null.
                if (!(targetProperty is DependencyProperty dependencyProperty))
                {
                    return null;
                }

                Binding binding = this.createBinding(Light, Dark);
                BindingOperations.SetBinding(dependencyObject, dependencyProperty, binding);
                // The binding is set on the element first; binding.ProvideValue then yields what a
                // binding written in markup would give for this same target.
                return binding.ProvideValue(provider);
            }

            // Inside a style Setter the binding itself is returned, so each element the style
            // applies to gets its own binding.
            if (targetObject is Setter)
            {
                return this.createBinding(Light, Dark);
            }

            return null;
        }

        return null;
    }

    /// <summary>
    /// Binds to the current theme's IsLight, so the value follows both a theme switch and a
    /// light/dark change; the chosen value is converted to the target's type.
    /// </summary>
    internal Binding createBinding(object light, object dark) =>
        new Binding("Current.IsLight") { Source = Themes.Instance, Converter = new LightDarkConverter(light, dark) };

    private sealed class LightDarkConverter(object light, object dark) : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // IsLight true picks light; false, null or any other value picks dark. If conversion
            // to the target type gives null, UnsetValue is returned, so the binding falls back to
            // the property's default.
            var converted = ALLATIA.Convert.toType(targetType, Equals(value, true) ? light : dark);
            return converted != null ? converted.Value : DependencyProperty.UnsetValue;
        }

        /// <summary>
        /// Values never flow back to the theme; any write-back through this converter throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) =>
            throw new NotSupportedException();
    }
}
