using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace ALLATIA
{
  /// <summary>
  /// Base of the converters whose settings are dependency properties, so they can be bound
  /// (a Freezable in resources takes part in bindings). Converting back is not supported.
  /// </summary>
  public abstract class BiConverter : Freezable, IValueConverter
  {
    public abstract object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture);

    public virtual object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) =>
      throw new NotSupportedException();

    protected override Freezable CreateInstanceCore() => (Freezable)Activator.CreateInstance(GetType());
  }

  /// <summary>
  /// The multi-binding form of BiConverter.
  /// </summary>
  public abstract class BiMultiConverter : Freezable, IMultiValueConverter
  {
    public abstract object? Convert(object[] values, Type targetType, object? parameter, CultureInfo culture);

    public virtual object[] ConvertBack(object? value, Type[] targetTypes, object? parameter, CultureInfo culture) =>
      throw new NotSupportedException();

    protected override Freezable CreateInstanceCore() => (Freezable)Activator.CreateInstance(GetType());
  }
}
