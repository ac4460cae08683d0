using ALLATIA;
using KmLocalization;
using JalriTro;
using System.Windows;

namespace KeyMaker.MainWindowViews
{
    public partial class RegisterProfileView : MainWindowView
    {
        /// <summary>
        /// The view is its own DataContext, so bindings in its markup resolve against members of
        /// this class.
        /// </summary>
        public RegisterProfileView(MainWindow parent) : base(parent)
        {
            InitializeComponent();
            DataContext = this;
        }

        private void ThemedUserControl_Loaded(object sender, RoutedEventArgs e) { }
        private void ThemedUserControl_Unloaded(object sender, RoutedEventArgs e) { }

        /// <summary>
        /// Platform listing is handled by the main window; this view only forwards the click.
        /// </summary>
        private void ViewPlatforms_Click(object sender, RoutedEventArgs e)
        {
            (ParentWindow as MainWindow).OnViewPlatforms();
        }

        private void RegisterProfile_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Get rid of this user control and go back to the no-profiles/profiles view.
        /// </summary>
        private void Cancel_Clicked(object sender, RoutedEventArgs e)
        {
            // Navigation goes through the main window store rather than swapping views directly,
            // so the store decides which home page applies.
            NetMap.mainWindowIStore.Send(MainWindowAction.NavigateHome);
        }

        /// <summary>
        /// Get rid of this user control and navigate back to add-profile mode.
        /// </summary>
        private void Back_Clicked(object sender, RoutedEventArgs e)
        {
            NetMap.mainWindowIStore.Send(MainWindowAction.NewNavigate(MainWindowPage.AddProfile));
        }
    }
}
