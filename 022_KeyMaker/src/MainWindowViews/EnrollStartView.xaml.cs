namespace KeyMaker.MainWindowViews
{
    using System.Windows;
    using ALLATIA;
    using JalriTro;
    using Localization = KmLocalization.Localization;

    /// <summary>
    /// Shown while a desktop-login enrollment begins and the user is validated; the store moves on
    /// to the fingerprint or PIN page by itself, so the user can only cancel here.
    /// </summary>
    public partial class EnrollStartView : MainWindowView
    {
        public EnrollStartView(MainWindow parent) : base(parent)
        {
            this.InitializeComponent();
            this.DataContext = this;
            this.LabelInitializing.Text = Localization.enrollmentInitializing;
            this.ButtonCancel.Content = Localization.flowDLCancel;
        }

        private void Cancel_Clicked(object sender, RoutedEventArgs e)
        {
            NetMap.DesktopLoginIStore.Send(DLAction.Cancel);
        }
    }
}
