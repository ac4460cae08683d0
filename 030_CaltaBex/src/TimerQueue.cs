/*
 * Runs callbacks after millisecond delays on one background worker thread, for timers that can be
 * added, removed or cleared from any thread. Add stores each timer under its absolute due tick in
 * a sorted list and signals the worker. The worker sleeps until the earliest due tick, a schedule
 * change or a stop request. It then takes every timer that is due and invokes their callbacks.
 * Start must be called before any callback fires. Stop ends the worker, and Start can then create
 * a new one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;


namespace CaltaBex
{
    /// <summary>
    /// Receives the id that Add returned for the timer, along with the object that was passed to
    /// Add.
    /// </summary>
    public delegate void TimerQueueDelegate<T>(ulong id, T obj);

    public class TimerQueue<T>
    {
        #region Private Instance Fields

        /// <summary>
        /// Incremented atomically by NextID, so the first timer gets id 1 and each later one gets
        /// the next value.
        /// </summary>
        private ulong _ID;
        private System.Threading.Thread _Thread;
        /// <summary>
        /// Set by Add and Clear so the sleeping worker recomputes its timeout; Wait resets it at
        /// the start of each cycle.
        /// </summary>
        private EventWaitHandle _Event = new EventWaitHandle(false, EventResetMode.ManualReset);
        private EventWaitHandle _Stop = new EventWaitHandle(false, EventResetMode.ManualReset);
        /// <summary>
        /// Keyed by absolute due tick and sorted ascending, so index 0 is always the earliest due
        /// time; each list holds the timers that share that tick, in the order they were added.
        /// </summary>
        private SortedList<ulong, List<TimerObject<T>>> _Objects = new SortedList<ulong, List<TimerObject<T>>>();

        #endregion

        #region Instance Constructor/Destructors

        public TimerQueue()
        {
        }

        #endregion

        #region Private Helper Functions

        private ulong NextID()
        {
            return Interlocked.Increment(ref _ID);
        }

        private UInt64 CurrentTime()
        {
            return (UInt64)System.Environment.TickCount64;
        }

        #endregion

        #region Public API

        /// <summary>
        /// The due tick is the current tick count plus delay, e.g. start 1000 and delay 250 give
        /// key 1250, and a second timer due at 1250 joins the same list; returns the id that Remove
        /// expects.
        /// </summary>
        public ulong Add(uint delay, T obj, TimerQueueDelegate<T> func)
        {
            lock (this)
            {
                // Calculate due time
                ulong start = CurrentTime();
                ulong id = NextID();
                ulong key = start + delay;

                List<TimerObject<T>> list;
                TimerObject<T> th = new TimerObject<T>(start + delay, id, obj, func);
                if (_Objects.TryGetValue(key, out list))
                {
                    //  The key exists so add to the existing list.
                    list.Add(th);
                }
                else
                {
                    //  The key is new so create a new list.
                    list = [th];
                    _Objects.Add(start + delay, list);
                }

                // Wakes the worker so a timer due earlier than the one it is sleeping for is not
                // delayed.
                _Event.Set();
                return id;
            }
        }

        /// <summary>
        /// Searches every list linearly and returns right after the first match, so the list is not
        /// enumerated after it changes; an unknown id does nothing, and a list left empty stays in
        /// place until its tick is reached and it is discarded.
        /// </summary>
        public void Remove(ulong id)
        {
            lock (this)
            {
                foreach (var pair in _Objects)
                {
                    foreach (TimerObject<T> to in pair.Value)
                    {
                        if (to.Id == id)
                        {
                            pair.Value.Remove(to);
                            return;
                        }
                    }
                }
            }
        }

        public void Clear()
        {
            lock (this)
            {
                _Objects.Clear();
                _Event.Set();
            }
        }

        /// <summary>
        /// Returns the earliest due tick, or null when nothing is scheduled, which makes Wait block
        /// with no timeout.
        /// </summary>
        private ulong? NextTime()
        {
            lock (this)
            {
                if (_Objects.Count > 0)
                    return _Objects.Keys[0];
                return null;
            }
        }

        //  Blocking wait for the next event.
        //  Return true unless the stop signal is set.
        private bool Wait()
        {
            try
            {
                EventWaitHandle[] events = new EventWaitHandle[] { _Event, _Stop };
                Int32 i;
                // Resetting before reading the next due time means an Add made after that read
                // sets the event again and cannot be missed.
                _Event.Reset();
                ulong? time = NextTime();
                if (time == null)
                {
                    i = WaitHandle.WaitAny(events);
                }
                else
                {
                    UInt64 now = CurrentTime();
                    if (now >= time.Value)
                    {
                        // An overdue timer skips waiting and is treated like a wake-up.
                        i = 0;
                    }
                    else
                    {
                        // Timeout is the gap to the earliest due tick, e.g. due 5000 at now 3000
                        // waits 2000 ms, capped at Int32.MaxValue so the cast cannot overflow.
                        Int32 timeout = (Int32)Math.Min(time.Value - now, (ulong)Int32.MaxValue);
                        i = WaitHandle.WaitAny(events, timeout);
                    }
                }
                // Index 1 is the stop handle; an event wake-up (0) or a timeout keeps the worker
                // running.
                return (i != 1);
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static void ThreadProc(Object data)
        {
            TimerQueue<T> q = data as TimerQueue<T>;

            while (q.Wait())
            {
                UInt64 now = q.CurrentTime();

                List<TimerObject<T>> todo = new List<TimerObject<T>>();
                lock (q)
                {
                    // Removes due entries under the lock, then runs their callbacks after
                    // releasing it, so Add, Remove and Clear are not blocked while callbacks
                    // execute.
                    while (q._Objects.Count >= 1)
                    {
                        KeyValuePair<ulong, List<TimerObject<T>>> pair = q._Objects.ElementAt(0);
                        if (pair.Key > now)
                            break;
                        todo.AddRange(pair.Value);
                        q._Objects.RemoveAt(0);
                    }
                }

                // Callbacks run on the worker thread in ascending due order, and timers that share
                // a tick run in insertion order.
                foreach (TimerObject<T> to in todo)
                {
                    to.Proc(to.Id, to.Object);
                }
            }

            lock (q)
            {
                // Clearing the thread reference under the lock lets a later Start create a new
                // worker.
                q._Thread = null;
            }
        }

        /// <summary>
        /// Returns false without side effects if a worker already exists; otherwise it clears the
        /// stop handle and starts the worker with this queue as its argument.
        /// </summary>
        public bool Start()
        {
            lock (this)
            {
                if (_Thread != null)
                    return false;
                _Stop.Reset();
                _Thread = new System.Threading.Thread(ThreadProc);
                _Thread.Start(this);
            }
            return true;
        }

        public void Stop(bool wait = false)
        {
            System.Threading.Thread thread;
            lock (this)
            {
                if (_Thread == null)
                    return;
                // The stop handle stays set until the next Start resets it for a new worker.
                _Stop.Set();
                thread = _Thread;
            }
            // Joining happens outside the lock because the worker must take the same lock before
            // it exits.
            if (wait)
                thread.Join();
        }
        #endregion
    }
}
