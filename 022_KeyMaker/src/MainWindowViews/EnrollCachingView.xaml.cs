namespace KeyMaker.MainWindowViews
{
    using ALLATIA;
    using Localization = KmLocalization.Localization;

    /// <summary>
    /// Shown while the enrolled credential is cached; the store goes on to the success or caching
    /// error page when caching ends.
    /// </summary>
    public partial class EnrollCachingView : MainWindowView
    {
        public EnrollCachingView(MainWindow parent) : base(parent)
        {
            this.InitializeComponent();
            this.DataContext = this;
            this.LabelInProgress.Text = Localization.enrollmentCredCacheInProgress;
            this.LabelInProgress2.Text = Localization.enrollmentCredCacheInProgress2;
        }
    }
}
