/*
 * Runs callbacks on one consuming thread through a thread-safe FIFO. Add wraps each callback in a
 * call record and enqueues it, while RunQueue takes and invokes records in order until it meets
 * the null entry that Stop enqueues. A waiting Add gets a manual-reset event that RunQueue sets
 * after the callback, then rethrows on the adding thread any exception the callback raised.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.ExceptionServices;
using System.Threading;

namespace TalveLio
{
    /// <summary>
    /// One queued call. Error is written on the running thread before the event is set and read by
    /// the adder after its wait.
    /// </summary>
    internal class ThreadMessageQueueCall
    {
        private EventWaitHandle _WaitHandle;
        private object _Context;
        private SendOrPostCallback _Callback;

        public EventWaitHandle Event
        {
            get { return _WaitHandle; }
        }

        public SendOrPostCallback Callback
        {
            get { return _Callback; }
        }

        public object Context
        {
            get { return _Context; }
        }

        public ExceptionDispatchInfo Error { get; set; }

        public ThreadMessageQueueCall(SendOrPostCallback callback, object context, bool wait)
        {
            _Callback = callback;
            _Context = context;
            if (wait)
            {
                // Manual reset, starting unsignaled, so a Set that happens before WaitOne still
                // releases the waiter.
                _WaitHandle = new EventWaitHandle(false, EventResetMode.ManualReset);
            }
            else
            {
                _WaitHandle = null;
            }
        }
    }

    public class ThreadMessageQueue
    {
        // Thread safe objects
        private BlockingCollection<ThreadMessageQueueCall> _Calls = new BlockingCollection<ThreadMessageQueueCall>(new ConcurrentQueue<ThreadMessageQueueCall>());

        public ThreadMessageQueue()
        {
        }

        public void RunQueue()
        {
            while (true)
            {
                // Blocks while the queue is empty.
                ThreadMessageQueueCall call = _Calls.Take();
                // A null entry is the stop marker. Calls queued behind it stay queued until
                // RunQueue is called again.
                if (call == null)
                {
                    break;
                }

                // The event is set even when the callback throws, so a waiting sender is released
                // and gets the exception; the loop goes on with the next call.
                try
                {
                    call.Callback(call.Context);
                }
                catch (Exception e)
                {
                    // Capture keeps the original stack trace for the Throw in Add.
                    call.Error = ExceptionDispatchInfo.Capture(e);
                }
                finally
                {
                    if (call.Event != null)
                    {
                        call.Event.Set();
                    }
                }
            }
        }

        public void Add(SendOrPostCallback callback, object context, bool wait)
        {
            ThreadMessageQueueCall call = new ThreadMessageQueueCall(callback, context, wait);
            _Calls.Add(call);

            if (wait)
            {
                // Returns only after the running thread has executed this call.
                call.Event.WaitOne();
                call.Error?.Throw();
            }
        }

        public void Stop()
        {
            _Calls.Add(null);
        }
    }
}
