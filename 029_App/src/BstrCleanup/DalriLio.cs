/*
 * Wraps BSTR and registry handling in reusable function objects and exposes read-only
 * device-management values. One function object zeroes and frees a BSTR pointer. The Intune class
 * forwards each property to a field of BstrCleanup.IntuneState, and two nested function objects
 * either open a subkey of ManagedDeviceKey by name or test a key's providerID value.
 * RetirementResponse holds a mutable record of version, retired flag, reason and info URL. Each
 * function object is used through its shared static Instance.
 */
namespace BstrCleanup {
internal static class BstrFreeHelpers {
[System.Serializable()]
internal sealed class ZeroFreeBstrFunc : Microsoft.FSharp.Core.FSharpFunc<System.IntPtr, Microsoft.FSharp.Core.Unit> {
/// <summary>
/// A zero pointer returns with no call, so Marshal.ZeroFreeBSTR only receives non-zero pointers.
/// The string memory is overwritten before it is freed. Unit is returned as null in both branches.
/// </summary>
public override Microsoft.FSharp.Core.Unit Invoke(System.IntPtr a) { if ((a != System.IntPtr.Zero)) {    System.Runtime.InteropServices.Marshal.ZeroFreeBSTR(a); return null;}else { return null;} }
[System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal ZeroFreeBstrFunc() {}
/// <summary>
/// The class holds no state, so one shared instance serves every caller.
/// </summary>
internal static readonly BstrCleanup.BstrFreeHelpers.ZeroFreeBstrFunc Instance = new BstrCleanup.BstrFreeHelpers.ZeroFreeBstrFunc();}
}}
namespace DalriLio {
using Microsoft.FSharp.Core;
using Microsoft.Win32;

[global::Microsoft.FSharp.Core.CompilationMappingAttribute((global::Microsoft.FSharp.Core.SourceConstructFlags.Module))]
public static class Intune
{
  /// <summary>
  /// Each access reads IntuneState.y directly. Nothing is computed or cached here.
  /// </summary>
  [global::Microsoft.FSharp.Core.CompilationMappingAttribute((global::Microsoft.FSharp.Core.SourceConstructFlags.Value))]
  public static FSharpOption<string> getIntuneManagedDeviceName
  {
    get
    { return BstrCleanup.IntuneState.y; }
  }
  [global::Microsoft.FSharp.Core.CompilationMappingAttribute((global::Microsoft.FSharp.Core.SourceConstructFlags.Value))]
  internal static Microsoft.Win32.RegistryKey ManagedDeviceKey
  {
    get
    { return BstrCleanup.IntuneState.z; }
  }
  [global::Microsoft.FSharp.Core.CompilationMappingAttribute((global::Microsoft.FSharp.Core.SourceConstructFlags.Value))]
  internal static global::Microsoft.FSharp.Core.FSharpOption<Microsoft.Win32.RegistryKey> ManagedDeviceKeyOption
  {
    get
    { return BstrCleanup.IntuneState.aa; }
  }
  [global::Microsoft.FSharp.Core.CompilationMappingAttribute((global::Microsoft.FSharp.Core.SourceConstructFlags.Value))]
  internal static string[] IntuneSubKeyNames
  {
    get
    { return BstrCleanup.IntuneState.ab; }
  }
  [global::Microsoft.FSharp.Core.CompilationMappingAttribute((global::Microsoft.FSharp.Core.SourceConstructFlags.Value))]
  internal static Microsoft.FSharp.Core.FSharpOption<Microsoft.Win32.RegistryKey> MdmServerKey
  {
    get
    { return BstrCleanup.IntuneState.ac; }
  }
[System.Serializable()]
internal sealed class ProviderIdMatcher : Microsoft.FSharp.Core.FSharpFunc<Microsoft.Win32.RegistryKey, bool> {
public override bool Invoke(Microsoft.Win32.RegistryKey regKey)
{
  // GetValue is called twice. A missing value maps to "", which never matches. Example: a string
  // "MS DM Server" gives true, and a DWORD 5 becomes "5" and gives false.
  string a = ((!Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<object>(regKey.GetValue("providerID"), null))
   ? regKey.GetValue("providerID").ToString()
   : "");
  // string.Equals on two strings is ordinal and case-sensitive, so "ms dm server" does not match.
  return string.Equals(a, "MS DM Server");
}
[System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal ProviderIdMatcher() {}
internal static readonly DalriLio.Intune.ProviderIdMatcher Instance = new DalriLio.Intune.ProviderIdMatcher();}
[System.Serializable()]
internal sealed class IntuneSubKeyOpener : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.Win32.RegistryKey> {
/// <summary>
/// ManagedDeviceKey must be non-null here. A name with no such subkey makes OpenSubKey return null.
/// </summary>
public override Microsoft.Win32.RegistryKey Invoke(string subName) { return DalriLio.Intune.ManagedDeviceKey.OpenSubKey(subName); }
[System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal IntuneSubKeyOpener() {}
internal static readonly DalriLio.Intune.IntuneSubKeyOpener Instance = new DalriLio.Intune.IntuneSubKeyOpener();}
}
  [Microsoft.FSharp.Core.CompilationMappingAttribute((global::Microsoft.FSharp.Core.SourceConstructFlags.Module))]public static class RetirementResponse
  {
    /// <summary>
    /// Each property reads or writes its backing field without validation, so a null Reason or
    /// InfoURL stays null.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute((global::Microsoft.FSharp.Core.SourceConstructFlags.ObjectType))][System.Serializable]public class RetirementInfo
    {internal int VersionValue;
    internal bool RetiredFlag;
    internal string ReasonText;
    internal string InfoUrlText;
    public int Version
    {
      get
      { return VersionValue; }
      set
      { VersionValue = value; }
    }
    public bool IsRetired
    {
      get
      { return RetiredFlag; }
      set
      { RetiredFlag = value; }
    }
    public string Reason
    {
      get
      { return ReasonText; }
      set
      { ReasonText = value; }
    }
    public string InfoURL
    {
      get
      { return InfoUrlText; }
      set
      { InfoUrlText = value; }
    }
    }
  }
}
