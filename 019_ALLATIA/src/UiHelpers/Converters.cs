/*
 * WPF value converters, each also a markup extension so XAML can create it inline in a binding.
 * Most follow one path: test or reshape the bound value, pick a result, and pass it through
 * Convert.toType for the binding's target type, returning DependencyProperty.UnsetValue when that
 * gives no value. The equality-based converters first pass their configured Value through
 * Convert.toType with the bound value's own type, then compare with object.Equals. The visibility
 * converters share two flags: Invert flips the test, and Hidden selects Visibility.Hidden instead
 * of Collapsed. The brush and union converters catch any exception and return UnsetValue.
 */
using System;
using System.Linq;
using System.Text;
using System.Globalization;
using System.Reflection;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Reflection;
using App.Behaviors;

namespace UiHelpers
{
    /// <summary>
    /// Применяет прозрачность к кисти.
    /// Прозрачность берётся из параметра (число или строка), иначе из <c>DefaultOpacity</c>.
    /// </summary>
    public partial class OpacityConverter : System.Windows.Markup.MarkupExtension, IValueConverter
    {
        /// <summary>
        /// Used when the parameter is neither a double nor a parseable string; as an unset double
        /// it is 0, which makes the brush fully transparent.
        /// </summary>
        public double DefaultOpacity { get; set; }

        object IValueConverter.Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                double opacity;
                // A double parameter wins; a string is parsed with the invariant culture, so "0.5"
                // reads the same under any UI culture.
                if (parameter is double p)
                {
                    opacity = p;
                }
                else if (parameter is string s)
                {
                    double v = 0.0;
                    if (double.TryParse(s,
                        NumberStyles.Any,
                        System.Globalization.CultureInfo.InvariantCulture,
                        out v)
                    )
                    {
                        opacity = v;
                    }
                    else
                    {
                        opacity = DefaultOpacity;
                    }
                }
                else
                {
                    opacity = DefaultOpacity;
                }

                // Clamps to 0..1, so a parameter of 1.7 acts as 1 and -0.2 as 0.
                double a = Math.Max(0, Math.Min(1, opacity));

                // Scales the existing alpha instead of replacing it: A=200 with a=0.5 gives 100,
                // and A=255 gives 127 because the cast truncates 127.5. A new brush is returned,
                // so the source brush is left as it was.
                if (value is SolidColorBrush solid)
                {
                    var c = solid.Color;
                    var c1 = Color.FromArgb((byte)(c.A * a), c.R, c.G, c.B);
                    return new SolidColorBrush(c1);
                }

                // Only StartPoint, EndPoint and the stops are copied to the new brush, each stop
                // keeping its offset with its alpha scaled as for a solid brush.
                if (value is LinearGradientBrush linear)
                {
                    var lgb = new LinearGradientBrush();
                    lgb.StartPoint = linear.StartPoint;
                    lgb.EndPoint = linear.EndPoint;
                    foreach (var stop in linear.GradientStops)
                    {
                        var color = Color.FromArgb((byte)(stop.Color.A * a), stop.Color.R, stop.Color.G, stop.Color.B);
                        lgb.GradientStops.Add(new GradientStop(color, stop.Offset));
                    }
                    return lgb;
                }

                // Any other brush is cloned so it can be changed even if the source is frozen, and
                // its Opacity property is set instead of its colours.
                if (value is Brush b)
                {
                    var b2 = b.Clone();
                    b2.Opacity = a;
                    return b2;
                }

                // A value that is not a brush gives UnsetValue.
                return DependencyProperty.UnsetValue;
            }
            catch(System.Exception ex)
            {
                // Any failure during conversion also gives UnsetValue, so the binding falls back.
                return DependencyProperty.UnsetValue;
            }
        }
    }

    /// <summary>
    /// Преобразует код цифровой карты в формат XXX-XXX-X... в верхнем регистре:
    /// первые три символа, следующие три символа и остаток кода.
    /// Для кода короче 9 символов возвращается пустая строка.
    /// </summary>
    public partial class DigitCodeUpperConverter : System.Windows.Markup.MarkupExtension, IValueConverter
    {
        object IValueConverter.Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Non-string values give an empty string, not UnsetValue.
            if (value is string s)
            {
                var t = s;
                // A string of whitespace only gives an empty string even if it has nine characters
                // or more. Example: "abc123def45" becomes "ABC-123-DEF45", and exactly nine
                // characters "abc123def" becomes "ABC-123-DEF".
                if (!string.IsNullOrWhiteSpace(t) && t.Length >= 9)
                {
                    var result = string.Join("-", t.Substring(0, 3), t.Substring(3, 3), t.Substring(6));
                    // ToUpper uses the current culture.
                    return result.ToUpper();
                }
                return string.Empty;
            }
            return string.Empty;
        }
    }

    /// <summary>
    /// Проверяет, что вариант размеченного объединения совпадает с <c>Case</c>, и возвращает <c>IfEqual</c> или <c>IfNotEqual</c>.
    /// </summary>
    public partial class UnionConverter : System.Windows.Markup.MarkupExtension, IValueConverter
    {

        /// <summary>
        /// Compared to the union case name with string.Equals, which is ordinal and case-sensitive.
        /// </summary>
        public string Case { get; set; }
        public object IfEqual { get; set; }
        public object IfNotEqual { get; set; }

        object IValueConverter.Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // A null value, such as an F# option's None, gives UnsetValue before reflection is
                // tried.
                if (value == null)
                {
                    return DependencyProperty.UnsetValue;
                }

                // A null BindingFlags option means the default lookup; a value that is not an F#
                // union makes this throw, and the catch returns UnsetValue.
                var unionFields = FSharpValue.GetUnionFields(value, value.GetType(), (FSharpOption<BindingFlags>)null);
                var caseInfo = unionFields.Item1;

                object result;
                if (string.Equals(caseInfo.Name, Case))
                {
                    result = IfEqual;
                }
                else
                {
                    result = IfNotEqual;
                }

                var converted = Convert.toType(targetType, result);
                return converted != null ? converted.Value : DependencyProperty.UnsetValue;
            }
            catch(System.Exception ex)
            {
                return DependencyProperty.UnsetValue;
            }
        }
    }

    /// <summary>
    /// Проверяет все привязанные значения на равенство. Возвращает <c>IfEqual</c> или <c>IfNotEqual</c>.
    /// Если значение Value равно <c>DependencyProperty.UnsetValue</c>,
    /// то возвращается <c>IfEqual</c>, когда привязанные значения равны между собой.
    /// В противном случае возвращается <c>IfEqual</c>, если все значения привязок совпадают с Value.
    /// </summary>
    public partial class AllEqualMultiConverter : System.Windows.Markup.MarkupExtension, IMultiValueConverter
    {
        /// <summary>
        /// Left unset, this is null rather than UnsetValue, so the matcher mode below is used; the
        /// pairwise mode needs Value set to UnsetValue explicitly.
        /// </summary>
        public object? Value { get; set; }
        public object? IfEqual { get; set; }
        public object? IfNotEqual { get; set; }

        object IMultiValueConverter.Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Pairwise turns [a, b, c] into (a, b) and (b, c), so the values must all match their
            // neighbours. ForAll over an empty sequence is true, so zero bindings (and in pairwise
            // mode a single binding) give IfEqual.
            var isEqual = object.Equals(this.Value, DependencyProperty.UnsetValue) ?
                SeqModule.ForAll<Tuple<object, object>>(AllEqualHelpers.EqualityTupleComparer.Instance, SeqModule.Pairwise<object>(values)) :
                SeqModule.ForAll<object>(new AllEqualHelpers.MultiValueMatcher(this), values);

            var converted = Convert.toType(targetType, isEqual ? IfEqual : IfNotEqual);
            return converted != null ? converted.Value : DependencyProperty.UnsetValue;
        }
    }

    /// <summary>Преобразует логическое значение в видимость</summary>
    public partial class BoolToVisibilityConverter : System.Windows.Markup.MarkupExtension, IValueConverter
    {
        public bool Hidden { get; set; }
        public bool Invert { get; set; }

        /// <summary>
        /// Only a boxed true counts as true; null or a non-bool counts as false. With Invert false,
        /// true gives Visible; with Invert true, true gives Hidden or Collapsed depending on
        /// Hidden.
        /// </summary>
        object IValueConverter.Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            object.Equals(value, true) != this.Invert
                ? Visibility.Visible
                : this.Hidden
                    ? Visibility.Hidden
                    : Visibility.Collapsed;

        /// <summary>
        /// Hidden and Collapsed both map back to the same result, so ConvertBack cannot tell which
        /// one was shown.
        /// </summary>
        object IValueConverter.ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            object.Equals(value, Visibility.Visible) != this.Invert;
    }

    /// <summary>Преобразует <c>Value</c> в <c>IfEqual</c>, или в <c>IfNotEqual</c></summary>
    public partial class EqualityConverter : System.Windows.Markup.MarkupExtension, IValueConverter
    {
        internal IServiceProvider serviceProvider;

        public object? Value { get; set; }
        public object? IfEqual { get; set; }
        public object? IfNotEqual { get; set; }

        object IValueConverter.Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Value is first put into the bound value's type, so the comparison sees two values of
            // one type; if that gives no value the binding gets UnsetValue.
            var compared = Convert.toType(Convert.getType(value), this.Value);
            if (compared == null)
            {
                return DependencyProperty.UnsetValue;
            }

            var result = object.Equals(compared.Value, value) ? this.IfEqual : this.IfNotEqual;
            // The chosen result goes through ConverterHelpers.ResolveBinding with this converter
            // before its conversion to the target type.
            var converted = Convert.toType(targetType, ConverterHelpers.ResolveBinding(this, result));
            return converted != null ? converted.Value : DependencyProperty.UnsetValue;
        }
    }

    /// <summary>Определение видимости элемента через сравнение с <c>Value</c></summary>
    /// <remarks>
    /// По умолчанию, сравнение производится после приведения <c>Value</c> к типу <c>value</c>.
    /// Флаг <c>Invert</c> меняет результат сравнения на обратный.
    /// Флаг <c>Hidden</c> скрывает элемент через <c>Hidden</c> вместо <c>Collapsed</c>.
    /// </remarks>
    public partial class EqualityToVisibilityConverter : System.Windows.Markup.MarkupExtension, IValueConverter
    {
        public object? Value { get; set; }
        public bool Hidden { get; set; }
        public bool Invert { get; set; }

        object IValueConverter.Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var compared = Convert.toType(Convert.getType(value), this.Value);
            if (compared == null)
            {
                return DependencyProperty.UnsetValue;
            }

            // Equal with Invert false, or unequal with Invert true, gives Visible; otherwise
            // Hidden or Collapsed per the Hidden flag.
            return object.Equals(compared.Value, value) != this.Invert ? Visibility.Visible : this.Hidden ? Visibility.Hidden : Visibility.Collapsed;
        }

        object IValueConverter.ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            object.Equals(value, Visibility.Visible) != this.Invert;
    }

    /// <summary>
    /// Возвращает <c>true</c>, когда <c>value</c> равно <c>Value</c>.
    /// При обратном преобразовании возвращает <c>Value</c> для <c>true</c>, иначе <c>Binding.DoNothing</c>.
    /// </summary>
    public partial class IsCheckedConverter : System.Windows.Markup.MarkupExtension, IValueConverter
    {
        public object? Value { get; set; }

        object IValueConverter.Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var compared = Convert.toType(Convert.getType(value), this.Value);
            if (compared == null)
            {
                // Returns false, not UnsetValue, so a Value that cannot be put into the bound
                // value's type leaves the control unchecked.
                return false;
            }

            return object.Equals(compared.Value, value);
        }

        object IValueConverter.ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only checking writes back; unchecking returns Binding.DoNothing, so in a group of
            // controls bound to one property only the newly checked one sets it.
            if (object.Equals(value, true))
            {
                var converted = Convert.toType(targetType, this.Value);
                return converted != null ? converted.Value : Binding.DoNothing;
            }
            return global::System.Windows.Data.Binding.DoNothing;
        }
    }

    /// <summary>Преобразует значение строки в видимость</summary>
    public partial class StringToVisibilityConverter : System.Windows.Markup.MarkupExtension, IValueConverter
    {
        public bool Hidden { get; set; }
        public bool Invert { get; set; }
        public StringEmptiness Comparison { get; set; }

        object IValueConverter.Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A value that toTypeCast cannot give as a string yields UnsetValue.
            var text = Convert.toTypeCast<string>(value);
            if (text == null)
            {
                return DependencyProperty.UnsetValue;
            }

            bool isEmpty;
            // Any unlisted Comparison value is handled like Null.
            switch (this.Comparison)
            {
                case StringEmptiness.Null:
                    isEmpty = string.Equals(text.Value, null);
                    break;
                case StringEmptiness.NullOrEmpty:
                    isEmpty = string.IsNullOrEmpty(text.Value);
                    break;
                case StringEmptiness.NullOrWhitespace:
                    isEmpty = string.IsNullOrWhiteSpace(text.Value);
                    break;
                default:
                    isEmpty = string.Equals(text.Value, null);
                    break;
            }

            // The element hides when emptiness differs from Invert: with NullOrWhitespace, Invert
            // false and text "  ", it is collapsed, or hidden if Hidden is set.
            if (isEmpty != this.Invert)
            {
                return this.Hidden ? Visibility.Hidden : Visibility.Collapsed;
            }
            return Visibility.Visible;
        }
    }

    /// <summary>Преобразует логическое значение в обратное</summary>
    public partial class InvertBoolConverter : MarkupExtension, IValueConverter
    {
        internal object invertValueAsBoolean(object value)
        {
            var flag = Convert.toTypeCast<bool>(value);
            // A value that cannot be read as a bool gives UnsetValue instead of false.
            return flag != null ? (object)!flag.Value : DependencyProperty.UnsetValue;
        }
    }

    /// <summary>Инвертирует отступы (Thickness)</summary>
    public partial class InvertThicknessConverter : MarkupExtension, IValueConverter
    {
        internal object invertValueAsThickness(object value)
        {
            var thickness = Convert.toTypeCast<Thickness>(value);
            if (thickness == null)
            {
                return DependencyProperty.UnsetValue;
            }

            var t = thickness.Value;
            // Each side is negated: (4, 0, 4, 2) becomes (-4, 0, -4, -2).
            return new Thickness(-t.Left, -t.Top, -t.Right, -t.Bottom);
        }
    }

    /// <summary>Преобразует строку к верхнему регистру.</summary>
    public partial class StringToUpperConverter : System.Windows.Markup.MarkupExtension, IValueConverter
    {
        object IValueConverter.Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Non-string values pass through unchanged; upper-casing uses the current culture.
            return value is string v ? (object)v.ToUpper() : value;
        }
    }
}
