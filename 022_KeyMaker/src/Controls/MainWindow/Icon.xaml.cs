/*
 * Displays one of two named images depending on whether the application theme is light, and swaps
 * it when the theme's Light property changes. The image is fetched by lowercased name from the
 * application's shared image collection. If the name for the active theme is missing, the image is
 * cleared; any failure during the lookup is swallowed, leaving the previous image. The theme
 * subscription is added in the constructor, removed on Unloaded and re-added on Loaded.
 */
using System.ComponentModel;
using System.Windows;

using GalreTo;

namespace KeyMaker.Controls.MainWindow
{
    /// <summary>
    /// Interaction logic for Icon.xaml
    /// </summary>
    public partial class Icon : ThemedUserControl
    {
        #region Public Variables

        private string _ImageLight;
        [Category("Appearance")]
        public string ImageLight
        {
            get
            {
                return _ImageLight;
            }
            set
            {
                // Reloads at once, even if the dark theme is active and this name is not the one
                // being shown.
                _ImageLight = value;
                LoadImage();
                NotifyPropertyChanged("ImageLight");
            }
        }

        private string _ImageDark;
        [Category("Appearance")]
        public string ImageDark
        {
            get
            {
                return _ImageDark;
            }
            set
            {
                _ImageDark = value;
                LoadImage();
                NotifyPropertyChanged("ImageDark");
            }
        }

        #endregion

        #region Constructors

        public Icon()
        {
            // Load XAML file
            InitializeComponent();

            // Setup databinding
            DataContext = this;

            // Catch theme changed event notifier
            Theme.Current.PropertyChanged += new PropertyChangedEventHandler(OnThemeChanged);
            this.Unloaded += ThemedUserControl_Unloaded;
        }

        /// <summary>
        /// Finalizer removal matches by target and method, so the new delegate instance detaches
        /// the one added earlier.
        /// </summary>
        ~Icon()
        {
            // Drop theme changed event notifier
            Theme.Current.PropertyChanged -= new PropertyChangedEventHandler(OnThemeChanged);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// A null name for the active theme clears the image rather than keeping the other theme's
        /// picture.
        /// </summary>
        protected void LoadImage()
        {
            try
            {
                // Update image
                if (Theme.Current.Light == true)
                {
                    if (ImageLight != null)
                    {
                        ControlImage.Source = App.CurrentApplication.ApplicationImages[ImageLight.ToLower()];
                    }
                    else
                    {
                        // Set empty image
                        ControlImage.Source = null;
                    }
                }
                else
                {
                    if (ImageDark != null)
                    {
                        ControlImage.Source = App.CurrentApplication.ApplicationImages[ImageDark.ToLower()];
                    }
                    else
                    {
                        // Set empty image
                        ControlImage.Source = null;
                    }
                }
            }
            catch
            {
                // Ignore
            }
        }

        /// <summary>
        /// Only the Light property triggers a reload; other theme properties are ignored.
        /// </summary>
        protected void OnThemeChanged(object source, PropertyChangedEventArgs e)
        {
            // Check for light change
            if (e.PropertyName == "Light")
            {
                LoadImage();
            }
        }

        private void ThemedUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Removing first keeps at most one subscription, whether the constructor's
            // subscription is still in place or Unloaded has dropped it.
            Theme.Current.PropertyChanged -= new PropertyChangedEventHandler(OnThemeChanged);
            Theme.Current.PropertyChanged += new PropertyChangedEventHandler(OnThemeChanged);
            // Update image
            LoadImage();
        }

        private void ThemedUserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            Theme.Current.PropertyChanged -= new PropertyChangedEventHandler(OnThemeChanged);
        }

        #endregion
    }
}
