using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace BILogging
{
    /// <summary>The kinds of line the product writes; callers spell some in two ways, and both stand.</summary>
    public enum LogMode
    {
        All, Console, CONSOLE, CP, ChangePinDebugging, Critical, Debug, DebugVerbose, DEV, Error, ERROR, EXCEPTION,
        Info, Log, NonSensitive, PROD, REMOTE, SENTRY, Trace, Verbose, VERBOSE, Warn
    }

    /// <summary>Where log lines go.</summary>
    public abstract class BaseLogSink
    {
        public abstract void Write(string message);
    }

    /// <summary>A sink of a program's own (the Sentry sinks derive from it).</summary>
    public abstract class ILogSink : BaseLogSink
    {
    }

    /// <summary>Appends lines to &lt;folder&gt;/&lt;name&gt;.log.</summary>
    public class FileSink : BaseLogSink
    {
        private readonly string name;
        private readonly object gate = new object();
        /// <summary>
        /// Null before Open and after Close; lines written then are dropped.
        /// </summary>
        private StreamWriter writer;

        public FileSink(string name)
        {
            this.name = name;
        }

        public string Folder { get; private set; }

        public void Open(string folder)
        {
            Directory.CreateDirectory(folder);
            lock (gate)
            {
                writer?.Dispose();
                Folder = folder;
                // The file is shared for reading and deleting, so Save can copy it while it is
                // open.
                var stream = new FileStream(Path.Combine(folder, name + ".log"), FileMode.Append, FileAccess.Write, FileShare.ReadWrite | FileShare.Delete);
                // AutoFlush puts every line on disk at once, so a zip made by Save holds the lines
                // written up to then.
                writer = new StreamWriter(stream) { AutoFlush = true };
            }
        }

        public override void Write(string message)
        {
            lock (gate)
            {
                writer?.WriteLine(message);
            }
        }

        public void Close()
        {
            lock (gate)
            {
                writer?.Dispose();
                writer = null;
            }
        }
    }

    /// <summary>Writes lines to the debugger's output.</summary>
    public class DebugSink : BaseLogSink
    {
        public override void Write(string message)
        {
            System.Diagnostics.Debug.WriteLine(message);
        }
    }

    public class SaveResult
    {
        public bool Success { get; set; }
        public string Message { get; set; }
        public string ZipPath { get; set; }
    }

    /// <summary>
    /// The product's log: each line is timestamped, tagged with its mode and handed to every sink.
    /// Until Initialize gives it sinks, lines go to the console.
    /// </summary>
    public static class Log
    {
        private static readonly object gate = new object();
        private static BaseLogSink[] sinks;

        public static void Initialize(BaseLogSink[] logSinks)
        {
            lock (gate)
            {
                sinks = logSinks;
            }
        }

        public static void Shutdown()
        {
            lock (gate)
            {
                // Only file sinks are closed; other sinks are just let go. After this, lines go to
                // the console again.
                foreach (var fileSink in (sinks ?? new BaseLogSink[0]).OfType<FileSink>())
                {
                    fileSink.Close();
                }
                sinks = null;
            }
        }

        public static void Write(string message) => Write(LogMode.Info, message);

        public static void WriteDebug(string message) => Write(LogMode.Debug, message);

        public static void Write(LogMode mode, string message)
        {
            // Local time, stamped before the lock, so under contention the stamps in a sink may
            // run slightly out of order.
            string line = $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} [{mode}] {message}";
            // One lock across all sinks keeps lines in the same order in every sink, but a slow
            // sink holds up every writer.
            lock (gate)
            {
                if (sinks == null)
                {
                    System.Console.WriteLine(line);
                    return;
                }
                foreach (var sink in sinks)
                {
                    try
                    {
                        sink.Write(line);
                    }
                    catch (Exception)
                    {
                        // A failing sink must not stop the others or the caller.
                    }
                }
            }
        }

        /// <summary>Zips the files of every file sink's folder with the device information into the temporary folder.</summary>
        public static SaveResult Save(string appName, string deviceInfoJson)
        {
            try
            {
                string[] folders;
                lock (gate)
                {
                    // A sink that was never opened has no folder and is skipped. Sinks sharing a
                    // folder add it once.
                    folders = (sinks ?? new BaseLogSink[0]).OfType<FileSink>().Select(s => s.Folder).Where(f => f != null).Distinct().ToArray();
                }
                // The name is exact to the second; a second save in the same second finds the file
                // existing, and Create mode then fails, which is reported as a failed save.
                string zipPath = Path.Combine(Path.GetTempPath(), $"{appName}-logs-{DateTime.Now:yyyyMMdd-HHmmss}.zip");
                using (var zip = ZipFile.Open(zipPath, ZipArchiveMode.Create))
                {
                    foreach (string folder in folders)
                    {
                        foreach (string file in Directory.EnumerateFiles(folder))
                        {
                            var entry = zip.CreateEntry(Path.GetFileName(folder) + "/" + Path.GetFileName(file));
                            // Shared access lets a log file still open in a FileSink be read.
                            using var source = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete);
                            using var target = entry.Open();
                            source.CopyTo(target);
                        }
                    }
                    var info = zip.CreateEntry("DeviceInfo.json");
                    using (var infoWriter = new StreamWriter(info.Open()))
                    {
                        infoWriter.Write(deviceInfoJson ?? "");
                    }
                }
                return new SaveResult { Success = true, Message = $"Logs saved to {zipPath}", ZipPath = zipPath };
            }
            catch (Exception e)
            {
                // ZipPath stays null on failure.
                return new SaveResult { Success = false, Message = $"Saving the logs failed: {e.Message}" };
            }
        }
    }
}
