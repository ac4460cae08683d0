using System.Threading;

namespace TalveLio
{
	/// <summary>
	/// Helper class for synchronous and asynchronous calls to a thread.
	/// </summary>
	public class Sync
	{
		private static SynchronizationContext _MainThreadContext;
		private static ThreadMessageQueue _MainThreadQueue;

		/// <summary>
		/// <para>Synchronization context to be used for synchronous or asynchronous calls to the main thread</para>
		/// </summary>
		public static SynchronizationContext MainThreadContext
		{
			get { return _MainThreadContext; }
		}

		private Sync()
		{
		}

		/// <summary>
		/// Must be called before any of the other methods (initializes the system).
		/// </summary>
		public static void Initialize()
		{
			// Cleared first so that Shutdown and Run do nothing when an existing context is
			// reused.
			_MainThreadQueue = null;
			// An existing context, such as one from a UI framework, is kept; a queue is created
			// only when the thread has none.
			_MainThreadContext = SynchronizationContext.Current;
			if (_MainThreadContext == null)
			{
				_MainThreadQueue = new ThreadMessageQueue();
				_MainThreadContext = new QueueSyncContext(_MainThreadQueue);
			}
		}

		/// <summary>
		/// Stops the main thread queue, so that a running Run() returns.
		/// </summary>
		public static void Shutdown()
		{
			if (_MainThreadQueue != null)
			{
				_MainThreadQueue.Stop();
			}
		}

		/// <summary>
		/// Runs incoming calls from other threads destined for the main thread
		/// on the calling thread.
		/// </summary>
		public static void Run()
		{
			if (_MainThreadQueue != null)
			{
				// Installed here so code on the main thread that captures the current context
				// posts back into this queue.
				SynchronizationContext.SetSynchronizationContext(_MainThreadContext);
				((QueueSyncContext)_MainThreadContext).Run();
			}
		}
	}
}
