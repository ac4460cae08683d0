/*
 * Carries the previous and new DirectShow device and list index for one selection change. A device
 * is null when its index, such as -1, lies outside the device list.
 */
using System;
using DirectShowLib;

namespace KeyMaker.Video {
    public class VideoCaptureDeviceChangedEventArgs : EventArgs {
        public DsDevice? OldDevice { get; }
        public int OldIndex { get; }

        public DsDevice? NewDevice { get; }
        public int NewIndex { get; }

        public VideoCaptureDeviceChangedEventArgs(DsDevice? oldDevice, int oldIndex, DsDevice? newDevice, int newIndex) {
            this.OldDevice = oldDevice;
            this.OldIndex = oldIndex;
            this.NewDevice = newDevice;
            this.NewIndex = newIndex; } } }
