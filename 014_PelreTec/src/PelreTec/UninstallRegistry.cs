using System;
using System.Collections.Generic;
using Microsoft.FSharp.Core;
using Microsoft.Win32;

namespace PelreTec
{
    /// <summary>Whose install an uninstall entry is: the user's (HKCU) or the machine's (HKLM).</summary>
    [Serializable]
    public sealed class InstallDomain
    {
        public static class Tags
        {
            public const int User = 0;
            public const int Machine = 1;
        }

        public int Tag { get; }

        /// <summary>
        /// The constructor is private, so User and Machine are the only instances.
        /// </summary>
        private InstallDomain(int tag) { Tag = tag; }

        public static InstallDomain User { get; } = new InstallDomain(Tags.User);
        public static InstallDomain Machine { get; } = new InstallDomain(Tags.Machine);
    }

    /// <summary>The registry view an uninstall entry was found in; user entries have no view of their own.</summary>
    [Serializable]
    public sealed class InstallArchitecture
    {
        public static class Tags
        {
            public const int Bit32 = 0;
            public const int Bit64 = 1;
            public const int Unknown = 2;
        }

        public int Tag { get; }

        /// <summary>
        /// The constructor is private, so the three static properties are the only instances.
        /// </summary>
        private InstallArchitecture(int tag) { Tag = tag; }

        public static InstallArchitecture Bit32 { get; } = new InstallArchitecture(Tags.Bit32);
        public static InstallArchitecture Bit64 { get; } = new InstallArchitecture(Tags.Bit64);
        public static InstallArchitecture Unknown { get; } = new InstallArchitecture(Tags.Unknown);
    }

    public static class UninstallRegistry
    {
        /// <summary>One subkey of an Uninstall key; values the entry lacks are None.</summary>
        [Serializable]
        public sealed class Entry
        {
            public string Key { get; init; }
            public InstallDomain Domain { get; init; }
            public InstallArchitecture Architecture { get; init; }
            public FSharpOption<string> Name { get; init; }
            public FSharpOption<string> Version { get; init; }
            public FSharpOption<string> Publisher { get; init; }
            public FSharpOption<string> InstallLocation { get; init; }
            public FSharpOption<string> InstallDate { get; init; }
            public FSharpOption<string> Language { get; init; }
        }

        public static class Applications
        {
            private const string UninstallPath = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";

            /// <summary>
            /// Entries of the machine's 64-bit and 32-bit (WOW6432Node) Uninstall keys and the user's.
            /// A missing key (or no registry) adds no entries.
            /// </summary>
            public static List<Entry> QueryApplications()
            {
                var entries = new List<Entry>();
                // Entries keep this order: machine 64-bit, machine 32-bit, then user. The same
                // subkey name can appear in several lists; nothing is merged.
                Query(Registry.LocalMachine, UninstallPath, InstallDomain.Machine, InstallArchitecture.Bit64, entries);
                Query(Registry.LocalMachine, @"SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\Uninstall", InstallDomain.Machine, InstallArchitecture.Bit32, entries);
                Query(Registry.CurrentUser, UninstallPath, InstallDomain.User, InstallArchitecture.Unknown, entries);
                return entries;
            }

            private static void Query(RegistryKey hive, string path, InstallDomain domain, InstallArchitecture arch, List<Entry> entries)
            {
                // A null hive and a missing key both return without adding anything.
                using var uninstall = hive?.OpenSubKey(path);
                if (uninstall == null)
                {
                    return;
                }

                foreach (var name in uninstall.GetSubKeyNames())
                {
                    // A subkey removed after the names were listed opens as null and is skipped.
                    using var key = uninstall.OpenSubKey(name);
                    if (key == null)
                    {
                        continue;
                    }

                    // Language is a DWORD LCID; the other values are strings.
                    FSharpOption<string> value(string valueName) =>
                        key.GetValue(valueName) is object v && v.ToString() is string s && s.Length > 0 ? FSharpOption<string>.Some(s) : null;
                    // An empty string counts as missing. Non-string values are stored as their
                    // text, so a Language DWORD of 1033 becomes "1033". Key holds only the subkey
                    // name, not the full path.
                    entries.Add(new Entry
                    {
                        Key = name, Domain = domain, Architecture = arch,
                        Name = value("DisplayName"), Version = value("DisplayVersion"), Publisher = value("Publisher"),
                        InstallLocation = value("InstallLocation"), InstallDate = value("InstallDate"), Language = value("Language"),
                    });
                }
            }
        }
    }
}
