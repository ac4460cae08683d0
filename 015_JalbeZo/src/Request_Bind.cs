using QuavaLin;
using System.Linq;

namespace JalbeZo
{
	/// <summary>
	/// Callback interface to invoke when the app completes its call 
	/// to process an incoming URL request from the end user.
	/// </summary>
	public interface IResponder<T>
	{
		void Success(T response);
		void Error(string message);
	}

	/// <summary>
	/// Exactly one of response and message is expected to be non-null; the receiving callback
	/// ignores a call where both are null.
	/// </summary>
	internal delegate void Callback<Resp>(Resp response, string message);
}
