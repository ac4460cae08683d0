/*
 * Shows a labelled button with a theme-dependent image. The constructor subscribes to the shared
 * theme's PropertyChanged. Loading and any change of Light both call LoadImage, which chooses the
 * light or dark key. The subscription stays after unloading; only the finalizer removes it.
 */
using System.ComponentModel;
using System.Windows;

namespace KeyMaker.Controls.MainWindow
{
    /// <summary>
    /// Interaction logic for IconLabelButton.xaml
    /// </summary>
    public partial class IconLabelButton : GalreTo.ThemedUserControl, INotifyPropertyChanged
    {
        [Category("Behavior")]
        public new event RoutedEventHandler Click
        {
            add { ControlButton.Click += value; }
            remove { ControlButton.Click -= value; }
        }
        /// <summary>
        /// DataContext is the control itself, so bindings can read this property. It has no change
        /// notification, so later assignments are not pushed to those bindings.
        /// </summary>
        [Category("Common")]
        public string Label { get; set; }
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
        /// Initializes a new instance of the IconLabelButton class.
        /// </summary>
        public IconLabelButton()
        {
            InitializeComponent();
            this.DataContext = this;

            GalreTo.Theme.Current.PropertyChanged += new PropertyChangedEventHandler(OnThemeChanged);
        }

        ~IconLabelButton()
        {
            GalreTo.Theme.Current.PropertyChanged -= new PropertyChangedEventHandler(OnThemeChanged);
        }

        /// <summary>
        /// Chooses the key from Light, lowercases it and looks it up in the shared image table. A
        /// null key or an absent entry is swallowed and leaves the previous image in place.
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
            LoadImage();
        }
    }
}
