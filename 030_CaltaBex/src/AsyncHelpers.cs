/*
 * Runs asynchronous work to completion on the calling thread. It installs a private
 * synchronization context whose queue is drained in a loop on that same thread. Each RunSync
 * overload posts one async callback to the context. Awaits inside that callback resume through the
 * same queue, and its finally block posts a stop item so that BeginMessageLoop returns. An
 * exception stored in InnerException is rethrown from the loop as an AggregateException. The
 * caller's previous context is restored afterwards in every case.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;
using BILogging;

namespace CaltaBex
{
  public static class AsyncHelpers
  {
    private const uint PinExpiredErrorCode = 0x80070532; 
    /// <summary>
    /// Static and shared by every caller. It is reset at the start of each typed RunSync call and
    /// set only in the timed path, when an inner exception's HResult matches PinExpiredErrorCode,
    /// so read it right after the call returns.
    /// </summary>
    public static bool IsPINExpired;
    public static void RunSync(Func<Task> task)
    {
      var oldContext = SynchronizationContext.Current;
      var synch = new ExclusiveSynchronizationContext();
      SynchronizationContext.SetSynchronizationContext(synch);
      synch.Post(async _ =>
      {
        try
        {
          await task();
        }
        catch (Exception e)
        {
          synch.InnerException = e;
          throw;
        }
        finally
        {
          synch.EndMessageLoop();
        }
      }, null);
      try
      {
        synch.BeginMessageLoop();
      }
      finally
      {
        // The old context is restored whether the loop returns normally or throws.
        SynchronizationContext.SetSynchronizationContext(oldContext);
      }
    }

    /// <summary>
    /// With timeoutMsec 0 or less, the task is awaited without limit and its exceptions surface as
    /// an AggregateException. With a positive timeout, a timeout or a faulted task is only logged
    /// and defaultResult is returned. Example: timeoutMsec 5000 and a task needing 8 seconds gives
    /// defaultResult after about 5 seconds.
    /// </summary>
    public static T RunSync<T>(Func<Task<T>> task, T defaultResult = default(T), int timeoutMsec = 0)
    {
      IsPINExpired = false;
      var oldContext = SynchronizationContext.Current;
      var synch = new ExclusiveSynchronizationContext();
      SynchronizationContext.SetSynchronizationContext(synch);
      T ret = defaultResult;
      synch.Post(async _ =>
      {
        try
        {
          // If there is no timeout, we wait indefinitely for the task to complete
          if(timeoutMsec > 0)
          {
            var delayTask = Task.Delay(timeoutMsec);
            var funcTask = task();
            // WhenAny returns whichever task completed first
            var completedTask = await Task.WhenAny(funcTask, delayTask);
            // If the Task.Delay(...) task completed first, the funcTask could not complete
            // within the given timeout.
            if (completedTask == delayTask)
            {
              BILogging.Log.Write($"Timer elapsed for Biometric dialog. Closing dialog.");
            }
            else
            {
              try
              {
                // funcTask has already completed here, so Result does not block. A faulted task
                // throws an AggregateException, handled below, and ret keeps defaultResult.
                ret = funcTask.Result;
              }
              catch (AggregateException ae)
              {
                foreach (Exception ex in ae.InnerExceptions)
                {
                  if ((uint)ex.HResult == PinExpiredErrorCode)
                  {
                    BILogging.Log.Write("OS Verification: Error: Windows Hello PIN has Expired.");
                    IsPINExpired = true;
                  }
                  else
                  {
                    var asHex = $"{ex.HResult:X}";
                    BILogging.Log.Write("OS Verification: AggregateException Message: '" + ex.Message + "' Code: 0x" + asHex);
                  }
                }
              }
            }
          }
          else
          {
            ret = await task();
          }
        }
        catch (Exception e)
        {
          synch.InnerException = e;
          throw;
        }
        finally
        {
          synch.EndMessageLoop();
        }
      }, null);
      try
      {
        synch.BeginMessageLoop();
      }
      finally
      {
        SynchronizationContext.SetSynchronizationContext(oldContext);
      }
      return ret;
    }

    /// <summary>
    /// A single-threaded context: any thread can queue work items under a lock, and
    /// BeginMessageLoop runs them one at a time on the thread that called it.
    /// </summary>
    private class ExclusiveSynchronizationContext : SynchronizationContext
    {
      private bool done;
      public Exception InnerException { get; set; }
      readonly AutoResetEvent workItemsWaiting = new AutoResetEvent(false);
      readonly Queue<Tuple<SendOrPostCallback, object>> items =
                  new Queue<Tuple<SendOrPostCallback, object>>();

      public override void Send(SendOrPostCallback d, object state)
      {
        throw new NotSupportedException("We cannot send to our same thread");
      }

      public override void Post(SendOrPostCallback d, object state)
      {
        lock (items)
        {
          items.Enqueue(Tuple.Create(d, state));
        }
        // Signalled after the lock is released. The loop empties the whole queue before it waits
        // again, so several posts that fold into one signal lose no items.
        workItemsWaiting.Set();
      }

      public void EndMessageLoop()
      {
        // Posted rather than set directly, so items queued ahead of it still run before the loop
        // stops.
        Post(_ => done = true, null);
      }

      public void BeginMessageLoop()
      {
        while (!done)
        {
          Tuple<SendOrPostCallback, object> task = null;
          lock (items)
          {
            if (items.Count > 0)
            {
              task = items.Dequeue();
            }
          }
          if (task != null)
          {
            task.Item1(task.Item2);
            // Checked after each item runs. Once the callback has stored an exception, the loop
            // throws it wrapped in an AggregateException, which RunSync passes on after restoring
            // the old context.
            if (InnerException != null) // the method threw an exeption
            {
              throw new AggregateException("AsyncHelpers.Run method threw an exception.", InnerException);
            }
          }
          else
          {
            workItemsWaiting.WaitOne();
          }
        }
      }

      public override SynchronizationContext CreateCopy()
      {
        return this;
      }
    }
  }
}
