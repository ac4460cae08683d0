using EltaRio;
using BILogging;

namespace KeyMaker
{
    /// <summary>
    /// Turns each log message written to this sink into an application breadcrumb through
    /// App.AddBreadcrumb.
    /// </summary>
    public class SentrySink : ILogSink
    {
        //-------------------------------------------------------------------------
        public override void Write(string message)
        {
            App.AddBreadcrumb(message);
        }
    }
}
