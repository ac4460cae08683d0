using System;
using System.Collections.Concurrent;
using System.IO;
using System.IO.Compression;
using BILogging;
using Xunit;

namespace Security.Tests.BILogging
{
    [Collection("BILogging")]
    public class LogTests
    {
        private class ListSink : BaseLogSink
        {
            public readonly ConcurrentQueue<string> Lines = new ConcurrentQueue<string>();
            public override void Write(string message) => Lines.Enqueue(message);
        }

        [Fact]
        public void LinesReachEverySinkWithTheirModeAndSaveZipsTheLogs()
        {
            string folder = Path.Combine(Path.GetTempPath(), "bilog-" + Guid.NewGuid());
            var file = new FileSink("authenticator");
            file.Open(folder);
            var list = new ListSink();
            Log.Initialize(new BaseLogSink[] { file, list });
            try
            {
                Log.Write(LogMode.Error, "disk full");

                Assert.Contains(list.Lines, line => line.Contains("[Error] disk full"));
                SaveResult saved = Log.Save("app", "{\"os\":\"test\"}");
                Assert.True(saved.Success, saved.Message);
                using var zip = ZipFile.OpenRead(saved.ZipPath);
                Assert.NotNull(zip.GetEntry("DeviceInfo.json"));
                var logEntry = zip.GetEntry(Path.GetFileName(folder) + "/authenticator.log");
                using var reader = new StreamReader(logEntry.Open());
                Assert.Contains("[Error] disk full", reader.ReadToEnd());
                File.Delete(saved.ZipPath);
            }
            finally
            {
                Log.Shutdown();
                Directory.Delete(folder, true);
            }
        }
    }

    /// <summary>Log's sinks are the process's: the tests that set them run alone.</summary>
    [CollectionDefinition("BILogging", DisableParallelization = true)]
    public class BILoggingCollection { }
}
