namespace VelraNix
{
	/// <summary>
	/// Holds no state and defines no members beyond the constructor.
	/// </summary>
	public class NetPipeRequests
	{
			public NetPipeRequests() {}
	}
}
