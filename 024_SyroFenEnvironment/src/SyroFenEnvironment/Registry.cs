using System;
using System.Globalization;
using Microsoft.FSharp.Core;
using Microsoft.Win32;
using EndPointVars = DorraFen.EndPointVars.EndPointVars;

namespace SyroFenEnvironment
{
  /// <summary>
  /// The service's update flags under HKLM\KeyMakerRegistry. Where the registry can't be had (off
  /// Windows) a read gives the absent value and a write is dropped.
  /// </summary>
  [CompilationMapping(SourceConstructFlags.Module)]
  public static class Registry
  {
    private static object read(string name)
    {
      try
      {
        using (RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(EndPointVars.KeyMakerRegistry))
          return key?.GetValue(name);
      }
      catch (Exception) { return null; }
    }

    public static bool updatesDisabled() => read("UpdatesDisabled") is int disabled && disabled != 0;

    public static FSharpOption<DateTime> nextUpdateTime() =>
      DateTime.TryParse(read("NextUpdateTime") as string, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out DateTime time) ? FSharpOption<DateTime>.Some(time) : null;

    /// <summary>None removes the value.</summary>
    public static void setNextUpdateTime(FSharpOption<DateTime> time)
    {
      try
      {
        using (RegistryKey key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(EndPointVars.KeyMakerRegistry))
        {
          if (time == null) key.DeleteValue("NextUpdateTime", false);
          else key.SetValue("NextUpdateTime", time.Value.ToString("o", CultureInfo.InvariantCulture));
        }
      }
      catch (Exception) { }
    }
  }
}
