using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Newtonsoft.Json;
using EndPointVars = DorraFen.EndPointVars.EndPointVars;

namespace TelleNex
{
    /// <summary>The update manifest: every published update, in any order.</summary>
    [Serializable]
    public sealed class Manifest
    {
        public Manifest(ManifestUpdate[] updates) { Updates = updates; }

        public ManifestUpdate[] Updates { get; }

        /// <summary>Null when the text is not a manifest.</summary>
        public static Manifest FromJSON(string json)
        {
            try { return JsonConvert.DeserializeObject<Manifest>(json); }
            catch { return null; }
        }

        public static string ToJSON(Manifest manifest) => JsonConvert.SerializeObject(manifest);
    }

    /// <summary>One version; Automatic updates are installed without asking.</summary>
    [Serializable]
    public sealed class ManifestUpdate
    {
        public ManifestUpdate(string version, bool automatic, ManifestRelease[] releases)
        {
            Version = version;
            Automatic = automatic;
            Releases = releases;
        }

        public string Version { get; }
        public bool Automatic { get; }
        public ManifestRelease[] Releases { get; }
    }

    /// <summary>A version's build for one channel, with its notes and the files to install.</summary>
    [Serializable]
    public sealed class ManifestRelease : IEquatable<ManifestRelease>, IComparable<ManifestRelease>, IComparable
    {
        internal string bf, bg, bh, bi;
        internal DateTime bj;
        internal string bk, bl;
        internal ManifestFile[] bm;

        public ManifestRelease(string channel, string title, string summary, string url, DateTime date, string notes, string notesURL, ManifestFile[] manifestFiles)
        {
            bf = channel; bg = title; bh = summary; bi = url; bj = date; bk = notes; bl = notesURL; bm = manifestFiles;
        }

        public string Channel => bf;
        public string Title => bg;
        public string Summary => bh;
        public string URL => bi;
        public DateTime Date => bj;
        public string Notes => bk;
        public string NotesURL => bl;
        public ManifestFile[] ManifestFiles => bm;

        // Record equality, hashing and ordering, as UpdateHelpers.ManifestHelpers writes them.
        public bool Equals(ManifestRelease obj) => UpdateHelpers.ManifestHelpers.ManifestReleasesEqual(this, obj, LanguagePrimitives.GenericEqualityComparer, null);
        public override bool Equals(object obj) => Equals(obj as ManifestRelease);
        public override int GetHashCode() => UpdateHelpers.ManifestHelpers.HashManifestRelease(LanguagePrimitives.GenericEqualityComparer, this, null);
        public int CompareTo(ManifestRelease obj) => obj == null ? 1 : UpdateHelpers.ManifestHelpers.CompareManifestReleases(this, obj, null);
        public int CompareTo(object obj) => CompareTo((ManifestRelease)obj);
    }

    [CompilationMapping(SourceConstructFlags.Module)]
    public static class Update
    {
        public delegate FSharpResult<Unit, string> WriteWebViewListDelagate(string list);

        /// <summary>Set by the desktop app; until then a written list goes nowhere.</summary>
        public static WriteWebViewListDelagate writeWebViewList
        {
            get => UpdateHelpers.ManifestHelpers.WebViewListWriter;
            set => UpdateHelpers.ManifestHelpers.WebViewListWriter = value;
        }

        public static Version appVersion => UpdateHelpers.ManifestHelpers.ProgramVersion;

        public static FSharpOption<Version> parseVersion(string version) =>
            System.Version.TryParse(version, out Version v) ? FSharpOption<Version>.Some(v) : FSharpOption<Version>.None;

        public static FSharpResult<Manifest, string> parseManifest(string json)
        {
            Manifest manifest = Manifest.FromJSON(json);
            return manifest?.Updates == null
                ? FSharpResult<Manifest, string>.NewError("Invalid manifest.")
                : FSharpResult<Manifest, string>.NewOk(manifest);
        }

        /// <summary>Newest version first; versions that don't parse go last.</summary>
        public static ManifestUpdate[] sortUpdates(ManifestUpdate[] updates) =>
            updates.OrderByDescending(u => parseVersion(u.Version)?.Value).ToArray();

        /// <summary>The candidate, only when it is newer than the current version.</summary>
        public static FSharpOption<Version> versionFilter(Version candidate, Version current) =>
            candidate > current ? FSharpOption<Version>.Some(candidate) : FSharpOption<Version>.None;

        /// <summary>The update's release for the configured channel.</summary>
        public static FSharpOption<ManifestRelease> selectRelease(ManifestUpdate update)
        {
            ManifestRelease release = update.Releases?.FirstOrDefault(r => string.Equals(r.bf, EndPointVars.Channel, StringComparison.OrdinalIgnoreCase));
            return release == null ? FSharpOption<ManifestRelease>.None : FSharpOption<ManifestRelease>.Some(release);
        }

        /// <summary>
        /// Beside the service the install is DesktopLogin (the service updates it over http);
        /// under the user's local application data it is a User install; anything else is a
        /// machine-wide System install, which the app does not update.
        /// </summary>
        public static InstallMode getInstallMode()
        {
            string dir = AppContext.BaseDirectory;
            if (File.Exists(Path.Combine(dir, "SyroFen.dll")))
                return InstallMode.DesktopLogin;
            string local = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);
            return local.Length > 0 && dir.StartsWith(local, StringComparison.OrdinalIgnoreCase) ? InstallMode.User : InstallMode.System;
        }

        public static FSharpAsync<FSharpOption<string>> httpManifest => UpdateHelpers.ManifestHelpers.LatestVersionAsync;

        public static FSharpAsync<FSharpOption<string>> webViewList => UpdateHelpers.ManifestHelpers.ReleaseNotesAsync;

        /// <summary>The body of a GET of the URL, or None when it can't be had.</summary>
        private static async Task<FSharpOption<string>> HttpGet(string url)
        {
            try
            {
                using (HttpClient client = new HttpClient())
                    return FSharpOption<string>.Some(await client.GetStringAsync(url));
            }
            catch (Exception)
            {
                return FSharpOption<string>.None;
            }
        }

        public sealed class DelayedManifestRequest : FSharpFunc<Unit, FSharpAsync<FSharpOption<string>>>
        {
            public static readonly DelayedManifestRequest Instance = new DelayedManifestRequest();

            public override FSharpAsync<FSharpOption<string>> Invoke(Unit _) => FSharpAsync.AwaitTask(HttpGet(EndPointVars.GetValue("UpdateURL")));
        }

        public sealed class DelayedWebViewListDownload : FSharpFunc<Unit, FSharpAsync<FSharpOption<string>>>
        {
            public static readonly DelayedWebViewListDownload Instance = new DelayedWebViewListDownload();

            public override FSharpAsync<FSharpOption<string>> Invoke(Unit _) => FSharpAsync.AwaitTask(HttpGet(EndPointVars.GetValue("WebViewListURL")));
        }

        public static class UnitResultFactory
        {
            public static FSharpResult<Unit, string> Invoke(string list) => FSharpResult<Unit, string>.NewOk(null);
        }
    }
}

namespace TelleNex
{
    /// <summary>Option helpers of the update pipelines (service and desktop app).</summary>
    [CompilationMapping(SourceConstructFlags.Module)]
    public static class UpdateMonad
    {
        /// <summary>Some v is Ok v; None is a Unit error.</summary>
        public static FSharpResult<T, Unit> toUnitResult<T>(FSharpOption<T> option) =>
            option == null ? FSharpResult<T, Unit>.NewError(null) : FSharpResult<T, Unit>.NewOk(option.Value);

        /// <summary>a paired with the value of b, when b has one.</summary>
        public static FSharpOption<Tuple<A, B>> pairWith<A, B>(A a, FSharpOption<B> b) =>
            b == null ? FSharpOption<Tuple<A, B>>.None : FSharpOption<Tuple<A, B>>.Some(Tuple.Create(a, b.Value));
    }
}
