/*
 * Defines record types that carry a client environment and related responses: ClientEnvironment
 * holds fourteen values (a crypto source, a key storage strategy, three bool flags and nine
 * strings for URLs, paths, domains and socket file names), ClientEnvironmentResponse wraps one
 * ClientEnvironment, SelectedCredentialIdResponse wraps one string, and VerifyPivPinResponse holds
 * a string field. Values are set through constructors and read through getter-only properties.
 * Equality, hashing and ordering are structural rather than by reference. The response wrappers
 * forward these operations to the wrapped ClientEnvironment. ClientEnvironment checks its leading
 * fields inline and hands the remainder to the CoreMsg helpers ClientEnvironmentCompareRest,
 * ClientEnvironmentEqualsRest and their comparer-taking variants.
 */
namespace CoreClient
{
    public static partial class CoreMsg
    {
        [global::System.Serializable]
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
        public sealed partial class ClientEnvironment : global::System.IEquatable<global::CoreClient.CoreMsg.ClientEnvironment>, global::System.IComparable, global::System.IComparable<global::CoreClient.CoreMsg.ClientEnvironment>, global::System.Collections.IStructuralEquatable, global::System.Collections.IStructuralComparable
        {
            /// <summary>
            /// Backing field for crypto_source, hidden from the debugger's variable view so the
            /// property shows instead. It is the first key in CompareTo and the last value folded
            /// into GetHashCode.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal global::CoreClient.CoreMsg.CryptoSource cryptoSource;

            /// <summary>
            /// The CompilationMapping Field index gives this property's position in the record (0
            /// through 13 across this type), which FSharp.Core reflection and %A formatting use to
            /// order fields.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
            public global::CoreClient.CoreMsg.CryptoSource crypto_source
            {
                // DebuggerNonUserCode lets the debugger step over this getter instead of into it.
                [global::System.Diagnostics.DebuggerNonUserCode]
                get { return this.cryptoSource; }
            }

            /// <summary>
            /// Second ordering key: CompareTo looks at it only when the crypto sources compare
            /// equal.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal global::CoreClient.CoreMsg.KeyStorageStrategy keyStorageStrategy;

            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 1)]
            public global::CoreClient.CoreMsg.KeyStorageStrategy key_storage_strategy
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get { return this.keyStorageStrategy; }
            }

            /// <summary>
            /// Third ordering key; the subtraction in CompareTo puts false before true.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal bool optimizelyPgpKeys;

            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 2)]
            public bool optimizely_pgp_keys
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get { return this.optimizelyPgpKeys; }
            }

            /// <summary>
            /// Fourth ordering key, compared the same way as optimizelyPgpKeys.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal bool secureFleet;

            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 3)]
            public bool secure_fleet
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get { return this.secureFleet; }
            }

            /// <summary>
            /// Fifth key and the last string compared inline in CompareTo, using ordinal
            /// (culture-independent) comparison; String.CompareOrdinal sorts null before any
            /// non-null string without throwing.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal string gdcUrl;

            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 4)]
            public string gdc_url
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get { return this.gdcUrl; }
            }

            /// <summary>
            /// From this field on, CompareTo and the typed Equals do not read the values inline;
            /// only GetHashCode folds them in directly.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal string authBaseUrl;

            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 5)]
            public string auth_base_url
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get { return this.authBaseUrl; }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal string urlScheme;

            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 6)]
            public string url_scheme
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get { return this.urlScheme; }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal string keymakerAllowedDomains;

            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 7)]
            public string keymaker_allowed_domains
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get { return this.keymakerAllowedDomains; }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal string unattestedEventUrl;

            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 8)]
            public string unattested_event_url
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get { return this.unattestedEventUrl; }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal string sshConfigPath;

            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 9)]
            public string ssh_config_path
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get { return this.sshConfigPath; }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal string sshAgentSocketFileName;

            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 10)]
            public string ssh_agent_socket_file_name
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get { return this.sshAgentSocketFileName; }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal string keymakerSocketFileName;

            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 11)]
            public string keymaker_socket_file_name
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get { return this.keymakerSocketFileName; }
            }

            /// <summary>
            /// A bool placed among the string fields; GetHashCode folds it in as 1 or 0.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal bool autoProxySupport;

            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 12)]
            public bool auto_proxy_support
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get { return this.autoProxySupport; }
            }

            /// <summary>
            /// Declared last but folded into the hash first, because GetHashCode walks the fields
            /// from last to first.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal string desktopLoginUrl;

            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 13)]
            public string desktop_login_url
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get { return this.desktopLoginUrl; }
            }

            /// <summary>
            /// DynamicDependency keeps every public and non-public field and property of this type
            /// when the app is trimmed, so reflection-based formatting and serialization can still
            /// reach them.
            /// </summary>
            [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::CoreClient.CoreMsg.ClientEnvironment))]
            public ClientEnvironment(global::CoreClient.CoreMsg.CryptoSource crypto_source, global::CoreClient.CoreMsg.KeyStorageStrategy key_storage_strategy, bool optimizely_pgp_keys, bool secure_fleet, string gdc_url, string auth_base_url, string url_scheme, string keymaker_allowed_domains, string unattested_event_url, string ssh_config_path, string ssh_agent_socket_file_name, string keymaker_socket_file_name, bool auto_proxy_support, string desktop_login_url)
            {
                // Stores each argument as given, with no null or range checks. The inline hash,
                // ordinal compare and String.Equals steps all accept null strings.
                this.cryptoSource = crypto_source;
                this.keyStorageStrategy = key_storage_strategy;
                this.optimizelyPgpKeys = optimizely_pgp_keys;
                this.secureFleet = secure_fleet;
                this.gdcUrl = gdc_url;
                this.authBaseUrl = auth_base_url;
                this.urlScheme = url_scheme;
                this.keymakerAllowedDomains = keymaker_allowed_domains;
                this.unattestedEventUrl = unattested_event_url;
                this.sshConfigPath = ssh_config_path;
                this.sshAgentSocketFileName = ssh_agent_socket_file_name;
                this.keymakerSocketFileName = keymaker_socket_file_name;
                this.autoProxySupport = auto_proxy_support;
                this.desktopLoginUrl = desktop_login_url;
            }

            /// <summary>
            /// Produces structured text of the whole record through the %+A format, printing each
            /// field by name with nested values such as the crypto source expanded.
            /// </summary>
            public override string ToString()
            {
                return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.CoreMsg.ClientEnvironment, string>>(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.CoreMsg.ClientEnvironment, string>, global::Microsoft.FSharp.Core.Unit, string, string, global::CoreClient.CoreMsg.ClientEnvironment>("%+A")).Invoke(this);
            }

            /// <summary>
            /// Orders records field by field in declaration order and returns the first nonzero
            /// result. FSharp.Core's GenericComparer is used for the two nested values.
            /// </summary>
            public int CompareTo(global::CoreClient.CoreMsg.ClientEnvironment obj)
            {
                // A null argument sorts before this instance, so the result is 1.
                if ((object)obj == null) { return 1; }
                global::System.Collections.IComparer comparer = global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
                int num = this.cryptoSource.CompareTo((object)obj.cryptoSource, comparer);
                if (num != 0) { return num; }
                num = this.keyStorageStrategy.CompareTo((object)obj.keyStorageStrategy, comparer);
                if (num != 0) { return num; }
                // Maps each bool to 1 or 0 and subtracts: this true and obj false gives 1 - 0 = 1,
                // the reverse gives -1, and equal flags give 0 and fall through to the next key.
                num = (this.optimizelyPgpKeys ? 1 : 0) - (obj.optimizelyPgpKeys ? 1 : 0);
                if (num != 0) { return num; }
                num = (this.secureFleet ? 1 : 0) - (obj.secureFleet ? 1 : 0);
                if (num != 0) { return num; }
                // A negative ordinal result for gdcUrl returns at once. A zero or positive num is
                // passed with both records to ClientEnvironmentCompareRest, and its return value
                // becomes the result.
                num = global::System.String.CompareOrdinal(this.gdcUrl, obj.gdcUrl);
                if (num < 0) { return num; }
                return global::CoreClient.CoreMsg.ClientEnvironmentCompareRest(this, obj, num, null);
            }

            /// <summary>
            /// A direct cast: an object of another type throws InvalidCastException, while null
            /// casts to null and yields 1.
            /// </summary>
            public int CompareTo(object obj)
            {
                return this.CompareTo((global::CoreClient.CoreMsg.ClientEnvironment)obj);
            }

            /// <summary>
            /// Follows the same key order as the typed CompareTo, but uses the caller's comparer
            /// for the nested values and ClientEnvironmentCompareRestWithComparer for the
            /// remainder.
            /// </summary>
            public int CompareTo(object obj, global::System.Collections.IComparer comp)
            {
                // The cast happens before the null test, so a wrong type throws before any field
                // is read.
                global::CoreClient.CoreMsg.ClientEnvironment other = (global::CoreClient.CoreMsg.ClientEnvironment)obj;
                if ((object)other == null) { return 1; }
                int num = this.cryptoSource.CompareTo((object)other.cryptoSource, comp);
                if (num != 0) { return num; }
                num = this.keyStorageStrategy.CompareTo((object)other.keyStorageStrategy, comp);
                if (num != 0) { return num; }
                num = (this.optimizelyPgpKeys ? 1 : 0) - (other.optimizelyPgpKeys ? 1 : 0);
                if (num != 0) { return num; }
                num = (this.secureFleet ? 1 : 0) - (other.secureFleet ? 1 : 0);
                if (num != 0) { return num; }
                num = global::System.String.CompareOrdinal(this.gdcUrl, other.gdcUrl);
                if (num < 0) { return num; }
                return global::CoreClient.CoreMsg.ClientEnvironmentCompareRestWithComparer(this, other, num, null);
            }

            /// <summary>
            /// Folds each field into acc as acc = -1640531527 + (fieldHash + (acc &lt;&lt; 6) +
            /// (acc &gt;&gt; 2)), running from desktopLoginUrl back to cryptoSource. The comparer
            /// reaches only the two nested values; strings use their own GetHashCode.
            /// </summary>
            public int GetHashCode(global::System.Collections.IEqualityComparer comp)
            {
                int acc = 0;
                // A null string contributes 0. For example, with acc = 0 and desktopLoginUrl null,
                // acc becomes -1640531527 + (0 + 0 + 0) = -1640531527, and the next step shifts
                // that value before adding its field.
                acc = -1640531527 + ((this.desktopLoginUrl == null ? 0 : this.desktopLoginUrl.GetHashCode()) + ((acc << 6) + (acc >> 2)));
                // True contributes 1 and false contributes 0, so two records differing only in
                // this flag differ in the sum at this step.
                acc = -1640531527 + ((this.autoProxySupport ? 1 : 0) + ((acc << 6) + (acc >> 2)));
                acc = -1640531527 + ((this.keymakerSocketFileName == null ? 0 : this.keymakerSocketFileName.GetHashCode()) + ((acc << 6) + (acc >> 2)));
                acc = -1640531527 + ((this.sshAgentSocketFileName == null ? 0 : this.sshAgentSocketFileName.GetHashCode()) + ((acc << 6) + (acc >> 2)));
                acc = -1640531527 + ((this.sshConfigPath == null ? 0 : this.sshConfigPath.GetHashCode()) + ((acc << 6) + (acc >> 2)));
                acc = -1640531527 + ((this.unattestedEventUrl == null ? 0 : this.unattestedEventUrl.GetHashCode()) + ((acc << 6) + (acc >> 2)));
                acc = -1640531527 + ((this.keymakerAllowedDomains == null ? 0 : this.keymakerAllowedDomains.GetHashCode()) + ((acc << 6) + (acc >> 2)));
                acc = -1640531527 + ((this.urlScheme == null ? 0 : this.urlScheme.GetHashCode()) + ((acc << 6) + (acc >> 2)));
                acc = -1640531527 + ((this.authBaseUrl == null ? 0 : this.authBaseUrl.GetHashCode()) + ((acc << 6) + (acc >> 2)));
                acc = -1640531527 + ((this.gdcUrl == null ? 0 : this.gdcUrl.GetHashCode()) + ((acc << 6) + (acc >> 2)));
                acc = -1640531527 + ((this.secureFleet ? 1 : 0) + ((acc << 6) + (acc >> 2)));
                acc = -1640531527 + ((this.optimizelyPgpKeys ? 1 : 0) + ((acc << 6) + (acc >> 2)));
                // The nested values hash through their comparer-taking overloads, matching how the
                // comparer-based Equals tests them.
                acc = -1640531527 + (this.keyStorageStrategy.GetHashCode(comp) + ((acc << 6) + (acc >> 2)));
                acc = -1640531527 + (this.cryptoSource.GetHashCode(comp) + ((acc << 6) + (acc >> 2)));
                return acc;
            }

            /// <summary>
            /// Passes FSharp.Core's GenericEqualityComparer, so the plain hash follows the same
            /// structural rules as the comparer overload.
            /// </summary>
            public sealed override int GetHashCode()
            {
                return this.GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Equality with a caller-supplied comparer. A null argument is never equal.
            /// </summary>
            public bool Equals(global::CoreClient.CoreMsg.ClientEnvironment obj, global::System.Collections.IEqualityComparer comp)
            {
                // Tests the nested values with the comparer, then both flags and gdcUrl (static
                // String.Equals is null-safe and ordinal), then
                // ClientEnvironmentEqualsRestWithComparer. && stops at the first mismatch.
                return (object)obj == null ? false :
                  this.cryptoSource.Equals(obj.cryptoSource, comp)
                    && this.keyStorageStrategy.Equals(obj.keyStorageStrategy, comp)
                    && this.optimizelyPgpKeys == obj.optimizelyPgpKeys
                    && this.secureFleet == obj.secureFleet
                    && global::System.String.Equals(this.gdcUrl, obj.gdcUrl)
                    && global::CoreClient.CoreMsg.ClientEnvironmentEqualsRestWithComparer(this, obj, null);
            }

            /// <summary>
            /// The as cast turns an argument of another type into null, which returns false instead
            /// of throwing.
            /// </summary>
            public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)
            {
                return this.Equals(obj as global::CoreClient.CoreMsg.ClientEnvironment, comp);
            }

            /// <summary>
            /// The IEquatable path: it tests the nested values with their own Equals and both
            /// flags, then defers to ClientEnvironmentEqualsRest.
            /// </summary>
            public bool Equals(global::CoreClient.CoreMsg.ClientEnvironment obj)
            {
                return (object)obj == null ? false :
                  this.cryptoSource.Equals(obj.cryptoSource)
                    && this.keyStorageStrategy.Equals(obj.keyStorageStrategy)
                    && this.optimizelyPgpKeys == obj.optimizelyPgpKeys
                    && this.secureFleet == obj.secureFleet
                    && global::CoreClient.CoreMsg.ClientEnvironmentEqualsRest(this, obj, null);
            }

            /// <summary>
            /// Accepts any object. Null or another type gives false without calling the typed
            /// Equals.
            /// </summary>
            public sealed override bool Equals(object obj)
            {
                global::CoreClient.CoreMsg.ClientEnvironment other = obj as global::CoreClient.CoreMsg.ClientEnvironment;
                return (object)other != null ? this.Equals(other) : false;
            }
        }

        /// <summary>
        /// A record that wraps one ClientEnvironment. Its ordering, hashing and equality forward to
        /// that value, so two responses match exactly when their environments do.
        /// </summary>
        [global::System.Serializable]
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
        public sealed class ClientEnvironmentResponse : global::System.IEquatable<global::CoreClient.CoreMsg.ClientEnvironmentResponse>, global::System.IComparable, global::System.IComparable<global::CoreClient.CoreMsg.ClientEnvironmentResponse>, global::System.Collections.IStructuralEquatable, global::System.Collections.IStructuralComparable
        {
            /// <summary>
            /// The comparison, hash and equality members call methods on this field, so a null
            /// value makes them throw NullReferenceException.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal global::CoreClient.CoreMsg.ClientEnvironment clientEnvironment;

            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
            public global::CoreClient.CoreMsg.ClientEnvironment ClientEnvironment
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get { return this.clientEnvironment; }
            }

            /// <summary>
            /// Same trimming protection as on ClientEnvironment, for this type's fields and
            /// properties.
            /// </summary>
            [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::CoreClient.CoreMsg.ClientEnvironmentResponse))]
            public ClientEnvironmentResponse(global::CoreClient.CoreMsg.ClientEnvironment clientEnvironment)
            {
                this.clientEnvironment = clientEnvironment;
            }

            public override string ToString()
            {
                // Structured %+A text that nests the full ClientEnvironment output inside this
                // record.
                return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.CoreMsg.ClientEnvironmentResponse, string>>(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.CoreMsg.ClientEnvironmentResponse, string>, global::Microsoft.FSharp.Core.Unit, string, string, global::CoreClient.CoreMsg.ClientEnvironmentResponse>("%+A")).Invoke(this);
            }

            public int CompareTo(global::CoreClient.CoreMsg.ClientEnvironmentResponse obj)
            {
                // A null argument sorts before this instance.
                if ((object)obj == null) { return 1; }
                global::System.Collections.IComparer comparer = global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
                // Uses the wrapped environment's comparer-taking CompareTo with GenericComparer,
                // which runs the same key order as its typed CompareTo.
                return this.clientEnvironment.CompareTo((object)obj.clientEnvironment, comparer);
            }

            public int CompareTo(object obj)
            {
                // Direct cast: another type throws InvalidCastException; null yields 1.
                return this.CompareTo((global::CoreClient.CoreMsg.ClientEnvironmentResponse)obj);
            }

            public int CompareTo(object obj, global::System.Collections.IComparer comp)
            {
                // The cast comes before the null test, so a wrong type throws.
                global::CoreClient.CoreMsg.ClientEnvironmentResponse other = (global::CoreClient.CoreMsg.ClientEnvironmentResponse)obj;
                // The caller's comparer is passed down to the wrapped environment's nested values.
                return (object)other == null ? 1
                  : this.clientEnvironment.CompareTo((object)other.clientEnvironment, comp);
            }

            public int GetHashCode(global::System.Collections.IEqualityComparer comp)
            {
                int acc = 0;
                // A single fold step: acc starts at 0 and both shifts add nothing, so for an inner
                // hash h the result is -1640531527 + h.
                acc = -1640531527 + (this.clientEnvironment.GetHashCode(comp) + ((acc << 6) + (acc >> 2)));
                return acc;
            }

            public sealed override int GetHashCode()
            {
                // Uses GenericEqualityComparer so the plain hash matches structural equality.
                return this.GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
            }

            public bool Equals(global::CoreClient.CoreMsg.ClientEnvironmentResponse obj, global::System.Collections.IEqualityComparer comp)
            {
                // A null argument gives false. Otherwise the result is the wrapped environments'
                // comparer-based Equals.
                return (object)obj == null ? false : this.clientEnvironment.Equals(obj.clientEnvironment, comp);
            }

            public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)
            {
                // An argument of another type becomes null through as and gives false.
                return this.Equals(obj as global::CoreClient.CoreMsg.ClientEnvironmentResponse, comp);
            }

            public bool Equals(global::CoreClient.CoreMsg.ClientEnvironmentResponse obj)
            {
                // Uses ClientEnvironment's typed Equals, so that method's field checks decide the
                // result.
                return (object)obj == null ? false : this.clientEnvironment.Equals(obj.clientEnvironment);
            }

            public sealed override bool Equals(object obj)
            {
                // Null or another type gives false.
                global::CoreClient.CoreMsg.ClientEnvironmentResponse other = obj as global::CoreClient.CoreMsg.ClientEnvironmentResponse;
                return (object)other != null ? this.Equals(other) : false;
            }
        }

        /// <summary>
        /// A record holding one credential id string. It is ordered, hashed and tested for equality
        /// by the string's ordinal value, and a null id is allowed.
        /// </summary>
        [global::System.Serializable]
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
        public sealed class SelectedCredentialIdResponse : global::System.IEquatable<global::CoreClient.CoreMsg.SelectedCredentialIdResponse>, global::System.IComparable, global::System.IComparable<global::CoreClient.CoreMsg.SelectedCredentialIdResponse>, global::System.Collections.IStructuralEquatable, global::System.Collections.IStructuralComparable
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal string selectedCredentialId;

            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
            public string SelectedCredentialId
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get { return this.selectedCredentialId; }
            }

            /// <summary>
            /// Stores the id as given, including null or empty.
            /// </summary>
            [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::CoreClient.CoreMsg.SelectedCredentialIdResponse))]
            public SelectedCredentialIdResponse(string selectedCredentialId)
            {
                this.selectedCredentialId = selectedCredentialId;
            }

            public override string ToString()
            {
                // Structured %+A text showing the record with its SelectedCredentialId field.
                return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.CoreMsg.SelectedCredentialIdResponse, string>>(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.CoreMsg.SelectedCredentialIdResponse, string>, global::Microsoft.FSharp.Core.Unit, string, string, global::CoreClient.CoreMsg.SelectedCredentialIdResponse>("%+A")).Invoke(this);
            }

            public int CompareTo(global::CoreClient.CoreMsg.SelectedCredentialIdResponse obj)
            {
                // A null argument record gives 1. Otherwise the ids are compared ordinally, and a
                // null id sorts before any non-null id.
                if ((object)obj == null) { return 1; }
                else { return global::System.String.CompareOrdinal(this.selectedCredentialId, obj.selectedCredentialId); }
            }

            public int CompareTo(object obj)
            {
                // Direct cast: another type throws InvalidCastException.
                return this.CompareTo((global::CoreClient.CoreMsg.SelectedCredentialIdResponse)obj);
            }

            /// <summary>
            /// The comparer is unused here; ordering is ordinal on the id.
            /// </summary>
            public int CompareTo(object obj, global::System.Collections.IComparer comp)
            {
                global::CoreClient.CoreMsg.SelectedCredentialIdResponse other = (global::CoreClient.CoreMsg.SelectedCredentialIdResponse)obj;
                // A null argument gives 1, as in the typed overload.
                return (object)other == null ? 1
                  : global::System.String.CompareOrdinal(this.selectedCredentialId, other.selectedCredentialId);
            }

            /// <summary>
            /// The comparer is unused. A null id hashes to -1640531527 + 0 = -1640531527, and a
            /// non-null id gives -1640531527 + id.GetHashCode().
            /// </summary>
            public int GetHashCode(global::System.Collections.IEqualityComparer comp)
            {
                int acc = 0;
                acc = -1640531527 + ((this.selectedCredentialId == null ? 0 : this.selectedCredentialId.GetHashCode()) + ((acc << 6) + (acc >> 2)));
                return acc;
            }

            public sealed override int GetHashCode()
            {
                // Routes through the comparer overload, which ignores its argument.
                return this.GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// The comparer is unused. Static String.Equals is ordinal and null-safe, so two
            /// records with null ids are equal.
            /// </summary>
            public bool Equals(global::CoreClient.CoreMsg.SelectedCredentialIdResponse obj, global::System.Collections.IEqualityComparer comp)
            {
                return (object)obj == null ? false : global::System.String.Equals(this.selectedCredentialId, obj.selectedCredentialId);
            }

            public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)
            {
                // An argument of another type becomes null and gives false.
                return this.Equals(obj as global::CoreClient.CoreMsg.SelectedCredentialIdResponse, comp);
            }

            public bool Equals(global::CoreClient.CoreMsg.SelectedCredentialIdResponse obj)
            {
                // Same ordinal, null-safe id test as the comparer overload.
                return (object)obj == null ? false : global::System.String.Equals(this.selectedCredentialId, obj.selectedCredentialId);
            }

            public sealed override bool Equals(object obj)
            {
                // Null or another type gives false.
                global::CoreClient.CoreMsg.SelectedCredentialIdResponse other = obj as global::CoreClient.CoreMsg.SelectedCredentialIdResponse;
                return (object)other != null ? this.Equals(other) : false;
            }
        }

        [global::System.Serializable]
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
        public sealed partial class VerifyPivPinResponse : global::System.IEquatable<global::CoreClient.CoreMsg.VerifyPivPinResponse>, global::System.IComparable, global::System.IComparable<global::CoreClient.CoreMsg.VerifyPivPinResponse>, global::System.Collections.IStructuralEquatable, global::System.Collections.IStructuralComparable
        {
            /// <summary>
            /// Internal string field of VerifyPivPinResponse, hidden from the debugger's variable
            /// view.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal string value;
        }
    }
}
