/*
 * A progress card whose only action, Cancel, sends CancelExportV3 to the export store. Its load
 * and unload handlers forward to the base class so the selection subscription lasts only while the
 * card is loaded.
 */
using DalriLio;
using JalriTro;
using System.Windows;

namespace KeyMaker.MainWindowViews.CredentialViews
{
    public partial class ExportV3ProgressView : CardView
    {
        public ExportV3ProgressView(CredentialsView parent) : base(parent)
        {
            InitializeComponent();

            DataContext = this;
        }
        private void Export_Cancel(object sender, RoutedEventArgs e)
        {
            NetMap.exportCredentialIStore.Send(ExportCredentialAction.CancelExportV3);
        }

        private void CardView_Loaded(object sender, RoutedEventArgs e)
        {
            OnLoaded();
        }
        private void CardView_Unloaded(object sender, RoutedEventArgs e)
        {
            OnUnloaded();
        }
    }
}
