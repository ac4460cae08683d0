using System;
using System.Linq;
using System.Windows;
using ALLATIA;
using JalriTro;
using Localization = KmLocalization.Localization;
using Microsoft.FSharp.Core;

namespace KeyMaker.MainWindowViews
{
    /// <summary>
    /// Asks for one security key. As soon as exactly one key is in the DL2 key map the key's page
    /// opens; with several keys the user is asked to leave only one.
    /// </summary>
    public partial class InsertSecurityKeyView : MainWindowView
    {
        private IDisposable _Subscription = null;

        public InsertSecurityKeyView(MainWindow parent) : base(parent)
        {
            InitializeComponent();
            DataContext = this;
            ButtonBack.Content = Localization.wdl2GoBack;
        }

        private void ThemedUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            _Subscription = NetMap.dl2IStore.SubscribeSkippingRepeats(OnKeysChanged);
        }

        private void ThemedUserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            _Subscription?.Dispose();
            _Subscription = null;
        }

        private void OnKeysChanged(DL2State state)
        {
            int count = state.Keys.Count;
            // With one key the view moves on to its page; with zero or several keys only the text
            // changes, and the view waits for the next state.
            if (count == 1)
            {
                NetMap.mainWindowIStore.Send(MainWindowAction.NewNavigate(MainWindowPage.SecurityKeyInfo));
            }
            else if (count > 1)
            {
                LabelTitle.Text = Localization.wdl2MultipleKeysTitle;
                LabelSubtitle.Text = Localization.wdl2MultipleKeysSubtitle;
            }
            else
            {
                LabelTitle.Text = Localization.wdl2PlugInKey;
                LabelSubtitle.Text = Localization.wdl2KeepKeyPluggedIn;
            }
        }

        private void GoBack_Clicked(object sender, RoutedEventArgs e)
        {
            // Going back cancels DL2 with no follow-up main-window action.
            NetMap.dl2IStore.Send(DL2Action.NewCancel(FSharpOption<MainWindowAction>.None));
        }
    }
}
