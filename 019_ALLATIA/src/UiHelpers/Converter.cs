/*
 * WPF value converters that are also markup extensions. They extract a substring, pick a format
 * string from a count and fill it from one or more bound values, group a digit string with dashes,
 * and render text as a QR code image. Each converter depends only on its own settable properties.
 * The two plural converters turn any exception into UnsetValue instead of letting it escape into
 * the binding.
 */
namespace UiHelpers;

using System;
using System.Windows.Markup;
using CaltaBex;
using Microsoft.FSharp.Core;
using ZXing.Common;

[Serializable]
public partial class SubstringConverter : MarkupExtension, System.Windows.Data.IValueConverter
{
    public int Index { get; set; }
    public int Count { get; set; }

    object System.Windows.Data.IValueConverter.Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        if (value is string text)
        {
            // An Index at or past the end yields null, and Count is clamped to the remaining
            // length, so Index 2 and Count 10 on "abcdef" return "cdef".
            if (this.Index < text.Length)
            {
                var count = Math.Min(this.Count, text.Length - this.Index);
                return text.Substring(this.Index, count);
            }

            return null;
        }

        // Non-string input, including null, passes through unchanged.
        return value;
    }
}

[Serializable]
public partial class PluralConverter : MarkupExtension, System.Windows.Data.IValueConverter
{
    /// <summary>
    /// Maps the numeric count to a composite format string, for example 1 to "{0} item" and 5 to
    /// "{0} items".
    /// </summary>
    public Func<decimal, string> Key { get; set; }

    object System.Windows.Data.IValueConverter.Convert(object value,
                                                       System.Type targetType, object parameter,
                                                       System.Globalization.CultureInfo culture)
    {
        try
        {
            var key = this.Key;
            if (key == null)
            {
                return null;
            }

            // The number is only used to choose the format. The original value, not the decimal,
            // fills {0}, and the text is formatted with the current culture, not the invariant one
            // used for parsing.
            var number = Convert.ToDecimal(value, System.Globalization.CultureInfo.InvariantCulture);
            var format = key(number);
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, format, value);
        }
        catch (System.Exception)
        {
            // Non-numeric input, a malformed format string or a throwing Key all end here.
            // Returning UnsetValue makes the binding use its fallback value.
            return System.Windows.DependencyProperty.UnsetValue;
        }
    }
}

[Serializable]
public partial class PluralMultiConverter : MarkupExtension, System.Windows.Data.IMultiValueConverter
{
    public Func<decimal, string> Key { get; set; }
    public int CountIndex { get; set; }

    object System.Windows.Data.IMultiValueConverter.Convert(object[] values,
                                                            System.Type targetType,
                                                            object parameter,
                                                            System.Globalization.CultureInfo culture)
    {
        try
        {
            var key = this.Key;
            if (key == null)
            {
                return null;
            }

            // CountIndex picks which bound value drives the choice; an index out of range is
            // caught below.
            var number = Convert.ToDecimal(values[this.CountIndex],
                                           System.Globalization.CultureInfo.InvariantCulture);
            var format = key(number);
            // The whole array becomes the format arguments, so the format string can use any bound
            // value as {0}, {1} and so on.
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, format, values);
        }
        catch (System.Exception)
        {
            return System.Windows.DependencyProperty.UnsetValue;
        }
    }
}

[Serializable]
public partial class DigitCodeConverter : MarkupExtension, System.Windows.Data.IValueConverter
{
    object System.Windows.Data.IValueConverter.Convert(object value, System.Type targetType, object parameter,
                                                       System.Globalization.CultureInfo culture)
    {
        var rslt = value as string;
        // Strings of nine or more characters split 3-3-rest, so "123456789" gives "123-456-789"
        // and "1234567890" gives "123-456-7890". Shorter, blank or non-string input gives an empty
        // string.
        return rslt is string s && !string.IsNullOrWhiteSpace(s) && s.Length >= 9
            ? string.Join("-", s.Substring(0, 3), s.Substring(3, 3), s.Substring(6))
            : string.Empty;
    }
}

[Serializable]
public partial class QRCodeConverter : MarkupExtension, System.Windows.Data.IValueConverter
{
    public int Width { get; set; }
    public int Height { get; set; }
    public int Margin { get; set; }

    object System.Windows.Data.IValueConverter.Convert(object value, System.Type targetType, object parameter,
                                                       System.Globalization.CultureInfo culture)
    {
        if (value is string text)
        {
            // Width, Height and Margin go straight into the ZXing encoding options, and the writer
            // renders the text into a System.Drawing bitmap.
            var writer = new ZXing.Windows.Compatibility.BarcodeWriter
            {
                Format = ZXing.BarcodeFormat.QR_CODE,
                Options = new EncodingOptions
                {
                    Width = this.Width,
                    Height = this.Height,
                    Margin = this.Margin
                }
            };
            using var image = writer.Write(text);

            // GetHbitmap allocates a GDI handle that the garbage collector does not track.
            // CreateBitmapSourceFromHBitmap copies the pixels out of it, so the finally block can
            // pass the handle to Win32.DeleteObject right after.
            var hbitmap = image.GetHbitmap();
            try
            {
                return System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(hbitmap,
                    nint.Zero, System.Windows.Int32Rect.Empty,
                    System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());
            }
            finally
            {
#pragma warning disable CA1806
                Win32.DeleteObject(hbitmap);
#pragma warning restore CA1806
            }
        }

        // Non-string input, including null, produces no image.
        return null;
    }
}
