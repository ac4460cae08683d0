/*
 * Shows a single code character through a binding to its own CodeCharacter property.
 */
using GalreTo;

namespace KeyMaker.Controls.MainWindow
{
    /// <summary>
    /// Interaction logic for ImportDigit.xaml
    /// </summary>
    public partial class ImportDigit : ThemedUserControl
    {
        #region Public Variables	
        public string _CodeCharacter;
        /// <summary>
        /// Raises a change notification on every assignment, even when the value is unchanged, so
        /// the XAML binding refreshes.
        /// </summary>
        public string CodeCharacter
        {
            get
            {
                return _CodeCharacter;
            }
            set
            {
                _CodeCharacter = value;
                NotifyPropertyChanged("CodeCharacter");
            }
        }
        #endregion

        #region Constructors
        public ImportDigit()
        {
            // Load XAML file
            InitializeComponent();

            DataContext = this;
        }
        #endregion
    }
}
