/*
 * Offers three ways forward for an import: start a QR-code import, type a code by hand, or close
 * and go back to the home page.
 */
using GalreTo;
using ALLATIA;
using ALLATIA.WinApp;
using ALLATIA.WinApp.Md;
using CoreClient.Logic;
using JalriTro;

namespace KeyMaker.MainWindowViews
{
    public partial class ImportDecisionView : MainWindowView
    {
        public ImportDecisionView(MainWindow parent) : base(parent)
        {
            InitializeComponent();
            DataContext = this;
        }
        private void GenerateQRCode_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Only starts the import in the store; this handler does no navigation or focus change
            // itself.
            NetMap.importCredentialsIStore.Send(ImportCredentialsAction.StartImportV3);
        }
        private void InputToken_Click(object sender, System.Windows.RoutedEventArgs e) 
        {
            NetMap.mainWindowIStore.Send(MainWindowAction.NewNavigate(MainWindowPage.ImportCode));
            FocusDirector.FocusElementByAction(FocusAction.Load);        
        }
        private void Close_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            NetMap.mainWindowIStore.Send(MainWindowAction.NavigateHome);
            FocusDirector.FocusElementByAction(FocusAction.Load);
        }
    }
}
