/*
 * Wraps an inner button named ControlButton and forwards its click event and tooltip, so a host
 * can treat the whole control as that button.
 */
using GalreTo;
using System.Windows;
using System.Windows.Controls;

namespace KeyMaker.Controls {
    /// <summary>
    /// Interaction logic for CloseButton.xaml
    /// </summary>
    public partial class CloseButton : ThemedUserControl {
        public CloseButton() {
            InitializeComponent();
            // Bindings in the control's markup resolve against this instance's own properties.
            DataContext = this;
        }

        [System.ComponentModel.Category("Behavior")]
        public event RoutedEventHandler Click {
            add { ControlButton.Click += value; }
            remove { ControlButton.Click -= value; }
        }

        [System.ComponentModel.Category("Appearance")]
        public object ButtonTip {
            get { return ControlButton.ToolTip; }
            set { ControlButton.ToolTip = value; }
        }
    }
}
