/*
 * Starts the desktop app and wraps its client database. Main loads the JSON configuration and
 * exits with an error box if that fails, because every later step reads its values. It then sets
 * up the event client and the Sentry SDK, and runs the App inside the SDK's using scope so crash
 * and trace reporting covers the whole run. RepositoryInfoTable opens a BIDB.ClientDatabase as
 * soon as it is built and keeps IsOpen as the gate for every read and write. Its methods log and
 * swallow exceptions, returning null or false instead of throwing.
 */
using System;
using System.Globalization;
using System.Security.Principal;
using System.Windows;
using VelraNix;
using BIPipes;
using Sentry;

using KmEnv = KmEnvironment.Environment;

namespace KeyMaker
{
    internal class Program
    {
        //-------------------------------------------------------------------------
        [STAThread]
        private static void Main()
        {
            // Taken before configuration loading so the App receives the moment the process began,
            // not the moment the UI was built.
            DateTime startTime = DateTime.UtcNow;

            // If this returns false, nothing else is initialised and Main returns before any
            // window or SDK exists.
            if (!DorraFen.EndPointVars.EndPointVars.InitJsonConfig())
            {
                MessageBox.Show("Error: Unable to start Authenticator. Configuration file not found.", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // The distinct ID comes from getDistinctID applied to the KeyMaker registry value from
            // the loaded configuration, so this call must follow InitJsonConfig.
            BIEventClient.Global.Initialize(DorraFen.EndPointVars.EndPointVars.UnattestedEventUrl, PelreTec.DistinctID.getDistinctID(DorraFen.EndPointVars.EndPointVars.KeyMakerRegistry));

            // Disposing the object returned by SentrySdk.Init closes the SDK, so App.Run is nested
            // inside the using block to keep reporting active until the app exits.
            using (SentrySdk.Init(o =>
            {
                o.Dsn = DorraFen.EndPointVars.EndPointVars.SentryDSN;
                o.Environment = DorraFen.EndPointVars.EndPointVars.Channel;
                o.Release = DorraFen.EndPointVars.EndPointVars.FullVersion;
                o.MaxBreadcrumbs = 1000;
                o.TracesSampleRate = 0.1;
                o.SampleRate = 1f;
                o.EnableScopeSync = true;
                o.AutoSessionTracking = true;
                // When set, the sampler is used instead of TracesSampleRate. Before the App
                // exists, CurrentApplication is null and the ?? falls back to 0.1, the same value
                // as the fixed rate.
                o.TracesSampler = _ => App.CurrentApplication?.Features.SentrySampleRate ?? 0.1;

                SentrySdk.ConfigureScope(scope =>
                {
                    // Tags every event with the UI culture's two-letter language code, for example
                    // "en" or "de".
                    scope.SetTag("bi_locale", CultureInfo.CurrentCulture.TwoLetterISOLanguageName);
                });

                // Runs on every outgoing event: it appends all breadcrumbs currently held by App
                // and attaches device information.
                o.SetBeforeSend((sentryEvent, sentryHint) =>
                {
                    foreach (var breadcrumb in App.GetBreadcrumbs())
                    {
                        sentryEvent.AddBreadcrumb(breadcrumb);
                    }

                    // If the event has no "source" tag, TryGetValue leaves source null, which is
                    // not "device_info", so the device context is still added.
                    sentryEvent.Tags.TryGetValue("source", out var source);

                    // Events tagged with source "device_info" skip this step, so such an event
                    // does not get a second device_info context.
                    if (source != "device_info")
                    {
                        sentryEvent.Contexts["device_info"] = SelleTia.ClientInfo.GetDeviceInfoDictionary(DorraFen.EndPointVars.EndPointVars.ProductVersion, DorraFen.EndPointVars.EndPointVars.KeyMakerRegistry);
                    }

                    return sentryEvent;
                });
            }))
            {
                // The App is created with the start time captured at the top of Main.
                App app = new App(startTime);
                app.InitializeComponent();
                app.Run();
            }
        }
    }

    /// <summary>
    /// Thin wrapper over the client database's repository records. Callers should check IsOpen
    /// after construction, because a failed open only leaves it false.
    /// </summary>
    public class RepositoryInfoTable : IDisposable
    {
        //-------------------------------------------------------------------------
        public RepositoryInfoTable()
        {
            // The constructor resets state and then opens immediately, so the table is usable or
            // closed as soon as `new` returns.
            ClientDB = null;
            IsOpen = false;
            Open();
        }

        //-------------------------------------------------------------------------
        BIDB.ClientDatabase ClientDB { get; set; }
        public bool IsOpen { get; set; }


        //-------------------------------------------------------------------------
        // connect to the Database
        public bool Open()
        {
            // Open is repeatable: when already open it skips all work and returns true.
            if (!IsOpen)
            {
                // Read outside the try block, so a failure while getting the configuration
                // propagates to the caller instead of being logged here.
                var coreConfig = KmEnv.CoreConfig.Value;

                try
                {
                    ClientDB = new BIDB.ClientDatabase();

                    var openResult = ClientDB.Open(coreConfig.ClientStoreDbPath, BIDB.QuaveVanOpen.CreateAlways);

                    // On failure IsOpen stays false, so Load, Delete and Add all become no-ops
                    // that return null or false.
                    if (openResult.IsSuccess == true)
                    {
                        IsOpen = true;
                    }
                    else
                    {
                        // Displaying openResult.Error is currently misleading.
                        // There are documented cases where openResult.Error displays 'No such device or address (6)',
                        // yet the subsequent call to load repo (for ClientDB.ReadRepositoryInfos()) will succeed,
                        // leading to confusing logs (User might think something is broken).
                        BILogging.Log.Write(BILogging.LogMode.Log, $"Error: Unable to open client database '{coreConfig.ClientStoreDbPath}'");
                    }
                }
                catch (Exception e)
                {
                    // A thrown exception is logged and Open returns false, because IsOpen was
                    // never set.
                    App.LogException($"Exception in RepositoryInfo:Open. Path:'{coreConfig.ClientStoreDbPath}'", e);
                }
            }

            return IsOpen;
        }

        //-------------------------------------------------------------------------
        public System.Collections.Generic.List<BIDB.RepositoryInfo> Load()
        {
            // Null means the table is closed, the read failed or an exception occurred. A
            // successful read returns the list, which may be empty.
            System.Collections.Generic.List<BIDB.RepositoryInfo> fingerprint = null;

            try
            {
                if (IsOpen)
                {
                    // Reads every stored record. Find and Add call this on each use, so each
                    // lookup is a full read.
                    var loadResult = ClientDB.ReadRepositoryInfos();

                    if (loadResult.IsSuccess == true)
                    {
                        fingerprint = loadResult.Success;
                    }
                    else
                    {
                        BILogging.Log.Write(BILogging.LogMode.Log, $"Error: Unable to read repository info from client database.");
                    }
                }
            }
            catch (Exception e)
            {
                App.LogException($"Exception in RepositoryInfo:LoadRepository", e);
            }

            return fingerprint;
        }

        //-------------------------------------------------------------------------
        public BIDB.RepositoryInfo Find(string repoPath)
        {
            // Returns the first record whose RepoPath equals repoPath by ordinal string ==, so
            // "C:\Repo" and "c:\repo" do not match. Returns null when nothing matches or Load
            // returns null.
            BIDB.RepositoryInfo result = null;

            try
            {
                var repoInfos = Load();

                if (repoInfos != null)
                {
                    foreach (var repoInfo in repoInfos)
                    {
                        if (repoInfo.RepoPath == repoPath)
                        {
                            result = repoInfo;
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                App.LogException($"Exception in RepositoryInfo:Find. Path:'{repoPath}'", e);
            }

            return result;
        }

        //-------------------------------------------------------------------------
        public bool Delete(string repoID)
        {
            // Returns false when the table is closed, the database reports an error, or an
            // exception is caught.
            bool deleted = false;

            try
            {
                if (IsOpen)
                {
                    var result = ClientDB.DeleteRepositoryInfo(repoID);

                    if (result.IsError == true)
                    {
                        BILogging.Log.Write(BILogging.LogMode.Log, $"Unable to delete repository ID:'{repoID}' from client database.");
                    }
                    else
                    {
                        deleted = true;
                        BILogging.Log.Write(BILogging.LogMode.Trace, $"Removed existing repository ID:'{repoID}' from client database.");
                    }
                }
            }
            catch (Exception e)
            {
                App.LogException($"Exception in RepositoryInfo:Delete. ID:'{repoID}'", e);
            }

            return deleted;
        }

        //-------------------------------------------------------------------------
        public bool Add(string credentialID, string fingerprint, string repoPath, bool alwaysSign, bool setEmail, bool setName)
        {
            // Acts as an upsert keyed by path. If repoPath is already stored with RepoId X, the
            // new record is written with X. Otherwise it gets a fresh GUID string.
            bool added = false;

            try
            {
                if (IsOpen)
                {
                    var repoInfo = Find(repoPath);
                    string repoID;

                    if (repoInfo != null)
                    {
                        repoID = repoInfo.RepoId;
                    }
                    else
                    {
                        repoID = Guid.NewGuid().ToString();
                    }

                    // The whole record is rebuilt from the arguments, so the old credential,
                    // fingerprint and flags are not merged into it.
                    BIDB.RepositoryInfo newRepoInfo = new BIDB.RepositoryInfo(repoID, credentialID, fingerprint, repoPath, alwaysSign, setEmail, setName);

                    var result = ClientDB.WriteRepositoryInfo(newRepoInfo);

                    if (result.IsError == true)
                    {
                        BILogging.Log.Write(BILogging.LogMode.Log, $"Error: Unable to write repository path '{repoPath}' to client database.");
                    }
                    else
                    {
                        added = true;
                        BILogging.Log.Write(BILogging.LogMode.Trace, $"Added repository path '{repoPath}' to client database.");
                    }
                }
            }
            catch (Exception e)
            {
                App.LogException($"Exception in RepositoryInfo:Add. Path:'{repoPath}'", e);
            }

            return added;
        }

        //-------------------------------------------------------------------------
        public void Close()
        {
            // Closing drops the database object and clears IsOpen. Later calls return null or
            // false until Open is called again.
            if (IsOpen)
            {
                ClientDB.Close();
                ClientDB = null;
                IsOpen = false;
            }
        }

        //-------------------------------------------------------------------------
        public void Dispose()
        {
            // Disposal only closes the database. Both Dispose and Close can be called repeatedly,
            // because Close checks IsOpen.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        //-------------------------------------------------------------------------
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Close();
            }
        }
    }
}
