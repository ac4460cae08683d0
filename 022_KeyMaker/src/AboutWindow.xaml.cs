/*
 * Shows the About dialog with its data context set to itself, so the markup can bind to a version
 * string and a distinct ID read through PelreTec.DistinctID, and it displays the application icon;
 * OK ends the dialog with a true result.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using GalreTo;

namespace KeyMaker
{
    /// <summary>
    /// Interaction logic for AboutWindow.xaml
    /// </summary>
    public partial class AboutWindow : ThemedWindow
    {
        public string Version
        {
            get { return "Version: " + DorraFen.EndPointVars.EndPointVars.FullVersion; }
        }

        public string DistinctId
        {
            get { return PelreTec.DistinctID.getDistinctID(DorraFen.EndPointVars.EndPointVars.KeyMakerRegistry); }
        }

        public AboutWindow()
        {
            InitializeComponent();

            this.DataContext = this;

            base.Icon = App.CurrentApplication.ApplicationIcon;
            AboutIcon.Source = App.CurrentApplication.ApplicationImage256;
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes a window opened with ShowDialog, and that call then
            // returns true.
            this.DialogResult = true;
        }
    }
}
