/*
 * Wraps an OpenCV camera opened through DirectShow and delivers its frames to WPF. StartAsync
 * waits for any previous capture loop to finish, opens the device on a worker thread and, if it
 * reports a nonzero size, launches GrabFramesAsync. That loop reads frames until cancellation, an
 * empty frame or an error, converting each one to a frozen BitmapImage. It posts each frame to the
 * UI dispatcher, where FrameCaptured fires and CurrentFrame is set. StopAsync cancels the loop and
 * waits for its cleanup. One lock guards Status and the device fields.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using OpenCvSharp.Extensions;
using Bitmap = System.Drawing.Bitmap;
using BitmapImage = System.Windows.Media.Imaging.BitmapImage;
using BitmapSource = System.Windows.Media.Imaging.BitmapSource;
using Mat = OpenCvSharp.Mat;

namespace KeyMaker.Video {
    public class VideoCapture : INotifyPropertyChanged, IDisposable {
        public int DeviceIndex {
            get => _DeviceIndex;
            private set => this.SetProperty(ref this._DeviceIndex, value); }

        public VideoCaptureStatus Status {
            get => _Status;
            private set => this.SetProperty(ref this._Status, value); }

        public BitmapSource? CurrentFrame {
            get => _CurrentFrame;
            private set => this.SetProperty(ref this._CurrentFrame, value); }

        public int FrameWidth {
            get => _FrameWidth;
            private set => this.SetProperty(ref this._FrameWidth, value); }

        public int FrameHeight {
            get => _FrameHeight;
            private set => this.SetProperty(ref this._FrameHeight, value); }

        public event PropertyChangedEventHandler? PropertyChanged;
        public event EventHandler<VideoCaptureFrameChangedEventArgs>? FrameCaptured;

        public async Task<bool> StartAsync(int deviceIndex) {
            Task previousTask;
            lock (this._LockObject) {
                // Starting is refused after disposal or while a start or capture is in progress.
                // From Stopping, Paused or Unavailable it proceeds.
                if (this._IsDisposed || this.Status == VideoCaptureStatus.Pending || this.Status ==
                    VideoCaptureStatus.Capturing) {
                    return false; }
                // The old loop's completion task is taken under the lock, so a restart begun while
                // Stopping waits for that loop to release its device and buffer.
                previousTask = this._CaptureCompletionSource?.Task ?? Task.FromResult(false);
                this.Status = VideoCaptureStatus.Pending; }
            var started = false;
            OpenCvSharp.VideoCapture? device = null;
            try {
                await previousTask;
                // Opening a device can block, so it runs on the thread pool. A device reporting
                // zero width or height counts as unavailable and is disposed here.
                device = await Task.Run(() => new OpenCvSharp.VideoCapture(deviceIndex, OpenCvSharp.VideoCaptureAPIs.DSHOW));
                started = (device.FrameWidth > 0) && (device.FrameHeight > 0);
                if (!started) {
                    device.Dispose();
                    device = null; }
            } catch (Exception ex) {
                App.LogException("Unexpected Exception: Camera: ", ex);
                started = false; }
            lock (this._LockObject) {
                // Dispose may have run while the device was opening, in which case the new device
                // is released and the start reports false.
                if (started && this._IsDisposed) {
                    device!.Dispose();
                    device = null;
                    started = false; }
                if (started) {
                    // New completion and cancellation sources belong to this run only;
                    // GrabFramesAsync completes and discards them when its loop ends.
                    this._CaptureCompletionSource = new TaskCompletionSource();
                    this._CancellationTokenSource = new CancellationTokenSource();
                    this._MatImage = new Mat();
                    this._VideoCapture = device;
                    // Not awaited: the loop runs until cancelled or until the device stops
                    // delivering frames, then signals _CaptureCompletionSource.
                    _ = GrabFramesAsync(this._CancellationTokenSource.Token);
                    this.DeviceIndex = deviceIndex;
                    this.FrameWidth = this._VideoCapture.FrameWidth;
                    this.FrameHeight = this._VideoCapture.FrameHeight;
                    this.Status = VideoCaptureStatus.Capturing; } else {
                    this.Status = VideoCaptureStatus.Unavailable; } }
            return started; }

        /// <summary>
        /// Only a Capturing instance is stopped, and the call waits until GrabFramesAsync has
        /// released the device. In any other state it returns false without waiting.
        /// </summary>
        public async Task<bool> StopAsync() {
            Task task;
            lock (this._LockObject) {
                if (this.Status != VideoCaptureStatus.Capturing) {
                    return false; }
                this._CancellationTokenSource?.Cancel();
                this.Status = VideoCaptureStatus.Stopping;
                task = this._CaptureCompletionSource?.Task ?? Task.FromResult(false); }
            await task;
            return true; }

        private async Task GrabFramesAsync(CancellationToken cancellationToken) {
            await Task.Run(() => {
                // Runs on a pool thread. An empty frame or an exception ends the loop with the
                // same cleanup as cancellation.
                while (!cancellationToken.IsCancellationRequested) {
                    try {
                        this._VideoCapture!.Read(this._MatImage);
                        if (this._MatImage!.Empty()) {
                            break; }
                        ProcessMatImage(this._MatImage);
                    } catch (Exception ex) {
                        App.LogException("Unexpected Exception: Camera: ", ex);
                        break; } } });
            // Sizes and CurrentFrame are reset, then the buffer and device are released. The
            // completion task is set last, so a waiting StopAsync or pending StartAsync resumes
            // only after the device is free.
            lock (this._LockObject) {
                this.FrameWidth = 0;
                this.FrameHeight = 0;
                this.CurrentFrame = null;
                this._MatImage!.Dispose();
                this._MatImage = null;
                this._VideoCapture!.Dispose();
                this._VideoCapture = null;
                // A loop that ends while a new start is still pending leaves the status Pending;
                // every other ending reports Paused.
                if (this.Status != VideoCaptureStatus.Pending) {
                    this.Status = VideoCaptureStatus.Paused; }
                this._CancellationTokenSource?.Dispose();
                this._CancellationTokenSource = null;
                this._CaptureCompletionSource!.TrySetResult();
                this._CaptureCompletionSource = null; } }

        /// <summary>
        /// Captured once from the application window when the type is first used. Every frame is
        /// marshalled onto this dispatcher.
        /// </summary>
        private static readonly System.Windows.Threading.Dispatcher Dispatcher = ApplicationWindow.Current
            .Dispatcher;

        /// <summary>
        /// The bitmap is saved as BMP into a memory stream and decoded into a BitmapImage. Freezing
        /// lets the UI thread use an image built on the capture thread.
        /// </summary>
        private static BitmapImage CreateBitmapImage(Bitmap source) {
            var stream = new MemoryStream();
            source.Save(stream, System.Drawing.Imaging.ImageFormat.Bmp);
            stream.Seek(0, SeekOrigin.Begin);
            var bi = new BitmapImage();
            bi.BeginInit();
            bi.StreamSource = stream;
            bi.EndInit();
            bi.Freeze();
            return bi; }

        /// <summary>
        /// The Bitmap goes to the FrameCaptured handlers and is disposed right after they return,
        /// so handlers must copy anything they keep. The frozen BitmapImage becomes CurrentFrame,
        /// and a handler exception is logged without skipping disposal.
        /// </summary>
        private void ProcessMatImage(Mat matImage) {
            var bitmap = BitmapConverter.ToBitmap(matImage);
            var frame = CreateBitmapImage(bitmap);
            VideoCapture.Dispatcher.BeginInvoke(
                System.Windows.Threading.DispatcherPriority.Render,
                new Action(() => {
                    try {
                        NotifyFrameCaptured(bitmap);
                        this.CurrentFrame = frame;
                    } catch (Exception ex) {
                        App.LogException("Unexpected Exception: Camera: ", ex); }
                    bitmap.Dispose(); }
                )); }

        /// <summary>
        /// Stays -1 until the first successful start.
        /// </summary>
        private int _DeviceIndex = -1;
        private VideoCaptureStatus _Status = VideoCaptureStatus.Paused;
        private BitmapSource? _CurrentFrame;
        private int _FrameWidth;
        private int _FrameHeight;
        private bool _IsDisposed;
        private Mat? _MatImage;
        private OpenCvSharp.VideoCapture? _VideoCapture;
        private CancellationTokenSource? _CancellationTokenSource;
        private TaskCompletionSource? _CaptureCompletionSource;
        /// <summary>
        /// Shared by callers, the capture loop and Dispose. It guards Status, _IsDisposed and the
        /// device, buffer and task-source fields.
        /// </summary>
        private readonly Object _LockObject = new();

        /// <summary>
        ///     Notifies any subscribers of the property change.
        /// </summary>
        /// <param name="propertyName">The name of the property that has changed.</param>
        private void NotifyPropertyChanged(string propertyName) {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName)); }

        /// <summary>
        ///     Notifies any subscribers of the frame captured event.
        /// </summary>
        /// <param name="frame">The bitmap frame that was captured.</param>
        private void NotifyFrameCaptured(Bitmap frame) {
            this.FrameCaptured?.Invoke(this, new VideoCaptureFrameChangedEventArgs(frame)); }

        /// <summary>
        /// Assigns the value and raises PropertyChanged only when Equals reports a difference,
        /// returning whether it changed.
        /// </summary>
        private bool SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = "") {
            if (!Equals(field, value)) {
                field = value;
                NotifyPropertyChanged(propertyName);
                return true; }

            return false; }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this); }

        /// <summary>
        /// Marks the instance disposed once, so later StartAsync calls return false. From Dispose
        /// it also starts StopAsync without awaiting it; the finalizer path only sets the flag.
        /// </summary>
        private void Dispose(bool disposing) {
            lock (this._LockObject) {
                if (this._IsDisposed) {
                    return; }
                this._IsDisposed = true;
                if (disposing) {
                    // Dispose managed state (managed objects)
                    _ = this.StopAsync(); }
            }
        }

        ~VideoCapture() {
            Dispose(false); } }
}
