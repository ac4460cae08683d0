using QuavaLin;
using BILogging;
using System;
using System.Buffers;
using System.Runtime.InteropServices;
using System.Text.Json;
using System.Threading.Channels;

namespace JalbeZo
{
	/// <summary>
	/// Callback from Actix when it collects a new log line.
	/// </summary>
	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	internal delegate void LoggingCallback(string message);

	/// <summary>
	/// Called by Rust/Actix to pass an incoming request to the C# wrapper.
	/// The handler answers by calling the success or error callback.
	/// </summary>
	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	internal delegate void RequestHandler(nint requestState, nint serverState,
		SuccessCallback successCallback, ErrorCallback errorCallback, Bindings.Request request);

	/// <summary>
	/// The type of the request.
	/// </summary>
	/// <remarks>
	/// Values must be synchronized between Rust and C#.
	/// </remarks>
	public enum RequestType : uint
	{
		/// <summary>
		/// Must match the native numbering; any other value gets an unknown-type error reply.
		/// </summary>
		HandleUrl = 0,
	}

	/// <summary>
	/// The backend web server implementation.
	/// </summary>
	public enum ServerType : int
	{
		Actix = 0,
		Femto = 1,
	}

	/// <summary>
	/// Called by Rust when a handler completed successfully.
	/// </summary>
	internal delegate void SuccessCallback(nint serverState, nint responseHandle);

	/// <summary>
	/// Called by Rust when a handler encountered an error.
	/// </summary>
	internal delegate void ErrorCallback(nint serverState, string message);

	internal static class Bindings
	{
		/// <summary>
		/// One argument to the handler. To be parsed in the C# wrapper library.
		/// <see cref="RequestType"/> is used to determine the type of the body.
		/// </summary>
		/// <remarks>
		/// Values must be synchronized between Rust and C#.
		/// </remarks>
		internal struct Request
		{
			/// <summary>
			/// Field order and types define the native struct layout and must match the native
			/// side.
			/// </summary>
			private readonly RequestType _type;
			private readonly nint _value;

			internal RequestType Type
			{
				get
				{
					return _type;
				}
			}

			/// <summary>
			/// If the request is of type HandleUrl, then this can 
			/// be used to parse out the expected message.
			/// </summary>
			/// <returns></returns>
			internal HandleUrlRequest? GetHandleUrlRequest(Callback<HandleURLResponse> callback)
			{
				if (_type != RequestType.HandleUrl)
				{
					return null;
				}

				// The native side passes the URL as an ANSI C string; an invalid URL makes the Uri
				// constructor throw inside the handler task.
				var requestUrl = Marshal.PtrToStringAnsi(_value);
				if (requestUrl == null)
				{
					return null;
				}

				// Target-typed new builds a HandleUrlRequest with the parsed Uri.
				return new(new Uri(requestUrl), callback);
			}
		}

		private const string NativeLib = "kmc_webserver";

		/// <summary>
		/// Wrapper for the underlying Actix handle.
		/// </summary>
		internal class ServerHandle : SafeHandle
		{
			public ServerType ServerType { get; }

			/// <summary>
			/// A zero handle is the invalid value; ownsHandle true makes ReleaseHandle run during
			/// disposal or finalization.
			/// </summary>
			internal ServerHandle(nint handle, ServerType serverType) : base(IntPtr.Zero, true)
			{
				ServerType = serverType;
				SetHandle(handle);
			}

			public override bool IsInvalid
			{
				get { return handle == IntPtr.Zero; }
			}

			protected override bool ReleaseHandle()
			{
				// A false return reports release failure to the SafeHandle machinery.
				return StopServer();
			}

			public bool StopServer()
			{
				if (IsInvalid)
				{
					// This is a strange case since the handle shouldn't have opened in the first place if it wasn't valid.
					return true;
				}

				// Note dispose immediately sets the local value to zero before resolving here.
				bool foundServerToStop = Bindings.kmc_web_stop_server(handle, ServerType == ServerType.Femto) == ResultValue.Ok;
				// Zeroing the handle after one stop makes later calls, including ReleaseHandle,
				// return true without calling native stop again.
				handle = IntPtr.Zero;

				return foundServerToStop;
			}
		}


		#region External Functions 

		[DllImport(NativeLib)]
		internal static extern void kmc_web_server_logging_init(LoggingCallback logger);

		[DllImport(NativeLib)]
		internal static extern void kmc_web_server_unattested_url_init(string unattested_event_url);

		[DllImport(NativeLib)]
		internal static extern ResultValue kmc_web_get_last_result();

		/// <summary>
		/// The runtime marshals the returned native string into a managed string.
		/// </summary>
		[DllImport(NativeLib)]
		internal static extern string kmc_web_get_last_result_msg();

		[DllImport(NativeLib)]
		internal static extern ResultValue kmc_web_handle_url_response_new(string redirectUrl, string redirectBundle, out nint handleUrlResponseHandle);

		/// <summary>
		/// requestHandler is passed as a function pointer; the caller must keep the delegate
		/// referenced while the server runs, which _requestHandler does.
		/// </summary>
		[DllImport(NativeLib)]
		internal static extern ResultValue kmc_web_start_server(short port,
			  string[] allowedOrigins, nuint numAllowedOrigin, bool isFemto,
			  string appInstanceId,
			  RequestHandler requestHandler, nint requestState, ref nint serverHandle);

		/// <summary>
		/// Stop the given server to clean up resources.
		/// 
		/// Warning: Only call this when all other threads are done using this server handle.
		/// </summary>
		/// <param name="serverHandle"></param>
		/// <returns></returns>
		[DllImport(NativeLib)]
		internal static extern ResultValue kmc_web_stop_server(nint serverHandle, bool isFemto);


		#endregion External Functions
	}
}
