/*
 * Labelled button whose image always comes from the ImageDark key, whatever the theme. It still
 * subscribes to the shared theme in the constructor. It reloads on Loaded and on each Light
 * change, which reapplies the same image.
 */
using System.ComponentModel;
using System.Windows;

namespace KeyMaker.Controls.MainWindow
{
    /// <summary>
    /// Interaction logic for IconTextButtonColorPrimary.xaml
    /// </summary>
    public partial class IconTextButtonColorPrimary : GalreTo.ThemedUserControl, INotifyPropertyChanged
    {
        [Category("Behavior")]
        public new event RoutedEventHandler Click
        {
            add { ControlButton.Click += value; }
            remove { ControlButton.Click -= value; }
        }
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
        /// Initializes a new instance of the IconTextButtonColorPrimary class.
        /// </summary>
        public IconTextButtonColorPrimary()
        {
            InitializeComponent();
            this.DataContext = this;

            GalreTo.Theme.Current.PropertyChanged += new PropertyChangedEventHandler(OnThemeChanged);
        }

        ~IconTextButtonColorPrimary()
        {
            GalreTo.Theme.Current.PropertyChanged -= new PropertyChangedEventHandler(OnThemeChanged);
        }

        protected void LoadImage()
        {
            try
            {
                // Lowercases ImageDark before the lookup, so "Lock" becomes "lock". A null key or
                // an absent entry is caught and leaves the image as it was.
                ControlButtonImage.Source = App.CurrentApplication.ApplicationImages[ImageDark.ToLower()];
            }
            catch { }

        }

        protected void OnThemeChanged(object source, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only a change of the Light property triggers a reload; changes to any other theme
            // property are ignored.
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
