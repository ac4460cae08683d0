/*
 * Main-window page shown while there are no profiles. Its buttons open the platforms view or the
 * add-profile page. Once profiles exist, it sends a navigate action for the Profiles page to the
 * main-window store.
 */
using ALLATIA;
using KmLocalization;
using JalriTro;
using System.Windows;

namespace KeyMaker.MainWindowViews
{
    public partial class NoProfilesView : MainWindowView
    {
        public NoProfilesView(MainWindow parent) : base(parent)
        {
            InitializeComponent();
            DataContext = this;
        }

        public override void OnProfilesUpdated()
        {
            // The page only navigates once the parent window reports profiles, so it stays in
            // place while the list is still empty.
            if ((ParentWindow as MainWindow).HasProfiles)
            {
                NetMap.mainWindowIStore.Send(MainWindowAction.NewNavigate(MainWindowPage.Profiles));
            }
        }

        /// <summary>
        /// Both handlers are left empty.
        /// </summary>
        private void ThemedUserControl_Loaded(object sender, RoutedEventArgs e) { }
        private void ThemedUserControl_Unloaded(object sender, RoutedEventArgs e) { }

        private void ViewPlatforms_Click(object sender, RoutedEventArgs e)
        {
            (ParentWindow as MainWindow).OnViewPlatforms();
        }

        private void AddProfile_Clicked(object sender, RoutedEventArgs e)
        {
            NetMap.mainWindowIStore.Send(MainWindowAction.NewNavigate(MainWindowPage.AddProfile));
        }
    }
}
