/*
 * Log keeps one static Logger that stamps each line with UTC time and passes it, in order, to a
 * caller-supplied delegate on a background thread. Write queues stamped lines in a blocking
 * collection, and the worker thread takes them and calls the delegate until it receives a null
 * sentinel. Shutdown disposes the logger: it marks it stopped, queues the sentinel, waits for the
 * thread to drain the queue, then disposes the collection. Lines written before Initialize or
 * after Shutdown are dropped.
 */
using System;
using System.Collections.Concurrent;
using System.Text;
using System.Threading;


namespace RalveBex
{
    public static class Log
    {
        static Logger _Logger = null;

        public static void Initialize(Logger.LoggerDelegate proc)
        {
            _Logger = new Logger(proc);
            // If the thread cannot start, the static reference stays null, so later Write calls do
            // nothing.
            if (_Logger.Start() == false)
            {
                _Logger = null;
            }
        }

        public static void Shutdown()
        {
            if (_Logger != null)
            {
                _Logger.Dispose();
                _Logger = null;                
            }
        }

        public static void Write(string line)
        {
            if (_Logger != null)
            {
                _Logger.Write(line);
            }
        }
    }

    public class Logger : IDisposable
    {
        public delegate void LoggerDelegate(string line);

        //bool
        private bool disposed = false;

        //int
        private int _Stopped = 0;

        //reference
        private Thread _Thread = null;

        private BlockingCollection<string> _Messages = null;

        private LoggerDelegate _LogDelegate = null;


        //ctor

        public Logger(LoggerDelegate log)
        {
            _LogDelegate = log;
            _Stopped = 0;
            _Messages = new BlockingCollection<string>();
            _Thread = new Thread(Proc);
        }

        ~Logger()
        {
            Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposed == true)
                return;

            Stop(disposing);
            disposed = true;
        }


        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        //private methods

        private void Stop(bool disposing)
        {
            // The flag and the sentinel are set under the same lock Write holds, so no message can
            // be queued after the null, and the worker delivers every earlier message before
            // exiting.
            lock (_Messages)
            {
                Interlocked.Exchange(ref _Stopped, 1);
                _Messages.Add(null);
            }
            // Join is skipped for a thread that was never started, because joining it would throw.
            if ((_Thread.ThreadState & ThreadState.Unstarted) == 0)
                _Thread.Join();
            _Messages.Dispose();

        }

        //public methods

        public bool Start()
        {
            bool ret = false;
            try
            {
                _Thread.Start(this);
                ret = true;
            }
            catch (Exception)
            {
            }
            return ret;
        }

        //thread method

        static void Proc(object param)
        {
            Logger instance = param as Logger;

            while (true)
            {
                // Take blocks until an item is queued.
                var msg = instance._Messages.Take();
                if (msg == null)
                    return;

                instance._LogDelegate(msg);

            }
        }

        //public methods

        public void Write(string line)
        {
            // Adding zero reads the flag atomically, and this first check skips formatting once
            // stopped.
            if (Interlocked.Add(ref _Stopped, 0) == 1 || line == null)
                return;

            StringBuilder log = new StringBuilder("");
            DateTime now = DateTime.UtcNow;
            log.Append("[");
            // The "s" format gives lines like "[yyyy-MM-ddTHH:mm:ss] text".
            log.Append(now.ToString("s"));
            log.Append("] ");
            log.Append(line);

            lock (_Messages)
            {
                // The flag is checked again because Stop may have run since the first check.
                if (Interlocked.Add(ref _Stopped, 0) == 1)
                    return;
                _Messages.Add(log.ToString());
            }

        }
    }
}
