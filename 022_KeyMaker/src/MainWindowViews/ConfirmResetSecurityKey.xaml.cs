/*
 * Shows the confirmation popup for a factory reset of the security key. Cancel only closes the
 * popup and moves focus back. Submit first closes the popup and then calls
 * ModernDL.FactoryResetKey. It shows an error or success toast depending on the result and finally
 * sends a DL2 cancel action. The static Current refers to the most recently constructed instance
 * until its Closed handler clears it.
 */
using JalriTro;
using KmLocalization;
using System;
using System.Windows;
using GalreTo;
using ALLATIA;
using static EltaRio.Notifications;
using Microsoft.FSharp.Core;
using Localization = KmLocalization.Localization;

namespace KeyMaker.MainWindowViews
{
    public partial class ConfirmResetSecurityKey : ThemedUserControl, IModalPopupContent
    {
        private IModalPopup _modalParent = null!;
        private string? _label;

        public static ConfirmResetSecurityKey? Current { get; private set; }
        public IModalPopup ModalParent
        {
            get => _modalParent;
            set => SetProperty(ref _modalParent, value);
        }

        public string? Label
        {
            get => _label;
            set => SetProperty(ref _label, value);
        }

        public ConfirmResetSecurityKey(string? label = null)
        {
            InitializeComponent();
            // The view is its own binding source, so the XAML reads Label and ModalParent straight
            // from these properties.
            this.DataContext = this;
            this.Label = label;
            Current = this;
        }

        private void ThemedWindow_Closed(object sender, EventArgs e)
        {
            Current = null;
        }

        private void Cancel_Clicked(object sender, RoutedEventArgs e)
        {
            NetMap.mainWindowIStore.Send(MainWindowAction.CloseModalPopup);
            FocusDirector.FocusElementByAction(ALLATIA.FocusAction.GotoPrevControl);
        }
        private void Submit_Clicked(object sender, RoutedEventArgs e)
        {
            NetMap.mainWindowIStore.Send(MainWindowAction.CloseModalPopup);
            var result = ModernDL.FactoryResetKey();
            // A non-null result is failure text, which is inserted into the localized failure
            // format. A null result means success, so the keys are fetched again through
            // GetKeysFromCore.
            if (result != null)
            {
                string failed = string.Format(Localization.wdl2FactoryResetKeyFailed, result);
                NetMap.toastIStore.Send(ToastAction.NewShowToast(Toast.NewError(failed)));
            }
            else
            {
                string success = Localization.wdl2FactoryResetKeySuccess;
                NetMap.toastIStore.Send(ToastAction.NewShowToast(Toast.NewSuccess(success)));
                ModernDL.GetKeysFromCore();
            }
            // Sent after the toast on both the success and failure paths, with no follow-up
            // main-window action.
            var dl2Cancel = DL2Action.NewCancel(FSharpOption<MainWindowAction>.None);
            NetMap.dl2IStore.Send(dl2Cancel);
        }
    }
}
