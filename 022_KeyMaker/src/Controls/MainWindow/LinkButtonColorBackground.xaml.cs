/*
 * Text link button with Click and tooltip forwarded to the inner ControlButton and a Label that
 * raises change notification for its binding. It subscribes to the theme's change event in the
 * constructor and unsubscribes only in the finalizer. Neither the theme handler nor the Loaded
 * handler does anything.
 */
using System.ComponentModel;
using System.Windows;

using GalreTo;

namespace KeyMaker.Controls.MainWindow
{
    /// <summary>
    /// Interaction logic for LinkButtonColorBackground.xaml
    /// </summary>
    public partial class LinkButtonColorBackground : ThemedUserControl
    {
        #region Events

        [Category("Behavior")]
        public event RoutedEventHandler Click
        {
            // Handlers attach to the inner button itself, which is the sender they receive.
            add { ControlButton.Click += value; }
            remove { ControlButton.Click -= value; }
        }

        #endregion

        #region Public Variables

        [Category("Common")]
        private string _Label;
        public string Label
        {
            get
            {
                return _Label;
            }
            set
            {
                // Notifies on every assignment, including a repeat of the same text.
                _Label = value;
                NotifyPropertyChanged("Label");
            }
        }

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

        public LinkButtonColorBackground()
        {
            // Load XAML file
            InitializeComponent();

            DataContext = this;

            Theme.Current.PropertyChanged += new PropertyChangedEventHandler(OnThemeChanged);
        }

        ~LinkButtonColorBackground()
        {
            // Removal matches by target and method, so the new delegate detaches the constructor's
            // subscription.
            Theme.Current.PropertyChanged -= new PropertyChangedEventHandler(OnThemeChanged);
        }

        #endregion

        #region Private Methods

        protected void OnThemeChanged(object source, PropertyChangedEventArgs e)
        {
            // Left blank, no code needed
        }

        private void ThemedUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Left blank, no code needed
        }

        #endregion
    }
}
