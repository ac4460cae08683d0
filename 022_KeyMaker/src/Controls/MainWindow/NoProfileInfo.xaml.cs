/*
 * Panel with no Click of its own that shows a description and a theme-dependent image; ButtonTip
 * forwards to the element named Control. The theme subscription is added in the constructor, reset
 * to exactly one on Loaded, and removed on Unloaded. A panel that is unloaded and loaded again
 * therefore keeps reacting to Light changes without handling them twice.
 */
using GalreTo;
using System.ComponentModel;
using System.Windows;

namespace KeyMaker.Controls.MainWindow
{
    /// <summary>
    /// Interaction logic for NoProfileInfo.xaml
    /// </summary>
    public partial class NoProfileInfo : ThemedUserControl
    {
        [Category("Common")]
        public string LabelDescription { get; set; }
        [Category("Appearance")]
        public string ImageLight { get; set; }
        [Category("Appearance")]
        public string ImageDark { get; set; }
        [Category("Appearance")]
        public new object ButtonTip
        {
            get { return Control.ToolTip; }
            set { Control.ToolTip = value; }
        }


        /// <summary>
        /// Initializes a new instance of the NoProfileInfo class.
        /// </summary>
        public NoProfileInfo()
        {
            InitializeComponent();
            this.DataContext = this;

            GalreTo.Theme.Current.PropertyChanged += new PropertyChangedEventHandler(OnThemeChanged);
            // Hooked in code so the theme subscription is dropped whenever the panel leaves the
            // tree.
            this.Unloaded += ThemedUserControl_Unloaded;
        }

        ~NoProfileInfo()
        {
            GalreTo.Theme.Current.PropertyChanged -= new PropertyChangedEventHandler(OnThemeChanged);
        }

        /// <summary>
        /// Lowercases the key chosen by Light before the lookup. A null key or a missing entry is
        /// swallowed, and the image keeps its previous Source.
        /// </summary>
        protected void LoadImage()
        {
            try
            {
                if (GalreTo.Theme.Current.Light)
                {
                    ControlButtonImage.Source = App.CurrentApplication.ApplicationImages[ImageLight.ToLower()];
                }
                else
                {
                    ControlButtonImage.Source = App.CurrentApplication.ApplicationImages[ImageDark.ToLower()];
                }
            }
            catch { }

        }

        protected void OnThemeChanged(object source, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Light")
            {
                LoadImage();
            }
        }

        private void ThemedUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Removing first makes the add idempotent: delegates for the same method on the same
            // instance compare equal, so repeated loads never stack handlers.
            GalreTo.Theme.Current.PropertyChanged -= new PropertyChangedEventHandler(OnThemeChanged);
            GalreTo.Theme.Current.PropertyChanged += new PropertyChangedEventHandler(OnThemeChanged);
            LoadImage();
        }

        private void ThemedUserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            GalreTo.Theme.Current.PropertyChanged -= new PropertyChangedEventHandler(OnThemeChanged);
        }
    }
}
