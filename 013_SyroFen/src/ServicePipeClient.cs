/*
 * Serves one connected pipe client. OnRead appends incoming bytes to a buffer and cuts them into
 * frames of an 8-byte length followed by that many bytes of UTF-8 JSON with Type, optional Context
 * and optional Message. OnInput runs the ServicePipe handler registered for the Type on a
 * thread-pool task, and handlers reply through WriteSuccess, WriteError or the Send methods, which
 * all end in WriteMessage. On connection an enrolled user's recovery keys are pushed at once.
 * _Mode, _Size and _Buffer carry partial frames from one OnRead call to the next.
 */
using ZendaLix;
using BILogging;
using BIPipes;
using BIDB;
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ZendaLix.ServiceMessages;
using CaltaBex;

namespace SyroFen
{
    public class ServicePipeClient : PipeClient
    {
        // Read modes
        enum ReadMode
        {
            /// <summary>
            /// Waiting for the 8-byte length prefix of the next frame.
            /// </summary>
            Size,
            /// <summary>
            /// Length is known and held in _Size; waiting until that many payload bytes are
            /// buffered.
            /// </summary>
            Buffer,
        }

        public ServicePipeClient(PipeServer server, System.UInt64 handle) : base(server, handle)
        {
            // Every connection starts expecting a length prefix with nothing buffered.
            _Mode = ReadMode.Size;
            _Size = 0;
            _Buffer = null;
        }

        // Methods

        private System.UInt64 Available()
        {
            // Null stands for an empty buffer; PopBuffer sets it back to null when it takes every
            // byte.
            if (_Buffer == null)
            {
                return 0;
            }

            return (System.UInt64)_Buffer.Length;
        }

        /// <summary>
        /// The first chunk is kept as is; later ones grow the array and are copied onto its end, so
        /// a 3-byte buffer plus a 5-byte chunk becomes 8 bytes with the new data at offsets 3 to 7.
        /// </summary>
        private void PushBuffer(byte[] buffer)
        {
            if (_Buffer == null)
            {
                _Buffer = buffer;
            }
            else
            {
                int nPrevSize = _Buffer.Length;
                Array.Resize(ref _Buffer, _Buffer.Length + buffer.Length);
                Array.Copy(buffer, 0, _Buffer, nPrevSize, buffer.Length);
            }
        }

        /// <summary>
        /// Removes and returns the first count bytes, keeping the rest in order for the next frame;
        /// OnRead, the only caller, checks Available first.
        /// </summary>
        private byte[] PopBuffer(int count)
        {
            // A count of zero or less yields null and leaves the buffer untouched.
            if (count < 1)
            {
                return null;
            }

            // Prevent falling over if something goes wrong
            if (_Buffer == null || _Buffer.Length < count)
            {
                throw new ArgumentOutOfRangeException();
            }

            // Are we popping all the data?
            if (_Buffer.Length == count)
            {
                // Return the buffer and reset

                byte[] arrRet = _Buffer;
                // Taking everything hands back the same array without copying and empties the
                // buffer.
                _Buffer = null;
                return arrRet;
            }

            // Split operation

            byte[] arrPopped = new byte[count];
            // Example: 10 bytes buffered and a count of 8 return bytes 0 to 7 and leave a new
            // 2-byte array holding bytes 8 and 9.
            Array.Copy(_Buffer, arrPopped, count);

            int nRemainingSize = _Buffer.Length - count;
            byte[] arrRemaining = new byte[nRemainingSize];
            Array.Copy(_Buffer, count, arrRemaining, 0, nRemainingSize);
            _Buffer = arrRemaining;

            return arrPopped;
        }

        /// <summary>
        /// A chunk may hold part of a frame, one frame or several, so the loop keeps decoding until
        /// the buffered bytes no longer cover the next step, then returns to wait for the next
        /// chunk.
        /// </summary>
        protected override void OnRead(byte[] buffer)
        {
            PushBuffer(buffer);

            while (true)
            {
                switch (_Mode)
                {
                    case ReadMode.Size:
                        {
                            // Read the header size
                            if (Available() < sizeof(System.UInt64))
                            {
                                return;  // Need more data
                            }

                            byte[] sizeBuf = PopBuffer(sizeof(System.UInt64));
                            // The length is read as an unsigned 64-bit value in the machine's byte
                            // order; bytes 0x07 followed by seven zeros give 7 on a little-endian
                            // machine.
                            _Size = BitConverter.ToUInt64(sizeBuf);

                            // A zero length is consumed and decoding stops for this call; the mode
                            // stays Size, so the next OnRead treats the following 8 bytes as a new
                            // length.
                            if (_Size == 0)
                            {
                                return;  // Shouldn't have a size of 0
                            }

                            // A length beyond the largest array .NET allows cannot be buffered;
                            // all pending bytes are dropped and decoding starts over with whatever
                            // arrives next.
                            if (_Size > (System.UInt64)Array.MaxLength)
                            {
                                // A message this large cannot be held in a single buffer
                                BILogging.Log.Write($"Pipe message size {_Size} from client {Handle} exceeds the maximum buffer length. Discarding input.");
                                _Size = 0;
                                _Buffer = null;
                                return;
                            }

                            // Leaving the switch goes round the loop again, so a payload that is
                            // already buffered is handled in this same call.
                            _Mode = ReadMode.Buffer;
                            break;
                        }
                    case ReadMode.Buffer:
                        {
                            // Example: a 7-byte payload with 3 bytes buffered returns here; a
                            // later chunk of 4 bytes brings it to 7 and the frame completes.
                            if (Available() < _Size)
                            {
                                return;  // Need more data
                            }

                            // We've actually read a full message.  Grab the buffer and set up
                            // for another read
                            byte[] pBuffer = PopBuffer((int)_Size);
                            // Reset before dispatch so the next pass reads a fresh length; the int
                            // cast above stays in range because of the Array.MaxLength check.
                            _Mode = ReadMode.Size;
                            _Size = 0;

                            // UTF-8 matches the encoding WriteMessage uses for outgoing messages.
                            string pJson = Encoding.UTF8.GetString(pBuffer);

                            // OnInput catches its own exceptions, so a bad payload does not stop
                            // the loop or lose bytes already buffered for later frames.
                            OnInput(pJson);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Each case of no SID, a failed read or no enrolled user is logged and returns without
        /// sending anything.
        /// </summary>
        protected override void OnConnected()
        {
            var handle = Handle;

            BILogging.Log.Write($"Pipe connected to client: {handle}");

            string? sid = SID;

            if (sid == null)
            {
                BILogging.Log.Write($"OnConnected client {handle} has no SID.");
                return;
            }

            // A failed read (IsError) is kept apart from a successful read that found no user
            // (null Success).
            Result<UserEntry, string> readResult = Service.ReadUserEntryBySID(sid);

            if (readResult.IsError)
            {
                BILogging.Log.Write($"Error reading user entry for SID '{sid}': {readResult.Error}");
                return;
            }

            var userEntry = readResult.Success;

            if (userEntry == null)
            {
                BILogging.Log.Write($"Pipe connected to an unenrolled user SID '{sid}'");
                return;
            }

            // The PIPE client is a desktop that is enrolled. Send it the current recovery
            // keys so any stale cache can be invalidated.

            BILogging.Log.Write(LogMode.CONSOLE,
                $"Enrolled user found for {sid}. Sending new recovery key list.");

            // Sent on every connect of an enrolled user, whether or not the keys have changed.
            SendRecoveryKeys(userEntry.RecoveryKeys, userEntry.ProfileHandle, userEntry.CredentialId);
        }


        protected override void OnWrite(uint nWritten)
        {
        }

        protected override void OnError(uint nCode)
        {
            BILogging.Log.Write($"Error on pipe: {Handle}");
        }

        protected override void OnDisconnected()
        {
            BILogging.Log.Write($"Pipe disconnected from client:{Handle}");
            // Ends biometric listening registered under this client's process ID.
            BiometricVerification.StopListening(PID);
        }

        /// <summary>
        /// Context defaults to 0 and Message to an empty string when absent. A missing Type gives
        /// null, which LookupDelegate passes to Dictionary.ContainsKey, which throws into the outer
        /// catch; a Context that cannot convert to Int64 also throws there.
        /// </summary>
        private void OnInput(string json)
        {
            try
            {
                JObject obj = JObject.Parse(json);

                string objType = (string)obj["Type"];

                System.Int64 context = 0;
                if (obj.ContainsKey("Context"))
                {
                    context = (System.Int64)obj["Context"];
                }

                string message = string.Empty;

                if (obj.ContainsKey("Message"))
                {
                    message = (string)obj["Message"];
                }

                ServicePipe.ServiceMessageDelegate callback = ServicePipe.LookupDelegate(objType);

                if (callback != null)
                {
                    BILogging.Log.Write($"Received message type: {objType}");
                    // The handler runs on the thread pool, so OnRead returns without waiting;
                    // handlers for successive messages can overlap and finish in any order.
                    Task.Run(() =>
                    {
                        try
                        {
                            // Nothing awaits this task, so its exceptions are caught and logged
                            // here.
                            callback(this, objType, context, message);
                        }
                        catch (Exception exc)
                        {
                            BILogging.Log.Write($"Exception while handling pipe message: {exc.ToString()}");
                        }
                    }
                    );
                }
                else
                {
                    BILogging.Log.Write($"Unknown pipe message type: {objType}");
                }
            }
            catch (Exception e)
            {
                // A frame that fails to parse is logged and dropped; the framing state was already
                // reset, so later frames still decode.
                BILogging.Log.Write($"Error parsing pipe Json: {e.ToString()}");
            }
        }

        /// <summary>
        /// Sends the current recovery keys to a desktop process with the SID.
        /// This lets a desktop know to invalidate its key cache.
        /// </summary>
        /// <param name="keys">Recovery keys for the current user on the machine.</param>
        /// <param name="handle">Identity handle on the machine.</param>
        /// <param name="id">ID for the current user on the machine.</param>
        public void SendRecoveryKeys(string[] keys, string handle, string id)
        {
            BILogging.Log.Write($"Sending RecoveryKeys message for SID '{SID}' : keycount={keys.Length}");

            Dictionary<string, string> dict = new Dictionary<string, string>();
            // The payload is serialized to its own JSON string and carried as the Message value,
            // so a receiver parses the envelope first and then Message.
            UpdateRecoveryKeys payload = new UpdateRecoveryKeys(keys, handle, id);

            dict.Add("Type", "UpdateRecoveryKeys");
            dict.Add("Message", UpdateRecoveryKeys.ToJSON(payload));

            try
            {
                String result = JsonConvert.SerializeObject(dict);
            }
            catch (Exception exc)
            {
                BILogging.Log.Write("Failed to write message to client: " + exc.ToString());
            }

            // WriteMessage serializes the dictionary and does the write; its failures are logged
            // there and not thrown.
            WriteMessage(dict);
        }


        /// <summary>
        /// Same envelope as SendRecoveryKeys with Type NotifyPasswordChanged; the payload carries
        /// the SID and the success flag.
        /// </summary>
        public void SendPasswordChanged(string sid, bool success)
        {
            BILogging.Log.Write($"Sending PasswordChanged message for SID '{sid}'");

            Dictionary<string, string> dict = new Dictionary<string, string>();
            NotifyPasswordChanged payload = new NotifyPasswordChanged(sid, success);

            dict.Add("Type", "NotifyPasswordChanged");
            dict.Add("Message", NotifyPasswordChanged.ToJSON(payload));

            try
            {
                String result = JsonConvert.SerializeObject(dict);
            }
            catch (Exception exc)
            {
                BILogging.Log.Write("Failed to write NotifyPassword message to client: " + exc.ToString());
            }

            WriteMessage(dict);
        }

        /// <summary>
        /// SvcUpdateMgr calls this once for each authenticator client; the UpdateProgress object is
        /// serialized into Message as given.
        /// </summary>
        public void SendUpdateProgress(UpdateProgress updateProgress)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();

            dict.Add("Type", "UpdateProgress");
            dict.Add("Message", UpdateProgress.ToJSON(updateProgress));

            try
            {
                String result = JsonConvert.SerializeObject(dict);
            }
            catch (Exception exc)
            {
                BILogging.Log.Write($"Failed to write UpdateProgress message to client: {exc}");
            }

            WriteMessage(dict);
        }

        // Write a particular success message back. These are either just simple confirmations, like a pipe has been setup.
        // Or they are "RPC" results, so that plugin side can know the service has performed something such as logging in or unlocking.

        public void WriteSuccess(string type, string success, System.Int64 context)
        {
            // Create a JSON payload that conveys the result
            Dictionary<string, string> dictPayload = new Dictionary<string, string>();
            // Inner payload holds Result, the request's Type and the success text, and is
            // serialized before it is wrapped.
            dictPayload.Add("Result", "Success");
            dictPayload.Add("Type", type);
            dictPayload.Add("Success", success);
            // Stays empty if serialization fails, so the envelope still goes out with an empty
            // Message.
            string strResultPayload = "";

            try
            {
                strResultPayload = JsonConvert.SerializeObject(dictPayload);
            }
            catch (Exception exc)
            {
                BILogging.Log.Write("Error encountered serializing error dictionary during WriteError: " + exc.ToString());
            }

            // Wrap the result payload with the type and context

            Dictionary<string, string> dictMsg = new Dictionary<string, string>();
            dictMsg.Add("Type", "Result");
            // The request's context number is echoed as a decimal string, so 42 is sent as "42".
            dictMsg.Add("Context", context.ToString());
            dictMsg.Add("Message", strResultPayload);

            WriteMessage(dictMsg);
        }

        public void WriteError(string error, System.Int64 context)
        {
            // Create a JSON payload that conveys the error
            Dictionary<string, string> dictPayload = new Dictionary<string, string>();
            // Same shape as WriteSuccess, but with Result set to Error, the error text, and no
            // request Type.
            dictPayload.Add("Result", "Error");
            dictPayload.Add("Error", error);
            string strResultPayload = "";

            try
            {
                strResultPayload = JsonConvert.SerializeObject(dictPayload);
            }
            catch (Exception exc)
            {
                BILogging.Log.Write("Error encountered serializing error dictionary during WriteError: " + exc.ToString());
            }

            // Wrap the error payload with the type and context

            Dictionary<string, string> dictMsg = new Dictionary<string, string>();
            dictMsg.Add("Type", "Result");
            dictMsg.Add("Context", context.ToString());
            dictMsg.Add("Message", strResultPayload);

            WriteMessage(dictMsg);
        }

        /// <summary>
        /// Every outgoing message ends here as JSON text, then UTF-8 bytes, then WritePacket; any
        /// exception is logged and not rethrown, so callers never see a failed write.
        /// </summary>
        public void WriteMessage(Dictionary<string, string> dictValues)
        {
            try
            {
                string result = JsonConvert.SerializeObject(dictValues);
                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(result);
                WritePacket(bytes);
            }
            catch (Exception exc)
            {
                BILogging.Log.Write("Failed to write message to client: " + exc.ToString());
            }
        }

        /// <summary>
        /// Decoder state for partial frames; only the constructor and OnRead with its helpers
        /// change these three fields.
        /// </summary>
        private ReadMode _Mode;
        private System.UInt64 _Size;
        private byte[] _Buffer;
    }
}
