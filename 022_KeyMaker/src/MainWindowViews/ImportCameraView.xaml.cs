/*
 * Reads QR codes from a camera feed to import credentials. When the device source reports a newly
 * selected device, capture is restarted on it and the display width is rescaled to the camera's
 * aspect ratio. Frames are decoded with a 100 ms throttle that starts after each successful read.
 * A valid code goes to the import store, and a scheme URL goes to the application's URL handler.
 * The import store subscription shows errors while in camera mode. Unload detaches the event
 * handlers and disposes the capture.
 */
using DalriLio;
using BILogging;
using ALLATIA;
using KeyMaker.Models;
using KeyMaker.Video;
using JalriTro;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.FSharp.Core;

namespace KeyMaker.MainWindowViews
{
	public partial class ImportCameraView : MainWindowView
	{
		private IDisposable _Subscription;

		private string _ErrorMessage;
		/// <summary>
		/// Starts at 320 to go with the fixed height of 240, and is recomputed once a device
		/// starts.
		/// </summary>
		private int _frameWidth = 320;

		/// <summary>
		/// Display width parameter.
		/// </summary>
		public int FrameWidth
		{
			get => _frameWidth;
			private set => SetProperty(ref _frameWidth, value);
		}

		/// <summary>
		/// Display height parameter.
		/// </summary>
		public int FrameHeight { get; } = 240;

		/// <summary>
		/// Error string shown as status message.
		/// </summary>
		public string ErrorMessage
		{
			get => _ErrorMessage;
			private set => SetProperty(ref _ErrorMessage, value);
		}

		/// <summary>
		/// Video capture object.
		/// </summary>
		public VideoCapture VideoCapture { get; } = new VideoCapture();

		/// <summary>
		/// Video capture device source collection.
		/// </summary>
		public VideoCaptureDeviceSource DeviceSource { get; } = new VideoCaptureDeviceSource();


		// Last scan time, in order to prevent scanning too frequently.
		private DateTime _LastScanTime = DateTime.Now;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="parent">Parent window</param>
		public ImportCameraView(MainWindow parent) : base(parent)
		{
			InitializeComponent();
			DataContext = this;

			// These handlers are attached only here, in the constructor; Unloaded detaches them
			// and disposes VideoCapture.
			VideoCapture.FrameCaptured += VideoCapture_FrameCaptured;
			DeviceSource.SelectedDeviceChanged += DeviceSource_SelectedDeviceChanged;
		}


		private async void ThemedUserControl_Loaded(object sender, RoutedEventArgs e)
		{
			_Subscription = NetMap.importCredentialsIStore.Subscribe(state =>
			{
				if (state.Mode.Tag == ImportCredentialsMode.Tags.CameraMode)
				{
					// An error is mapped through TransformImportError, and no error gives null,
					// which clears the message; states in other modes leave the message unchanged.
					ErrorMessage = state.Error
						.Map(MainWindow.TransformImportError)
						.DefaultValue(null);
				}
			});

			// The refresh runs after the subscription is in place.
			await DeviceSource.RefreshAsync();
		}


		private void ThemedUserControl_Unloaded(object sender, System.Windows.RoutedEventArgs e)
		{
			DeviceSource.SelectedDeviceChanged -= DeviceSource_SelectedDeviceChanged;
			VideoCapture.FrameCaptured -= VideoCapture_FrameCaptured;
			VideoCapture.Dispose();
			_Subscription?.Dispose();
		}


		private void VideoCapture_FrameCaptured(object sender, VideoCaptureFrameChangedEventArgs e)
		{
			var currentTime = DateTime.Now;
			// Because of the short-circuit, frames within 100 ms of the last read are not decoded
			// at all. _LastScanTime moves only when a token is read, so frames keep being decoded
			// until one succeeds. It starts at construction time, so frames in the first 100 ms
			// are skipped.
			if ((currentTime - _LastScanTime) > TimeSpan.FromMilliseconds(100) &&
				QRCode.TryReadToken(e.Bitmap, out var token))
			{
				_LastScanTime = currentTime;

				// A token that is neither a valid code nor a scheme URL is dropped, but it still
				// restarts the throttle and moves focus.
				if (QRCode.IsValidCode(token))
				{
					NetMap.importCredentialsIStore.Send(ImportCredentialsAction.NewQRCode(token));
				}
				else if (QRCode.IsSchemeURL(token))
				{
					Log.Write("Calling HandleURL from ImportCameraView because of SchemeURL");
					ApplicationWindow.Current.OnHandleURL(token);
				}
				FocusDirector.FocusElementByAction(FocusAction.ForceFirstEligible);
			}
		}


		private async void DeviceSource_SelectedDeviceChanged(object sender, VideoCaptureDeviceChangedEventArgs e)
		{
			// The previous device is stopped before the new index starts.
			await VideoCapture.StopAsync();
			if (await VideoCapture.StartAsync(e.NewIndex))
			{
				// Width follows the camera's ratio at the fixed height: 640x480 gives 240 × 1.333
				// = 320, and 1280x720 gives 426.67, truncated to 426. If start fails, the width
				// keeps its previous value.
				var aspect = VideoCapture.FrameWidth / (double)VideoCapture.FrameHeight;
				FrameWidth = (int)(FrameHeight * aspect);
			}
		}

		private void BackButton_Click(object sender, RoutedEventArgs e)
		{
			NetMap.mainWindowIStore.Send(MainWindowAction.NavigateHome);
			FocusDirector.FocusElementByAction(FocusAction.ForceFirstEligible);
		}

		private void CodeMode_Clicked(object sender, RoutedEventArgs e)
		{
			NetMap.mainWindowIStore.Send(MainWindowAction.NewNavigate(MainWindowPage.ImportCode));
			FocusDirector.FocusElementByAction(FocusAction.ForceFirstEligible);
		}
	}
}
