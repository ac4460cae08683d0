using QuavaLin;
using System;
using System.Linq;

namespace JalbeZo
{
	/// <summary>
	/// Base class for requests from the underlying local server to the C# wrapper.
	/// </summary>
	public abstract class Request
	{
		protected Request()
		{
		}
	}

	/// <summary>
	/// Message containing a request to handle a URL.
	/// </summary>
	public class HandleUrlRequest : Request, IResponder<HandleURLResponse>
	{
		// Internal constuctor to prevent users creating a request themselves.
		// We also want to pass a full URI to the callback, instead of a string.
		internal HandleUrlRequest(Uri requestUrl, Callback<HandleURLResponse> callback)
		{
			// RequestUrl and Callback are set only here; the wrapper creates requests after
			// parsing the native URL, so the app never builds one itself.
			RequestUrl = requestUrl;
			Callback = callback;
		}

		/// <summary>
		/// Callback class to call to emplace the result from the backend server.
		/// </summary>
		internal Callback<HandleURLResponse> Callback { get; set; }

		/// <summary>
		/// The URL sent from the end user. Does not include the HTTP method.
		/// </summary>
		public Uri RequestUrl { get; internal set; }

		/// <summary>
		/// Callback when the response to the HandleUrlRequest is complete.
		/// </summary>
		/// <param name="response"></param>
		public void Success(HandleURLResponse response)
		{
			// A null message marks success; the wrapper callback checks the response first, so a
			// non-null response always takes the success path.
			Callback(response, null);
		}

		/// <summary>
		/// Callback when the HandleUrlRequest encountered an error.
		/// </summary>
		/// <param name="message"></param>
		public void Error(string message)
		{
			// Passing a null message here produces no native reply at all, because the wrapper
			// callback acts only when the response or the message is non-null.
			Callback(null, message);
		}
	}
}
