using System.ComponentModel;
using System.Windows;


namespace KeyMaker.Controls.MainWindow
{
    /// <summary>
    /// Status values for a fingerprint digit.
    /// </summary>
    public enum FingerprintDigitStatus
    {
        None,
        Available,
        Selected,
        InUse
    }

    /// <summary>
    /// Status values for a fingerprint scan.
    /// </summary>
    public enum FingerprintScanState
    {
        None,
        Partial,
        Full,
        Error
    }

    /// <summary>
    /// Interaction logic for PINDigit.xaml
    /// </summary>
    public partial class PINDigit : GalreTo.ThemedUserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Initializes a new instance of the PINDigit class.
        /// </summary>
        public PINDigit()
        {
            InitializeComponent();
            // Self data context lets the XAML bind against this control.
            this.DataContext = this;
        }
    }
}
