/*
 * Holds a PIN and its confirmation, recomputing IsValid whenever either changes and announcing
 * that through PropertyChanged.
 */
using System.ComponentModel;

namespace SyteZo
{
    internal class BIEnrollmentData : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        string _pin;
        public string PIN
        {
            get => _pin;
            set
            {
                _pin = value;
                Validate();
            }
        }

        private void Validate()
        {
            // Valid only when PIN is non-null, equals ConfirmPIN and has at least seven
            // characters, so "1234567" entered twice passes and "123456" fails.
            IsValid = PIN != null && PIN == ConfirmPIN && PIN.Length > 6;
        }

        string _confirmPin;
        public string ConfirmPIN
        {
            get => _confirmPin;
            set
            {
                _confirmPin = value;
                Validate();
            }
        }

        bool _isValid;
        public bool IsValid
        {
            get => _isValid;
            set
            {
                _isValid = value;
                // Raised on every set, even when the value is unchanged; PIN and ConfirmPIN raise
                // no notification of their own.
                RaisePropertyChanged("IsValid");
            }
        }

        protected void RaisePropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}
