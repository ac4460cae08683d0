/*
 * Inline message with an icon and a dismiss action. Message is bindable with change notification,
 * and the two image names are passed through to the ToastIcon element. A click on the dismiss
 * control is re-raised as this control's Dismiss event.
 */
using System.ComponentModel;
using System.Windows;

using GalreTo;

namespace KeyMaker.Controls.MainWindow
{
    /// <summary>
    /// Interaction logic for InlineToast.xaml
    /// </summary>
    public partial class InlineToast : ThemedUserControl
    {
        #region Events

        [Category("Behavior")]
        public event RoutedEventHandler Dismiss;

        #endregion

        #region Public Variables

        [Category("Common")]
        private string _Message;
        public string Message
        {
            get
            {
                return _Message;
            }
            set
            {
                _Message = value;
                NotifyPropertyChanged("Message");
            }
        }
        /// <summary>
        /// No storage here; reads and writes go straight to the ToastIcon element.
        /// </summary>
        public string ImageDark
        {
            get
            {
                return ToastIcon.ImageDark;
            }
            set
            {
                ToastIcon.ImageDark = value;
            }
        }
        public string ImageLight
        {
            get
            {
                return ToastIcon.ImageLight;
            }
            set
            {
                ToastIcon.ImageLight = value;
            }
        }

        #endregion

        #region Constructors

        public InlineToast()
        {
            // Load XAML file
            InitializeComponent();

            DataContext = this;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Passes on the original sender and arguments; with no Dismiss subscribers nothing
        /// happens.
        /// </summary>
        private void Dismiss_Clicked(object sender, RoutedEventArgs e)
        {
            // Surface event
            Dismiss?.Invoke(sender, e);
        }

        #endregion
    }
}
