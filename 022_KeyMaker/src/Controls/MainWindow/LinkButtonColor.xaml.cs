/*
 * Text link button whose Click and tooltip are forwarded to the inner ControlButton and whose
 * Label raises change notification for its binding. It follows the same theme subscription pattern
 * as the other themed controls: subscribe in the constructor, drop on Unloaded, re-add on Loaded.
 * The theme handler itself takes no action.
 */
using System.ComponentModel;
using System.Windows;

using GalreTo;

namespace KeyMaker.Controls.MainWindow
{
    /// <summary>
    /// Interaction logic for LinkButtonColor.xaml
    /// </summary>
    public partial class LinkButtonColor : ThemedUserControl
    {
        #region Events

        [Category("Behavior")]
        public event RoutedEventHandler Click
        {
            // Handlers go directly onto the inner button, so they receive it as sender, and
            // removal must use the same handler.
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
                _Label = value;
                NotifyPropertyChanged("Label");
            }
        }

        /// <summary>
        /// Stored in the inner button's ToolTip, not in a field of this control.
        /// </summary>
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

        public LinkButtonColor()
        {
            // Load XAML file
            InitializeComponent();

            DataContext = this;

            // Subscribes to the application-wide theme, which then holds a reference to this
            // control until Unloaded removes the subscription; Loaded adds it back.
            Theme.Current.PropertyChanged += new PropertyChangedEventHandler(OnThemeChanged);
            this.Unloaded += ThemedUserControl_Unloaded;
        }

        /// <summary>
        /// Removal matches by target and method, so this new delegate instance detaches the
        /// constructor's subscription.
        /// </summary>
        ~LinkButtonColor()
        {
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
            // Removing before adding keeps the handler registered at most once across repeated
            // loads.
            Theme.Current.PropertyChanged -= new PropertyChangedEventHandler(OnThemeChanged);
            Theme.Current.PropertyChanged += new PropertyChangedEventHandler(OnThemeChanged);
        }

        private void ThemedUserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            Theme.Current.PropertyChanged -= new PropertyChangedEventHandler(OnThemeChanged);
        }

        #endregion
    }
}
