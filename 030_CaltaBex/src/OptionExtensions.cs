using System;

namespace Microsoft.FSharp.Core
{
  /// <summary>
  /// Option.map and Option.defaultValue as C# extensions on FSharpOption, where C# callers use them. None is null.
  /// </summary>
  public static class FSharpOptionExtensions
  {
    public static FSharpOption<U> Map<T, U>(this FSharpOption<T> option, Func<T, U> mapping)
    {
      return option == null ? null : FSharpOption<U>.Some(mapping(option.Value));
    }

    public static T DefaultValue<T>(this FSharpOption<T> option, T defaultValue)
    {
      return option == null ? defaultValue : option.Value;
    }
  }
}
