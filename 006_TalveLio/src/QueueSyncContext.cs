using System;
using System.Threading;

namespace TalveLio
{
    /// <summary>
    /// Routes Send and Post into a ThreadMessageQueue; calls run only while some thread is inside
    /// Run.
    /// </summary>
    public class QueueSyncContext : SynchronizationContext
    {
        private ThreadMessageQueue _destinationThread;

		[ThreadStatic]
		private static ThreadMessageQueue _runningQueue;

		/// <summary>
		/// Creates a context with its own message queue.
		/// </summary>
		public QueueSyncContext()
            : this(new ThreadMessageQueue())
        {
        }

		/// <summary>
		/// Creates a context that submits calls to the given queue.
		/// </summary>
		public QueueSyncContext(ThreadMessageQueue destinationThread)
        {
			_destinationThread = destinationThread;
        }

		/// <summary>
		/// Destination queue where method calls are to be submitted.
		/// </summary>
		private ThreadMessageQueue DestinationThread
        {
            get { return _destinationThread; }
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// Dispatches the delegate on the destination thread and waits for it to complete.
        /// </summary>
        public override void Send(SendOrPostCallback d, object state)
        {
			// The field is never reassigned, so the null check only trips when a null queue was
			// passed to the constructor.
			ThreadMessageQueue destinationThread = DestinationThread;
			if (destinationThread == null)
			{
				throw new Exception("destination thread not set");
			}

			// On the thread running the queue the call runs inline; otherwise blocks the caller
			// until the queued call has run.
			if (_runningQueue == destinationThread)
			{
				d(state);
				return;
			}
			destinationThread.Add(d, state, true);
        }

		/// <summary>
		/// Dispatches the delegate on the destination thread without waiting.
		/// </summary>
		public override void Post(SendOrPostCallback d, object state)
        {
			ThreadMessageQueue destinationThread = DestinationThread;
			if (destinationThread == null)
			{
				throw new Exception("destination thread not set");
			}

			destinationThread.Add(d, state, false);
        }

		/// <summary>
		/// Creates a copy of this context that submits calls to the same queue.
		/// </summary>
		public override SynchronizationContext CreateCopy()
        {
            // Copies share the queue, so a call posted through any copy runs on the same thread.
            return new QueueSyncContext(DestinationThread);
        }

        /// <summary>
        /// Dispatch messages on a service located on this thread
        /// </summary>
        public void Run()
        {
            // Blocks the calling thread until Stop is called on the queue.
            ThreadMessageQueue previousQueue = _runningQueue;
            _runningQueue = DestinationThread;
            try
            {
                DestinationThread.RunQueue();
            }
            finally
            {
                _runningQueue = previousQueue;
            }
        }
    }
}
