/*
 * Provides one shared Mixpanel client and two property dictionaries for analytics events, each
 * seeded with the OS version string taken from System.Environment.OSVersion.
 */
using System;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using System.Collections.Generic;
using System.Windows;
using TalveLio;
using KmLocalization;
using RalveBex;
namespace KmEnvironment {
    [CompilationMapping(SourceConstructFlags.Module)]
    public static class MixPanel {
        /// <summary>
        /// Created once, when the class is first used; mixPanelClient hands this same instance to
        /// every caller.
        /// </summary>
        private static readonly global::Mixpanel.MixpanelClient client = new global::Mixpanel.MixpanelClient("YOUR_MIXPANEL_TOKEN");
        /// <summary>
        /// The getter returns this same mutable dictionary rather than a copy, despite the name
        /// makeDefaultProperties, so a change made by one caller is seen by all later callers.
        /// </summary>
        private static readonly Dictionary<string, string> defaultProperties = new Dictionary<string, string> {
            { "product", "blockpad-mac" },
            { "browser_version", OSVersion }
        };
        /// <summary>
        /// Holds the OS version under the key default_os and can only be reached inside this
        /// assembly, through InternalProperties.
        /// </summary>
        private static readonly Dictionary<string, string> internalProperties = new Dictionary<string, string> {
            {"default_os", OSVersion}
        };
        [CompilationMapping(SourceConstructFlags.Value)]
        public static global::Mixpanel.MixpanelClient mixPanelClient {
            get {
                return client;
            }
        }
        /// <summary>
        /// Read fresh on each access, while the two dictionaries capture the value only once, at
        /// type initialization.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static string OSVersion {
            get {
                return System.Environment.OSVersion.VersionString;
            }
        }
        [CompilationMapping(SourceConstructFlags.Value)]
        public static System.Collections.Generic.Dictionary<string, string> makeDefaultProperties {
            get {
                return defaultProperties;
            }
        }
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static System.Collections.Generic.Dictionary<string, string> InternalProperties {
            get {
                return internalProperties;
            }
        }
    }

}
