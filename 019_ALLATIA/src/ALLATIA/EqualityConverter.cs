using System;
using System.Data;
using System.Linq;
using System.Windows;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace ALLATIA
{
  /// <summary>
  /// Represents a converter used on multi bindings to check if all supplied
  /// values are equal. `ConverterParameter` must be set 
  /// to represent a fallback value.
  /// </summary>
  public class AllEqualMultiConverter : BiMultiConverter
  {
    #region ConverterParameter

    public static readonly DependencyProperty ConverterParameterProperty =
      DependencyProperty.Register(
        nameof (ConverterParameter),
        typeof (object),
        typeof (AllEqualMultiConverter),
        new FrameworkPropertyMetadata(
          null,
          FrameworkPropertyMetadataOptions.AffectsMeasure
        ));

    /// <summary>
    /// Indicates an alternate parameter that is passed to the handler.
    /// This is a dependency property.
    /// </summary>
    public Object ConverterParameter
    {
      get => GetValue(ConverterParameterProperty);
      set => SetValue(ConverterParameterProperty, value);
    }

    #endregion

    public override object? Convert(
      object[] values,
      Type targetType,
      object? parameter,
      System.Globalization.CultureInfo culture)
    {

      // Each value is compared with values[0] through object.Equals, so two nulls count as equal.
      // An empty array produces an empty result, which leads to the fallback.
      var filterResult = values.Length > 0
        ? values.Where(v => Equals(values[0], v)).ToArray()
        : Array.Empty<object>();
      
      // Example: values {3, 3, 3} returns 3, while {3, 4, 3} or an empty array returns
      // ConverterParameter.
      return (filterResult.Length > 0 && filterResult.Length == values.Length)
        ? values[0]
        : ConverterParameter;
    }
  }

  /// <summary>
  /// A converter that returns whether the value passed to Convert
  /// equals `ConverterParameter`.
  /// </summary>
  public partial class EqualityConverter : BiConverter
  {
    #region ConverterParameter

    public static readonly DependencyProperty ConverterParameterProperty =
      DependencyProperty.Register(
        nameof (ConverterParameter),
        typeof (object),
        typeof (EqualityConverter),
        new FrameworkPropertyMetadata(
          null,
          FrameworkPropertyMetadataOptions.AffectsMeasure
        ));

    /// <summary>
    /// Indicates an alternate parameter that is passed to the handler.
    /// This is a dependency property.
    /// </summary>
    public Object ConverterParameter
    {
      get => GetValue(ConverterParameterProperty);
      set => SetValue(ConverterParameterProperty, value);
    }

    #endregion

    #nullable enable
    /// <summary>
    /// A null value always returns false, even when ConverterParameter is null, because the
    /// comparison uses value's own Equals.
    /// </summary>
    public override object? Convert(
      Object? value,
      Type targetType,
      Object? parameter,
      System.Globalization.CultureInfo culture) =>
      value?.Equals(ConverterParameter) ?? false;
  }
}
