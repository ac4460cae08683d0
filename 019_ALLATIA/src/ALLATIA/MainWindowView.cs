using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;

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

    public MainWindowView(Window parent)
    {
        this.parent = parent;
        OSArchitectureValue = RuntimeInformation.OSArchitecture;
    }

    /// <summary>
    /// The window that shows this view.
    /// </summary>
    public Window ParentWindow => parent;

    /// <summary>
    /// Text typed while the window has this view; ignored unless a view overrides it.
    /// </summary>
    public virtual void OnWindowTextInput(TextCompositionEventArgs e) { }

    public virtual void OnProfilesUpdated() { }

    public virtual void OnSelectProfile(CaltaBex.Profile profile) { }

    public virtual void OnSelectProfileHandle(string handle) { }

    /// <summary>
    /// A dialog this view opened has closed.
    /// </summary>
    public virtual void OnCloseDialog(GalreTo.ThemedUserControl dialog) { }

    /// <summary>
    /// Asked before the window closes; false keeps it open.
    /// </summary>
    public virtual bool OnPreCloseDialog(MainWindowView view) => true;
}
