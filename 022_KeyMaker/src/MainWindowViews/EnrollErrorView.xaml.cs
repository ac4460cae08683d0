/*
 * Shows an enrollment error. While the view is loaded, it subscribes to the desktop login store
 * and copies any error text into ErrorMessage. The subscription is disposed on unload, and the
 * button sends Cancel.
 */
namespace KeyMaker.MainWindowViews
{
    using ALLATIA;
    using JalriTro;
    using Microsoft.FSharp.Core;
    using System;
    using System.Windows;
    using System.Windows.Controls;

    public partial class EnrollErrorView : MainWindowView
    {
        private IDisposable _Subscription;

        public EnrollErrorView(MainWindow parent) : base(parent)
        {
            this.InitializeComponent();
            this.DataContext = this;
        }

        private void ThemedUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            this._Subscription = NetMap.DesktopLoginIStore.Subscribe(
                state =>
                {
                    // A state with no error leaves the text that was shown before.
                    if(FSharpOption<String>.get_IsSome(state.EnrollState.Error))
                    {
                        this.ErrorMessage.Text = state.EnrollState.Error.Value;
                    }
                });
        }

        private void ThemedUserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            // The null-conditional covers an unload that happens with no subscription made.
            this._Subscription?.Dispose();
        }

        private void IconTextButton_Click(object sender, RoutedEventArgs e)
        {
            NetMap.DesktopLoginIStore.Send(DLAction.Cancel);
        }
    }
}
