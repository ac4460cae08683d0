/*
 * Writes log lines to a file in append mode, flushing after each line, and sends any write failure
 * to Sentry instead of throwing. LogDelegate also leaves each line as a Sentry breadcrumb.
 */
using System;
using System.Text;
using System.IO;
using Sentry;

namespace SelleTia.Diagnostics
{
    public static class LogSink
    {
        static StreamWriter _Writer;

        public static void Initialize(string path)
        {
            _Writer = new StreamWriter(path, true, Encoding.UTF8);
        }
        
        public static void Shutdown()
        {
            _Writer?.Dispose();
        }
        
        public static void FileLogger(string line)
        {
            try
            {
                _Writer.WriteLine(line);
                // Flushing after every line keeps the file current even if the process ends
                // without Shutdown.
                _Writer.Flush();
            }
            catch (Exception e)
            {
                SentrySdk.CaptureException(e);
            }
        }

        public static void LogDelegate(string line)
        {
            FileLogger(line);
            SentrySdk.AddBreadcrumb(line, "info");
        }
    }
}
