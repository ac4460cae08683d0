/*
 * Holds what a running server needs kept together: the request channel, the handler delegate given
 * to native code, and the native handle; disposing completes the channel and then closes the
 * handle.
 */
using System;

namespace JalbeZo
{
  internal class ServerState : IDisposable
  {
    internal ServerState(System.Threading.Channels.Channel<Request> channel, RequestHandler handler, Bindings.ServerHandle handle)
    {
      Channel = channel;
      Handler = handler;
      Handle = handle;
    }

    internal System.Threading.Channels.Channel<Request> Channel
    {
      get;
      private set;
    }

    internal RequestHandler Handler
    {
      get;
      private set;
    }

    internal Bindings.ServerHandle Handle
    {
      get;
      private set;
    }

    internal bool Alive
    {
      get
      {
        return Handle.IsClosed == false || Handle.IsInvalid == false;
      }
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
      if (Alive == false) return;

      if (disposing == false) return;

      // Completing the writer lets readers of the returned ChannelReader finish once queued
      // requests are drained.
      Channel.Writer.Complete();
      Handle.Close();
    }
  }
}
