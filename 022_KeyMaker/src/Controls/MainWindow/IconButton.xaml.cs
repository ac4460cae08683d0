/*
 * Shows one of two image keys on an inner button, picked by whether the shared theme is light, and
 * forwards Click and ToolTip to that button. The constructor subscribes OnThemeChanged to the
 * theme. Loaded resets that subscription and loads the image, and Unloaded removes it. A change of
 * Light therefore swaps the image until the control unloads.
 */
using System.ComponentModel;
using System.Windows;

namespace KeyMaker.Controls.MainWindow
{
    /// <summary>
    /// Interaction logic for IconButton.xaml
    /// </summary>
    public partial class IconButton : GalreTo.ThemedUserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Forwards subscriptions to the inner button, so handlers receive that button's clicks
        /// rather than the control's own.
        /// </summary>
        [Category("Behavior")]
        public new event RoutedEventHandler Click
        {
            add { ControlButton.Click += value; }
            remove { ControlButton.Click -= value; }
        }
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
        /// Initializes a new instance of the IconButton class.
        /// </summary>
        public IconButton()
        {
            InitializeComponent();
            this.DataContext = this;

            GalreTo.Theme.Current.PropertyChanged += new PropertyChangedEventHandler(OnThemeChanged);
            this.Unloaded += ThemedUserControl_Unloaded;
        }

        ~IconButton()
        {
            GalreTo.Theme.Current.PropertyChanged -= new PropertyChangedEventHandler(OnThemeChanged);
        }

        /// <summary>
        /// Lowercases the key before the lookup, so "Key.PNG" becomes "key.png". A null key or a
        /// missing entry throws inside the try, the exception is swallowed, and the previous image
        /// stays.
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
            // Removing and then adding leaves exactly one subscription, because delegates for the
            // same method and instance compare equal.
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
