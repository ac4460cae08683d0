namespace KeyMaker.MainWindowViews
{
    using System;
    using System.Windows;
    using ALLATIA;
    using JalriTro;
    using Localization = KmLocalization.Localization;

    /// <summary>
    /// First-run page: walks through the onboarding steps kept in the main window store and leads
    /// to importing a passkey (code) or registering one in the browser.
    /// </summary>
    public partial class OnboardingView : MainWindowView
    {
        private IDisposable _Subscription;

        public OnboardingView(MainWindow parent) : base(parent)
        {
            this.InitializeComponent();
            this.DataContext = this;
            this.ButtonBack.Content = Localization.onboardingViewBack;
            this.ButtonNext.Content = Localization.onboardingViewNext;
            this.ButtonContinueInBrowser.Content = Localization.onboardingViewContinueInBrowser;
            this.ButtonHaveCode.Content = Localization.onboardingViewHaveRegistrationCode;
        }

        private void ThemedUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            this._Subscription = NetMap.mainWindowIStore.SubscribeSkippingRepeats(state => this.ShowStep(state.Item1.Onboarding.step));
        }

        private void ThemedUserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            this._Subscription?.Dispose();
        }

        private void ShowStep(OnboardingStep step)
        {
            if (step.IsIntroduction)
            {
                this.LabelTitle.Text = Localization.onboardingViewGetStarted;
                this.LabelDescription.Text = Localization.onboardingViewSelectViewIntro;
            }
            else if (step.IsNewToBI)
            {
                this.LabelTitle.Text = Localization.onboardingViewNewToBI;
                this.LabelDescription.Text = Localization.onboardingViewPasskeyKeeperDesc;
            }
            else
            {
                this.LabelTitle.Text = Localization.onboardingViewSecureAccountTitle;
                this.LabelDescription.Text = Localization.onboardingViewSecureAccountDescription;
            }
            // Back is offered after the first step; the last step ends with the two ways to get a
            // passkey instead of Next.
            this.ButtonBack.Visibility = step.IsIntroduction ? Visibility.Collapsed : Visibility.Visible;
            this.ButtonNext.Visibility = step.IsSecureAccounts ? Visibility.Collapsed : Visibility.Visible;
            this.ButtonContinueInBrowser.Visibility = step.IsSecureAccounts ? Visibility.Visible : Visibility.Collapsed;
            this.ButtonHaveCode.Visibility = step.IsSecureAccounts ? Visibility.Visible : Visibility.Collapsed;
        }

        private void Back_Clicked(object sender, RoutedEventArgs e)
        {
            NetMap.mainWindowIStore.Send(MainWindowAction.NewOnboarding(OnboardingAction.GoBack));
        }

        private void Next_Clicked(object sender, RoutedEventArgs e)
        {
            NetMap.mainWindowIStore.Send(MainWindowAction.NewOnboarding(OnboardingAction.GoNext));
        }

        private void ContinueInBrowser_Clicked(object sender, RoutedEventArgs e)
        {
            MainWindow.Current?.OnViewPlatforms();
        }

        /// <summary>
        /// Onboarding is done once the user goes on to enter a code: it is marked to be skipped
        /// and the import page opens.
        /// </summary>
        private void HaveCode_Clicked(object sender, RoutedEventArgs e)
        {
            NetMap.mainWindowIStore.Send(MainWindowAction.NewOnboarding(OnboardingAction.NewSetSkip(true)));
            NetMap.mainWindowIStore.Send(MainWindowAction.NewNavigate(MainWindowPage.ImportCode));
            FocusDirector.FocusElementByAction(FocusAction.Load);
        }
    }
}
