/*
 * Text button whose Label raises change notification, so a binding to it updates when the label is
 * reassigned after load. Click and ButtonTip forward to the inner button. The theme subscription
 * made in the constructor calls a handler with an empty body.
 */
using System.ComponentModel;
using System.Windows;

namespace KeyMaker.Controls.MainWindow
{
    /// <summary>
    /// Interaction logic for LinkButton.xaml
    /// </summary>
    public partial class LinkButton : GalreTo.ThemedUserControl, INotifyPropertyChanged
    {
        [Category("Behavior")]
        public new event RoutedEventHandler Click
        {
            add { ControlButton.Click += value; }
            remove { ControlButton.Click -= value; }
        }
        [Category("Common")]
        private string _Label;
        public string Label
        {
            get { return _Label; }
            // Stores the value first and then raises notification for "Label", so bound views read
            // the new text. The notification fires even when the value is unchanged.
            set { _Label = value; NotifyPropertyChanged("Label"); }
        }
        [Category("Appearance")]
        public new object ButtonTip
        {
            get { return ControlButton.ToolTip; }
            set { ControlButton.ToolTip = value; }
        }
        /// <summary>
        /// Initializes a new instance of the LinkButton class.
        /// </summary>
        public LinkButton()
        {
            InitializeComponent();
            this.DataContext = this;

            GalreTo.Theme.Current.PropertyChanged += new PropertyChangedEventHandler(OnThemeChanged);
        }

        ~LinkButton()
        {
            GalreTo.Theme.Current.PropertyChanged -= new PropertyChangedEventHandler(OnThemeChanged);
        }

        protected void OnThemeChanged(object source, System.ComponentModel.PropertyChangedEventArgs e)
        {
        }

        private void ThemedUserControl_Loaded(object sender, RoutedEventArgs e)
        {
        }
    }
}
