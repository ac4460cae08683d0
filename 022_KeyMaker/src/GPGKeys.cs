/*
 * Keeps a process-wide cache of PGP keys grouped by credential ID, fetched from the core client.
 * It also runs a one-time rewrite of git's gpg.program setting from gpg-bi.bat to gpg-bi.exe. Init
 * stores the client, then runs the migration and a forced key reload on a background task, and
 * starts the key event listener only after both finish. Every read and load of the cached map
 * happens under _keysLock, and the NoLock loader expects its caller to hold that lock. Lookups
 * return null or false until a load has produced a map.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using BIDB;
using BILogging;
using CoreClient;
using KmEnvironment;

namespace KeyMaker
{
    public static class GPGKeys
    {
        /// <summary>
        /// Set by Init. While it is null, loads log a message and leave the cache as it is.
        /// </summary>
        static KeyMaker.CoreClient _coreClient = null;
        static bool _initialized = false;
        /// <summary>
        /// Map from credential ID to that credential's keys. Null means nothing is loaded yet. Each
        /// load replaces the whole map instead of editing it.
        /// </summary>
        static Dictionary<String, QuavaLin.GPGKey[]> _allGPGKeys = null;
        private static readonly object _keysLock = new object();
        private static bool _isFeatureFlagEnabled = false;

        /// <summary>
        /// Returns to the caller at the await while the migration and reload run on a pool thread.
        /// The listener is started and _initialized is set only after that task completes.
        /// </summary>
        public static async void Init(KeyMaker.CoreClient coreClient)
        {
            if (!_initialized)
            {
                Log.Write(LogMode.DEV, "GPGKeys:Init");
                _coreClient = coreClient;
                // Migration runs before the reload. Both stay off the calling thread because they
                // start git processes and call the core client.
                await Task.Run(() => { MigrateGpgBiToExe(); RefreshAllKeys(); });
                KeyEventListener.Start(_coreClient);
                _initialized = true;
            }
        }

        /// <summary>
        /// Fetches keys only if no map is cached yet. RefreshAllKeys forces a new fetch.
        /// </summary>
        public static void LoadAllKeys()
        {
            lock (_keysLock)
            {
                LoadAllKeysNoLock();
            }
        }

        public static void RefreshAllKeys()
        {
            lock (_keysLock)
            {
                LoadAllKeysNoLock(true);
            }
        }

        /// <summary>
        /// Never triggers a load. Returns the stored array, or null when the cache is empty or the
        /// credential is not in it.
        /// </summary>
        public static QuavaLin.GPGKey[] GetKeys(string credentialID)
        {
            QuavaLin.GPGKey[] result = null;

            lock (_keysLock)
            {
                if (_allGPGKeys != null && _allGPGKeys.ContainsKey(credentialID))
                {
                    result = _allGPGKeys[credentialID];
                }
            }

            return result;
        }

        public static bool HasKeys(string credentialID)
        {
            bool result = false;

            lock (_keysLock)
            {
                if (_allGPGKeys != null && _allGPGKeys.ContainsKey(credentialID))
                {
                    // A credential mapped to a null or empty array counts as having no keys,
                    // because null?.Length > 0 evaluates to false.
                    result = _allGPGKeys[credentialID]?.Length > 0;
                }
            }

            return result;
        }

        public static QuavaLin.GPGKey FindKey(string fingerprint)
        {
            QuavaLin.GPGKey result = null;

            lock (_keysLock)
            {
                // Loads the cache first if it is still null. The search then uses exact,
                // case-sensitive string equality on the fingerprint across the keys of every
                // credential.
                LoadAllKeysNoLock();

                if (_allGPGKeys != null)
                {
                    foreach (var pair in _allGPGKeys)
                    {
                        foreach (var key in pair.Value)
                        {
                            if (key.Fingerprint == fingerprint)
                            {
                                result = key;
                                break;
                            }
                        }
                    }
                }
            }

            return result;
        }

        public static bool IsFeatureFlagEnabled
        {
            get { return _isFeatureFlagEnabled; }
            set
            {
                // Assigning the current value again does nothing. Only a real change refreshes the
                // current credential's link.
                if (value != _isFeatureFlagEnabled)
                {
                    _isFeatureFlagEnabled = value;

                    CredentialLinkMgr.UpdateLinkForCurrentCredential();
                }
            }
        }

        #region Internals

        /// <summary>
        /// Caller must hold _keysLock. The map is replaced with whatever the client returns, so a
        /// null result leaves the cache unloaded and the next non-forced load tries again.
        /// </summary>
        private static void LoadAllKeysNoLock(bool forceRefresh = false)
        {
            if (forceRefresh || _allGPGKeys == null)
            {
                if (_coreClient == null)
                {
                    Log.Write(LogMode.PROD, "Unable to get GPG Keys. Core SDK is null.");
                    return;
                }

                _allGPGKeys = _coreClient.GetAllPgpKeys();
            }
        }

        /// <summary>
        /// Migrates GPG commit-signing program references from the deprecated gpg-bi.bat
        /// to the native gpg-bi.exe. Uses git config to read the current gpg.program value
        /// and replaces it only where gpg-bi.bat appears (i.e. app-managed repos).
        /// Runs once — gated by the migrated-to-exe registry flag.
        /// </summary>
        private static void MigrateGpgBiToExe()
        {
            try
            {
                // Once the flag is set, later calls return here. The flag is written only after
                // MigrateAllRepos returns normally.
                if (Registry.gpgMigratedToExe()) return;

                Log.Write(LogMode.DEV, "GPG migration: checking for gpg-bi.bat references");
                MigrateAllRepos();
                Registry.setGpgMigratedToExe();
                Log.Write(LogMode.DEV, "GPG migration: complete");
            }
            catch (Exception ex)
            {
                Log.Write(LogMode.ERROR, "GPG migration failed: " + ex.Message);
                // Do NOT set the registry key — retry next startup
            }
        }

        private static void MigrateAllRepos()
        {
            using (var repoInfoTable = new RepositoryInfoTable())
            {
                var repos = repoInfoTable.Load();
                // If no repositories are recorded there is nothing to migrate, and the caller
                // still sets the flag.
                if (repos == null || repos.Count == 0) return;

                // Each repository is migrated on its own. A failure in one is logged and skipped,
                // MigrateAllRepos still returns normally, and the flag is set, so skipped
                // repositories are not tried again.
                foreach (var repo in repos)
                {
                    try
                    {
                        MigrateSingleRepo(repo.RepoPath);
                    }
                    catch (Exception ex)
                    {
                        Log.Write(LogMode.ERROR, "GPG migration: skipping repo '" + repo.RepoPath + "': " + ex.Message);
                    }
                }
            }
        }

        private static void MigrateSingleRepo(string repoPath)
        {
            string current = ReadGpgProgram(repoPath);
            // An unset setting, or one that does not mention gpg-bi.bat, is left unchanged, so
            // other configured programs are not touched.
            if (current == null || !current.Contains("gpg-bi.bat")) return;

            // Replace swaps every occurrence. For example, a path ending in \gpg-bi.bat becomes
            // the same path ending in \gpg-bi.exe.
            string updated = current.Replace("gpg-bi.bat", "gpg-bi.exe");
            WriteGpgProgram(repoPath, updated);
            // An empty path means the global config, which matches how ReadGpgProgram and
            // WriteGpgProgram treat it.
            string label = string.IsNullOrEmpty(repoPath) ? "global .gitconfig" : repoPath;
            Log.Write(LogMode.DEV, "GPG migration: updated gpg.program for " + label);
        }

        /// Reads git config --get gpg.program.
        /// repoPath empty → reads from global ~/.gitconfig.
        /// repoPath non-empty → reads from repo/.git/config.
        private static string ReadGpgProgram(string repoPath)
        {
            // Standard output is redirected so the configured value can be read back. No window is
            // shown because this runs in the background.
            var psi = new ProcessStartInfo
            {
                FileName = "git",
                UseShellExecute = false,
                RedirectStandardOutput = true,
                CreateNoWindow = true
            };

            // --git-dir points git at the repository's .git folder, so this process's working
            // directory does not affect the result.
            if (string.IsNullOrEmpty(repoPath))
                AddArguments(psi, "config", "--global", "--get", "gpg.program");
            else
                AddArguments(psi, "--git-dir", Path.Combine(repoPath, ".git"), "config", "--get", "gpg.program");

            using (var proc = Process.Start(psi))
            {
                // Output is read to the end before WaitForExit so a full pipe buffer cannot block
                // git. git config --get exits non-zero when the key is unset, and that case
                // becomes null here.
                string result = proc.StandardOutput.ReadToEnd().Trim();
                proc.WaitForExit();
                return proc.ExitCode == 0 ? result : null;
            }
        }

        /// Writes git config gpg.program to the global ~/.gitconfig (when repoPath is empty)
        /// or to the repo's .git/config (when repoPath is non-empty).
        private static void WriteGpgProgram(string repoPath, string value)
        {
            // Output is not redirected because only the exit code is checked.
            var psi = new ProcessStartInfo
            {
                FileName = "git",
                UseShellExecute = false,
                CreateNoWindow = true
            };

            if (string.IsNullOrEmpty(repoPath))
                AddArguments(psi, "config", "--global", "gpg.program", value);
            else
                AddArguments(psi, "--git-dir", Path.Combine(repoPath, ".git"), "config", "gpg.program", value);

            using (var proc = Process.Start(psi))
            {
                proc.WaitForExit();
                // The exception is caught per repository by MigrateAllRepos and logged with that
                // repository's path.
                if (proc.ExitCode != 0)
                    throw new Exception($"git config failed (exit {proc.ExitCode})");
            }
        }

        /// <summary>
        /// ArgumentList passes each argument separately, so repository paths or program values that
        /// contain spaces need no manual quoting.
        /// </summary>
        private static void AddArguments(ProcessStartInfo psi, params string[] arguments)
        {
            foreach (var argument in arguments)
                psi.ArgumentList.Add(argument);
        }

        #endregion
    }
}
