/*
 * Shows a login prompt with a URL and a short code, with the window as its own DataContext. It
 * closes when the user presses Cancel or when UserScannedCode is called after a scan. Both routes
 * go through CloseDialog, which moves to the UI thread and lets LayeredAuth.CloseQRCodeWindow
 * handle the close before falling back to Close(). LayeredAuthBusy swaps the short code for a busy
 * indicator.
 */
using System.Windows;
using System.Windows.Input;

namespace KeyMaker
{
	public partial class QRCodeLoginWindow : GalreTo.ThemedWindow
	{

		private string _URL;
		private string _ShortCode;
		private bool _showBusyIndicator;
		private Visibility _showShortCode;

		public string URL
		{
			get { return _URL; }
			private set { SetProperty(ref _URL, value); }
		}
		public string ShortCode
		{
			get { return _ShortCode; }
			private set { SetProperty(ref _ShortCode, value); }
		}
		public string ShortCodeText
		{
			get
			{
				string val = ShortCode;
				// Formats the code in groups of three: "ABCDEFGHI" gets a dash at index 3
				// ("ABC-DEFGHI") and then at index 7 ("ABC-DEF-GHI"), while an already dashed code
				// is returned unchanged.
				if (val[3] != '-')
				{
					val = val.Insert(3, "-");
				}
				if (val[7] != '-')
				{
					val = val.Insert(7, "-");
				}

				return val;
			}
		}
		public bool ShowBusyIndicator
		{
			get { return _showBusyIndicator; }
			private set { SetProperty(ref _showBusyIndicator, value); }
		}
		public Visibility ShowShortCode
		{
			get { return _showShortCode; }
			set { SetProperty(ref _showShortCode, value); }
		}

		private bool _layeredAuthBusy;
		public bool LayeredAuthBusy
		{
			get
			{
				return _layeredAuthBusy;
			}
			set
			{
				_layeredAuthBusy = value;
				ShowBusyIndicator = value;
				if (value)
				{
					ShowShortCode = Visibility.Hidden;
				}
				else
				{
					ShowShortCode = Visibility.Visible;
				}
			}
		}

		public QRCodeLoginWindow(string url, string shortCode)
		{
			BILogging.Log.Write($"QRCodeLoginWindow Dialog opened with URL: '{url}' and short_code '{shortCode}'");
			URL = url;
			ShortCode = shortCode;
			// The values are set before DataContext is assigned, so the bindings see them on their
			// first read.
			InitializeComponent();
			DataContext = this;
		}

		private void ThemedWindow_Loaded(object sender, RoutedEventArgs e)
		{
			LabelTitle.Focus();
		}

		private void ThemedWindow_MouseDown(object sender, MouseButtonEventArgs e)
		{
			// DragMove is only valid while the left button is down, so any other button is
			// ignored.
			if (e.LeftButton == MouseButtonState.Pressed)
			{
				DragMove();
			}
		}

		private void CloseDialog(bool success)
		{
			// When called from a thread other than the UI thread, the call is repeated through
			// Dispatcher.Invoke, because window methods must run on the dispatcher thread.
			if (!Dispatcher.CheckAccess())
			{
				Dispatcher.Invoke(() => { CloseDialog(success); });
				return;
			}

			// Only a cancel counts as closed by the user, so a scan sends no cancel reply.
			if (!LayeredAuth.CloseQRCodeWindow(!success))
				Close();
		}

		public void UserScannedCode()
		{
			BILogging.Log.Write("QRCodeLoginWindow User scanned QR code. Closing window.");
			CloseDialog(true);
		}

		private void CancelButton_Click(object sender, RoutedEventArgs e)
		{
			BILogging.Log.Write("QRCodeLoginWindow User clicked Cancel. Closing window");
			CloseDialog(false);
		}
	}
}
