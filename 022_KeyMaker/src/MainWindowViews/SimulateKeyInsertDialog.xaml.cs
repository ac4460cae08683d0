using System;
using System.Windows;
using GalreTo;
using JalriTro;
using CoreBridge;

namespace KeyMaker.MainWindowViews
{
    /// <summary>
    /// Developer dialog (DeveloperMenu "Simulate Key Inserted (Custom)"): adds a security key with
    /// the given serial number, UPN and modifiable flag to the DL2 key map, as an inserted key would.
    /// </summary>
    public partial class SimulateKeyInsertDialog : ThemedUserControl, IModalPopupContent
    {
        private IModalPopup? _modalParent;

        public IModalPopup? ModalParent
        {
            get => _modalParent;
            set => SetProperty(ref _modalParent, value);
        }

        public string SerialNumber { get; set; } = Guid.NewGuid().ToString();
        public string Upn { get; set; } = "";
        public bool Modifiable { get; set; } = true;

        public SimulateKeyInsertDialog()
        {
            InitializeComponent();
            DataContext = this;
        }

        private void Insert_Click(object sender, RoutedEventArgs e)
        {
            PivSecurityKeyData keyData = ModernDL.CreateSecurityKeyData(SerialNumber, Upn, Modifiable);
            NetMap.dl2IStore.Send(DL2Action.NewAddKeyData(SerialNumber, keyData));
            NetMap.mainWindowIStore.Send(MainWindowAction.CloseModalPopup);
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            NetMap.mainWindowIStore.Send(MainWindowAction.CloseModalPopup);
        }
    }
}
