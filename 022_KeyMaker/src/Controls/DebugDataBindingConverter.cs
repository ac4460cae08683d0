/*
 * Value converter for debugging data bindings: it breaks into the attached debugger on every
 * conversion in either direction and returns the value unchanged, so adding it to a binding does
 * not change what is shown.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace KeyMaker.Controls
{
    /// <summary>
    /// For debugging databinding issues in the solution.
    /// </summary>
    public class DebugDataBindingConverter : IValueConverter
    {
        public object Convert(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            System.Diagnostics.Debugger.Break();
            return value;
        }

        public object ConvertBack(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            System.Diagnostics.Debugger.Break();
            return value;
        }
    }
}
