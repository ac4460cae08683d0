/*
 * Lists DirectShow video input devices and tracks the selected one. RefreshAsync enumerates
 * devices on a worker thread and publishes their names. It then reselects the last chosen index
 * when it is still in range, otherwise the first device, or -1 when there is none. Changing
 * SelectedIndex raises SelectedDeviceChanged with both devices. Overlapping refreshes share one
 * completion task under a lock.
 */
using System;
using DirectShowLib;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace KeyMaker.Video {
    public class VideoCaptureDeviceSource : INotifyPropertyChanged {
        public IReadOnlyList<string>? DeviceNames {
            get => _DeviceNames;
            private set => this.SetProperty(ref this._DeviceNames, value); }

        public int SelectedIndex {
            get => _SelectedIndex;
            set {
                var oldValue = _SelectedIndex;
                var newValue = value;
                // The event fires only when the index actually changes. LastSelectedIndex is
                // updated after the handlers run, so the next refresh reuses it, including -1.
                if (this.SetProperty(ref this._SelectedIndex, value)) {
                    // Example: with two devices, moving from -1 to 0 gives a null old device and
                    // _Devices[0] as the new one.
                    var oldDevice = (oldValue >= 0) && (oldValue < _Devices.Count)
                        ? _Devices[oldValue]
                        : null;
                    var newDevice = (newValue >= 0) && (newValue < _Devices.Count)
                        ? _Devices[newValue]
                        : null;
                    var args = new VideoCaptureDeviceChangedEventArgs(oldDevice, oldValue, newDevice, newValue);
                    this.SelectedDeviceChanged?.Invoke(this, args);
                    LastSelectedIndex = newValue;
                } } }

        public bool IsRefreshing {
            get => _IsRefreshing;
            private set => this.SetProperty(ref this._IsRefreshing, value); }

        public event PropertyChangedEventHandler? PropertyChanged;
        public event EventHandler<VideoCaptureDeviceChangedEventArgs>? SelectedDeviceChanged;

        public async Task RefreshAsync() {
            Task? task = null;
            lock (this._LockObject) {
                // A refresh already underway is joined rather than repeated. The caller awaits the
                // same task and gets its result or its exception.
                if (this.IsRefreshing && this._RefreshCompletionSource is not null) {
                    task = this._RefreshCompletionSource?.Task;
                } else {
                    this.IsRefreshing = true;
                    this._RefreshCompletionSource = new TaskCompletionSource();
                } }
            if (task is not null) {
                await task;
                return; }
            IReadOnlyList<DsDevice> newDevices;
            IReadOnlyList<string> newDeviceNames;
            try {
                // Enumeration and the name list are both built on the thread pool.
                var operation = await Task.Run(() => {
                    var devices = DsDevice.GetDevicesOfCat(FilterCategory.VideoInputDevice);
                    var deviceNames = devices.Select(x => x.Name).ToList();
                    return (Devices: devices, DeviceNames: deviceNames); });
                newDevices = operation.Devices;
                newDeviceNames = operation.DeviceNames;
            } catch (Exception ex) {
                lock (this._LockObject) {
                    this._RefreshCompletionSource!.TrySetException(ex);
                    this._RefreshCompletionSource = null;
                    this.IsRefreshing = false; }
                throw; }
            lock (this._LockObject) {
                // Waiters are released after the selection is updated. SelectedDeviceChanged
                // handlers run synchronously inside this lock.
                this._Devices = newDevices;
                this.DeviceNames = newDeviceNames;
                // Example: a remembered index of 2 with three devices stays 2, with two devices it
                // falls back to 0, and with none the selection becomes -1.
                if (this._Devices.Count == 0) {
                    this.SelectedIndex = -1;
                } else if ((LastSelectedIndex >= 0) && (LastSelectedIndex < this._Devices.Count)) {
                    this.SelectedIndex = LastSelectedIndex;
                } else {
                    this.SelectedIndex = 0; }
                this.IsRefreshing = false;
                this._RefreshCompletionSource!.TrySetResult();
                this._RefreshCompletionSource = null; } }

        /// <summary>
        /// Returns the running refresh's task, or an already completed task when none is running.
        /// It never starts a refresh itself.
        /// </summary>
        public Task EnsureRefreshCompleteAsync() {
            lock (this._LockObject) {
                var task = this._RefreshCompletionSource?.Task;
                return task ?? Task.FromResult(false); } }

        private int _SelectedIndex = -1;
        private IReadOnlyList<string>? _DeviceNames;
        private bool _IsRefreshing;
        private IReadOnlyList<DsDevice>? _Devices;
        private TaskCompletionSource? _RefreshCompletionSource;
        private readonly Object _LockObject = new();

        /// <summary>
        /// Static, so a newly created source reselects the camera chosen through any earlier
        /// instance.
        /// </summary>
        private static int LastSelectedIndex = -1;

        /// <summary>
        ///     Notifies any subscribers of the property change.
        /// </summary>
        /// <param name="propertyName">The name of the property that has changed.</param>
        private void NotifyPropertyChanged(string propertyName) {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName)); }

        /// <summary>
        /// Uses the same equality check as in VideoCapture. Its bool result decides whether
        /// SelectedIndex raises its event.
        /// </summary>
        private bool SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = "") {
            if (!Equals(field, value)) {
                field = value;
                NotifyPropertyChanged(propertyName);
                return true; }

            return false; } }
}
