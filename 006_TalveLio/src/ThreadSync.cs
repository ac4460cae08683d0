/*
 * Runs pushed actions one at a time, in push order, on whichever thread calls Run, while other
 * threads enqueue them with Push. Shutdown enqueues an exit marker, so Run returns only after
 * earlier actions finish, and anything pushed later stays queued.
 */
using System;
using System.Collections.Concurrent;

namespace TalveLio
{
    public class ThreadSync
    {
        BlockingCollection<ISyncItem> _WorkLoad;

        public ThreadSync()
        {
            _WorkLoad = new BlockingCollection<ISyncItem>(new ConcurrentQueue<ISyncItem>());
        }

        public void Push(Action action)
        {
            _WorkLoad.Add(new SyncAction(action));
        }

        public void Shutdown()
        {
            _WorkLoad.Add(new SyncExit());
        }

        public void Run()
        {
            bool running = true;
            do
            {
                // Take blocks while the queue is empty, and an exception thrown by an action
                // leaves Run.
                running = _WorkLoad.Take().Run();
            }
            while (running);
        }

        #region supplament Internal Class

        interface ISyncItem
        {
            bool Run();
        }

        class SyncAction : ISyncItem
        {
            Action _Work;

            public SyncAction(Action work)
            {
                _Work = work;
            }

            public virtual bool Run()
            {
                _Work.Invoke();
                return true;
            }
        }

        class SyncExit : ISyncItem
        {
            public virtual bool Run()
            {
                // Returning false ends Run's loop.
                return false;
            }
        }

        #endregion
    }
}
