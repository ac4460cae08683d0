namespace JalbeZo
{
	/// <summary>
	/// Result values from calls to the WebServer methods.
	/// </summary>
	/// <remarks>
	/// Values must be synchronized between Rust and C#.
	/// </remarks>
	public enum ResultValue : uint
	{
		/// <summary>
		/// The numeric values cross the native boundary as a uint, so renumbering any member breaks
		/// the mapping with the native library.
		/// </summary>
		Ok = 0,
		ArgumentInvalid = 1,
		ArgumentNull = 2,
		ArgumentPanic = 3,
		ServerShutdown = 4,
		ServerStart = 5,
		ServerSystemRuntime = 6
	}

	/// <summary>
	/// Error for the caller to examine to detect initialiation failures.
	/// </summary>
	public struct Result
	{
		public bool IsSuccess { get { return Value == ResultValue.Ok; } }

		public string Message { get; private set; }
		public ResultValue Value { get; private set; }

		/// <summary>
		/// Returns the last result from calls to the Rust library.
		/// </summary>
		public static Result GetLastResult()
		{
			// This reads state left by the most recent native call, so call it right after the
			// failing call, before another call can overwrite it.
			ResultValue resultVal = Bindings.kmc_web_get_last_result();
			string resultMsg = Bindings.kmc_web_get_last_result_msg();
			return new Result() { Value = resultVal, Message = resultMsg };
		}
	}
}
