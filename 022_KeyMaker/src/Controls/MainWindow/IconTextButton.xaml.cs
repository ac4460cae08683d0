/*
 * Button with a label and a themed image; Click and tooltip go straight to the inner
 * ControlButton. LoadImage picks ImageLight or ImageDark by the theme's Light flag and looks the
 * lowercased name up in the application's image collection. It runs on Loaded and on each change
 * of Light. Unloaded drops the theme subscription and Loaded restores it, removing first so a
 * control loaded while still subscribed is not subscribed twice.
 */
using System.ComponentModel;
using System.Windows;

using GalreTo;

namespace KeyMaker.Controls.MainWindow
{
    /// <summary>
    /// Interaction logic for IconTextButton.xaml
    /// </summary>
    public partial class IconTextButton : ThemedUserControl
    {
        #region Events

        [Category("Behavior")]
        public event RoutedEventHandler Click
        {
            // Handlers are attached to the inner button itself, which is therefore the sender they
            // receive.
            add { ControlButton.Click += value; }
            remove { ControlButton.Click -= value; }
        }

        #endregion

        #region Public Variables

        [Category("Common")]
        public string Label { get; set; }

        /// <summary>
        /// No change notification: changing a name after load shows only at the next Loaded or
        /// theme switch.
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

        public IconTextButton()
        {
            // Load XAML file
            InitializeComponent();

            DataContext = this;

            // Theme.Current lives for the application, so its event holds a reference to this
            // control and keeps it reachable until Unloaded removes the subscription; Loaded adds
            // it back.
            Theme.Current.PropertyChanged += new PropertyChangedEventHandler(OnThemeChanged);
            this.Unloaded += ThemedUserControl_Unloaded;
        }

        /// <summary>
        /// Removal matches by target and method, so this new delegate detaches the one added in the
        /// constructor.
        /// </summary>
        ~IconTextButton()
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
                    // A null name or any lookup failure is caught below and ignored, leaving the
                    // previous image.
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

        /// <summary>
        /// Reloads only for the Light property; other theme notifications are ignored.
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
            Theme.Current.PropertyChanged -= new PropertyChangedEventHandler(OnThemeChanged);
            Theme.Current.PropertyChanged += new PropertyChangedEventHandler(OnThemeChanged);
            // Update button image
            LoadImage();
        }

        private void ThemedUserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            Theme.Current.PropertyChanged -= new PropertyChangedEventHandler(OnThemeChanged);
        }

        #endregion
    }
}
