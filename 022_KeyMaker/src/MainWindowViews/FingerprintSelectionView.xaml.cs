/*
 * Shows ten fingerprint slots and keeps them in step with an enrolled-fingerprints store chosen on
 * load from the desktop login mode. On load the view subscribes to that store, and each successful
 * state is walked digit by digit, turning every entry into a FingerprintStatus shown as the
 * content of the matching slot control. Slot, Cancel and Next clicks send actions back to the same
 * store, and the subscription is disposed on unload.
 */
using Microsoft.FSharp.Core;
using DalriLio;
using ALLATIA;
using JalriTro;
using static DaldaBex.Store;
using System;
using System.Windows;
using System.Windows.Controls;

namespace KeyMaker.MainWindowViews
{
	public partial class FingerprintSelectionView : MainWindowView
	{
        private IDisposable _Subscription;

        /// <summary>
        /// Null until Loaded picks a store for Enrollment or EditSettings mode; every handler
        /// checks for null, so with no store the slots stay unchanged and clicks do nothing.
        /// </summary>
        private IStore<FSharpOption<FSharpResult<DLEnrolledFingerprints,string>>, DLCaptureFingerprintsAction> _IFingerprintsStore = null;
        public FingerprintSelectionView(MainWindow parent) : base(parent)
		{
			InitializeComponent();
			DataContext = this;
		}

		/// <summary>
		/// Maps digits 0 to 9 to their named slot controls; any other value, for example 10 or -1,
		/// sets control to null and returns false.
		/// </summary>
		private bool TryGetDigitControl(int digit, out ContentControl control)
		{
			return null != (control = digit == 0 ? Fingerprint0 :
				digit == 1 ? Fingerprint1 :
				digit == 2 ? Fingerprint2 :
				digit == 3 ? Fingerprint3 :
				digit == 4 ? Fingerprint4 :
				digit == 5 ? Fingerprint5 :
				digit == 6 ? Fingerprint6 :
				digit == 7 ? Fingerprint7 :
				digit == 8 ? Fingerprint8 :
				digit == 9 ? Fingerprint9 :
				null as ContentControl);
		}

        private void ThemedUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Mode is an option; when it has no value no store is chosen and the button visibility
            // is left as it is.
            if(NetMap.DesktopLoginIStore.State.Mode.Exists())
            {
                var Mode = NetMap.DesktopLoginIStore.State.Mode.Value;
                if(Mode == DLMode.Enrollment)
                {
                    _IFingerprintsStore = NetMap.DLNewFingerprintsIStore;
                }
                else if(Mode == DLMode.EditSettings)
                {
                    _IFingerprintsStore = NetMap.DLEditFingerprintsIStore ;
                    // Hidden, unlike Collapsed, keeps the buttons' layout space.
                    CancelButton.Visibility = Visibility.Hidden;
                    NextButton.Visibility = Visibility.Hidden;
                }
                else
                {
                    // Any other mode hides Close and leaves the store field unchanged.
                    CloseButton.Visibility = Visibility.Hidden;
                }
            }
            // With no store the null-conditional leaves _Subscription null, which Unloaded allows
            // for.
            _Subscription = _IFingerprintsStore?.Subscribe(state =>
            {
                // A None state or an error result is ignored, so the slots keep their last
                // content.
                if (FSharpOption<FSharpResult<DLEnrolledFingerprints,string>>.get_IsSome(state)) 
                {
                    if (state.Value.IsError == false)
                    {
                       var fingerprintControl = state.Value.ResultValue.Fingerprints;
                       var limit = fingerprintControl.Length;
                       // The bound comes from the array length; indexes above 9 are skipped
                       // because TryGetDigitControl finds no control for them.
                       for (int digit = 0; digit < limit; digit++)
                       {
                           ContentControl control;
                           if(TryGetDigitControl(digit, out control))
                           {
                                // The flags are tested in order and the first true one wins, so an
                                // entry that is both available and selected shows Available; a
                                // null entry or one with no flag set shows None.
                                control.Content = fingerprintControl[digit] == null ? FingerprintStatus.None :
                                fingerprintControl[digit].IsAvailable ? FingerprintStatus.Available :
                                fingerprintControl[digit].IsInUse ? FingerprintStatus.InUse :
                                fingerprintControl[digit].IsSelected ? FingerprintStatus.Selected :
                                FingerprintStatus.None;
                           }
                       }
                    }
                }
            });
        }

         private void ThemedUserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            _Subscription?.Dispose();
        }
        private void Cancel_Clicked(object sender, RoutedEventArgs e)
        {
            _IFingerprintsStore?.Send(DLCaptureFingerprintsAction.CancelFingerprintsCapture);
        }

        private void Next_Clicked(object sender, RoutedEventArgs e)
        {
            _IFingerprintsStore?.Send(DLCaptureFingerprintsAction.FingerprintsCaptured);
        }
        private void Fingerprint_Click(object sender, RoutedEventArgs e)
        {
            if (_IFingerprintsStore != null)
            {
                // Only a Button whose Tag parses as an integer sends a scan request; the digit is
                // not range-checked here.
                if (sender is Button button && button.Tag is not null && int.TryParse(button.Tag.ToString(), out int digit))
                {
                    _IFingerprintsStore.Send(DLCaptureFingerprintsAction.NewScanFingerprint(digit));
                }
            }
        }
    }
}
