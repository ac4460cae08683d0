namespace App.Interop;

using System;

using global::System.Collections.Generic;
using global::System.Runtime.InteropServices;
using Microsoft.FSharp.Core;

internal static class BstrCleanup {
  [Serializable]
  internal sealed class BstrFreer : FSharpFunc<IntPtr, Unit> {
    internal BstrFreer() {
    }

    public override Unit Invoke(IntPtr bstr) {
      // Zero handle is skipped, so cleanup can run on an empty or never-allocated BSTR without
      // calling into Marshal.
      if (bstr != IntPtr.Zero) {
        // Overwrites the string's memory with zeros before freeing it.
        Marshal.ZeroFreeBSTR(bstr);
        return null;
      }
      return null;
    }

    internal static readonly BstrFreer Instance = new BstrFreer();
  }
}
