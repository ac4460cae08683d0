using System;
using System.Threading;
using System.Threading.Tasks;
using QuavaLin;
using BILogging;
using System.Buffers;
using System.Runtime.InteropServices;
using System.Text.Json;
using System.Threading.Channels;

namespace JalbeZo
{
    public class WebServer : IDisposable
    {
		///////////////////////////////////////////////////////////////////////////////////////////
		////// Public Interface
		/// <summary>
		/// Callback function invoked to request that the underlying app (Core) process a request
		/// to handle an incoming URL. Call the Success() member with the result if successful; else
		/// call the Error() member for an error.
		/// </summary>
		/// <param name="request"></param>
		public delegate void ReceivedWebRequest(HandleUrlRequest request);

		/// <summary>
		/// Start a web server on the first of the specified ports that can be used,
		/// trying them in order.
		/// Incoming requests that match the allowed origins/filters are sent to the requestCallback.
		/// </summary>
		/// <param name="ports">Ports on which to try to listen, in order.</param>
		/// <param name="allowedOrigins">Array of "schema://server/url-subpath" strings. First authorization
		/// header is used to route the request.</param>
		/// <param name="requestCallback">Invoked with incomming request.</param>
		/// <param name="unattestedEventUrl">Base URL for the server to send unattested events.</param>
		public void Start(short[] ports, string[] allowedOrigins, ServerType serverType, string coreAppInstanceId, 
			ReceivedWebRequest requestCallback, string unattestedEventUrl)
        {
			// Stop if there is an existing running server
            Stop();

			// A fresh source is needed because Stop cancelled the previous one; the new token
			// governs both the channel writes and the listener loop.
			_cts = new CancellationTokenSource();
			var token = _cts.Token;

			try
			{
				// The request handler and channel must exist before StartServer, since the native
				// server receives _requestHandler and may call it as soon as it starts.
				InitRequestHandler(token);
				// Logging is hooked up before starting the server so native startup log lines
				// reach the app log.
				InitLogging(unattestedEventUrl);
				StartServer(ports, allowedOrigins, serverType, coreAppInstanceId);

				// Begin listening for incoming events
				Listen(token, requestCallback);
			}
			catch (Exception ex)
			{
				// Failures are logged rather than rethrown; callers check IsStarted to find out
				// whether a port was bound.
				Log.Write("Error: JalbeZo:Start Attempt to start web server failed. Exception: " + ex.Message);
			}
        }

        public void Stop()
        {
			// Cancelling ends the Listen loop and aborts any WriteAsync still pending in a request
			// handler task.
			_cts?.Cancel();

			// Stop the Channel from accepting more messages, since we will no longer be polling it.
			_requestChannel?.Writer.TryComplete();

			// The handle is dropped after stopping, so IsStarted becomes false and a repeated Stop
			// does nothing here.
			_serverHandle?.StopServer();
			_serverHandle = null;
		}

        /// <summary>
        /// If true, we are connected to a local web server.
        /// If false, we have no server.
        /// </summary>
        public bool IsStarted
        {
            get { return _serverHandle != null; }
        }

		/// <summary>
		/// Servertype determines which backend web server implementatino will be started on native platforms. ARM64 platforms don't support Actix yet and links will not be available for those builds.
		/// </summary>
		public ServerType ServerType { get; set; } = ServerType.Femto;

		/// <summary>
		/// Dispose of this class to ensure the underlying memory is freed.
		/// https://docs.microsoft.com/en-us/dotnet/standard/garbage-collection/implementing-dispose
		/// </summary>
		public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    Stop();
                }
            }
            // Stop runs only on explicit disposal; the finalizer path relies on ServerHandle, a
            // SafeHandle, to release the native server.
            _disposed = true;
        }

		///////////////////////////////////////////////////////////////////////////////////////////
		////// Internals
		protected void InitRequestHandler(CancellationToken token)
		{
			// Create the channel that carries incoming requests to the listener.
			_requestChannel = Channel.CreateUnbounded<Request>(
				new UnboundedChannelOptions() { SingleWriter = true });

			// SingleWriter is a hint only; handler tasks started by Task.Run can write
			// concurrently.
			if (_requestChannel == null || _requestChannel.Reader == null)
			{
				throw new Exception($"Could not create channel");
			}

			// Create a delegate callback that we can pass off to the Rust code, that itself receives callbacks from Actix.
			// Each time Actix gets a net request, it will call this method.
			_requestHandler = new RequestHandler((nint requestState, nint serverState,
				SuccessCallback successCallback, ErrorCallback errorCallback, Bindings.Request request) =>
			{
				// Process the request in the background so the native caller is not blocked.
				Task.Run(async () =>
				{
					if (request.Type == RequestType.HandleUrl)
					{
						Log.Write("JalbeZo:InitRequestHandler received handle URL request");
						HandleUrlRequest? handleUrlRequest = request.GetHandleUrlRequest((response, errorMessage) =>
						{
							if (response != null)
							{
								IntPtr responsePtr = IntPtr.Zero;

								// On success the native library allocates the response, and
								// responsePtr is handed to successCallback.
								var result = Bindings.kmc_web_handle_url_response_new(
									response.RedirectUrl.AbsoluteUri, response.RedirectBundle, out responsePtr);
								if (result == ResultValue.Ok)
								{
									Log.Write($"JalbeZo:InitRequestHandler sending OK response");
									successCallback(serverState, responsePtr);
								}
								else
								{
									// The last-result query must come right after the failed
									// allocation to report that call's error.
									var callResult = Result.GetLastResult();
									Log.Write($"JalbeZo:InitRequestHandler url_response error: {callResult.Value}");
									errorCallback(serverState, $"Unable to allocate response. Code: {callResult.Value}; Message: {callResult.Message}");
								}
							}
							else if (errorMessage != null)
							{
								Log.Write($"JalbeZo:InitRequestHandler GetHandleURLRequest error: {errorMessage}");
								errorCallback(serverState, errorMessage);
							}
						});

						// A null result means the URL pointer was null; no callback is invoked
						// then, so the native side receives no reply.
						if (handleUrlRequest != null)
						{
							try
							{
								await _requestChannel.Writer.WriteAsync(handleUrlRequest, token);
							}
							catch (OperationCanceledException)
							{
								// Cancellation during Stop drops the request without calling
								// errorCallback.
								Log.Write($"JalbeZo:InitRequestHandler Shutdown while writing");
							}
						}
					}
					else
					{
						errorCallback(serverState, $"Unknown request type: {request.Type}");
					}
				});
			});
		}


		/// <summary>
		/// Initialize logging lines to come from the native Rust/Actix lib.
		/// Log lines are sent to BILogging.Log.
		/// </summary>
		protected void InitLogging(string unattestedEventUrl)
        {
			// Create a delegate callback that we can pass off to the Rust code, that itself receives callbacks from Actix.
			// Each time Actix logs something, Rust will call this.
			LoggingCallback logCallback = new LoggingCallback((string message) =>
			{
				try
				{
					Log.Write(LogMode.Debug, "JalbeZo: " + message);
				}
				catch (Exception)
				{
				}
			});

			// Keep the delegate alive while the native library holds it.
			_logCallback = logCallback;

			// Call the Rust function to connect the log callback to Actix
			Bindings.kmc_web_server_unattested_url_init(unattestedEventUrl);
			// The delegate is stored in _logCallback first so the GC cannot collect it while
			// native code still holds the function pointer.
			Bindings.kmc_web_server_logging_init(logCallback);
		}


		/// <summary>
		/// Start an HTTP server on the first usable of the given ports, with the given origins used to filter incoming requests.
		/// </summary>
		/// <param name="ports"></param>
		/// <param name="allowedOrigins"></param>
		protected void StartServer(short[] ports, string[] allowedOrigins, ServerType serverType, string coreAppInstanceId)
		{
			// On ARM64 the chosen server type is switched to Femto, and isFemto follows the
			// chosen server type for every port.
			if (RuntimeInformation.ProcessArchitecture == Architecture.Arm64)
			{
				Log.Write($"JalbeZo::StartServer ARM64 defaulting to Femto since Actix not supported.");
				serverType = ServerType.Femto;
			}

			IntPtr serverHandle = IntPtr.Zero;
			// Ports are tried in order and the first Ok result wins; an empty array leaves the
			// handle zero and the throw below fires.
			foreach (short port in ports)
			{
				ResultValue resultStart = Bindings.kmc_web_start_server(
					port: port,
					allowedOrigins: allowedOrigins,
					numAllowedOrigin: (UIntPtr)allowedOrigins.Length,
					isFemto: serverType == ServerType.Femto,
					appInstanceId: coreAppInstanceId,
					requestHandler: _requestHandler,
					requestState: IntPtr.Zero,
					serverHandle: ref serverHandle
				);

				if (resultStart == ResultValue.Ok)
				{
					Log.Write($"JalbeZo:StartServer Connected WebServer on port {port}");
					break;
				}
			}

			// Success is judged by a non-zero handle rather than the result value, so a failed
			// attempt that leaves serverHandle set would count as started.
			if (serverHandle == IntPtr.Zero)
			{
				throw new Exception("Unable to start local web server.");
			}

			_serverHandle = new Bindings.ServerHandle(serverHandle, serverType);
			ServerType = serverType;
		}

		/// <summary>
		/// Recieve incoming requests from Actix/Femto and pass them off to the delegate function.
		/// </summary>
		protected void Listen(CancellationToken token, ReceivedWebRequest requestCallback)
		{
			Task.Run(async () =>
			{
				bool canceled = false;
				while (!canceled)
				{
					try
					{
						// ReadAsync throws OperationCanceledException on cancellation, which ends
						// the loop; other exceptions, such as a thrown requestCallback, are logged
						// and the loop continues.
						var windowsMessageWrite = await _requestChannel.Reader.ReadAsync(token);
						switch (windowsMessageWrite)
						{
							case HandleUrlRequest urlReq:
								Log.Write(LogMode.Debug, "JalbeZo:Listen received URL request");
								// Runs on the single listener task, so requests reach the app one
								// at a time in channel order.
								requestCallback(urlReq);
								break;
						}
					}
					catch (OperationCanceledException)
					{
						Log.Write($"JalbeZo:Listen received cancellation during read. Stopping.");
						canceled = true;
					}
					catch (Exception ex)
					{
						Log.Write($"JalbeZo:Listen received exception {ex.Message}");
					}
				}
			});
		}

		private CancellationTokenSource? _cts;
		private bool _disposed = false;
		private LoggingCallback? _logCallback;

        private Channel<Request> _requestChannel { get; set; }
      
		private RequestHandler _requestHandler { get; set; }

        private Bindings.ServerHandle? _serverHandle { get; set; } = null;
    }
}
