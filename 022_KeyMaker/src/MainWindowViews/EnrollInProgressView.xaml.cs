/*
 * A placeholder view for enrollment in progress. It builds its XAML content and sets itself as the
 * binding source, and its load and unload handlers do nothing.
 */
namespace KeyMaker.MainWindowViews
{
    using ALLATIA;
    using Microsoft.FSharp.Core;
    using System.Windows;

    public partial class EnrollInProgressView : MainWindowView
    {
        public EnrollInProgressView(MainWindow parent) : base(parent)
        {
            this.InitializeComponent();
            this.DataContext = this;
        }

        private void ThemedUserControl_Loaded(object sender, RoutedEventArgs e)
        {

        }

        private void ThemedUserControl_Unloaded(object sender, RoutedEventArgs e)
        {

        }
    }
}
