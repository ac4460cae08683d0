/*
 * Supplies PIN policy feedback for the UI from a native validator created from the KeyMaker policy
 * registry path with "\PIN" appended. PINManagement sizes a PasswordBox from the validator's
 * maximum length. It also runs CheckRules once per call and turns each configured policy into a
 * PINRule, which pairs a pass flag with localized rule text and raises PropertyChanged when either
 * is set, so bound views update.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace KeyMaker
{
    /// <summary>
    /// The constructor writes the backing fields directly, so creating a rule raises no
    /// PropertyChanged; only the later property setters notify.
    /// </summary>
    public class PINRule : System.ComponentModel.INotifyPropertyChanged
    {
        private bool _Acceptable;

        public bool Acceptable
        {
            get { return _Acceptable; }
            set { _Acceptable = value; NotifyPropertyChanged("Acceptable"); }
        }

        private string _Rule;

        public string Rule
        {
            get { return _Rule; }
            set { _Rule = value; NotifyPropertyChanged("Rule"); }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public PINRule(bool acceptable, string rule)
        {
            _Acceptable = acceptable;
            _Rule = rule;
        }

        protected void NotifyPropertyChanged(string propertyName = "")
        {
            // Copying the event into a local keeps a handler removed between the null check and
            // the call from causing a NullReferenceException.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    internal class PINManagement
    {
        private BINativeOps.NETPINValidator _Validator;

        public BINativeOps.NETPINValidator Validator
        {
            get { return _Validator; }
        }

        public PINManagement()
        {
            // One validator is created per PINManagement and reused by every later call, so policy
            // changes in the registry are not seen by an existing instance.
            _Validator = BINativeOps.NETPINValidator.Create(DorraFen.EndPointVars.EndPointVars.KeyMakerPolicyRegistry + "\\PIN");
        }

        public bool Validate(string pin)
        {
            return _Validator.Validate(pin);
        }

        /// <summary>
        /// An unset maximum gives MaxLength 0, which WPF treats as no limit. Width is 20 per
        /// allowed character, capped at 600, e.g. a maximum of 8 gives 160 and a maximum of 40 or
        /// none gives 600. Left alignment is set only at the cap and is never reset.
        /// </summary>
        public void CalculatePasswordBox(PasswordBox PIN)
        {
            int maxTextLength = 0;
            if (_Validator.MaxLength != null)
            {
                maxTextLength = _Validator.MaxLength.Value;
            }
            PIN.MaxLength = maxTextLength;

            int maxWidth = 600;
            if (maxTextLength > 0 && ((maxTextLength * 20) < 600))
            {
                maxWidth = maxTextLength * 20;
            }
            PIN.Width = maxWidth;
            if (maxWidth >= 600)
            {
                PIN.HorizontalContentAlignment = HorizontalAlignment.Left;
            }
        }

        /// <summary>
        /// Rules are listed in a fixed order: length, then denied character classes, then minimum
        /// counts. Each flag is read from one CheckRules result, and indexing that dictionary
        /// throws KeyNotFoundException if it lacks a type the policy configures. Equal minimum and
        /// maximum give one "exactly" rule judged only by minLength; otherwise both flags must
        /// pass, e.g. 4 to 8.
        /// </summary>
        public List<PINRule> GetConstraints(string pin)
        {
            Dictionary<BINativeOps.NETPINValidatorType, bool> rulesChecked = _Validator.CheckRules(pin);

            List<PINRule> constraints = new List<PINRule>();

            if (_Validator.MinLength != null)
            {
                if (_Validator.MaxLength != null)
                {
                    if (_Validator.MaxLength == _Validator.MinLength)
                    {
                        constraints.Add(
                            new PINRule(
                                    rulesChecked[BINativeOps.NETPINValidatorType.minLength],
                                    string.Format(KmLocalization.Localization.pinLengthExactly, _Validator.MinLength.Value)));
                    }
                    else
                    {
                        constraints.Add(
                            new PINRule(
                                    rulesChecked[BINativeOps.NETPINValidatorType.minLength] && rulesChecked[BINativeOps.NETPINValidatorType.maxLength],
                                    string.Format(KmLocalization.Localization.pinLengthBetween, _Validator.MinLength.Value, _Validator.MaxLength.Value)));
                    }
                }
                else
                {
                    constraints.Add(
                        new PINRule(
                            rulesChecked[BINativeOps.NETPINValidatorType.minLength],
                            string.Format(KmLocalization.Localization.pinLengthMinimum, _Validator.MinLength.Value)));
                }
            }
            else if (_Validator.MaxLength != null)
            {
                constraints.Add(
                    new PINRule(
                            rulesChecked[BINativeOps.NETPINValidatorType.maxLength],
                            string.Format(KmLocalization.Localization.pinLengthMaximum, _Validator.MaxLength.Value)));
            }

            // A deny rule is added only when the validator disallows that character class; allowed
            // classes produce no entry.
            if (!_Validator.Uppercase)
            {
                constraints.Add(new PINRule(rulesChecked[BINativeOps.NETPINValidatorType.uppercaseDenied], KmLocalization.Localization.pinDenyUppercase));
            }

            if (!_Validator.Lowercase)
            {
                constraints.Add(new PINRule(rulesChecked[BINativeOps.NETPINValidatorType.lowercaseDenied], KmLocalization.Localization.pinDenyLowercase));
            }

            if (!_Validator.Numeric)
            {
                constraints.Add(new PINRule(rulesChecked[BINativeOps.NETPINValidatorType.numericDenied], KmLocalization.Localization.pinDenyNumeric));
            }

            if (!_Validator.SpecialCharacters)
            {
                constraints.Add(new PINRule(rulesChecked[BINativeOps.NETPINValidatorType.specialCharactersDenied], KmLocalization.Localization.pinDenySpecialCharacters));
            }

            if (_Validator.MinLowercase != null)
            {
                constraints.Add(
                    new PINRule(
                            rulesChecked[BINativeOps.NETPINValidatorType.minLowercaseRequired],
                            string.Format(KmLocalization.Localization.pinLowercaseMinimum, _Validator.MinLowercase.Value)));
            }

            if (_Validator.MinUppercase != null)
            {
                constraints.Add(
                    new PINRule(
                            rulesChecked[BINativeOps.NETPINValidatorType.minUppercaseRequired],
                            string.Format(KmLocalization.Localization.pinUppercaseMinimum, _Validator.MinUppercase.Value)));
            }

            if (_Validator.MinNumeric != null)
            {
                constraints.Add(
                    new PINRule(
                            rulesChecked[BINativeOps.NETPINValidatorType.minNumericRequired],
                            string.Format(KmLocalization.Localization.pinNumericMinimum, _Validator.MinNumeric.Value)));
            }

            if (_Validator.MinSpecialCharacters != null)
            {
                constraints.Add(
                    new PINRule(
                            rulesChecked[BINativeOps.NETPINValidatorType.minSpecialCharactersRequired],
                            string.Format(KmLocalization.Localization.pinSpecialCharactersMinimum, _Validator.MinSpecialCharacters.Value)));
            }

            return constraints;
        }
    }
}
