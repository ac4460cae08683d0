using Newtonsoft.Json;

using System;
using System.Runtime.Serialization;

namespace ZendaLix.ServiceMessages
{
    /// <summary>
    /// Progress of an update
    /// </summary>
    [DataContract]
    public class UpdateProgress
    {
        /// <summary>
        /// SID for the user that started the update.
        /// </summary>
        [DataMember]
        public String SID;

        /// <summary>
        /// Current state of the update process.
        /// </summary>
        [DataMember]
        public ProgressState ProgressState;

        /// <summary>
        /// Downloaded bytes.  Updated only while downloading.
        /// </summary>
        [DataMember]
        public ulong DownloadedBytes;

        /// <summary>
        /// Total number to bytes to download.
        /// </summary>
        [DataMember]
        public ulong TotalBytes;

        /// <summary>
        /// When error is set, this indicates the error text.
        /// </summary>
        [DataMember]
        public string ErrorInfo;

        /// <summary>
        /// Process id of installer.  Only valid in state StartedInstaller.
        /// </summary>
        [DataMember]
        public int PID;

        /// <summary>
        /// Fields that do not apply to a state are set to 0 or null by the Create helpers below, so
        /// receivers must read them according to ProgressState.
        /// </summary>
        public UpdateProgress(string sid, ProgressState progressState, ulong downloadedBytes, ulong totalBytes, string errorInfo, int pid)
        {
            SID = sid;
            ProgressState = progressState;
            DownloadedBytes = downloadedBytes;
            TotalBytes = totalBytes;
            ErrorInfo = errorInfo;
            PID = pid;
        }

        /// <summary>
        /// Create an UpdateProgress without extra data.  Used for most states.
        /// </summary>
        /// <param name="sid">Requestor's SID.</param>
        /// <param name="progressState">Current state.</param>
        /// <returns>New object.</returns>
        public static UpdateProgress Create(string sid, ProgressState progressState)
        {
            // DownloadedBytes, TotalBytes and PID are all 0 and ErrorInfo is null, so a receiver
            // cannot tell "no data" from a real zero without checking the state.
            return new UpdateProgress(sid, progressState, 0, 0, null, 0);
        }

        /// <summary>
        /// Create an UpdateProgress with and error string.  Used for Error_State.
        /// </summary>
        /// <param name="sid">Requestor's SID.</param>
        /// <param name="progressState">Error_State.</param>
        /// <returns>New object.</returns>
        public static UpdateProgress CreateError(string sid, ProgressState progressState, string errorInfo)
        {
            // The state comes from the caller and is not checked here, so passing a state that is
            // not an error still produces a message that carries errorInfo.
            return new UpdateProgress(sid, progressState, 0, 0, errorInfo, 0);
        }

        /// <summary>
        /// Create an UpdateProgress with and downlaod progress info.  Used for Downloading state.
        /// </summary>
        /// <param name="sid">Requestor's SID</param>
        /// <param name="downloadedBytes">Downloaded bytes so far.</param>
        /// <param name="totalBytes">Total bytes to download.</param>
        /// <returns>New object.</returns>
        public static UpdateProgress CreateDownloading(string sid, ulong downloadedBytes, ulong totalBytes)
        {
            // The state is fixed to Downloading. Nothing ensures that downloadedBytes is at most
            // totalBytes, and a receiver that computes a percentage must guard against totalBytes
            // being 0, for example 0 of 0 bytes.
            return new UpdateProgress(sid, ProgressState.Downloading, downloadedBytes, totalBytes, null, 0);
        }

        /// <summary>
        /// Create an UpdateProgress with pid of started installer.  
        /// </summary>
        /// <param name="sid">Requestor's SID</param>
        /// <param name="pid">Process Id of installer that was started.</param>
        /// <returns>New object.</returns>
        public static UpdateProgress CreateStartedInstall(string sid, int pid)
        {
            // PID is set only here, which matches the field's rule that it is valid only after the
            // installer has started.
            return new UpdateProgress(sid, ProgressState.StartedInstall, 0, 0, null, pid);
        }

        public static UpdateProgress FromJSON(string json)
        {
            try
            {
                // Json.NET binds the fields through the six-parameter constructor, and a parse
                // failure yields null.
                return JsonConvert.DeserializeObject<UpdateProgress>(json);
            }
            catch
            {
                return null;
            }
        }

        public static string ToJSON(UpdateProgress query)
        {
            try
            {
                return JsonConvert.SerializeObject(query);
            }
            catch
            {
                return null;
            }
        }
    }
}
