using BIPipes;
using System.Threading;
using System.Windows;

namespace KeyMaker
{
    /// <summary>
    /// Thread to listen for the KeyMaker-shutdown named event.
    /// This allows secured native processes (eg logon prompt keyring) to shut down keymaker.
    /// </summary>
    public class IPCThread
    {
        private delegate void Shutdown(int code);

        static Thread _Thread;

        /// <summary>
        /// Thread procedure.
        /// Wait for the shutdown named event, then
        /// invoke shutdown method back on GUI thread.
        /// </summary>
        static void ThreadProc()
        {
            // wait for shutdown event signal
            App._Event.WaitOne();

            // dispatch shutdown method back on to main thread
            Shutdown method = App.ShutdownKeyMaker;
            // BeginInvoke queues the shutdown on the GUI thread and returns at once, so this
            // thread ends without waiting for shutdown to run; 0 is passed as the exit code.
            App.CurrentApplication.Dispatcher.BeginInvoke(method, 0);
        }

        //---------------------------------------------------------------------------------
        /// <summary>
        /// Start the thread that waits for the shutdown named event.
        /// </summary>
        public static void Launch()
        {
            // The thread is left as a foreground thread, so until the event is signalled it keeps
            // the process alive after the GUI exits.
            _Thread = new Thread(ThreadProc);
            _Thread.Start();

        }

        /// <summary>
        /// Joins the listener for at most the given time; does nothing if Launch was never called.
        /// Returns without signalling if the event never fires.
        /// </summary>
        public static void Wait(int milliseconds)
        {
            _Thread?.Join(milliseconds);
        }
    }
}
