/*
 * Turns a BindingBase into the value it provides through the converter's serviceProvider; any
 * other data comes back unchanged.
 */
using System.Windows.Data;
using ALLATIA;

namespace App.Behaviors
{
  internal static class ConverterHelpers
  {
    internal static object ResolveBinding(EqualityConverter converter, object data)
    {
      if (data is BindingBase binding)
      {
        return binding.ProvideValue(converter.serviceProvider);
      }

      return data;
    }
  }
}
