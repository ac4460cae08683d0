/*
 * Scans QR codes from a camera feed for credential export. The constructor wires captured frames
 * and device-selection changes. On load, the view subscribes to the export credential store and
 * refreshes the device list; the resulting selection change starts capture on the chosen camera.
 * At most one frame per 100 ms is decoded after a successful read. A decoded token goes to the
 * export store unless it repeats the last one sent within 3 seconds. Unload detaches both handlers
 * and disposes the capture and the subscription.
 */
using ALLATIA;
using KeyMaker.Video;
using JalriTro;
using System;
using System.Windows;
using System.Windows.Threading;

namespace KeyMaker.MainWindowViews
{
    public partial class ExportCameraView : MainWindowView
    {
        /// <summary>
        /// Preview width starts at 320 and is recomputed from the camera's aspect ratio each time a
        /// device starts, while FrameHeight stays fixed at 240.
        /// </summary>
        public int FrameWidth
        {
            get => _frameWidth;
            private set => SetProperty(ref _frameWidth, value);
        }

        public int FrameHeight { get; } = 240;

        public string? ErrorMessage
        {
            get => _ErrorMessage;
            private set => SetProperty(ref _ErrorMessage, value);
        }

        public KeyMaker.Video.VideoCapture VideoCapture { get; } = new KeyMaker.Video.VideoCapture();
        public KeyMaker.Video.VideoCaptureDeviceSource DeviceSource { get; } = new KeyMaker.Video.VideoCaptureDeviceSource();

        private int _frameWidth = 320;

        /// <summary>
        /// _LastScanTime gates decode attempts, while _LastSentTime and _LastSentToken together
        /// suppress resending the same token.
        /// </summary>
        private DateTime _LastScanTime = DateTime.Now;
        private DateTime _LastSentTime = DateTime.Now;
        private string? _LastSentToken;
        private System.IDisposable? _Subscription;
        private string? _ErrorMessage;


        public ExportCameraView(MainWindow parent) : base(parent)
        {
            InitializeComponent();
            this.DataContext = this;
            this.VideoCapture.FrameCaptured += VideoCapture_FrameCaptured;
            this.DeviceSource.SelectedDeviceChanged += DeviceSource_SelectedDeviceChanged;
        }

        private async void ThemedUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            _Subscription = NetMap.exportCredentialIStore.Subscribe(
                state => {
                    if (state.Mode is ExportCredentialMode.ExportingV3 exporting)
                    {
                        var credential = exporting.Item.Tag;
                    }
                }
            );
            // When at least one camera is found, the refresh changes SelectedIndex from -1. That
            // raises SelectedDeviceChanged, which starts the camera without a direct StartAsync
            // call here.
            await DeviceSource.RefreshAsync();
        }

        private void ThemedUserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            this.DeviceSource.SelectedDeviceChanged -= DeviceSource_SelectedDeviceChanged;
            this.VideoCapture.FrameCaptured -= VideoCapture_FrameCaptured;
            VideoCapture.Dispose();
            _Subscription?.Dispose();
        }

        private void VideoCapture_FrameCaptured(object? sender, VideoCaptureFrameChangedEventArgs e)
        {
            DateTime currentTime = DateTime.Now;
            // _LastScanTime advances only when a token is read, so frames without a code are
            // decoded every time. Only within 100 ms of a successful read are frames skipped.
            var canRead = (currentTime - _LastScanTime) > TimeSpan.FromMilliseconds(100);
            if (canRead && QRCode.TryReadToken(e.Bitmap, out var result))
            {
                _LastScanTime = currentTime;

                // Example: the same token read at t=0 and again at t=2 s is not resent, but at
                // t=3.5 s it is sent again. A different token is sent at once.
                if (result != _LastSentToken || (currentTime - _LastSentTime) > TimeSpan.FromSeconds(3))
                {
                    // A valid raw code is sent unchanged. A scheme URL is parsed to its token, and
                    // an empty parse result is dropped. _LastSentToken stores the raw decoded
                    // string in both cases, so the repeat check compares decoded text rather than
                    // parsed tokens.
                    if (QRCode.IsValidCode(result))
                    {
                        _LastSentToken = result;
                        _LastSentTime = currentTime;
                        NetMap.exportCredentialIStore.Send(ExportCredentialAction.NewQRCode(result));
                    }
                    else if (QRCode.IsSchemeURL(result))
                    {
                        var token = QRCode.ParseCode(result);
                        if (!string.IsNullOrEmpty(token))
                        {
                            _LastSentToken = result;
                            _LastSentTime = currentTime;
                            NetMap.exportCredentialIStore.Send(ExportCredentialAction.NewQRCode(token));
                        }
                    }
                }
                // Runs after every successful decode, even when nothing was sent.
                FocusDirector.FocusElementByAction(FocusAction.GotoPrevControl);
            }
        }

        private async void DeviceSource_SelectedDeviceChanged(object? sender, VideoCaptureDeviceChangedEventArgs e)
        {
            // StartAsync refuses while Capturing or Pending, so the running capture is stopped
            // first. StopAsync returns false at once when nothing is capturing.
            await this.VideoCapture.StopAsync();
            var started = await this.VideoCapture.StartAsync(e.NewIndex);
            if (started)
            {
                // Example: a 640x480 camera gives a scale of 1.333, so FrameWidth becomes 320 at
                // height 240. If the start fails, the previous width remains.
                var scale = (double)this.VideoCapture.FrameWidth / this.VideoCapture.FrameHeight;
                this.FrameWidth = (int)(this.FrameHeight * scale);
            }
        }

        private void BackButton_Click(object sender, RoutedEventArgs e)
        {
            NetMap.mainWindowIStore.Send(MainWindowAction.NavigateHome);
            FocusDirector.FocusElementByAction(ALLATIA.FocusAction.GotoPrevControl);
        }

        private void CodeMode_Clicked(object sender, RoutedEventArgs e)
        {
            NetMap.mainWindowIStore.Send(MainWindowAction.NewNavigate(MainWindowPage.ImportCode));
            FocusDirector.FocusElementByAction(ALLATIA.FocusAction.GotoPrevControl);
        }
    }

}
