/*
 * Confirms a passkey export in a modal popup. Confirm reads the two values carried by the current
 * ExportPasskeyConfirm popup state and sends them to the export credential store, then closes the
 * popup. Cancel closes the popup and navigates home. Current tracks the newest instance until its
 * Closed handler runs.
 */
using System;
using System.Windows;
using GalreTo;
using ALLATIA;
using JalriTro;

namespace KeyMaker.MainWindowViews
{
    public partial class ExportConfirmDialog : ThemedUserControl, IModalPopupContent
    {
        private IModalPopup _modalParent = null!;

        public static ExportConfirmDialog? Current { get; private set; }
        public IModalPopup ModalParent
        {
            get => _modalParent;
            set => SetProperty(ref _modalParent, value);
        }

        public ExportConfirmDialog()
        {
            InitializeComponent();
            this.DataContext = this;
            Current = this;
        }

        private void ConfirmExport_Click(object sender, RoutedEventArgs e)
        {

            // The popup state is read before CloseModalPopup is sent. If the popup is not an
            // ExportPasskeyConfirm, no export starts and the dialog only closes.
            if (NetMap.mainWindowIStore.State.Item1.Popup.Value is ModalPopup.ExportPasskeyConfirm confirm)
            {
                NetMap.exportCredentialIStore.Send(ExportCredentialAction.NewNavigateExportV3(confirm.Item1, confirm.Item2));
            }
            NetMap.mainWindowIStore.Send(MainWindowAction.CloseModalPopup);
        }

        private void CancelExport_Click(object sender, RoutedEventArgs e)
        {
            NetMap.mainWindowIStore.Send(MainWindowAction.CloseModalPopup);
            NetMap.mainWindowIStore.Send(MainWindowAction.NavigateHome);
        }

        private void ThemedWindow_Closed(object sender, EventArgs e)
        {
            Current = null;
        }
    }
}
