/*
 * Card shown during a profile export. Its cancel button stops the export through the core client
 * taken from the parent's main window, then returns the parent profiles view to profile mode.
 */
using CoreClient = KeyMaker.CoreClient;
using System.Windows;

namespace KeyMaker.MainWindowViews.ProfileViews
{
    public partial class ExportProgressView : CardView
    {
        CoreClient _rustClient;

        public ExportProgressView(ProfilesView parent) : base(parent)
        {
            InitializeComponent();
            DataContext = this;

            _rustClient = (parent.ParentWindow as MainWindow).CoreClient;
        }

        void Export_Cancel(object sender, RoutedEventArgs e)
        {
            _rustClient.CancelExportProfiles();
            // This undoes the mode switch that Profile_Export makes just before it starts the
            // export.
            ParentView.Mode = ProfilesView.ViewMode.Profile;
        }
    }
}
