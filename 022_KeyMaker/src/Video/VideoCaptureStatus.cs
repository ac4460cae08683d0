namespace KeyMaker.Video;

/// <summary>
/// Describes the current state of your video capture source.
/// </summary>
public enum VideoCaptureStatus
{
    /// <summary>No additional messages should be observed.</summary>
    Inactive,

    /// <summary>
    /// A video capture is about to begin. Shortly, <see cref="Capturing"/> will be notified.
    /// </summary>
    Pending,

    /// <summary>
    /// A video capture is actively underway. New frames are constantly being captured.
    /// </summary>
    Capturing,

    /// <summary>
    /// A video capture is about to end gracefully. Shortly, <see cref="Inactive"/> will be
    /// notified.
    /// </summary>
    Stopping,

    /// <summary>
    /// Indicates video capture is not currently available.
    /// This can occur by operating system policy (i.e. denied permission to webcam) or
    /// by another application currently locking the webcam.
    /// </summary>
    Unavailable,

    /// <summary>The name VideoCapture gives <see cref="Inactive"/>: not capturing, nothing pending.</summary>
    Paused = Inactive
}
