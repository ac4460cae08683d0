/*
 * Drives the fingerprint scan screen for either enrollment or settings editing, mirroring scan
 * progress from a fingerprint store into the view. On Loaded, the desktop-login mode picks which
 * store to use and the view subscribes to it. Each update with an Ok result and a finger scan sets
 * the Fingerprint control, marks the scanned digit as in use, and switches between the error,
 * progress and success panels. During the first progress update, the Windows Hello unit id and a
 * baseline fingerprint count are recorded; a later count comparison against that baseline decides
 * whether a PIN check is needed. The buttons only send actions to the chosen store.
 */
using System.Windows;
using System.Windows.Controls;

using VelraNix;
using DalriLio;
using JalriTro;
using static DaldaBex.Store;
using Microsoft.FSharp.Core;

namespace KeyMaker.MainWindowViews
{
    public partial class FingerprintScanView : ALLATIA.MainWindowView
    {
        private IDisposable? _Subscription;
        /// <summary>
        /// Stays null when the mode is absent or is neither Enrollment nor EditSettings; every use
        /// goes through ?., so in that case no subscription is made and the buttons send nothing.
        /// </summary>
        private IStore<FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, DLCaptureFingerprintsAction>? _IFingerprintsStore;

        private bool _pinVerified = false;
        /// <summary>
        /// Registered-fingerprint count taken when the unit id first becomes known; it is the
        /// baseline that later counts are compared with.
        /// </summary>
        private int _fingerprintCountStart = 0;
        /// <summary>
        /// Zero means no unit id has been obtained yet; once it is set to a nonzero value it is not
        /// fetched again for this view instance.
        /// </summary>
        private uint _unitId = 0;

        /// <summary>
        /// Digit from the latest scan; for values outside 0-9 no control is marked and the
        /// duplicate check is skipped.
        /// </summary>
        private int _Digit;

        public FingerprintScanView(MainWindow parent) : base(parent)
        {
            InitializeComponent();
            DataContext = this;
        }

        /// <summary>
        /// Maps a digit to its control. The XAML puts digits 4 down to 0 (left little finger to
        /// left thumb) in columns 0-4 and digits 5-9 (right thumb to right little finger) in
        /// columns 5-9, so the thumbs 0 and 5 sit side by side in the middle. Returns false for
        /// anything outside 0-9.
        /// </summary>
        private bool TryGetDigitControl(int digit, out ContentControl control)
        {
            control = digit switch
            {
                0 => Fingerprint0State,
                1 => Fingerprint1State,
                2 => Fingerprint2State,
                3 => Fingerprint3State,
                4 => Fingerprint4State,
                5 => Fingerprint5State,
                6 => Fingerprint6State,
                7 => Fingerprint7State,
                8 => Fingerprint8State,
                9 => Fingerprint9State,
                _ => null
            };
            return control != null;
        }

        private void ThemedUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (JalriTro.NetMap.DesktopLoginIStore.State.Mode.Exists())
            {
                if (JalriTro.NetMap.DesktopLoginIStore.State.Mode.Value == DLMode.Enrollment)
                {
                    _IFingerprintsStore = JalriTro.NetMap.DLNewFingerprintsIStore;
                } else if (JalriTro.NetMap.DesktopLoginIStore.State.Mode.Value == DLMode.EditSettings)
                {
                    _IFingerprintsStore = JalriTro.NetMap.DLEditFingerprintsIStore;
                }
            }

            // The handler ignores None states, Error results and results without a finger scan,
            // leaving the view unchanged for them.
            _Subscription = _IFingerprintsStore?.SubscribeSkippingRepeats((state) => {
                if (FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>.get_IsSome(state))
                {
                    if (!state.Value.IsError)
                    {
                        if (FSharpOption<DLFingerprintScan>.get_IsSome(state.Value.ResultValue.FingerScan))
                        {
                            var fingerScan = state.Value.ResultValue.FingerScan.Value;

                            // The error flag and progress go to the Fingerprint control on every
                            // scan update, before the branch below picks which panel to show.
                            ALLATIA.Properties.SetHasError(Fingerprint, fingerScan.Error);
                            Fingerprint.Value = fingerScan.Progress;

                            _Digit = fingerScan.Digit;

                            if (TryGetDigitControl(_Digit, out var control))
                            {
                                // The digit control is marked InUse even when the scan reports an
                                // error.
                                control.Content = FingerprintStatus.InUse;
                            }

                            if (fingerScan.Error)
                            {
                                ErrorStatus.Visibility = Visibility.Visible;
                                SuccessStatus.Visibility = Visibility.Collapsed;
                                ScanProgress.Visibility = Visibility.Collapsed;
                                CancelButton.Visibility = Visibility.Visible;

                                // This range check guards the index into Fingerprints; an
                                // out-of-range digit falls through to the generic error text.
                                if (_Digit >= 0 && _Digit < 10)
                                {
                                    // A finger that is already enrolled counts as a duplicate,
                                    // which switches to the duplicate message and the
                                    // delete-then-rescan hint.
                                    var isDuplicate = state.Value.ResultValue.Fingerprints[_Digit].IsInUse;
                                    if (isDuplicate)
                                    {
                                        TextError.Visibility = Visibility.Hidden;
                                        TextDuplicate.Visibility = Visibility.Visible;
                                        ScanAgain.Text = string.Format(KmLocalization.Localization.enrollmentDeleteScanAgain);
                                    }
                                    else
                                    {
                                        TextError.Visibility = Visibility.Visible;
                                        TextDuplicate.Visibility = Visibility.Hidden;
                                        ScanAgain.Text = string.Format(KmLocalization.Localization.enrollmentScanAgain);
                                    }
                                } else
                                {
                                    TextError.Visibility = Visibility.Visible;
                                    TextDuplicate.Visibility = Visibility.Hidden;
                                    ScanAgain.Text = string.Format(KmLocalization.Localization.enrollmentScanAgain);
                                }
                            } else if (fingerScan.Progress >= 100)
                            {
                                ErrorStatus.Visibility = Visibility.Collapsed;
                                SuccessStatus.Visibility = Visibility.Visible;
                                ScanProgress.Visibility = Visibility.Collapsed;
                                CancelButton.Content = String.Format(KmLocalization.Localization.enrollmentScanFinish);
                                ScanMessage.Text = String.Format(KmLocalization.Localization.enrollmentFingerScanMessageComplete);
                            }
                            else
                            {
                                // The _unitId == 0 test makes this lookup run only until a unit id
                                // is obtained; if the id comes back as 0, it is retried on the
                                // next progress update.
                                if (fingerScan.Progress >= 0 && _unitId == 0)
                                {
                                    // The initial progress reported is right after Windows Hello has shown the UI.
                                    // This is where it's safe to call GetLastFingerprintUnitID to get the UnitId for this transaction.
                                    var unitId = Biometric.GetLastFingerprintUnitID();
                                    // A zero unit id is not stored, so the baseline count stays at
                                    // its default of 0 until a real id arrives.
                                    if (unitId != 0)
                                    {
                                        BILogging.Log.Write($"FingerprintScanView: Last UnitID={unitId}");
                                        _unitId = unitId;

                                        // Use the UnitID to get the initial count of registered Fingerprints.
                                        _fingerprintCountStart = Biometric.GetNumberOfFingerprints(_unitId);
                                        BILogging.Log.Write($"FingerprintScanView: Beginning Fingerprint Count: {_fingerprintCountStart}");
                                    }
                                }

                                ErrorStatus.Visibility =  Visibility.Collapsed;
                                SuccessStatus.Visibility =  Visibility.Collapsed;
                                ScanProgress.Visibility =  Visibility.Visible;
                                CancelButton.Visibility =  Visibility.Visible;

                                // Progress is passed as a string into the localized percent
                                // format; for example, 40 fills its placeholder with "40".
                                ProgressText.Text = String.Format(KmLocalization.Localization.enrollmentScanPercent, fingerScan.Progress.ToString());
                            }
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Returns true when the count has not grown since the baseline. For example, a start of 3
        /// and an end of 3 asks for the PIN, while an end of 4 skips it; a lower count also asks.
        /// </summary>
        private bool NeedToAskForPin()
        {
            // Ask the service for the number of registered fingerprints
            var endingFingerprintCount = Biometric.GetNumberOfFingerprints(_unitId);
            BILogging.Log.Write($"FingerprintScanView:NeedToAskForPin Ending fingerprint count {endingFingerprintCount}");

            // If it's greater than the count from the start of the transaction:
            // then the last scan is believed to be valid and we don't need to ask for the PIN.
            if (endingFingerprintCount > _fingerprintCountStart)
            {
                BILogging.Log.Write("FingerprintScanView:NeedToAskForPin Number of fingerprints increased. Skipping PIN Verification");
                return false;
            }

            // Otherwise the scan wasn't successful and the PIN is required to validate the last fingerprint.
            BILogging.Log.Write("FingerprintScanView:NeedToAskForPin Number of fingerprints stayed the same. Asking for PIN Verification");
            return true;
        }

        // At the end of the transaction, we may optionally ask the user to verify their PIN.
        // The PIN is not needed if we already know the last scan was successful.
        private void AskForPin()
        {
            if (!_pinVerified && NeedToAskForPin())
            {
                _pinVerified = VelraNix.WinAuth.VerifyHelloPIN();
                if (_pinVerified)
                {
                    BILogging.Log.Write("FingerprintScanView:AskForPin PIN verified!");

                    // Getting the last fingerprint current count is just a sanity check.
                    var endingFingerprintCount = Biometric.GetNumberOfFingerprints(_unitId);
                    BILogging.Log.Write($"FingerprintScanView:NeedToAskForPin New fingerprint count {endingFingerprintCount}");

                    if (endingFingerprintCount > _fingerprintCountStart) //significant/expected change
                    {
                        BILogging.Log.Write("FingerprintScanView:AskForPin Fingerprint count increased. Fingerprint is now validated!");
                    }
                    else //if not the same, something unexpected happened
                    {
                        BILogging.Log.Write($"FingerprintScanView:AskForPin Fingerprint count didn't change. Fingerprint NOT validated.");
                    }
                }
                else
                {
                    BILogging.Log.Write("FingerprintScanView:AskForPin PIN verification failed.");
                }
            }
        }

        private void ThemedUserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            // Disposing the subscription stops updates after the view is unloaded; the chosen
            // store reference itself is kept.
            _Subscription?.Dispose();
        }

        private void Cancel_Clicked(object sender, RoutedEventArgs e)
        {
            _IFingerprintsStore?.Send(DLCaptureFingerprintsAction.CancelFingerprintsCapture);
        }

        /// <summary>
        /// Back and Complete both send ScanFingerprintEnd; only Cancel sends
        /// CancelFingerprintsCapture.
        /// </summary>
        private void Back_Clicked(object sender, RoutedEventArgs e)
        {
            _IFingerprintsStore?.Send(DLCaptureFingerprintsAction.ScanFingerprintEnd);
        }

        private void buttonTryAgain_Click(object sender, RoutedEventArgs e)
        {
            // Asks the store for another scan; the view's panels change only when the next state
            // update arrives through the subscription.
            _IFingerprintsStore?.Send(DLCaptureFingerprintsAction.ScanFingerprintRetry);
        }

        private void buttonComplete_Click(object sender, RoutedEventArgs e)
        {
            _IFingerprintsStore?.Send(DLCaptureFingerprintsAction.ScanFingerprintEnd);
        }
    }
}
