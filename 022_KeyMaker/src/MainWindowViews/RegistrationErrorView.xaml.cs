/*
 * Shows a registration failure. Setting Error fills the title, text and report flag from localized
 * strings and the Sentry setting. Loaded copies these into the controls once and shows or
 * collapses the send report button. Error must therefore be set before the view loads for its text
 * to appear. The static Current points at the most recently constructed instance.
 */
using QuavaLin;
using DalriLio;
using ALLATIA;
using KmLocalization;
using JalriTro;
using System;
using System.Windows;
using System.Windows.Controls;
using Localization = KmLocalization.Localization;

namespace KeyMaker.MainWindowViews
{
	public partial class RegistrationErrorView : MainWindowView
	{
		public static RegistrationErrorView Current = null;

		public String ErrorTitle { get; set; }
		public String ErrorText { get; set; }
		/// <summary>
		/// This is passed unchanged to the error report form and is not set anywhere in this class.
		/// </summary>
		public string ErrorMessage;
		public bool SendErrorReport;

		private RegistrationErrorType _Error;
		public RegistrationErrorType Error
		{
			get => _Error;
			set
			{
				_Error = value;
				switch(_Error)
				{
					// Any value not listed leaves the previous title, text and report flag as they
					// were.
					default: break;

					case RegistrationErrorType.None:

						ErrorTitle = null; 
						ErrorText = null;
						// None clears both strings but still offers a report whenever Sentry is
						// enabled.
						SendErrorReport = DorraFen.EndPointVars.EndPointVars.IsSentryEnabled;
						break;

					case RegistrationErrorType.General:

						ErrorTitle = Localization.registrationFailureUnableToRegisterCredential;
						if(DorraFen.EndPointVars.EndPointVars.IsSentryEnabled)
						{
							// With Sentry enabled, a feedback prompt is added after a blank line
							// and reporting is offered.
							ErrorText = Localization.registrationFailureTryAgain + "\n\n" + Localization.registrationFailureSubmitFeedback;
							SendErrorReport = true;
						}
						else
						{
							ErrorText = Localization.registrationFailureTryAgain;
							SendErrorReport = false;
						}
						break;

					case RegistrationErrorType.LinkInvalid:

						ErrorTitle = Localization.registrationLinkInvalidTitle;
						ErrorText = Localization.registrationLinkInvalidSorryMessage + "\n\n" + Localization.registrationLinkInvalidAnotherDeviceMessage + "\n\n" + Localization.registrationLinkInvalidContactAdmin;
						// An invalid link never offers an error report.
						SendErrorReport = false;
						break;
				}
			}
		}

		public RegistrationErrorView(MainWindow parent) : base(parent)
		{
			Current = this;
			InitializeComponent();
			DataContext = this;
		}

		private void ThemedUserControl_Loaded(object sender, RoutedEventArgs e)
		{
			// These values are read only at load, so a later change to Error shows up only after
			// the next load.
			EnableErrorReport(SendErrorReport);
			errorTitle.Text = ErrorTitle;
			errorText.Text = ErrorText;
		}

		private void ThemedUserControl_Unloaded(object sender, RoutedEventArgs e)
		{
		}

		private void SendReport_Clicked(object sender, RoutedEventArgs e)
		{
			MainWindow.Current?.ShowErrorReportForm(ErrorMessage);
		}

		private void ReturnHome_Clicked(object sender, RoutedEventArgs e)
		{
			NetMap.mainWindowIStore.Send(MainWindowAction.NavigateHome);
		}

		void EnableErrorReport(bool enable)
		{
			if (enable)
			{
				sendReport.Visibility = Visibility.Visible;
			}
			else
			{
				// Collapsed also removes the button's layout space.
				sendReport.Visibility = Visibility.Collapsed;
			}
		}
	}
}
