/*
 * Gives the CoreMsg message payloads value-based equality, hashing and ordering. The types covered
 * are ConfigureGit, three single-field request records that wrap a ConfigureGit, a string and a
 * string array, and a two-case ListenAction. The request wrappers forward Equals, GetHashCode and
 * CompareTo to their single field, so two requests match when their contents match. Every hash
 * uses the same fold: start at zero, and for each field add the field hash to the running value
 * shifted left 6 and right 2, then add a fixed constant. ListenAction values are identified only
 * by their integer tag. That tag decides their equality, hash and sort order.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;
using Newtonsoft.Json;
using static EltaRio.CustomJsonConverter;


namespace CoreClient
{
    public static partial class CoreMsg
    {
        public sealed partial class ConfigureGit : IEquatable<global::CoreClient.CoreMsg.ConfigureGit>, IStructuralEquatable, IComparable<global::CoreClient.CoreMsg.ConfigureGit>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// Orders two ConfigureGit values by ym first, using ordinal char-code comparison, so
            /// "B" sorts before "a". Only when ym ties does the result come from vz, called with
            /// both values and a null third argument. obj must be a ConfigureGit or null, because
            /// any other type throws InvalidCastException at the cast.
            /// </summary>
            public int CompareTo(object obj, IComparer comp)
            {
                // The cast comes before any null check. A null obj simply casts to null and
                // reaches the null branches below.
                var that = (global::CoreClient.CoreMsg.ConfigureGit)obj;

                if (this != null)
                {
                    // A null argument sorts below any instance, so a non-null value compared
                    // against null returns 1.
                    if ((global::CoreClient.CoreMsg.ConfigureGit)obj != null)
                    {
                        var i = global::System.String.CompareOrdinal(ym, that.ym);
                        // Example: ym "main" against "dev" gives a positive ordinal result because
                        // 'm' comes after 'd'. That result is returned as is, and vz is not
                        // reached.
                        return (0 == i) ? global::CoreClient.CoreMsg.vz(this, that, null) : i;
                    }
                    return 1;
                }
                return (((global::CoreClient.CoreMsg.ConfigureGit)obj != null) ? (-1) : 0);
            }

            /// <summary>
            /// Folds six fields into one int: first the bools yr, yq and yp as 1 or 0, then the
            /// strings yo, yn and ym through their own GetHashCode. Field order matters, because
            /// swapping two steps changes every hash. Overflow wraps under the default unchecked
            /// context.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                if (this != null)
                {
                    // The seed is zero, so in the first step both shift terms are 0. The result of
                    // that step is the constant plus 0 or 1 for yr, for example -1640531526 when
                    // yr is true.
                    var num = 0;
                    num = -1640531527 + ((yr ? 1 : 0) + (((int)num << (int)6) + ((int)num >> (int)2)));
                    num = -1640531527 + ((yq ? 1 : 0) + (((int)num << (int)6) + ((int)num >> (int)2)));
                    num = -1640531527 + ((yp ? 1 : 0) + (((int)num << (int)6) + ((int)num >> (int)2)));
                    // Null strings contribute 0 instead of throwing.
                    num = -1640531527 + ((((object)yo != null) ? yo.GetHashCode() : 0) + (((int)num << (int)6) + ((int)num >> (int)2)));
                    num = -1640531527 + ((((object)yn != null) ? yn.GetHashCode() : 0) + (((int)num << (int)6) + ((int)num >> (int)2)));
                    // String hashes are randomized per process in .NET, so this hash must not be
                    // stored or sent to another process.
                    num = -1640531527 + ((((object)ym != null) ? ym.GetHashCode() : 0) + (((int)num << (int)6) + ((int)num >> (int)2)));
                    return num;
                }
                return 0;
            }

            /// <summary>
            /// Uses F#'s generic equality comparer, so the parameterless hash gives the same value
            /// as the IStructuralEquatable overload.
            /// </summary>
            public override int GetHashCode()
            {
                return GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Compares field by field in the order ym, yn, yo, then the three bools, and stops at
            /// the first mismatch. The strings compare ordinally, and two null strings count as
            /// equal. This covers the same six fields that GetHashCode folds, so equal values hash
            /// alike.
            /// </summary>
            public bool Equals(global::CoreClient.CoreMsg.ConfigureGit obj, IEqualityComparer comp)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        return global::System.String.Equals(ym, obj.ym) && global::System.String.Equals(yn, obj.yn) && global::System.String.Equals(yo, obj.yo) && (yp == obj.yp) && (yq == obj.yq) && (yr == obj.yr);
                    }
                    return false;
                }
                return (obj == null);
            }

            /// <summary>
            /// Returns false for null or for any other type instead of throwing, unlike CompareTo.
            /// A match is passed to the typed overload with the same comparer.
            /// </summary>
            public bool Equals(object obj, IEqualityComparer comp)
            {
                var y = this;
                var y2 = obj as global::CoreClient.CoreMsg.ConfigureGit;
                return (y2 != null) && y.Equals(y2, comp);
            }

            /// <summary>
            /// Uses the same test as the comparer overload. Both must stay in step with GetHashCode
            /// if a field is added or removed.
            /// </summary>
            public bool Equals(global::CoreClient.CoreMsg.ConfigureGit obj)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        return global::System.String.Equals(ym, obj.ym) && global::System.String.Equals(yn, obj.yn) && global::System.String.Equals(yo, obj.yo) && (yp == obj.yp) && (yq == obj.yq) && (yr == obj.yr);
                    }
                    return false;
                }
                return (obj == null);
            }

            /// <summary>
            /// Used by object.Equals and by non-generic collections. A type test comes first, then
            /// the call goes to the typed overload.
            /// </summary>
            public override bool Equals(object obj)
            {
                var y = this;
                var y2 = obj as global::CoreClient.CoreMsg.ConfigureGit;
                return (y2 != null) && y.Equals(y2);
            }
        }

        /// <summary>
        /// A record with one ConfigureGit field. Every equality, hash and comparison member
        /// forwards to that field, so the behavior for two requests comes entirely from
        /// ConfigureGit's rules.
        /// </summary>
        [global::System.Serializable]
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
        public sealed class ConfigureGitRequest : IEquatable<global::CoreClient.CoreMsg.ConfigureGitRequest>, IStructuralEquatable, IComparable<global::CoreClient.CoreMsg.ConfigureGitRequest>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// Backing field, assigned only by the constructor within this type and exposed
            /// read-only through the ConfigureGit property.
            /// </summary>
            [DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal global::CoreClient.CoreMsg.ConfigureGit _configureGit;

            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
            public global::CoreClient.CoreMsg.ConfigureGit ConfigureGit
            {
                [DebuggerNonUserCode]
                get
                {
                    return _configureGit;
                }
            }

            /// <summary>
            /// DynamicDependency tells the .NET trimmer to keep this type's fields and properties
            /// whenever this constructor is kept, so reflection can still reach them.
            /// </summary>
            [DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::CoreClient.CoreMsg.ConfigureGitRequest))]
            public ConfigureGitRequest(global::CoreClient.CoreMsg.ConfigureGit configureGit)
            {
                // There is no null check here. Callers should pass a non-null ConfigureGit,
                // because CompareTo, GetHashCode and Equals call instance methods on it.
                _configureGit = configureGit;
            }

            /// <summary>
            /// Renders the record with F# "%+A" structured formatting, which includes the nested
            /// ConfigureGit contents.
            /// </summary>
            public override string ToString()
            {
                return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.CoreMsg.ConfigureGitRequest, string>>(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.CoreMsg.ConfigureGitRequest, string>, global::Microsoft.FSharp.Core.Unit, string, string, global::CoreClient.CoreMsg.ConfigureGitRequest>("%+A")).Invoke(this);
            }

            /// <summary>
            /// Forwards to ConfigureGit.CompareTo(object, IComparer) with F#'s generic comparer.
            /// Ordering is therefore by ym first, with vz deciding ties.
            /// </summary>
            public int CompareTo(global::CoreClient.CoreMsg.ConfigureGitRequest obj)
            {
                if (this != null)
                {
                    return (obj != null) ? _configureGit.CompareTo((object)obj._configureGit, global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer) : 1;
                }
                return (obj != null) ? (-1) : 0;
            }

            public int CompareTo(object obj)
            {
                return CompareTo((global::CoreClient.CoreMsg.ConfigureGitRequest)obj);
            }

            /// <summary>
            /// Passes the caller's comparer through to the wrapped value unchanged.
            /// </summary>
            public int CompareTo(object obj, IComparer comp)
            {
                var that = (global::CoreClient.CoreMsg.ConfigureGitRequest)obj;
                if (this != null)
                {
                    return ((global::CoreClient.CoreMsg.ConfigureGitRequest)obj != null) ? _configureGit.CompareTo((object)that._configureGit, comp) : 1;
                }
                return (((global::CoreClient.CoreMsg.ConfigureGitRequest)obj != null) ? (-1) : 0);
            }

            /// <summary>
            /// One-field form of the hash fold. With a zero seed the shift terms are 0, so the
            /// result is the constant plus the wrapped hash. For example, a wrapped hash of 5 gives
            /// -1640531522.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                return (this != null) ? (-1640531527 + (_configureGit.GetHashCode(comp) + (((int)0 << (int)6) + ((int)0 >> (int)2)))) : 0;
            }

            public override int GetHashCode()
            {
                return GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Forwards to ConfigureGit.Equals with the same comparer. A null argument yields false
            /// when this is an instance.
            /// </summary>
            public bool Equals(global::CoreClient.CoreMsg.ConfigureGitRequest obj, IEqualityComparer comp)
            {
                if (this != null)
                {
                    return (obj != null) && _configureGit.Equals(obj._configureGit, comp);
                }
                return obj == null;
            }

            public bool Equals(object obj, IEqualityComparer comp)
            {
                var y = this;
                var y2 = obj as global::CoreClient.CoreMsg.ConfigureGitRequest;
                return (y2 != null) && y.Equals(y2, comp);
            }

            /// <summary>
            /// Typed overload used through IEquatable, for example by generic collections and
            /// LINQ's default comparer.
            /// </summary>
            public bool Equals(global::CoreClient.CoreMsg.ConfigureGitRequest obj)
            {
                if (this != null)
                {
                    return (obj != null) && _configureGit.Equals(obj._configureGit);
                }
                return obj == null;
            }

            public override bool Equals(object obj)
            {
                var y = this;
                var y2 = obj as global::CoreClient.CoreMsg.ConfigureGitRequest;
                return (y2 != null) && y.Equals(y2);
            }
        }

        /// <summary>
        /// A record wrapping a single string. Equality and ordering are ordinal and handle null
        /// without throwing, and the hash comes from the string's own hash.
        /// </summary>
        [global::System.Serializable]
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
        public sealed class AllEntitlementsV2Request : IEquatable<global::CoreClient.CoreMsg.AllEntitlementsV2Request>, IStructuralEquatable, IComparable<global::CoreClient.CoreMsg.AllEntitlementsV2Request>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// Backing field for AllEntitlementsV2. Only the constructor assigns it.
            /// </summary>
            [DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal string _allEntitlementsV2;

            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
            public string AllEntitlementsV2
            {
                [DebuggerNonUserCode]
                get
                {
                    return _allEntitlementsV2;
                }
            }

            [DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::CoreClient.CoreMsg.AllEntitlementsV2Request))]
            public AllEntitlementsV2Request(string allEntitlementsV2)
            {
                // Null is accepted. Comparison, equality and hashing all treat a null string as a
                // valid value.
                _allEntitlementsV2 = allEntitlementsV2;
            }

            public override string ToString()
            {
                // Uses "%+A" formatting, so the string is printed quoted along with its field
                // name.
                return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.CoreMsg.AllEntitlementsV2Request, string>>(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.CoreMsg.AllEntitlementsV2Request, string>, global::Microsoft.FSharp.Core.Unit, string, string, global::CoreClient.CoreMsg.AllEntitlementsV2Request>("%+A")).Invoke(this);
            }

            /// <summary>
            /// Uses ordinal ordering, where null sorts before any string. For example, "abc"
            /// against "abd" returns a negative value, because 'c' is below 'd'.
            /// </summary>
            public int CompareTo(global::CoreClient.CoreMsg.AllEntitlementsV2Request obj)
            {
                if (this != null)
                {
                    return (obj != null) ? global::System.String.CompareOrdinal(_allEntitlementsV2, obj._allEntitlementsV2) : 1;
                }
                return (obj != null) ? (-1) : 0;
            }

            public int CompareTo(object obj)
            {
                return CompareTo((global::CoreClient.CoreMsg.AllEntitlementsV2Request)obj);
            }

            /// <summary>
            /// Ordinal comparison is used whatever comparer is supplied, because the field is a
            /// plain string.
            /// </summary>
            public int CompareTo(object obj, IComparer comp)
            {
                var that = (global::CoreClient.CoreMsg.AllEntitlementsV2Request)obj;
                if (this != null)
                {
                    return ((global::CoreClient.CoreMsg.AllEntitlementsV2Request)obj != null) ? global::System.String.CompareOrdinal(_allEntitlementsV2, that._allEntitlementsV2) : 1;
                }
                return (((global::CoreClient.CoreMsg.AllEntitlementsV2Request)obj != null) ? (-1) : 0);
            }

            public int GetHashCode(IEqualityComparer comp)
            {
                // A null string hashes to the bare constant -1640531527. Otherwise the result is
                // the constant plus the string's hash, which varies between processes.
                return (this != null) ? (-1640531527 + ((((object)_allEntitlementsV2 != null) ? _allEntitlementsV2.GetHashCode() : 0) + (((int)0 << (int)6) + ((int)0 >> (int)2)))) : 0;
            }

            public override int GetHashCode()
            {
                return GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// The match is ordinal and case-sensitive, so "Pro" and "pro" differ, while two null
            /// strings are equal.
            /// </summary>
            public bool Equals(global::CoreClient.CoreMsg.AllEntitlementsV2Request obj, IEqualityComparer comp)
            {
                if (this != null)
                {
                    return (obj != null) && global::System.String.Equals(_allEntitlementsV2, obj._allEntitlementsV2);
                }
                return obj == null;
            }

            /// <summary>
            /// Returns false for null or another type. A match is passed to the typed comparer
            /// overload.
            /// </summary>
            public bool Equals(object obj, IEqualityComparer comp)
            {
                var y = this;
                var y2 = obj as global::CoreClient.CoreMsg.AllEntitlementsV2Request;
                return (y2 != null) && y.Equals(y2, comp);
            }

            /// <summary>
            /// Same test as the comparer overload. It keeps IEquatable consistent with GetHashCode.
            /// </summary>
            public bool Equals(global::CoreClient.CoreMsg.AllEntitlementsV2Request obj)
            {
                if (this != null)
                {
                    return (obj != null) && global::System.String.Equals(_allEntitlementsV2, obj._allEntitlementsV2);
                }
                return obj == null;
            }

            public override bool Equals(object obj)
            {
                var y = this;
                var y2 = obj as global::CoreClient.CoreMsg.AllEntitlementsV2Request;
                return (y2 != null) && y.Equals(y2);
            }
        }

        /// <summary>
        /// A record wrapping a string array. Unlike the other requests, its equality, hash and
        /// order go through F#'s structural helpers, which look at the array's elements rather than
        /// its reference.
        /// </summary>
        [global::System.Serializable]
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
        public sealed class UpdateAllCredentialInfoRequest : IEquatable<global::CoreClient.CoreMsg.UpdateAllCredentialInfoRequest>, IStructuralEquatable, IComparable<global::CoreClient.CoreMsg.UpdateAllCredentialInfoRequest>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// Holds the caller's array reference. Changing its elements after construction changes
            /// the results of Equals, GetHashCode and CompareTo. Treat the array as fixed once it
            /// is passed in, especially if the request is used as a dictionary key.
            /// </summary>
            [DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal string[] _updateAllCredentialInfo;

            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
            public string[] UpdateAllCredentialInfo
            {
                [DebuggerNonUserCode]
                get
                {
                    return _updateAllCredentialInfo;
                }
            }

            [DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::CoreClient.CoreMsg.UpdateAllCredentialInfoRequest))]
            public UpdateAllCredentialInfoRequest(string[] updateAllCredentialInfo)
            {
                // No copy is made. The UpdateAllCredentialInfo property returns this same array
                // object.
                _updateAllCredentialInfo = updateAllCredentialInfo;
            }

            public override string ToString()
            {
                return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.CoreMsg.UpdateAllCredentialInfoRequest, string>>(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.CoreMsg.UpdateAllCredentialInfoRequest, string>, global::Microsoft.FSharp.Core.Unit, string, string, global::CoreClient.CoreMsg.UpdateAllCredentialInfoRequest>("%+A")).Invoke(this);
            }

            /// <summary>
            /// Compares the two arrays structurally using F#'s default generic comparer.
            /// </summary>
            public int CompareTo(global::CoreClient.CoreMsg.UpdateAllCredentialInfoRequest obj)
            {
                if (this != null)
                {
                    return (obj != null) ? global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<string[]>(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer, _updateAllCredentialInfo, obj._updateAllCredentialInfo) : 1;
                }
                return (obj != null) ? (-1) : 0;
            }

            public int CompareTo(object obj)
            {
                return CompareTo((global::CoreClient.CoreMsg.UpdateAllCredentialInfoRequest)obj);
            }

            /// <summary>
            /// Hands the supplied comparer to the structural comparison instead of the default
            /// generic one.
            /// </summary>
            public int CompareTo(object obj, IComparer comp)
            {
                var that = (global::CoreClient.CoreMsg.UpdateAllCredentialInfoRequest)obj;
                if (this != null)
                {
                    return ((global::CoreClient.CoreMsg.UpdateAllCredentialInfoRequest)obj != null) ? global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<string[]>(comp, _updateAllCredentialInfo, that._updateAllCredentialInfo) : 1;
                }
                return (((global::CoreClient.CoreMsg.UpdateAllCredentialInfoRequest)obj != null) ? (-1) : 0);
            }

            public int GetHashCode(IEqualityComparer comp)
            {
                // Hashes the array contents with F#'s generic hash and the given comparer, then
                // adds the constant. With a zero seed the shift terms are 0.
                return (this != null) ? (-1640531527 + (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<string[]>(comp, _updateAllCredentialInfo) + (((int)0 << (int)6) + ((int)0 >> (int)2)))) : 0;
            }

            public override int GetHashCode()
            {
                return GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Structural equality: two different array objects holding the same strings in the
            /// same order make equal requests.
            /// </summary>
            public bool Equals(global::CoreClient.CoreMsg.UpdateAllCredentialInfoRequest obj, IEqualityComparer comp)
            {
                if (this != null)
                {
                    return (obj != null) && global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<string[]>(comp, _updateAllCredentialInfo, obj._updateAllCredentialInfo);
                }
                return obj == null;
            }

            /// <summary>
            /// A type test comes first. Null or a different type gives false, and a match goes to
            /// the comparer overload.
            /// </summary>
            public bool Equals(object obj, IEqualityComparer comp)
            {
                var y = obj as global::CoreClient.CoreMsg.UpdateAllCredentialInfoRequest;
                if (y != null)
                {
                    var obj2 = y;
                    return Equals((global::CoreClient.CoreMsg.UpdateAllCredentialInfoRequest)obj2, comp);
                }
                return false;
            }

            /// <summary>
            /// Uses F#'s ER (equivalence relation) equality, the form used for IEquatable. For
            /// string elements it agrees with the comparer-based overload.
            /// </summary>
            public bool Equals(global::CoreClient.CoreMsg.UpdateAllCredentialInfoRequest obj)
            {
                if (this != null)
                {
                    return (obj != null) && global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<string[]>(_updateAllCredentialInfo, obj._updateAllCredentialInfo);
                }
                return obj == null;
            }

            /// <summary>
            /// Entry point for object.Equals. It type-tests and then uses the typed IEquatable
            /// overload.
            /// </summary>
            public override bool Equals(object obj)
            {
                var y = obj as global::CoreClient.CoreMsg.UpdateAllCredentialInfoRequest;
                if (y != null)
                {
                    var obj2 = y;
                    return (obj2 != null) && Equals(obj2);
                }
                return false;
            }
        }

        /// <summary>
        /// A two-case union with no payload: Start has tag 0 and Stop has tag 1. Newtonsoft.Json
        /// serializes it through UnionTypeConverter. The debugger shows it through __DebugDisplay,
        /// and nq drops the surrounding quotes.
        /// </summary>
        [global::System.Serializable]
        [StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
        [JsonConverter(typeof(UnionTypeConverter))]
        [global::System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
        public sealed class ListenAction : IEquatable<global::CoreClient.CoreMsg.ListenAction>, IStructuralEquatable, IComparable<global::CoreClient.CoreMsg.ListenAction>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// The case number and the only state an instance holds, so it alone decides equality,
            /// hash and order.
            /// </summary>
            [DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly int _tag;

            /// <summary>
            /// Cached instances built once when the type initializes, so Start and Stop return the
            /// same object on every call. Equals still compares tags, so it does not depend on that
            /// sharing.
            /// </summary>
            [DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly global::CoreClient.CoreMsg.ListenAction _unique_Start = new global::CoreClient.CoreMsg.ListenAction(0);

            [DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly global::CoreClient.CoreMsg.ListenAction _unique_Stop = new global::CoreClient.CoreMsg.ListenAction(1);

            /// <summary>
            /// The tag is stored as given. IsStart and IsStop only recognize 0 and 1.
            /// </summary>
            [DebuggerNonUserCode]
            [DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicNestedTypes | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicNestedTypes | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CoreMsg.ListenAction))]
            internal ListenAction(int _tag)
            {
                this._tag = _tag;
            }

            [DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public static global::CoreClient.CoreMsg.ListenAction Start
            {
                [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
                [DebuggerNonUserCode]
                get
                {
                    return _unique_Start;
                }
            }

            /// <summary>
            /// Tests the tag rather than the reference, so it is true for any instance with tag 0.
            /// </summary>
            [DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public bool IsStart
            {
                [DebuggerNonUserCode]
                get
                {
                    return Tag == 0;
                }
            }

            [DebuggerNonUserCode]
            [DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public static global::CoreClient.CoreMsg.ListenAction Stop
            {
                [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 1)]
                [DebuggerNonUserCode]
                get
                {
                    return _unique_Stop;
                }
            }

            [DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public bool IsStop
            {
                [DebuggerNonUserCode]
                get
                {
                    return Tag == 1;
                }
            }

            /// <summary>
            /// Exposes the case number for switch-style dispatch: 0 means Start and 1 means Stop.
            /// </summary>
            [DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public int Tag
            {
                [DebuggerNonUserCode]
                get
                {
                    return _tag;
                }
            }

            /// <summary>
            /// Produces the debugger text with F# "%+0.8A" formatting. The DebuggerDisplay
            /// attribute on the class calls it.
            /// </summary>
            [SpecialName]
            [DebuggerNonUserCode]
            internal object __DebugDisplay()
            {
                return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.CoreMsg.ListenAction, string>>(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.CoreMsg.ListenAction, string>, global::Microsoft.FSharp.Core.Unit, string, string, string>("%+0.8A")).Invoke(this);
            }

            public override string ToString()
            {
                return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.CoreMsg.ListenAction, string>>(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.CoreMsg.ListenAction, string>, global::Microsoft.FSharp.Core.Unit, string, string, global::CoreClient.CoreMsg.ListenAction>("%+A")).Invoke(this);
            }

            /// <summary>
            /// Orders by tag difference. Start against Stop gives 0 - 1 = -1 and Stop against Start
            /// gives 1, so Start sorts first. A null argument sorts below any instance.
            /// </summary>
            public int CompareTo(global::CoreClient.CoreMsg.ListenAction obj)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        var tag = _tag;
                        var tag2 = obj._tag;
                        return (tag == tag2) ? 0 : (tag - tag2);
                    }
                    return 1;
                }
                return (obj != null) ? (-1) : 0;
            }

            public int CompareTo(object obj)
            {
                return CompareTo((global::CoreClient.CoreMsg.ListenAction)obj);
            }

            /// <summary>
            /// Same tag ordering as the typed overload. The comparer plays no part because the
            /// cases carry no data.
            /// </summary>
            public int CompareTo(object obj, IComparer comp)
            {
                var that = (global::CoreClient.CoreMsg.ListenAction)obj;
                if (this != null)
                {
                    if ((global::CoreClient.CoreMsg.ListenAction)obj != null)
                    {
                        var tag = _tag;
                        var tag2 = that._tag;
                        return (tag == tag2) ? 0 : (tag - tag2);
                    }
                    return 1;
                }
                return (((global::CoreClient.CoreMsg.ListenAction)obj != null) ? (-1) : 0);
            }

            /// <summary>
            /// The hash is the tag itself: 0 for Start and 1 for Stop. Equal values therefore
            /// always hash alike.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                return (this != null) ? _tag : 0;
            }

            public override int GetHashCode()
            {
                return GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Two values are equal when their tags match, whichever instances they are.
            /// </summary>
            public bool Equals(global::CoreClient.CoreMsg.ListenAction obj, IEqualityComparer comp)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        var tag = _tag;
                        var tag2 = obj._tag;
                        return tag == tag2;
                    }
                    return false;
                }
                return obj == null;
            }

            public bool Equals(object obj, IEqualityComparer comp)
            {
                var y = this;
                var y2 = obj as global::CoreClient.CoreMsg.ListenAction;
                return (y2 != null) && y.Equals(y2, comp);
            }

            public bool Equals(global::CoreClient.CoreMsg.ListenAction obj)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        var tag = _tag;
                        var tag2 = obj._tag;
                        return tag == tag2;
                    }
                    return false;
                }
                return obj == null;
            }

            /// <summary>
            /// Type-tests first, so a null or foreign object gives false instead of throwing.
            /// </summary>
            public override bool Equals(object obj)
            {
                var y = this;
                var y2 = obj as global::CoreClient.CoreMsg.ListenAction;
                return (y2 != null) && y.Equals(y2);
            }
        }

        [global::System.Serializable]
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
        public sealed partial class ListenRequest : IEquatable<global::CoreClient.CoreMsg.ListenRequest>, IStructuralEquatable, IComparable<global::CoreClient.CoreMsg.ListenRequest>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// Holds one ListenAction. Because ListenAction compares only tags, any two
            /// ListenAction values with the same tag are equal.
            /// </summary>
            [DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal global::CoreClient.CoreMsg.ListenAction yv;
        }
    }
}
