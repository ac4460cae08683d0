using System;
using System.Runtime.InteropServices;
using System.Windows;

namespace ALLATIA;

[Serializable]
public class MainWindowView : GalreTo.ThemedUserControl
{
    internal Window parent;

    /// <summary>
    /// Holds one of the Architecture values, such as X64 or Arm64.
    /// </summary>
    internal Architecture OSArchitectureValue;

    /// <summary>
    /// Read-only; set only through the internal field.
    /// </summary>
    public Architecture OSArchitecture => this.OSArchitectureValue;
}
