/*
 * Tracks verification prompts by numeric id and passes Windows event-log notifications to F#
 * callbacks. allocatePromptId stores a callback under the next id, and callPromptId later looks
 * that id up and hands it the converted result. Both rely on the shared static map and counter in
 * VerificationStore. Each biometric method registers two event ids on one log and wraps each event
 * with its sid into a tuple for the callback.
 */
using System;
using Microsoft.FSharp.Core;
using Unit = Microsoft.FSharp.Core.Unit;
using Microsoft.FSharp.Collections;
using CaltaBex;
using static CaltaBex.WinEventWatcher;
using System.Runtime.InteropServices;
using System.Diagnostics.Eventing.Reader;
using AuthPerformance;


namespace KmEnvironment
{

    public static class Win32
    {
        [DllImport("user32", EntryPoint = "AddClipboardFormatListener")]
        public static extern bool AddClipboardFormatListener(IntPtr hwnd);

        [DllImport("user32", EntryPoint = "RemoveClipboardFormatListener")]
        public static extern bool RemoveClipboardFormatListener(IntPtr hwnd);

        /// <summary>
        /// The map is immutable, so callers replace the whole map on each change instead of
        /// mutating it.
        /// </summary>
        public static FSharpMap<ulong, Action<Result<bool, string>>> verifyCallbacks
        {
            get { return VerificationStore.pendingCallbacks; }
            set { VerificationStore.pendingCallbacks = value; }
        }

        public static ulong verifyId
        {
            get { return VerificationStore.nextVerifyId; }
            set { VerificationStore.nextVerifyId = value; }
        }

        /// <summary>Registers a to receive the prompt's result under a new id.</summary>
        public static ulong allocatePromptId(Action<Result<bool, string>> a)
        {
            // Pre-increment makes the first id 1, then 2, and so on.
            var id = ++verifyId;
            verifyCallbacks = verifyCallbacks.Add(id, a);
            return id;
        }

        public static void callPromptId(ulong id, FSharpResult<bool, string> r)
        {

            // TryFind yields null for an unknown id, so a missing id is ignored; a found callback
            // stays in the map after it runs.
            var aOpt = MapModule.TryFind(id, verifyCallbacks);
            if (aOpt != null)
            {
                var a = aOpt.Value;
                ((Action<Result<bool,string>>)a).Invoke(Result<bool,string>.FromFSharp(r));
            }
        }

        public static void startListeningForBiometricEvents(FSharpFunc<Tuple<EventRecord, string>, Unit> cb)
        {
            Subscribe(1605, "Microsoft-Windows-Biometrics/Operational", 0, false, (data, sid) => cb.Invoke(Tuple.Create(data, sid)));
            Subscribe(1702, "Microsoft-Windows-Biometrics/Operational", 0, false, (data, sid) => cb.Invoke(Tuple.Create(data, sid)));
        }
        public static void startListeningForBiometricChangedEvents(FSharpFunc<Tuple<EventRecord, string>, Unit> cb)
        {
            Subscribe(1010, "Microsoft-Windows-Biometrics/Operational", 11, false, (data, sid) => cb.Invoke(Tuple.Create(data, sid)));
            Subscribe(1015, "Microsoft-Windows-Biometrics/Operational", 11, false, (data, sid) => cb.Invoke(Tuple.Create(data, sid)));
        }
    }


}
