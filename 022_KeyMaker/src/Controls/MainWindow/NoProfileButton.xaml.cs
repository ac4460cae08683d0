/*
 * Button with a label, a description line and a theme-dependent image. The constructor hooks the
 * shared theme's PropertyChanged. Loading and any change of its Light property both call
 * LoadImage, which picks the light or dark key. Labels and image keys are plain auto-properties,
 * so set them before load for the image and bindings to pick them up.
 */
using System.ComponentModel;
using System.Windows;

namespace KeyMaker.Controls.MainWindow
{
    /// <summary>
    /// Interaction logic for NoProfileButton.xaml
    /// </summary>
    public partial class NoProfileButton : GalreTo.ThemedUserControl
    {
        [Category("Behavior")]
        public new event RoutedEventHandler Click
        {
            add { ControlButton.Click += value; }
            remove { ControlButton.Click -= value; }
        }
        [Category("Common")]
        public string Label { get; set; }
        [Category("Common")]
        public string LabelDescription { get; set; }
        [Category("Appearance")]
        public string ImageLight { get; set; }
        [Category("Appearance")]
        public string ImageDark { get; set; }
        [Category("Appearance")]
        public new object ButtonTip
        {
            get { return ControlButton.ToolTip; }
            set { ControlButton.ToolTip = value; }
        }


        /// <summary>
        /// Initializes a new instance of the NoProfileButton class.
        /// </summary>
        public NoProfileButton()
        {
            InitializeComponent();
            this.DataContext = this;

            GalreTo.Theme.Current.PropertyChanged += new PropertyChangedEventHandler(OnThemeChanged);
        }

        ~NoProfileButton()
        {
            GalreTo.Theme.Current.PropertyChanged -= new PropertyChangedEventHandler(OnThemeChanged);
        }

        /// <summary>
        /// A null key or an absent entry throws here; the empty catch keeps the control usable and
        /// leaves the previous Source in place.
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

        /// <summary>
        /// Filters on the property name, so only a switch of Light reloads the image.
        /// </summary>
        protected void OnThemeChanged(object source, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Light")
            {
                LoadImage();
            }
        }

        private void ThemedUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            LoadImage();
        }
    }
}
