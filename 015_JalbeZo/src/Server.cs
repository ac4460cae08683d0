/*
 * Runs a native local web server and exposes its callbacks as a stream of requests. Start
 * registers a nested handler with the native library and returns the reader of an unbounded
 * channel; each callback runs on the thread pool, URL requests go into the channel, and their
 * completion callback hands a native response or error back. Stop and Dispose release the
 * ServerState holding channel, handler and handle.
 */
using System;

namespace JalbeZo
{
  public class Server : IDisposable
  {
    private ServerState State { get; set; }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
      // Nothing to release when no server was started or it was already stopped.
      if (State == null) return;

      if (disposing == false) return;

      State.Dispose();
      State = null;
    }

    public System.Threading.Channels.ChannelReader<Request> Start(short port, System.Collections.Generic.ICollection<string> allowedOrigins)
    {
      var channel = System.Threading.Channels.Channel.CreateUnbounded<Request>(new System.Threading.Channels.UnboundedChannelOptions() { SingleWriter = true });

      void handleRequest(IntPtr requestState, IntPtr serverState, SuccessCallback successCallback, ErrorCallback errorCallback, Bindings.Request request)
      {
        System.Threading.Tasks.Task.Run(async () =>
          {
            if (request.Type == RequestType.HandleUrl)
            {
              // handleUrlRequestComplete is passed in as the completion function; a null result
              // puts nothing in the channel and sends no callback.
              HandleUrlRequest typedRequest = request.GetHandleUrlRequest(handleUrlRequestComplete);
              if (typedRequest != null) channel.Writer.TryWrite(typedRequest);
            }
            else
            {
              errorCallback(serverState, $"Unknown request type: {request.Type}");
            }

            // If both response and errorMessage are null, neither callback is called.
            void handleUrlRequestComplete(QuavaLin.HandleURLResponse response, string errorMessage)
            {
              if (response != null)
              {
                IntPtr serverResponse = IntPtr.Zero;
                // A zero return means the native response was allocated from the redirect address and bundle.
                if (Bindings.kmc_web_handle_url_response_new(response.RedirectUrl.AbsoluteUri, response.RedirectBundle, out serverResponse) == 0) successCallback(serverState, serverResponse);
                else
                {
                  Result result = Result.GetLastResult();
                  errorCallback(serverState, $"Unable to allocate response. Code: {result.Value}; Message: {result.Message}");
                }
              }
              else if (errorMessage != null) errorCallback(serverState, errorMessage);
            }
          });
      }

      // Stops any server already running, so a second Start replaces it.
      Dispose(true);
      string[] originsArray = new string[allowedOrigins.Count];
      allowedOrigins.CopyTo(originsArray, 0);

      RequestHandler requestHandler = handleRequest;
      IntPtr serverHandle = IntPtr.Zero;
      if (Bindings.kmc_web_start_server(port, originsArray, (UIntPtr)originsArray.Length, true, string.Empty, requestHandler, IntPtr.Zero, ref serverHandle) != 0)
      {
        Result result = Result.GetLastResult();
        throw new Exception($"Unable to start local web server. Code: {result.Value}; Message: {result.Message}");
      }

      // Keeping requestHandler in State keeps the delegate reachable while native code can still
      // call it.
      State = new ServerState(channel, requestHandler, new Bindings.ServerHandle(serverHandle, ServerType.Femto));
      return channel.Reader;
    }

    public void Stop()
    {
      Dispose(true);
    }
  }
}
