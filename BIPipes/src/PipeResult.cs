namespace BIPipes
{
    /// <summary>The outcome of a pipe call: Error holds the reason when it failed.</summary>
    public class PipeResult
    {
        public static readonly PipeResult Success = new PipeResult(null);

        public PipeResult(string error)
        {
            Error = error;
        }

        public string Error { get; }
        public bool Succeeded => Error == null;
        public bool Failed => Error != null;
    }
}
