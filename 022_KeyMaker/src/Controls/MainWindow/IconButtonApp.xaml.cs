/*
 * Wraps an inner button, forwards Click and ToolTip to it, and exposes the application's
 * ApplicationImage16 as AppImage for bindings, since DataContext is the control itself. A theme
 * change to Light and the Loaded event both call LoadImage, which has no body, so neither changes
 * what is shown.
 */
using System.ComponentModel;
using System.Windows;

namespace KeyMaker.Controls.MainWindow
{
    /// <summary>
    /// Interaction logic for IconButtonApp.xaml
    /// </summary>
    public partial class IconButtonApp : GalreTo.ThemedUserControl, INotifyPropertyChanged
    {
        [Category("Behavior")]
        public new event RoutedEventHandler Click
        {
            add { ControlButton.Click += value; }
            remove { ControlButton.Click -= value; }
        }
        /// <summary>
        /// Read from the application on every get; it raises no change notification, so bindings
        /// keep the first value they read.
        /// </summary>
        public System.Windows.Media.ImageSource AppImage
        {
            get { return App.CurrentApplication.ApplicationImage16; }
        }
        [Category("Appearance")]
        public new object ButtonTip
        {
            get { return ControlButton.ToolTip; }
            set { ControlButton.ToolTip = value; }
        }


        /// <summary>
        /// Initializes a new instance of the IconButtonApp class.
        /// </summary>
        public IconButtonApp()
        {
            InitializeComponent();
            this.DataContext = this;

            GalreTo.Theme.Current.PropertyChanged += new PropertyChangedEventHandler(OnThemeChanged);
        }

        ~IconButtonApp()
        {
            GalreTo.Theme.Current.PropertyChanged -= new PropertyChangedEventHandler(OnThemeChanged);
        }

        protected void LoadImage()
        {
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
