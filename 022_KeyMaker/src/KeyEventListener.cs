/*
 * Watches core client status messages for PGP signing requests and turns them into batched toast
 * notifications. Start runs the client's listen loop on a pool task. OnStatus picks out
 * SignWithPgpKey messages and hands them to ProcessSignWithKeyStatus, which counts successes and
 * errors per fingerprint. The first event for a fingerprint schedules a toast one second later,
 * and later events only raise the count. The toast reads and resets that count, so a burst of
 * signatures produces a single message. Count reads and writes happen under _countLock.
 */
using System;
using System.Collections.Concurrent;
using static EltaRio.Notifications;
using CoreClient;
using JalriTro;
using BILogging;
using KmLocalization;
using Newtonsoft.Json.Linq;
using System.Threading.Tasks;

namespace KeyMaker
{
    public static class KeyEventListener
    {
        #region Attributes
        static KeyMaker.CoreClient _coreClient = null;
        static Task _listenTask = null;
        /// <summary>
        /// Signed-commit count per fingerprint since the last success toast. GetCommitCount creates
        /// it on first use.
        /// </summary>
        static ConcurrentDictionary<string, int> _commitsPerFingerprint;
        /// <summary>
        /// Failed-signature count per fingerprint since the last error toast. GetCommitErrorCount
        /// creates it on first use.
        /// </summary>
        static ConcurrentDictionary<string, int> _commitErrorsPerFingerprint;
        /// <summary>
        /// Time between the first event of a batch and its toast. Events that arrive within this
        /// window are added to the same batch.
        /// </summary>
        private const int _toastDelayInMilliseconds = 1000;
        /// <summary>
        /// Longest time Stop waits for the listen task. Task.Wait returns after this even if the
        /// task is still running.
        /// </summary>
        private const int _taskWaitMilliseconds = 250;
        private static readonly object _countLock = new object();
        #endregion
        #region Interface

        public static void Start(KeyMaker.CoreClient coreClient)
        {
            Log.Write(LogMode.DEV, "Stating the Key Listener thread.");

            _coreClient = coreClient;

            // With no client, no task is started, and a later Stop finds nothing to stop.
            if (_coreClient == null)
            {
                Log.Write(LogMode.PROD, "Unable to start Key Event Listener. SDK Core is null");
                return;
            }
            _listenTask = Task.Run(() => _coreClient.Listen(CoreMsg.ListenAction.Start)); // runs till a stop
        }

        public static void Stop()
        {
            try
            {
                Log.Write(LogMode.DEV, "Stopping the Key Listener thread");
                _coreClient?.Listen(CoreMsg.ListenAction.Stop); // to stop the while loop in the respective thread
                _listenTask?.Wait( _taskWaitMilliseconds); // to wait while the thread is cleared from memory
            }            
            catch { } // ignore exceptions when trying to stop the listener
        }
        /// <summary>
        /// Expects a JSON object whose "request" property is an object. Only a request holding a
        /// SignWithPgpKey entry is processed, and the "response" value is passed along with it.
        /// Parse errors and other shapes are logged, not thrown.
        /// </summary>
        public static void OnStatus(string status)
        {
            try
            {
                dynamic json = JObject.Parse(status);
                var request = json.request as JObject;
                if (request?.ContainsKey(signWithPgpKeyRequest) == true)
                {
                    var requestData = request[signWithPgpKeyRequest];
                    var responseData = json.response as JToken;
                    ProcessSignWithKeyStatus(requestData, responseData);
                }
            }            
            catch (Exception ex) {
                App.LogException("Exception while processing Listen Status message", ex);
            }
        }

        /// <summary>
        /// A missing or empty fingerprint is ignored. Any response whose text contains "Err" counts
        /// as a failure, and everything else counts as a signed commit.
        /// </summary>
        public static void ProcessSignWithKeyStatus(JToken requestData, JToken responseData)
        {
            try
            {
                string fingerprint = requestData["fingerprint"]?.ToString();
                if (!string.IsNullOrEmpty(fingerprint))
                {
                    if (responseData.ToString().Contains("Err"))
                    {
                        // It is an error of some kind so send it.
                        lock (_countLock)
                        {
                        int commitErrorCount = GetCommitErrorCount(fingerprint);
                        // Example: three failures for one fingerprint within a second. The first
                        // sees count 0 and schedules the toast, the count goes 1, 2, 3, and the
                        // toast then reports 3 and resets the count to 0.
                        if (commitErrorCount == 0)
                        {
                            Task.Delay(_toastDelayInMilliseconds).ContinueWith(_ => SendErrorToast(fingerprint));
                        }
                        // The read and the write here are separate steps, so they are done
                        // together under _countLock.
                        _commitErrorsPerFingerprint[fingerprint] = ++commitErrorCount;
                        }
                    }
                    else
                    {
                        lock (_countLock)
                        {
                        int commitCount = GetCommitCount(fingerprint);
                        if (commitCount == 0)
                        {
                            // The continuation runs on a pool thread after the delay, while counts
                            // for the fingerprint keep accumulating.
                            Task.Delay(_toastDelayInMilliseconds).ContinueWith(_ => SendSuccessToast(fingerprint));
                        }
                        _commitsPerFingerprint[fingerprint] = ++commitCount;
                        }
                       
                    }
                }
            }
            catch (Exception ex)
            {
                App.LogException("Exception while processing SignWithPgpKey message", ex);
            }
        }

        /// <summary>
        /// Called under _countLock. It creates the dictionary on first use and inserts a zero
        /// entry, so the indexer read that follows cannot miss.
        /// </summary>
        static int GetCommitCount(string fingerprint)
        {
            if (_commitsPerFingerprint == null)
            {
                _commitsPerFingerprint = new ConcurrentDictionary<string, int>();
            }
            _commitsPerFingerprint.TryAdd(fingerprint, 0);
            return _commitsPerFingerprint[fingerprint];           
        }
        /// <summary>
        /// Same pattern as GetCommitCount, applied to the error counts.
        /// </summary>
        static int GetCommitErrorCount(string fingerprint)
        {
            if (_commitErrorsPerFingerprint == null)
            {
                _commitErrorsPerFingerprint = new ConcurrentDictionary<string, int>();
            }
            _commitErrorsPerFingerprint.TryAdd(fingerprint, 0);
            return _commitErrorsPerFingerprint[fingerprint];

        }
        static void SendSuccessToast(string fingerprint)
        {
            int commitCount;
            lock (_countLock)
            {
                // Reads and zeroes the count in one locked step, so the next event for this
                // fingerprint sees 0 and schedules a new toast.
                commitCount = GetCommitCount(fingerprint);
                _commitsPerFingerprint[fingerprint] = 0;
            }
            string message;
            // Called after _countLock is released. FindKey may load the key cache under _keysLock.
            // When the key is unknown, the message shows only the fingerprint.
            var key = GPGKeys.FindKey(fingerprint);
            if (key != null)
            {
                var keyInfo = key.DisplayFullKeyInfo;
                // A count of 1 uses the singular label. Any other count, such as 3, uses the
                // plural label with the number filled in.
                message = commitCount == 1 ? string.Format(Localization.pgpKeysLabelCommitWasSigned, keyInfo) : string.Format(Localization.pgpKeysLabelCommitsWereSigned, keyInfo, commitCount);
            }
            else
            {
                message = string.Format(Localization.pgpKeysLabelCommitFingerprintSigned, fingerprint);
            }
            NetMap.toastIStore.Send(ToastAction.NewShowToast(EltaRio.Notifications.Toast.NewInfo(message)));
        }
        static void SendErrorToast(string fingerprint)
        {
            int commitErrorCount;
            lock (_countLock)
            {
                commitErrorCount = GetCommitErrorCount(fingerprint);
                _commitErrorsPerFingerprint[fingerprint] = 0;
            }
            // pgpKeysLabelCommits is invoked with the count to build the count-dependent phrase
            // that both error messages embed.
            string commitsLabel = Localization.pgpKeysLabelCommits.Invoke(commitErrorCount);
            string message;
            var key = GPGKeys.FindKey(fingerprint);
            if (key != null)
            {
                var keyInfo = key.DisplayFullKeyInfo;
                message = string.Format(Localization.pgpKeysLabelCommitError, commitsLabel, keyInfo);
            }
            else
            {
                message = string.Format(Localization.pgpKeysLabelCommitFingerprintError, commitsLabel, fingerprint);
            }
            NetMap.toastIStore.Send(ToastAction.NewShowToast(EltaRio.Notifications.Toast.NewError(message)));
        }
        /// <summary>
        /// Name of the entry that OnStatus looks for inside the request object.
        /// </summary>
        private const string signWithPgpKeyRequest = "SignWithPgpKey";
        #endregion
    }
}
