/*
 * Window with an update button and an info button. URL is exposed for XAML binding through
 * DataContext. Closing this window sends a Close action to the main window, so closing it ends the
 * main window as well.
 */
using System;
using System.Windows;
using System.Diagnostics;
using static EltaRio.Basic;

using JalriTro;
using GalreTo;

namespace KeyMaker
{
    /// <summary>
    /// Interaction logic for RetiredWindow.xaml
    /// </summary>
    public partial class RetiredWindow : ThemedWindow
    {
        //-------------------------------------------------------------------------
        public string URL { get; }

        //-------------------------------------------------------------------------      
        public RetiredWindow(string infoURL)
        {
            URL = infoURL;
            InitializeComponent();
            // The window is its own DataContext, so XAML bindings read URL directly. URL is set
            // before InitializeComponent so the value is already there when the bindings are
            // created.
            DataContext = this;
            Icon = App.CurrentApplication.ApplicationIcon;
        }

        //-------------------------------------------------------------------------
        private void UpdateButton_Click(object sender, RoutedEventArgs e)
        {
            UpdateMgr.UpdateMenuClicked();
        }

        //-------------------------------------------------------------------------
        private void InfoButton_Click(object sender, RoutedEventArgs e)
        {
            // A null or empty URL makes the info button do nothing.
            if (!String.IsNullOrEmpty(URL))
            {
                // UseShellExecute is needed so the URL opens in the system's default handler
                // rather than being run as an executable.
                Process.Start(new ProcessStartInfo { FileName = URL, UseShellExecute = true });
            }
        }

        //-------------------------------------------------------------------------
        protected override void OnClosed(EventArgs e)
        {
            // Unconditional exit. Sub-windows not managed.
            NetMap.mainWindowIStore.Send(MainWindowAction.Close);
        }
    }
}
