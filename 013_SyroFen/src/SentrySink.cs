/*
 * Log sink that passes each written message to the service as a breadcrumb.
 */
using BILogging;

namespace SyroFen;

public class SentrySink : ILogSink
{
    public override void Write(string message)
    {
        Service.AddBreadcrumb(message);
    }
}
