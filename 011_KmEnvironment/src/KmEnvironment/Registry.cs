using System;
using System.Globalization;
using System.Security;
using Microsoft.FSharp.Core;
using SelleTia;
using EndPointVars = DorraFen.EndPointVars.EndPointVars;

namespace KmEnvironment
{
    /// <summary>
    /// The app's flags under HKCU\KeyMakerRegistry. A value that is absent (or a registry that
    /// can't be had) reads as its default: false, or None.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Module)]
    public static class Registry
    {
        /// <summary>The credential the user last selected, by its id.</summary>
        [Serializable]
        public sealed class CredentialIdentifier
        {
            public CredentialIdentifier(string item) => Item = item;
            public string Item { get; }
        }

        /// <summary>
        /// A missing value defaults to 0 and reads as false. Any non-zero value reads as true.
        /// </summary>
        private static bool flag(string name) => RegistryClient.GetRegistryValue(EndPointVars.KeyMakerRegistry, name, 0) != 0;
        private static void setFlag(string name, bool value) => RegistryClient.SetRegistryValue(EndPointVars.KeyMakerRegistry, name, value ? 1 : 0);
        private static string text(string name) => RegistryClient.GetRegistryValue<string>(EndPointVars.KeyMakerRegistry, name, null);

        public static bool updatesDisabled() => flag("UpdatesDisabled");

        /// <summary>
        /// TryParse fails on null, so a missing value gives None. RoundtripKind keeps the Kind that
        /// the "o" format wrote.
        /// </summary>
        public static FSharpOption<DateTime> nextUpdateTime() =>
            DateTime.TryParse(text("NextUpdateTime"), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out DateTime time) ? FSharpOption<DateTime>.Some(time) : null;

        /// <summary>None removes the value.</summary>
        public static void setNextUpdateTime(FSharpOption<DateTime> time)
        {
            // The round-trip "o" format keeps fractional seconds and the Kind, so nextUpdateTime
            // reads back the same instant.
            if (time == null) RegistryClient.DeleteRegistryValue(EndPointVars.KeyMakerRegistry, "NextUpdateTime");
            else RegistryClient.SetRegistryValue(EndPointVars.KeyMakerRegistry, "NextUpdateTime", time.Value.ToString("o", CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Both null and an empty string give None.
        /// </summary>
        public static FSharpOption<CredentialIdentifier> selectedCredential() =>
            text("SelectedCredential") is { Length: > 0 } id ? FSharpOption<CredentialIdentifier>.Some(new CredentialIdentifier(id)) : null;

        public static void setSelectedCredential(FSharpOption<string> id)
        {
            if (id == null) RegistryClient.DeleteRegistryValue(EndPointVars.KeyMakerRegistry, "SelectedCredential");
            else RegistryClient.SetRegistryValue(EndPointVars.KeyMakerRegistry, "SelectedCredential", id.Value);
        }

        public static bool applicationRedesign() => flag("ApplicationRedesign");
        public static void setApplicationRedesign(bool redesign) => setFlag("ApplicationRedesign", redesign);
        /// <summary>
        /// The value is written as given and is not mapped to 1 or 0 like setFlag does.
        /// </summary>
        public static void setSkipOnboarding<T>(T skip) => RegistryClient.SetRegistryValue(EndPointVars.KeyMakerRegistry, "SkipOnboarding", skip);
        public static bool queryRefreshAzurePolicy() => flag("RefreshAzurePolicy");
        public static bool hasAzureEnrollmentBeenRefreshed() => flag("AzureEnrollmentRefreshed");
        public static void setAzureEnrollmentRefreshed() => setFlag("AzureEnrollmentRefreshed", true);
        public static bool gpgMigratedToExe() => flag("GpgMigratedToExe");
        public static void setGpgMigratedToExe() => setFlag("GpgMigratedToExe", true);
    }

    /// <summary>The message boxes the app installs at start (App.xaml.cs); the effects call them.</summary>
    public static class EnvironmentDelegates
    {
        /// <summary>
        /// Null until they are installed, so an effect calling one before then has nothing to
        /// invoke.
        /// </summary>
        public static MessageBoxDelegate messageBox;
        public static MessageBoxDelegate messageBoxTop;
    }

    [CompilationMapping(SourceConstructFlags.Module)]
    public static class LanguageIntegration
    {
        public static string convertToUnsecureString(SecureString value) => ServiceMessages.secureStringToString(value);
    }
}
