/*
 * Holds the Bitmap of one captured frame, which VideoCapture disposes once the FrameCaptured
 * handlers return.
 */
using System;
using Bitmap = System.Drawing.Bitmap;

namespace KeyMaker.Video {
    public class VideoCaptureFrameChangedEventArgs : EventArgs {
        public Bitmap Bitmap { get; }

        public VideoCaptureFrameChangedEventArgs(Bitmap bitmap) {
            this.Bitmap = bitmap; } } }
