/*
 * Defines the shared value types for this part of the program: a seven-string configuration
 * record, three tagged unions (TrustedSource, FlowType, PathType), records for a web-server
 * request and for prompt text, a mutable retirement response, and two callback delegate types. The
 * records and unions follow F# conventions and are marked with CompilationMapping, so FSharp.Core
 * printf formats them and LanguagePrimitives supplies their default equality comparer. CoreConfig
 * calls the two static helpers on the outer class: CompareCoreConfigTail for the second half of
 * its ordering and HashCoreConfig for its whole hash. Each union value is a shared singleton
 * chosen by an integer tag, and ordering, hashing and equality on a union all reduce to comparing
 * or returning that tag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using QuavaLin;
using Microsoft.FSharp.Core;
using Newtonsoft.Json;

namespace EltaRio
{
    /// <summary>
    /// Static container for the nested types and the two CoreConfig helpers. It holds no state of
    /// its own, and its only static member outside the nested types is the CoreConfigMock property.
    /// </summary>
    public static class Basic
    {
        /// <summary>
        /// Continues CoreConfig ordering after Channel and DeviceGatewayUrl have tied. It compares
        /// the other five fields in declaration order, OsQueryPath through ClientStoreDbPath, and
        /// returns the first nonzero result. Both arguments are dereferenced without a null check,
        /// so callers must pass non-null configs, as both CompareTo overloads do.
        /// </summary>
        internal static int CompareCoreConfigTail(CoreConfig first, CoreConfig second)
        {
            // CompareOrdinal compares UTF-16 code units, so the order does not depend on culture.
            // A null field sorts before any non-null one, and two nulls tie. Example: "B" sorts
            // before "a" because code unit 66 is below 97.
            int osQueryResult = string.CompareOrdinal(first._OsQueryPath, second._OsQueryPath);

            if (osQueryResult != 0)
            {
                return osQueryResult;
            }

            // Reached only when OsQueryPath tied. The same early-return pattern repeats for each
            // later field, so a field is read only if every field before it was equal.
            int versionResult = string.CompareOrdinal(first._ProductVersion, second._ProductVersion);

            if (versionResult != 0)
            {
                return versionResult;
            }

            int registryResult = string.CompareOrdinal(first._KeyMakerRegistry, second._KeyMakerRegistry);

            if (registryResult != 0)
            {
                return registryResult;
            }

            int secureStoreResult = string.CompareOrdinal(first._SecureStoreDbPath, second._SecureStoreDbPath);

            if (secureStoreResult != 0)
            {
                return secureStoreResult;
            }

            // The last field's result is returned as it is, so zero here means all seven fields
            // compared equal. This matches what CoreConfig.Equals accepts, which keeps ordering
            // and equality in agreement.
            return string.CompareOrdinal(first._ClientStoreDbPath, second._ClientStoreDbPath);
        }

        /// <summary>
        /// Folds all seven string fields into one int, working from ClientStoreDbPath back to
        /// Channel, so any two configs that are Equals get the same hash. Each step adds the
        /// field's hash to the running hash shifted left 6 plus the running hash shifted right 2,
        /// then adds a fixed constant. In C#'s default unchecked context, overflow wraps instead of
        /// throwing.
        /// </summary>
        internal static int HashCoreConfig(CoreConfig config)
        {
            int hash = 0;
            // A null field adds 0 instead of throwing. Because the starting hash is 0, both shifts
            // are also 0, so a null ClientStoreDbPath leaves the hash at exactly -1640531527 after
            // this step.
            hash = -1640531527 + ((config._ClientStoreDbPath?.GetHashCode() ?? 0) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + ((config._SecureStoreDbPath?.GetHashCode() ?? 0) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + ((config._KeyMakerRegistry?.GetHashCode() ?? 0) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + ((config._ProductVersion?.GetHashCode() ?? 0) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + ((config._OsQueryPath?.GetHashCode() ?? 0) + ((hash << 6) + (hash >> 2)));
            // DeviceGatewayUrl and Channel are mixed in here even though CompareCoreConfigTail
            // skips them. The hash has to cover the whole record, while ordering splits that work
            // between CompareTo and the tail helper.
            hash = -1640531527 + ((config._DeviceGatewayUrl?.GetHashCode() ?? 0) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + ((config._Channel?.GetHashCode() ?? 0) + ((hash << 6) + (hash >> 2)));
            return hash;
        }

        /// <summary>
        /// Immutable record of seven strings, all set once by the constructor. Equality, hashing
        /// and ordering each look at every field, and they agree with one another: configs that are
        /// Equals compare as 0 and hash alike.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class CoreConfig : IEquatable<CoreConfig>, IStructuralEquatable, IComparable<CoreConfig>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// The fields are internal so the outer helpers can read them directly, without going
            /// through the properties. Nothing in this type writes them after construction.
            /// </summary>
            internal string _Channel;
            internal string _DeviceGatewayUrl;
            internal string _OsQueryPath;
            internal string _ProductVersion;
            internal string _KeyMakerRegistry;
            internal string _SecureStoreDbPath;
            internal string _ClientStoreDbPath;

            /// <summary>
            /// The index in each CompilationMapping attribute is the field's position in the
            /// record, from 0 for Channel to 6 for ClientStoreDbPath. It matches the constructor
            /// parameter order and the order that CompareTo walks.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public string Channel => _Channel;

            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public string DeviceGatewayUrl => _DeviceGatewayUrl;

            [CompilationMapping(SourceConstructFlags.Field, 2)]
            public string OsQueryPath => _OsQueryPath;

            [CompilationMapping(SourceConstructFlags.Field, 3)]
            public string ProductVersion => _ProductVersion;

            [CompilationMapping(SourceConstructFlags.Field, 4)]
            public string KeyMakerRegistry => _KeyMakerRegistry;

            [CompilationMapping(SourceConstructFlags.Field, 5)]
            public string SecureStoreDbPath => _SecureStoreDbPath;

            [CompilationMapping(SourceConstructFlags.Field, 6)]
            public string ClientStoreDbPath => _ClientStoreDbPath;

            /// <summary>
            /// DynamicDependency keeps every field and property of CoreConfig when this constructor
            /// survives trimming, so reflection over them still works, including the %+A printing.
            /// Arguments are stored exactly as given, and null is accepted for any of them.
            /// </summary>
            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields
                | DynamicallyAccessedMemberTypes.NonPublicFields
                | DynamicallyAccessedMemberTypes.PublicProperties
                | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CoreConfig))]
            public CoreConfig(
                string channel,
                string deviceGatewayUrl,
                string osQueryPath,
                string productVersion,
                string keyMakerRegistry,
                string secureStoreDbPath,
                string clientStoreDbPath)
            {
                _Channel = channel;
                _DeviceGatewayUrl = deviceGatewayUrl;
                _OsQueryPath = osQueryPath;
                _ProductVersion = productVersion;
                _KeyMakerRegistry = keyMakerRegistry;
                _SecureStoreDbPath = secureStoreDbPath;
                _ClientStoreDbPath = clientStoreDbPath;
            }

            /// <summary>
            /// The %+A specifier prints the record structurally, with field names. A new format
            /// object is built on every call.
            /// </summary>
            public override string ToString() => PrintfModule.PrintFormatToStringThen<FSharpFunc<CoreConfig, string>>(new PrintfFormat<FSharpFunc<CoreConfig, string>, Unit, string, string, CoreConfig>("%+A")).Invoke(this);

            /// <summary>
            /// Orders by Channel, then DeviceGatewayUrl, and hands any remaining tie to
            /// CompareCoreConfigTail for the other five fields. A non-null instance sorts after
            /// null and returns 1. Example: Channel "a" against "b" gives a negative result at
            /// once, and no later field is read.
            /// </summary>
            public int CompareTo(Basic.CoreConfig obj)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        int channelResult;
                        channelResult = string.CompareOrdinal(_Channel, obj._Channel);

                        if (channelResult == 0)
                        {
                            int gatewayResult = string.CompareOrdinal(_DeviceGatewayUrl, obj._DeviceGatewayUrl);

                            if (gatewayResult == 0)
                            {
                                // The shared tail keeps this overload and the IComparer overload
                                // from repeating the last five comparisons.
                                return Basic.CompareCoreConfigTail(this, obj);

                            }
                            else
                            {
                                return gatewayResult;
                            }

                        }
                        else
                        {
                            return channelResult;
                        }
                    }
                    else
                    {
                        return 1;
                    }
                }
                else
                {
                    // Null against null gives 0 and null against an instance gives -1, the mirror
                    // of the 1 returned above.
                    return obj is null ? 0 : -1;
                }
            }

            /// <summary>
            /// The cast does not check the type first, so an argument of another type throws
            /// InvalidCastException. A null argument passes the cast and sorts below this instance.
            /// </summary>
            public int CompareTo(object obj) => CompareTo((CoreConfig)obj);

            /// <summary>
            /// Gives the same field-by-field ordering as the typed CompareTo, so structural
            /// comparison through IStructuralComparable sorts CoreConfigs exactly like the generic
            /// interface.
            /// </summary>
            public int CompareTo(object obj, IComparer comp)
            {
                // This cast throws InvalidCastException for an object of another type before any
                // comparison runs.
                var objTemp = (CoreConfig)obj;

                if (this != null)
                {
                    if ((CoreConfig)obj != null)
                    {
                        int channelResult = string.CompareOrdinal(_Channel, objTemp._Channel);

                        if (channelResult == 0)
                        {
                            int gatewayResult = string.CompareOrdinal(_DeviceGatewayUrl, objTemp._DeviceGatewayUrl);

                            if (gatewayResult == 0)
                            {

                                return Basic.CompareCoreConfigTail(this, objTemp);

                            }
                            else
                            {
                                return gatewayResult;
                            }

                        }
                        else
                        {
                            return channelResult;
                        }
                    }
                    else
                    {
                        return 1;
                    }
                }
                else
                {
                    return (CoreConfig)obj is null ? 0 : -1;
                }
            }

            /// <summary>
            /// Delegates to HashCoreConfig, so the result depends only on the seven string values.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                if (this != null)
                {

                    return Basic.HashCoreConfig(this);

                }
                else
                {
                    return 0;
                }
            }

            /// <summary>
            /// Routes through FSharp.Core's generic equality comparer, so the parameterless hash
            /// equals the structural one that F# collections use.
            /// </summary>
            public sealed override int GetHashCode() => GetHashCode(LanguagePrimitives.GenericEqualityComparer);

            /// <summary>
            /// Checks fields in declaration order with the static string.Equals, which is ordinal
            /// and case-sensitive, and stops at the first mismatch. Two nulls in the same field
            /// count as equal, so a config built entirely from nulls equals another such config.
            /// </summary>
            public bool Equals(CoreConfig obj, IEqualityComparer comp)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        if (string.Equals(_Channel, obj._Channel))
                        {
                            if (string.Equals(_DeviceGatewayUrl, obj._DeviceGatewayUrl))
                            {
                                if (string.Equals(_OsQueryPath, obj._OsQueryPath))
                                {
                                    if (string.Equals(_ProductVersion, obj._ProductVersion))
                                    {
                                        if (string.Equals(_KeyMakerRegistry, obj._KeyMakerRegistry))
                                        {
                                            if (string.Equals(_SecureStoreDbPath, obj._SecureStoreDbPath))
                                            {
                                                return string.Equals(_ClientStoreDbPath, obj._ClientStoreDbPath);
                                            }
                                            else
                                            {
                                                return false;
                                            }
                                        }
                                        else
                                        {
                                            return false;
                                        }
                                    }
                                    else
                                    {
                                        return false;
                                    }
                                }
                                else
                                {
                                    return false;
                                }
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }

                    }
                    else
                    {
                        // An instance is never equal to null.
                        return false;
                    }

                }
                else
                {
                    // Null equals only null, which matches the 0 that CompareTo returns for two
                    // nulls.
                    return obj is null;
                }
            }

            /// <summary>
            /// The as operator turns an object of another type into null, which then compares
            /// unequal instead of throwing. CompareTo(object) throws in the same case.
            /// </summary>
            public bool Equals(object obj, IEqualityComparer comp) =>
          ((CoreConfig)this).Equals(obj as CoreConfig, comp);

            /// <summary>
            /// Performs the same field-by-field check as the comparer overload. IEquatable and the
            /// object override both reach this method.
            /// </summary>
            public bool Equals(Basic.CoreConfig obj)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        if (string.Equals(_Channel, obj._Channel))
                        {
                            if (string.Equals(_DeviceGatewayUrl, obj._DeviceGatewayUrl))
                            {
                                if (string.Equals(_OsQueryPath, obj._OsQueryPath))
                                {
                                    if (string.Equals(_ProductVersion, obj._ProductVersion))
                                    {
                                        if (string.Equals(_KeyMakerRegistry, obj._KeyMakerRegistry))
                                        {
                                            if (string.Equals(_SecureStoreDbPath, obj._SecureStoreDbPath))
                                            {
                                                return string.Equals(_ClientStoreDbPath, obj._ClientStoreDbPath);
                                            }
                                            else
                                            {
                                                return false;
                                            }
                                        }
                                        else
                                        {
                                            return false;
                                        }
                                    }
                                    else
                                    {
                                        return false;
                                    }
                                }
                                else
                                {
                                    return false;
                                }
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }

                    }
                    else
                    {
                        return false;
                    }

                }
                else
                {
                    return obj is null;
                }
            }

            /// <summary>
            /// The object override goes through as, so Equals with a string or another type returns
            /// false.
            /// </summary>
            public sealed override bool Equals(object obj) => Equals(obj as CoreConfig);
        }

        /// <summary>
        /// Re-reads Internal.CoreDefaults.Config on every access, so callers get whatever
        /// that member returns each time.
        /// </summary>
        public static CoreConfig CoreConfigMock => Internal.CoreDefaults.Config;

        /// <summary>
        /// Three-case union held as an int tag: 0 for InactiveFeature, 1 for UntrustedSource, 2 for
        /// Trusted. Each case is one shared instance, but equality still goes by tag rather than by
        /// reference, so any two objects with the same tag are equal.
        /// </summary>
        [Serializable]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [CompilationMapping(SourceConstructFlags.SumType)]
        [JsonConverter(typeof(CustomJsonConverter.UnionTypeConverter))]
        public sealed class TrustedSource : IEquatable<TrustedSource>, IStructuralEquatable, IComparable<TrustedSource>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// The tag decides the case tests, the ordering, the hash and equality. It is set once
            /// in the constructor and never changed.
            /// </summary>
            internal readonly int _tag;
            /// <summary>
            /// Each case object is created once when the type is initialized and is then returned
            /// by its static property on every access.
            /// </summary>
            internal static readonly TrustedSource _unique_InactiveFeature = new TrustedSource(0);
            internal static readonly TrustedSource _unique_UntrustedSource = new TrustedSource(1);
            internal static readonly TrustedSource _unique_TrustedSource = new TrustedSource(2);

            /// <summary>
            /// The constructor is internal, so code outside the assembly can only get the three
            /// shared instances.
            /// </summary>
            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields
                | DynamicallyAccessedMemberTypes.NonPublicFields
                | DynamicallyAccessedMemberTypes.PublicNestedTypes
                | DynamicallyAccessedMemberTypes.NonPublicNestedTypes
                | DynamicallyAccessedMemberTypes.PublicProperties
                | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(TrustedSource))]
            [DebuggerNonUserCode]
            internal TrustedSource(int _tag) { this._tag = _tag; }

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public static TrustedSource InactiveFeature { [CompilationMapping(SourceConstructFlags.UnionCase, 0)] get => _unique_InactiveFeature; }

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool IsInactiveFeature => (Tag == 0);

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public static TrustedSource UntrustedSource { [CompilationMapping(SourceConstructFlags.UnionCase, 1)] get => _unique_UntrustedSource; }

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool IsUntrustedSource => (Tag == 1);

            /// <summary>
            /// The case property is named Trusted, while its field is _unique_TrustedSource and its
            /// test is IsTrustedSource. All three refer to tag 2.
            /// </summary>
            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public static TrustedSource Trusted { [CompilationMapping(SourceConstructFlags.UnionCase, 2)] get => _unique_TrustedSource; }

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool IsTrustedSource => (Tag == 2);

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public int Tag => _tag;

            /// <summary>
            /// Supplies the text for the DebuggerDisplay attribute on the class, using the %+0.8A
            /// format. ToString uses plain %+A.
            /// </summary>
            [SpecialName]
            [DebuggerNonUserCode]
            internal object __DebugDisplay() => PrintfModule.PrintFormatToStringThen<FSharpFunc<TrustedSource, string>>(new PrintfFormat<FSharpFunc<TrustedSource, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);

            public override string ToString() => PrintfModule.PrintFormatToStringThen<FSharpFunc<TrustedSource, string>>(new PrintfFormat<FSharpFunc<TrustedSource, string>, Unit, string, string, TrustedSource>("%+A")).Invoke(this);

            /// <summary>
            /// Orders by tag, so InactiveFeature sorts before UntrustedSource, which sorts before
            /// Trusted. The result is the tag difference, not just its sign: Trusted against
            /// InactiveFeature gives 2 - 0 = 2. With tags from 0 to 2, the result stays between -2
            /// and 2.
            /// </summary>
            public int CompareTo(Basic.TrustedSource obj)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        int thisTag = _tag;
                        int otherTag = obj._tag;

                        // Equal tags return 0 directly, which is the same value the subtraction
                        // below would give.
                        if (thisTag == otherTag)
                        {
                            return 0;
                        }
                        else
                        {
                            return thisTag - otherTag;
                        }
                    }
                    else
                    {
                        return 1;
                    }
                }
                else
                {
                    // Null sorts before every case.
                    return obj is null ? 0 : -1;
                }
            }

            /// <summary>
            /// Casts without a type check, so an object that is not a TrustedSource throws
            /// InvalidCastException.
            /// </summary>
            public int CompareTo(object obj) => CompareTo((TrustedSource)obj);

            /// <summary>
            /// Gives the same tag ordering as the typed overload. The cast on entry throws for an
            /// object of another type.
            /// </summary>
            public int CompareTo(object obj, IComparer comp)
            {
                var other = (TrustedSource)obj;

                if (this != null)
                {
                    if ((TrustedSource)obj != null)
                    {
                        int thisTag = _tag;
                        int otherTag = other._tag;

                        if (thisTag == otherTag)
                        {
                            return 0;
                        }
                        else
                        {
                            return thisTag - otherTag;
                        }
                    }
                    else
                    {
                        return 1;
                    }
                }
                else
                {
                    return (TrustedSource)obj is null ? 0 : -1;
                }
            }

            /// <summary>
            /// The tag itself is the hash, so the three cases hash to 0, 1 and 2. A null reference
            /// would also give 0, the same as InactiveFeature.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                if (this != null)
                {
                    return _tag;
                }
                else
                {
                    return 0;
                }
            }

            public sealed override int GetHashCode() => GetHashCode(LanguagePrimitives.GenericEqualityComparer);

            /// <summary>
            /// Two values are equal exactly when their tags match. Null equals only null.
            /// </summary>
            public bool Equals(TrustedSource obj, IEqualityComparer comp)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        int thisTag = _tag;
                        int otherTag = obj._tag;

                        return thisTag == otherTag;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return obj is null;
                }
            }

            /// <summary>
            /// Objects of another type become null through as and compare unequal instead of
            /// throwing.
            /// </summary>
            public bool Equals(object obj, IEqualityComparer comp) =>
          ((TrustedSource)this).Equals(obj as TrustedSource, comp);

            /// <summary>
            /// Performs the same tag comparison as the comparer overload. IEquatable and the object
            /// override both reach this method.
            /// </summary>
            public bool Equals(Basic.TrustedSource obj)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        int thisTag = _tag;
                        int otherTag = obj._tag;

                        return thisTag == otherTag;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return obj is null;
                }
            }

            /// <summary>
            /// Returns false for null and for any object that is not a TrustedSource.
            /// </summary>
            public sealed override bool Equals(object obj) => Equals(obj as TrustedSource);
        }

        /// <summary>
        /// Nine-case union with tags 0 to 8, from Copy to Unknown, built the same way as
        /// TrustedSource. Its JsonConverter is UnionSnakeCaseTypeConverter, whereas TrustedSource
        /// and PathType use UnionTypeConverter, so its JSON form can differ from theirs.
        /// </summary>
        [Serializable]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [CompilationMapping(SourceConstructFlags.SumType)]
        [JsonConverter(typeof(CustomJsonConverter.UnionSnakeCaseTypeConverter))]
        public sealed class FlowType : IEquatable<FlowType>, IStructuralEquatable, IComparable<FlowType>, IComparable, IStructuralComparable
        {
            internal readonly int _tag;
            /// <summary>
            /// Tags follow declaration order, and ordering follows the tags. Adding or reordering
            /// cases shifts the tags, which changes sort order and hash values.
            /// </summary>
            internal static readonly FlowType _unique_Copy = new FlowType(0);
            internal static readonly FlowType _unique_Localhost = new FlowType(1);
            internal static readonly FlowType _unique_RoamingAuth = new FlowType(2);
            internal static readonly FlowType _unique_Scheme = new FlowType(3);
            internal static readonly FlowType _unique_UniversalLink = new FlowType(4);
            internal static readonly FlowType _unique_Pipe = new FlowType(5);
            internal static readonly FlowType _unique_AndroidAccessibility = new FlowType(6);
            internal static readonly FlowType _unique_AndroidAutofill = new FlowType(7);
            internal static readonly FlowType _unique_Unknown = new FlowType(8);

            /// <summary>
            /// The constructor is internal, so outside code can only use the nine shared case
            /// instances.
            /// </summary>
            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields
                | DynamicallyAccessedMemberTypes.NonPublicFields
                | DynamicallyAccessedMemberTypes.PublicNestedTypes
                | DynamicallyAccessedMemberTypes.NonPublicNestedTypes
                | DynamicallyAccessedMemberTypes.PublicProperties
                | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(FlowType))]
            [DebuggerNonUserCode]
            internal FlowType(int _tag) { this._tag = _tag; }

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public static FlowType Copy { [CompilationMapping(SourceConstructFlags.UnionCase, 0)] get => _unique_Copy; }

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool IsCopy => (Tag == 0);

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public static FlowType Localhost { [CompilationMapping(SourceConstructFlags.UnionCase, 1)] get => _unique_Localhost; }

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool IsLocalhost => (Tag == 1);

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public static FlowType RoamingAuth { [CompilationMapping(SourceConstructFlags.UnionCase, 2)] get => _unique_RoamingAuth; }

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool IsRoamingAuth => (Tag == 2);

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public static FlowType Scheme { [CompilationMapping(SourceConstructFlags.UnionCase, 3)] get => _unique_Scheme; }

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool IsScheme => (Tag == 3);

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public static FlowType UniversalLink { [CompilationMapping(SourceConstructFlags.UnionCase, 4)] get => _unique_UniversalLink; }

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool IsUniversalLink => (Tag == 4);

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public static FlowType Pipe { [CompilationMapping(SourceConstructFlags.UnionCase, 5)] get => _unique_Pipe; }

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool IsPipe => (Tag == 5);

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public static FlowType AndroidAccessibility { [CompilationMapping(SourceConstructFlags.UnionCase, 6)] get => _unique_AndroidAccessibility; }

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool IsAndroidAccessibility => (Tag == 6);

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public static FlowType AndroidAutofill { [CompilationMapping(SourceConstructFlags.UnionCase, 7)] get => _unique_AndroidAutofill; }

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool IsAndroidAutofill => (Tag == 7);

            /// <summary>
            /// Unknown has the highest tag, 8, so it sorts after every other case.
            /// </summary>
            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public static FlowType Unknown { [CompilationMapping(SourceConstructFlags.UnionCase, 8)] get => _unique_Unknown; }

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool IsUnknown => (Tag == 8);

            /// <summary>
            /// Tag returns the stored _tag. Every Is property compares against it, so exactly one
            /// of them is true for a tag from 0 to 8.
            /// </summary>
            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public int Tag => _tag;

            /// <summary>
            /// Supplies the text for the DebuggerDisplay attribute on FlowType, using %+0.8A.
            /// </summary>
            [SpecialName]
            [DebuggerNonUserCode]
            internal object __DebugDisplay() => PrintfModule.PrintFormatToStringThen<FSharpFunc<FlowType, string>>(new PrintfFormat<FSharpFunc<FlowType, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);

            public override string ToString() => PrintfModule.PrintFormatToStringThen<FSharpFunc<FlowType, string>>(new PrintfFormat<FSharpFunc<FlowType, string>, Unit, string, string, FlowType>("%+A")).Invoke(this);

            /// <summary>
            /// Order follows declaration, with Copy (0) first and Unknown (8) last. Example: Pipe
            /// against Localhost returns 5 - 1 = 4. Because the magnitude is a tag difference,
            /// callers should test only the sign.
            /// </summary>
            public int CompareTo(Basic.FlowType obj)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        int thisTag = _tag;
                        int otherTag = obj._tag;

                        if (thisTag == otherTag)
                        {
                            return 0;
                        }
                        else
                        {
                            return thisTag - otherTag;
                        }
                    }
                    else
                    {
                        return 1;
                    }
                }
                else
                {
                    return obj is null ? 0 : -1;
                }
            }

            /// <summary>
            /// Casts without a type check, so an object of another type throws
            /// InvalidCastException.
            /// </summary>
            public int CompareTo(object obj) => CompareTo((FlowType)obj);

            /// <summary>
            /// Gives the same tag ordering as the typed CompareTo. The cast on entry throws for a
            /// non-FlowType object.
            /// </summary>
            public int CompareTo(object obj, IComparer comp)
            {
                var other = (FlowType)obj;

                if (this != null)
                {
                    if ((FlowType)obj != null)
                    {
                        int thisTag = _tag;
                        int otherTag = other._tag;

                        if (thisTag == otherTag)
                        {
                            return 0;
                        }
                        else
                        {
                            return thisTag - otherTag;
                        }
                    }
                    else
                    {
                        return 1;
                    }
                }
                else
                {
                    return (FlowType)obj is null ? 0 : -1;
                }
            }

            /// <summary>
            /// The hash is the tag, from 0 to 8, so every case lands in its own hash value.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                if (this != null)
                {
                    return _tag;
                }
                else
                {
                    return 0;
                }
            }

            public sealed override int GetHashCode() => GetHashCode(LanguagePrimitives.GenericEqualityComparer);

            /// <summary>
            /// Equality is tag equality. Null equals only null.
            /// </summary>
            public bool Equals(FlowType obj, IEqualityComparer comp)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        int thisTag = _tag;
                        int otherTag = obj._tag;

                        return thisTag == otherTag;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return obj is null;
                }
            }

            /// <summary>
            /// The as operator makes objects of another type compare unequal instead of throwing.
            /// </summary>
            public bool Equals(object obj, IEqualityComparer comp) =>
          ((FlowType)this).Equals(obj as FlowType, comp);

            /// <summary>
            /// Performs the same tag check as the comparer overload. IEquatable and the object
            /// override both reach this method.
            /// </summary>
            public bool Equals(Basic.FlowType obj)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        int thisTag = _tag;
                        int otherTag = obj._tag;

                        return thisTag == otherTag;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return obj is null;
                }
            }

            /// <summary>
            /// Returns false for null and for any object that is not a FlowType.
            /// </summary>
            public sealed override bool Equals(object obj) => Equals(obj as FlowType);
        }

        /// <summary>
        /// Mutable holder with a public getter and setter for each field and an implicit
        /// parameterless constructor. IsRetired starts false and InfoURL starts null. The class
        /// defines no equality of its own, so two instances are equal only if they are the same
        /// object.
        /// </summary>
        [Serializable]
        public class RetirementResponse
        {
            /// <summary>
            /// Backing field for IsRetired. The property reads and writes it directly, with no
            /// validation.
            /// </summary>
            internal bool _IsRetired;

            public bool IsRetired
            {
                [DebuggerNonUserCode]
                get => _IsRetired;
                [DebuggerNonUserCode]
                set => _IsRetired = value;
            }

            /// <summary>
            /// Backing field for InfoURL. Any string, including null, is stored as given.
            /// </summary>
            internal string _InfoURL;

            public string InfoURL
            {
                [DebuggerNonUserCode]
                get => _InfoURL;
                [DebuggerNonUserCode]
                set => _InfoURL = value;
            }
        }

        /// <summary>
        /// Immutable record of a URL and two optional callbacks. It defines equality and hashing
        /// but no ordering. An absent callback is an F# None.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class WebServerRequest : IEquatable<WebServerRequest>, IStructuralEquatable
        {
            private string _url;
            /// <summary>
            /// None here means no success callback was supplied. Callers must check the option
            /// before invoking the delegate.
            /// </summary>
            private FSharpOption<WebServerRequestSuccessDelegate> _success;
            private FSharpOption<WebServerRequestFailureDelegate> _failure;

            /// <summary>
            /// The property names stay lowercase, matching the record field names. The
            /// CompilationMapping indexes 0 to 2 follow constructor order.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public string url => _url;

            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public FSharpOption<WebServerRequestSuccessDelegate> success => _success;

            [CompilationMapping(SourceConstructFlags.Field, 2)]
            public FSharpOption<WebServerRequestFailureDelegate> failure => _failure;

            /// <summary>
            /// Stores the URL and both options exactly as given, without validation. A null url is
            /// accepted.
            /// </summary>
            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields
                | DynamicallyAccessedMemberTypes.NonPublicFields
                | DynamicallyAccessedMemberTypes.PublicProperties
                | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(WebServerRequest))]
            public WebServerRequest(string url, FSharpOption<WebServerRequestSuccessDelegate> success, FSharpOption<WebServerRequestFailureDelegate> failure)
            {
                _url = url;
                _success = success;
                _failure = failure;
            }

            public override string ToString() => PrintfModule.PrintFormatToStringThen<FSharpFunc<WebServerRequest, string>>(new PrintfFormat<FSharpFunc<WebServerRequest, string>, Unit, string, string, WebServerRequest>("%+A")).Invoke(this);

            /// <summary>
            /// Mixes failure, then success, then url, the reverse of field order, with the same
            /// shift-and-add step that HashCoreConfig uses. The two option fields are hashed by
            /// FSharp.Core generic hashing with the supplied comparer.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                if (this != null)
                {
                    int hash = 0;
                    hash = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, _failure) + ((hash << 6) + (hash >> 2)));
                    hash = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, _success) + ((hash << 6) + (hash >> 2)));

                    // The url step is written out by hand but uses the same formula: for running
                    // hash h, the result is the constant + (urlHash + (h << 6) + (h >> 2)). A null
                    // url contributes 0.
                    int seed = -1640531527;
                    string text = _url;

                    int textHash;
                    if (text == null)
                    {
                        textHash = 0;
                    }
                    else
                    {
                        textHash = text.GetHashCode();
                    }

                    hash = seed + (textHash + ((hash << 6) + (hash >> 2)));
                    return hash;

                }
                else
                {
                    return 0;
                }
            }

            public sealed override int GetHashCode() => GetHashCode(LanguagePrimitives.GenericEqualityComparer);

            /// <summary>
            /// Compares url ordinally first, then success and failure through F# generic equality
            /// with the given comparer, and stops at the first difference.
            /// </summary>
            public bool Equals(WebServerRequest obj, IEqualityComparer comp)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        if (string.Equals(_url, obj._url))
                        {
                            if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, _success, obj._success))
                            {
                                return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, _failure, obj._failure);
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }

                    }
                    else
                    {
                        return false;
                    }

                }
                else
                {
                    // Null equals only null, the same rule the other record types use.
                    return obj is null;
                }
            }

            /// <summary>
            /// The as operator turns an object of another type into null, giving false instead of
            /// an exception.
            /// </summary>
            public bool Equals(object obj, IEqualityComparer comp) =>
          ((WebServerRequest)this).Equals(obj as WebServerRequest, comp);

            /// <summary>
            /// Checks the same fields in the same order as the comparer overload, but the options
            /// go through GenericEqualityERIntrinsic instead of the comparer-driven call.
            /// </summary>
            public bool Equals(WebServerRequest obj)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        if (string.Equals(_url, obj._url))
                        {
                            if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(_success, obj._success))
                            {
                                return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(_failure, obj._failure);
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }

                    }
                    else
                    {
                        return false;
                    }

                }
                else
                {
                    return obj is null;
                }
            }

            /// <summary>
            /// The object override reaches the typed Equals above through as.
            /// </summary>
            public sealed override bool Equals(object obj) => Equals(obj as WebServerRequest);
        }

        /// <summary>
        /// Immutable pair of a label and a detail string, with structural equality, hashing and
        /// ordering that all read both fields.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class PromptDetails : IEquatable<PromptDetails>, IStructuralEquatable, IComparable<PromptDetails>, IComparable, IStructuralComparable
        {
            private string _label;
            private string _detail;

            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public string label => _label;

            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public string detail => _detail;

            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields
                | DynamicallyAccessedMemberTypes.NonPublicFields
                | DynamicallyAccessedMemberTypes.PublicProperties
                | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(PromptDetails))]
            public PromptDetails(string label, string detail)
            {
                _label = label;
                _detail = detail;
            }

            public override string ToString() => PrintfModule.PrintFormatToStringThen<FSharpFunc<PromptDetails, string>>(new PrintfFormat<FSharpFunc<PromptDetails, string>, Unit, string, string, PromptDetails>("%+A")).Invoke(this);

            /// <summary>
            /// Orders by label, then by detail, both ordinally. Example: ("A","z") sorts before
            /// ("a","b") because 'A' (65) is below 'a' (97), so detail is never read.
            /// </summary>
            public int CompareTo(Basic.PromptDetails obj)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        int labelResult;

                        labelResult = string.CompareOrdinal(_label, obj._label);

                        if (labelResult == 0)
                        {
                            return string.CompareOrdinal(_detail, obj._detail);

                        }
                        else
                        {
                            return labelResult;
                        }
                    }
                    else
                    {
                        return 1;
                    }
                }
                else
                {
                    // Null sorts before any instance, and two nulls compare as 0.
                    return obj is null ? 0 : -1;
                }
            }

            /// <summary>
            /// Casts without a type check, so a non-PromptDetails object throws
            /// InvalidCastException.
            /// </summary>
            public int CompareTo(object obj) => CompareTo((PromptDetails)obj);

            /// <summary>
            /// Gives the same label-then-detail ordering as the typed overload.
            /// </summary>
            public int CompareTo(object obj, IComparer comp)
            {
                var other = (PromptDetails)obj;

                if (this != null)
                {
                    if ((PromptDetails)obj != null)
                    {
                        int labelResult = string.CompareOrdinal(_label, other._label);

                        if (labelResult == 0)
                        {
                            return string.CompareOrdinal(_detail, other._detail);

                        }
                        else
                        {
                            return labelResult;
                        }
                    }
                    else
                    {
                        return 1;
                    }
                }
                else
                {
                    return (PromptDetails)obj is null ? 0 : -1;
                }
            }

            /// <summary>
            /// Hashes detail first and then label, the reverse of field order, with the same
            /// shift-and-add step as the other records.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                if (this != null)
                {
                    int hash = 0;

                    int seed = -1640531527;
                    string text = _detail;

                    int detailHash;
                    if (text == null)
                    {
                        detailHash = 0;
                    }
                    else
                    {
                        detailHash = text.GetHashCode();
                    }

                    // Starting from 0, this step reduces to the constant plus detailHash. For
                    // example, a null detail gives -1640531527.
                    hash = seed + (detailHash + ((hash << 6) + (hash >> 2)));

                    int labelSeed = -1640531527;
                    text = _label;

                    int labelHash;
                    if (text == null)
                    {
                        labelHash = 0;
                    }
                    else
                    {
                        labelHash = text.GetHashCode();
                    }

                    // The label step feeds the previous hash through both shifts, so swapping the
                    // label and detail values normally changes the hash.
                    hash = labelSeed + (labelHash + ((hash << 6) + (hash >> 2)));
                    return hash;

                }
                else
                {
                    return 0;
                }
            }

            public sealed override int GetHashCode() => GetHashCode(LanguagePrimitives.GenericEqualityComparer);

            /// <summary>
            /// Equal only when both label and detail match under ordinal string.Equals. A null
            /// field equals only a null field.
            /// </summary>
            public bool Equals(PromptDetails obj, IEqualityComparer comp)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        if (string.Equals(_label, obj._label))
                        {
                            return string.Equals(_detail, obj._detail);
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return obj is null;
                }
            }

            /// <summary>
            /// Objects of another type become null through as and compare unequal.
            /// </summary>
            public bool Equals(object obj, IEqualityComparer comp) =>
          ((PromptDetails)this).Equals(obj as PromptDetails, comp);

            /// <summary>
            /// Performs the same two-field check as the comparer overload. IEquatable and the
            /// object override both reach this method.
            /// </summary>
            public bool Equals(PromptDetails obj)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        if (string.Equals(_label, obj._label))
                        {
                            return string.Equals(_detail, obj._detail);
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return obj is null;
                }
            }

            public sealed override bool Equals(object obj) => Equals(obj as PromptDetails);
        }

        /// <summary>
        /// Single-case union whose only value is OsQuery. It stores no tag, and Tag is always 0.
        /// Every non-null PathType equals every other one and compares as 0, so any instance made
        /// through the internal constructor still matches OsQuery.
        /// </summary>
        [Serializable]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [CompilationMapping(SourceConstructFlags.SumType)]
        [JsonConverter(typeof(CustomJsonConverter.UnionTypeConverter))]
        public sealed class PathType : IEquatable<PathType>, IStructuralEquatable, IComparable<PathType>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// The one shared instance, created when the type is initialized and returned by
            /// OsQuery.
            /// </summary>
            internal static readonly PathType _unique_OsQuery = new PathType();

            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields
                | DynamicallyAccessedMemberTypes.NonPublicFields
                | DynamicallyAccessedMemberTypes.PublicNestedTypes
                | DynamicallyAccessedMemberTypes.NonPublicNestedTypes
                | DynamicallyAccessedMemberTypes.PublicProperties
                | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(PathType))]
            [DebuggerNonUserCode]
            internal PathType()
            {
            }

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public static PathType OsQuery { [CompilationMapping(SourceConstructFlags.UnionCase, 0)] get => _unique_OsQuery; }

            /// <summary>
            /// There is only one case, so Tag is the constant 0 and is not backed by a field.
            /// </summary>
            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public int Tag => 0;

            /// <summary>
            /// Supplies the text for the DebuggerDisplay attribute on PathType, using %+0.8A.
            /// </summary>
            [SpecialName]
            [DebuggerNonUserCode]
            internal object __DebugDisplay() => PrintfModule.PrintFormatToStringThen<FSharpFunc<PathType, string>>(new PrintfFormat<FSharpFunc<PathType, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);

            public override string ToString() => PrintfModule.PrintFormatToStringThen<FSharpFunc<PathType, string>>(new PrintfFormat<FSharpFunc<PathType, string>, Unit, string, string, PathType>("%+A")).Invoke(this);

            /// <summary>
            /// With one case there is nothing to order. Two instances give 0, and only the position
            /// of null matters: an instance sorts after null.
            /// </summary>
            public int CompareTo(Basic.PathType obj)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        return 0;
                    }
                    else
                    {
                        return 1;
                    }
                }
                else
                {
                    return obj is null ? 0 : -1;
                }
            }

            /// <summary>
            /// The cast throws InvalidCastException for an object that is not a PathType.
            /// </summary>
            public int CompareTo(object obj) => CompareTo((PathType)obj);

            /// <summary>
            /// The cast inside the condition throws for an object of another type. Otherwise the
            /// result matches the typed CompareTo.
            /// </summary>
            public int CompareTo(object obj, IComparer comp)
            {
                if (this != null)
                {
                    if ((PathType)obj != null)
                    {
                        return 0;
                    }
                    else
                    {
                        return 1;
                    }
                }
                else
                {
                    return (PathType)obj is null ? 0 : -1;
                }
            }

            /// <summary>
            /// The hash is 0 for every value, consistent with all instances being equal.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                if (this != null)
                {
                    return 0;
                }
                else
                {
                    return 0;
                }
            }

            public sealed override int GetHashCode() => GetHashCode(LanguagePrimitives.GenericEqualityComparer);

            /// <summary>
            /// Any non-null PathType is equal, so the result depends only on whether obj is null.
            /// </summary>
            public bool Equals(PathType obj, IEqualityComparer comp)
            {
                if (this != null)
                {
                    return obj is not null;
                }
                else
                {
                    return obj is null;
                }
            }

            /// <summary>
            /// The as operator turns objects of another type into null, which this instance then
            /// treats as unequal.
            /// </summary>
            public bool Equals(object obj, IEqualityComparer comp) =>
          ((PathType)this).Equals(obj as PathType, comp);

            /// <summary>
            /// Performs the same null-only check as the comparer overload. IEquatable and the
            /// object override both reach this method.
            /// </summary>
            public bool Equals(Basic.PathType obj)
            {
                if (this != null)
                {
                    return obj is not null;
                }
                else
                {
                    return obj is null;
                }
            }

            /// <summary>
            /// Returns false for null and for any object that is not a PathType.
            /// </summary>
            public sealed override bool Equals(object obj) => Equals(obj as PathType);
        }

        /// <summary>
        /// Success callback type held optionally by WebServerRequest. It takes one
        /// HandleURLResponse argument and returns nothing.
        /// </summary>
        public delegate void WebServerRequestSuccessDelegate(HandleURLResponse p0);

        /// <summary>
        /// Failure callback type held optionally by WebServerRequest. It takes a single string
        /// argument and returns nothing.
        /// </summary>
        public delegate void WebServerRequestFailureDelegate(string p0);
    }
}
