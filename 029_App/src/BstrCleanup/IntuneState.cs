namespace BstrCleanup {
using Microsoft.FSharp.Core;
using Microsoft.Win32;

/// <summary>
/// The values of module DalriLio.Intune, computed once in their order: the Enrollments key, its
/// subkeys, the first enrollment whose providerID is "MS DM Server", and the device name that its
/// DMClient key holds.
/// </summary>
internal static class IntuneState {
  internal static readonly RegistryKey z = OpenEnrollments();
  internal static readonly FSharpOption<RegistryKey> aa = z != null ? FSharpOption<RegistryKey>.Some(z) : null;
  internal static readonly string[] ab = aa != null ? z.GetSubKeyNames() : new string[0];
  internal static readonly FSharpOption<RegistryKey> ac = FindMdmServerKey();
  internal static readonly FSharpOption<string> y = ReadDeviceName();

  private static RegistryKey OpenEnrollments() {
    try { return Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Enrollments"); }
    catch (System.PlatformNotSupportedException) { return null; }
  }

  private static FSharpOption<RegistryKey> FindMdmServerKey() {
    foreach (string name in ab) {
      RegistryKey key = DalriLio.Intune.IntuneSubKeyOpener.Instance.Invoke(name);
      if (key != null && DalriLio.Intune.ProviderIdMatcher.Instance.Invoke(key)) { return FSharpOption<RegistryKey>.Some(key); }
    }
    return null;
  }

  private static FSharpOption<string> ReadDeviceName() {
    if (ac == null) { return null; }
    using RegistryKey client = ac.Value.OpenSubKey(@"DMClient\MS DM Server");
    object name = client?.GetValue("EntDeviceName");
    return name is string s ? FSharpOption<string>.Some(s) : null;
  }
}
}
