/*
 * Button with a themed image whose Click and tooltip are forwarded to the inner ControlButton. The
 * image is looked up by lowercased name from the application's image collection, using ImageLight
 * in the light theme and ImageDark otherwise. This happens on Loaded and whenever the theme's
 * Light property changes. The theme subscription is made once in the constructor and removed in
 * the finalizer; there is no Unloaded handling here.
 */
using System.ComponentModel;
using System.Windows;

using GalreTo;

namespace KeyMaker.Controls.MainWindow
{
    /// <summary>
    /// Interaction logic for IconImportButton.xaml
    /// </summary>
    public partial class IconImportButton : ThemedUserControl
    {
        #region Events

        [Category("Behavior")]
        public event RoutedEventHandler Click
        {
            // Handlers attach directly to the inner button, so they receive it as sender.
            add { ControlButton.Click += value; }
            remove { ControlButton.Click -= value; }
        }

        #endregion

        #region Public Variables

        [Category("Common")]
        public string Label { get; set; }

        [Category("Common")]
        public string LabelDescription { get; set; }

        /// <summary>
        /// Plain auto-properties with no change notification: the image reflects a new name only at
        /// the next Loaded or theme switch.
        /// </summary>
        [Category("Appearance")]
        public string ImageLight { get; set; }

        [Category("Appearance")]
        public string ImageDark { get; set; }

        [Category("Appearance")]
        public object ButtonTip
        {
            get
            {
                return ControlButton.ToolTip;
            }
            set
            {
                ControlButton.ToolTip = value;
            }
        }

        #endregion

        #region Constructors

        public IconImportButton()
        {
            // Load XAML file
            InitializeComponent();

            DataContext = this;

            Theme.Current.PropertyChanged += new PropertyChangedEventHandler(OnThemeChanged);
        }

        ~IconImportButton()
        {
            Theme.Current.PropertyChanged -= new PropertyChangedEventHandler(OnThemeChanged);
        }

        #endregion

        #region Private Methods

        protected void LoadImage()
        {
            try
            {
                // Update button image
                if (Theme.Current.Light == true)
                {
                    // A null name for the active theme throws inside the try and is ignored, so
                    // the image keeps its previous source.
                    ControlButtonImage.Source = App.CurrentApplication.ApplicationImages[ImageLight.ToLower()];
                }
                else
                {
                    ControlButtonImage.Source = App.CurrentApplication.ApplicationImages[ImageDark.ToLower()];
                }
            }
            catch
            {
                // Ignore
            }
        }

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
            // Update button image
            LoadImage();
        }

        #endregion
    }
}
