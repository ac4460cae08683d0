/*
 * Defines the data for a toast notification plus a helper that normalises optional strings.
 * ToastIcon, ToastLocation and ToastDuration are closed sets of cases. Each case is one shared
 * instance identified by an integer tag, and equality, hashing and ordering look only at that tag.
 * Toast bundles message text, those three choices, an open flag and two optional strings, and
 * exposes only getters. Its equality and ordering walk the fields in declaration order and
 * delegate to the case types and to FSharp.Core generic comparison. Callers start from Empty or a
 * New* factory and derive variants through With, which passes the two optional strings through
 * NonEmptyOption.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;
using System.Diagnostics.CodeAnalysis;

namespace EltaRio;

/// <summary>
/// Static container with an F# module mapping; it holds the helper and the four nested types and
/// keeps no state of its own.
/// </summary>
[CompilationMapping(SourceConstructFlags.Module)]
public static class Notifications
{
    /// <summary>
    /// Turns absence and emptiness into the same result, None (represented as null). Examples: null
    /// gives null; Some("") gives null; Some(null) gives null because IsNullOrEmpty covers both;
    /// Some("abc") gives an option holding "abc". Whitespace-only strings such as " " are not
    /// caught and pass through as Some.
    /// </summary>
    internal static FSharpOption<string> NonEmptyOption(FSharpOption<string>? option)
    {
        // F# represents None as null, so a null option is already the empty case and goes back
        // unchanged.
        if (option == null) return null;
        var s = option.Value;
        // Null and empty payloads are both treated as no value, so With never stores Some("") for
        // Context or Credential.
        if (string.IsNullOrEmpty(s))
        {
            return null;
        }

        return FSharpOption<string>.Some(s);
    }

    /// <summary>
    /// Five-case icon choice whose only state is _tag 0-4. Every comparison, hash and equality test
    /// reads the tag, so ordering follows tag order: NoIcon &lt; InfoIcon &lt; SuccessIcon &lt;
    /// WarningIcon &lt; ErrorIcon. Reordering the shared instances or changing their tags changes
    /// how Toast values sort and hash.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public sealed class ToastIcon : IEquatable<ToastIcon>, IStructuralEquatable, IComparable<ToastIcon>, IComparable, IStructuralComparable

    {
        /// <summary>
        /// Sole state of a case; the Is* properties, CompareTo, Equals and GetHashCode all read it.
        /// </summary>
        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly int _tag;

        /// <summary>
        /// Shared instances are created once at type initialisation, and the case properties hand
        /// these out, so using a case allocates nothing.
        /// </summary>
        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly ToastIcon _unique_NoIcon = new ToastIcon(0);

        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly ToastIcon _unique_InfoIcon = new ToastIcon(1);

        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly ToastIcon _unique_SuccessIcon = new ToastIcon(2);

        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly ToastIcon _unique_WarningIcon = new ToastIcon(3);

        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly ToastIcon _unique_ErrorIcon = new ToastIcon(4);

        /// <summary>
        /// Internal, so only this assembly creates instances. Callers must pass 0-4, the only
        /// values the Is* properties recognise. The DynamicDependency attribute keeps this type's
        /// fields, properties and nested types from being trimmed, which matters because %A
        /// formatting reads them through reflection.
        /// </summary>
        [DynamicDependency(
            DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields |
            DynamicallyAccessedMemberTypes.PublicNestedTypes | DynamicallyAccessedMemberTypes.NonPublicNestedTypes |
            DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties,
            typeof(ToastIcon))]
        [DebuggerNonUserCode]
        internal ToastIcon(int _tag)
        {
            this._tag = _tag;
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static ToastIcon NoIcon
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            [DebuggerNonUserCode]
            get { return _unique_NoIcon; }
        }

        /// <summary>
        /// Tests the tag rather than reference identity, so any instance carrying tag 0 counts as
        /// NoIcon.
        /// </summary>
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsNoIcon
        {
            [DebuggerNonUserCode]
            get { return Tag == 0; }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static ToastIcon InfoIcon
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
            [DebuggerNonUserCode]
            get { return _unique_InfoIcon; }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsInfoIcon
        {
            [DebuggerNonUserCode]
            get { return Tag == 1; }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static ToastIcon SuccessIcon
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
            [DebuggerNonUserCode]
            get { return _unique_SuccessIcon; }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsSuccessIcon
        {
            [DebuggerNonUserCode]
            get { return Tag == 2; }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static ToastIcon WarningIcon
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
            [DebuggerNonUserCode]
            get { return _unique_WarningIcon; }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsWarningIcon
        {
            [DebuggerNonUserCode]
            get { return Tag == 3; }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static ToastIcon ErrorIcon
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 4)]
            [DebuggerNonUserCode]
            get { return _unique_ErrorIcon; }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsErrorIcon
        {
            [DebuggerNonUserCode]
            get { return Tag == 4; }
        }

        /// <summary>
        /// Public view of the case number that ordering and hashing use; a switch on Tag sees 0 for
        /// NoIcon through 4 for ErrorIcon.
        /// </summary>
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int Tag
        {
            [DebuggerNonUserCode]
            get { return _tag; }
        }

        /// <summary>
        /// Backs the DebuggerDisplay attribute on the type; it uses a different F# format string
        /// from ToString and serves only the debugger view.
        /// </summary>
        [SpecialName]
        [DebuggerNonUserCode]
        internal object __DebugDisplay()
        {
            return ExtraTopLevelOperators.PrintFormatToString(
                new PrintfFormat<FSharpFunc<ToastIcon, string>, Unit, string, string,
                    ToastIcon>("%+0.8A")).Invoke(this);
        }

        /// <summary>
        /// F# structured formatting prints the case name, for example InfoIcon for tag 1.
        /// </summary>
        public override string ToString()
        {
            return ExtraTopLevelOperators.PrintFormatToString(
                new PrintfFormat<FSharpFunc<ToastIcon, string>, Unit, string, string, ToastIcon>("%+A"))
                .Invoke(this);
        }

        /// <summary>
        /// Orders by tag, with null before any instance. Subtracting tags in 0-4 cannot overflow.
        /// For example, ErrorIcon (4) against InfoIcon (1) returns 3 and the reverse returns -3, so
        /// callers must test the sign rather than expect exactly 1 or -1.
        /// </summary>
        public int CompareTo(ToastIcon obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    int tag = _tag;
                    var i = obj._tag;
                    if (tag == i)
                    {
                        return 0;
                    }

                    return tag - i;
                }

                // A non-null instance sorts after a null argument.
                return 1;
            }

            if (obj != null)
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Non-generic path. The cast throws InvalidCastException for an object that is not a
        /// ToastIcon, while null passes through and sorts first.
        /// </summary>
        public int CompareTo(object obj)
        {
            return CompareTo((ToastIcon)obj);
        }

        /// <summary>
        /// Same tag ordering as the typed overload, and the comparer is not consulted. Toast passes
        /// its comparer here when comparing icons. The cast runs before the null check, so a wrong
        /// type throws while null is accepted.
        /// </summary>
        public int CompareTo(object obj, IComparer comp)
        {
            var toastIcon = (ToastIcon)obj;
            if (this != null)
            {
                if (obj != null)
                {
                    int tag = _tag;
                    var i = toastIcon._tag;
                    if (tag == i)
                    {
                        return 0;
                    }

                    return tag - i;
                }

                return 1;
            }

            if (obj != null)
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// The hash is the tag itself (0 for NoIcon, 4 for ErrorIcon), which matches tag-based
        /// equality. The comparer is ignored.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp)
        {
            if (this != null)
            {
                return _tag;
            }

            return 0;
        }

        /// <summary>
        /// Routes through the comparer overload so both hash entry points return the same number.
        /// </summary>
        public sealed override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>
        /// Equal exactly when the tags match; a null argument is unequal to this instance.
        /// </summary>
        public bool Equals(ToastIcon obj, IEqualityComparer comp)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    int tag = _tag;
                    var i = obj._tag;
                    return tag == i;
                }

                return false;
            }

            return obj == null;
        }

        /// <summary>
        /// Anything that is not a ToastIcon, null included, is unequal.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp)
        {
            var toastIcon = this;
            if (obj is ToastIcon other)
            {
                return toastIcon.Equals(other, comp);
            }

            return false;
        }

        /// <summary>
        /// Comparer-free tag test used through IEquatable, for example by generic collections and
        /// by Toast.Equals(Toast).
        /// </summary>
        public bool Equals(ToastIcon obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    int tag = _tag;
                    var i = obj._tag;
                    return tag == i;
                }

                return false;
            }

            return obj == null;
        }

        /// <summary>
        /// The type test before delegating keeps this consistent with GetHashCode, because only
        /// ToastIcon values with equal tags match.
        /// </summary>
        public sealed override bool Equals(object obj)
        {
            if (obj is ToastIcon other)
            {
                return Equals(other);
            }

            return false;
        }
    }

    /// <summary>
    /// Three-case location choice built like ToastIcon: one shared instance per tag 0-2, with
    /// tag-only equality, hashing and ordering. So AutoLocation &lt; InternalToast &lt;
    /// ExternalToast when Toast values sort on location.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public sealed class ToastLocation : IEquatable<ToastLocation>, IStructuralEquatable,
        IComparable<ToastLocation>, IComparable, IStructuralComparable
    {
        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly int _tag;

        /// <summary>
        /// AutoLocation is the value Toast.Empty and the New* factories start from.
        /// </summary>
        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly ToastLocation _unique_AutoLocation = new ToastLocation(0);

        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly ToastLocation _unique_InternalToast = new ToastLocation(1);

        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly ToastLocation _unique_ExternalToast = new ToastLocation(2);

        /// <summary>
        /// Expects a tag of 0-2, the only values the Is* properties recognise. The dependency
        /// attribute keeps members for reflection-based formatting.
        /// </summary>
        [DynamicDependency(
            DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields |
            DynamicallyAccessedMemberTypes.PublicNestedTypes | DynamicallyAccessedMemberTypes.NonPublicNestedTypes |
            DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties,
            typeof(ToastLocation))]
        [DebuggerNonUserCode]
        internal ToastLocation(int _tag)
        {
            this._tag = _tag;
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static ToastLocation AutoLocation
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            [DebuggerNonUserCode]
            get { return _unique_AutoLocation; }
        }

        /// <summary>
        /// Reads Tag, so it holds for any instance with tag 0, not just the shared one.
        /// </summary>
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsAutoLocation
        {
            [DebuggerNonUserCode]
            get { return Tag == 0; }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static ToastLocation InternalToast
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
            [DebuggerNonUserCode]
            get { return _unique_InternalToast; }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsInternalToast
        {
            [DebuggerNonUserCode]
            get { return Tag == 1; }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static ToastLocation ExternalToast
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
            [DebuggerNonUserCode]
            get { return _unique_ExternalToast; }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsExternalToast
        {
            [DebuggerNonUserCode]
            get { return Tag == 2; }
        }

        /// <summary>
        /// Case number 0-2 used by ordering and hashing.
        /// </summary>
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int Tag
        {
            [DebuggerNonUserCode]
            get { return _tag; }
        }

        /// <summary>
        /// Debugger-only rendering, driven by the DebuggerDisplay attribute on the type.
        /// </summary>
        [SpecialName]
        [DebuggerNonUserCode]
        internal object __DebugDisplay()
        {
            return ExtraTopLevelOperators.PrintFormatToString(
                new PrintfFormat<FSharpFunc<ToastLocation, string>, Unit, string, string,
                    ToastLocation>("%+0.8A")).Invoke(this);
        }

        public override string ToString()
        {
            return ExtraTopLevelOperators.PrintFormatToString(
                new PrintfFormat<FSharpFunc<ToastLocation, string>, Unit, string, string, ToastLocation>("%+A"))
                .Invoke(this);
        }

        /// <summary>
        /// Tag difference with null first. For example, ExternalToast (2) against AutoLocation (0)
        /// yields 2, and two InternalToast values yield 0.
        /// </summary>
        public int CompareTo(ToastLocation obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    int tag = _tag;
                    var i = obj._tag;
                    if (tag == i)
                    {
                        return 0;
                    }

                    return tag - i;
                }

                return 1;
            }

            if (obj != null)
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Throws InvalidCastException when obj is a different type; null sorts first.
        /// </summary>
        public int CompareTo(object obj)
        {
            return CompareTo((ToastLocation)obj);
        }

        /// <summary>
        /// Used when Toast compares its Location field. It ignores the comparer and casts obj
        /// before testing it for null.
        /// </summary>
        public int CompareTo(object obj, IComparer comp)
        {
            var toastLocation = (ToastLocation)obj;
            if (this != null)
            {
                if (obj != null)
                {
                    int tag = _tag;
                    var i = toastLocation._tag;
                    if (tag == i)
                    {
                        return 0;
                    }

                    return tag - i;
                }

                return 1;
            }

            if (obj != null)
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// The hash equals the tag, 0-2, in line with tag equality.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp)
        {
            if (this != null)
            {
                return _tag;
            }

            return 0;
        }

        public sealed override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>
        /// Tags decide equality, and null is unequal to an instance.
        /// </summary>
        public bool Equals(ToastLocation obj, IEqualityComparer comp)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    int tag = _tag;
                    var i = obj._tag;
                    return tag == i;
                }

                return false;
            }

            return obj == null;
        }

        /// <summary>
        /// Non-ToastLocation arguments, null included, are unequal.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp)
        {
            var toastLocation = this;
            if (obj is ToastLocation other)
            {
                return toastLocation.Equals(other, comp);
            }

            return false;
        }

        public bool Equals(ToastLocation obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    int tag = _tag;
                    var i = obj._tag;
                    return tag == i;
                }

                return false;
            }

            return obj == null;
        }

        /// <summary>
        /// Kept in step with GetHashCode so hashed collections see one entry per case.
        /// </summary>
        public sealed override bool Equals(object obj)
        {
            if (obj is ToastLocation other)
            {
                return Equals(other);
            }

            return false;
        }
    }

    /// <summary>
    /// Three-case duration choice using the same tag model: AutoDuration (0), ShortDuration (1),
    /// LongDuration (2), which is also the sort order inside Toast comparison.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public sealed class ToastDuration : IEquatable<ToastDuration>, IStructuralEquatable,
        IComparable<ToastDuration>, IComparable, IStructuralComparable
    {
        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly int _tag;

        /// <summary>
        /// AutoDuration is the default Toast.Empty applies.
        /// </summary>
        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly ToastDuration _unique_AutoDuration = new ToastDuration(0);

        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly ToastDuration _unique_ShortDuration = new ToastDuration(1);

        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly ToastDuration _unique_LongDuration = new ToastDuration(2);

        /// <summary>
        /// Expects 0-2, and the dependency attribute keeps members visible to reflection-based
        /// formatting.
        /// </summary>
        [DynamicDependency(
            DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields |
            DynamicallyAccessedMemberTypes.PublicNestedTypes | DynamicallyAccessedMemberTypes.NonPublicNestedTypes |
            DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties,
            typeof(ToastDuration))]
        [DebuggerNonUserCode]
        internal ToastDuration(int _tag)
        {
            this._tag = _tag;
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static ToastDuration AutoDuration
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            [DebuggerNonUserCode]
            get { return _unique_AutoDuration; }
        }

        /// <summary>
        /// Tag test, so any instance with tag 0 qualifies.
        /// </summary>
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsAutoDuration
        {
            [DebuggerNonUserCode]
            get { return Tag == 0; }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static ToastDuration ShortDuration
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
            [DebuggerNonUserCode]
            get { return _unique_ShortDuration; }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsShortDuration
        {
            [DebuggerNonUserCode]
            get { return Tag == 1; }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static ToastDuration LongDuration
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
            [DebuggerNonUserCode]
            get { return _unique_LongDuration; }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsLongDuration
        {
            [DebuggerNonUserCode]
            get { return Tag == 2; }
        }

        /// <summary>
        /// Case number 0-2 read by ordering, hashing and the Is* properties.
        /// </summary>
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int Tag
        {
            [DebuggerNonUserCode]
            get { return _tag; }
        }

        [SpecialName]
        [DebuggerNonUserCode]
        internal object __DebugDisplay()
        {
            return ExtraTopLevelOperators.PrintFormatToString(
                new PrintfFormat<FSharpFunc<ToastDuration, string>, Unit, string, string,
                    ToastDuration>("%+0.8A")).Invoke(this);
        }

        public override string ToString()
        {
            return ExtraTopLevelOperators.PrintFormatToString(
                new PrintfFormat<FSharpFunc<ToastDuration, string>, Unit, string, string, ToastDuration>("%+A"))
                .Invoke(this);
        }

        /// <summary>
        /// Orders by tag, with null first. For example, ShortDuration against LongDuration gives 1
        /// - 2 = -1.
        /// </summary>
        public int CompareTo(ToastDuration obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    int tag = _tag;
                    var i = obj._tag;
                    if (tag == i)
                    {
                        return 0;
                    }

                    return tag - i;
                }

                return 1;
            }

            if (obj != null)
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// The cast throws for a non-ToastDuration object, while null sorts first.
        /// </summary>
        public int CompareTo(object obj)
        {
            return CompareTo((ToastDuration)obj);
        }

        /// <summary>
        /// Toast calls this overload for its Duration field. The comparer is ignored, and obj is
        /// cast before the null test.
        /// </summary>
        public int CompareTo(object obj, IComparer comp)
        {
            var toastDuration = (ToastDuration)obj;
            if (this != null)
            {
                if (obj != null)
                {
                    int tag = _tag;
                    var i = toastDuration._tag;
                    if (tag == i)
                    {
                        return 0;
                    }

                    return tag - i;
                }

                return 1;
            }

            if (obj != null)
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// The hash is the tag, 0-2.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp)
        {
            if (this != null)
            {
                return _tag;
            }

            return 0;
        }

        public sealed override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>
        /// Tag equality, where null never equals an instance.
        /// </summary>
        public bool Equals(ToastDuration obj, IEqualityComparer comp)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    int tag = _tag;
                    var i = obj._tag;
                    return tag == i;
                }

                return false;
            }

            return obj == null;
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            var toastDuration = this;
            if (obj is ToastDuration other)
            {
                return toastDuration.Equals(other, comp);
            }

            return false;
        }

        public bool Equals(ToastDuration obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    int tag = _tag;
                    var i = obj._tag;
                    return tag == i;
                }

                return false;
            }

            return obj == null;
        }

        /// <summary>
        /// Only another ToastDuration with the same tag is equal, matching the hash.
        /// </summary>
        public sealed override bool Equals(object obj)
        {
            if (obj is ToastDuration other)
            {
                return Equals(other);
            }

            return false;
        }
    }

    /// <summary>
    /// One notification: text, icon, location, duration, an open flag and optional credential and
    /// context strings. Only getters are public. New values come from the constructor, Empty, the
    /// New* factories or With. Structural equality, hashing and ordering each cover all seven
    /// fields.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class Toast : IEquatable<Toast>, IStructuralEquatable, IComparable<Toast>, IComparable
        , IStructuralComparable
    {
        /// <summary>
        /// May be null when set through the constructor or a factory. Ordinal comparison, the
        /// null-checked hash and static string.Equals all accept null.
        /// </summary>
        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal string _text;

        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal ToastIcon _icon;

        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal ToastLocation _location;

        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal ToastDuration _duration;

        /// <summary>
        /// Takes part in ordering as 0 or 1, so false sorts before true.
        /// </summary>
        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal bool _open;

        /// <summary>
        /// None is stored as null. Through With an empty string never lands here; through the
        /// constructor it can.
        /// </summary>
        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal FSharpOption<string> _credential;

        /// <summary>
        /// Same representation as _credential, and it is the last field ordering looks at.
        /// </summary>
        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal FSharpOption<string> _context;

        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public string Text
        {
            [DebuggerNonUserCode]
            get { return _text; }
        }

        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public ToastIcon Icon
        {
            [DebuggerNonUserCode]
            get { return _icon; }
        }

        [CompilationMapping(SourceConstructFlags.Field, 2)]
        public ToastLocation Location
        {
            [DebuggerNonUserCode]
            get { return _location; }
        }

        [CompilationMapping(SourceConstructFlags.Field, 3)]
        public ToastDuration Duration
        {
            [DebuggerNonUserCode]
            get { return _duration; }
        }

        [CompilationMapping(SourceConstructFlags.Field, 4)]
        public bool Open
        {
            [DebuggerNonUserCode]
            get { return _open; }
        }

        [CompilationMapping(SourceConstructFlags.Field, 5)]
        public FSharpOption<string> Credential
        {
            [DebuggerNonUserCode]
            get { return _credential; }
        }

        [CompilationMapping(SourceConstructFlags.Field, 6)]
        public FSharpOption<string> Context
        {
            [DebuggerNonUserCode]
            get { return _context; }
        }

        /// <summary>
        /// Stores every argument as given, with no null checks and no NonEmptyOption filtering.
        /// Icon, location and duration must be non-null, because CompareTo, Equals and GetHashCode
        /// call methods on them. The dependency attribute keeps fields and properties for
        /// reflection-based formatting.
        /// </summary>
        [DynamicDependency(
            DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields |
            DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties,
            typeof(Toast))]
        public Toast(string text, ToastIcon icon, ToastLocation location, ToastDuration duration, bool open,
            FSharpOption<string>? credential, FSharpOption<string>? context)
        {
            _text = text;
            _icon = icon;
            _location = location;
            _duration = duration;
            _open = open;
            _credential = credential;
            _context = context;
        }

        /// <summary>
        /// F# structured formatting prints the record with its field names and values.
        /// </summary>
        public override string ToString()
        {
            return ExtraTopLevelOperators.PrintFormatToString(
                new PrintfFormat<FSharpFunc<Toast, string>, Unit, string, string, Toast>("%+A"))
                .Invoke(this);
        }

        /// <summary>
        /// Lexicographic over the fields in declaration order, returning the first non-zero result.
        /// The order is ordinal text, then icon, location and duration tags, then open, credential
        /// and context. For example, texts "a" and "b" stop at the first step with a negative
        /// value. With equal text, InfoIcon against ErrorIcon returns 1 - 4 = -3.
        /// </summary>
        public int CompareTo(Toast obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    // Ordinal, culture-independent comparison: "Z" sorts before "a" because its
                    // code point is lower. The result may be any negative or positive number.
                    int num = string.CompareOrdinal(_text, obj._text);
                    if (num < 0)
                    {
                        return num;
                    }

                    if (num > 0)
                    {
                        return num;
                    }

                    // The case types ignore this comparer, since they compare tags only.
                    IComparer comparer = LanguagePrimitives.GenericComparer;
                    var toastIcon = _icon;
                    ToastIcon obj2 = obj._icon;
                    int num2 = toastIcon.CompareTo(obj2, comparer);
                    if (num2 < 0)
                    {
                        return num2;
                    }

                    if (num2 > 0)
                    {
                        return num2;
                    }

                    comparer = LanguagePrimitives.GenericComparer;
                    var toastLocation = _location;
                    ToastLocation obj3 = obj._location;
                    int num3 = toastLocation.CompareTo(obj3, comparer);
                    if (num3 < 0)
                    {
                        return num3;
                    }

                    if (num3 > 0)
                    {
                        return num3;
                    }

                    comparer = LanguagePrimitives.GenericComparer;
                    var toastDuration = _duration;
                    ToastDuration obj4 = obj._duration;
                    int num4 = toastDuration.CompareTo(obj4, comparer);
                    if (num4 < 0)
                    {
                        return num4;
                    }

                    if (num4 > 0)
                    {
                        return num4;
                    }

                    comparer = LanguagePrimitives.GenericComparer;
                    bool isOpen = _open;
                    bool obj5 = obj._open;
                    // Maps booleans to 0/1, so when earlier fields tie an open toast sorts after a
                    // closed one.
                    int num5 = (isOpen ? 1 : 0) - (obj5 ? 1 : 0);
                    if (num5 < 0)
                    {
                        return num5;
                    }

                    if (num5 > 0)
                    {
                        return num5;
                    }

                    // FSharp.Core generic comparison places None (null) before any Some, and two
                    // Some values compare by their strings.
                    int num6 = LanguagePrimitives.HashCompare
                        .GenericComparisonWithComparerIntrinsic<FSharpOption<string>>(
                            LanguagePrimitives.GenericComparer, _credential, obj._credential);
                    if (num6 < 0)
                    {
                        return num6;
                    }

                    if (num6 > 0)
                    {
                        return num6;
                    }

                    // Context is the final tie-breaker, and its result is returned as is.
                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpOption<string>>(
                        LanguagePrimitives.GenericComparer, _context, obj._context);
                }

                // A null argument sorts before this toast.
                return 1;
            }

            if (obj != null)
            {
                return -1;
            }

            return 0;
        }

        public int CompareTo(object obj)
        {
            return CompareTo((Toast)obj);
        }

        /// <summary>
        /// Same field order, but the given comparer flows into the case types and into the option
        /// comparisons. A custom comparer can therefore change how credential and context order,
        /// while text is always compared ordinally.
        /// </summary>
        public int CompareTo(object obj, IComparer comp)
        {
            // The cast comes before the null check, so a non-Toast object throws
            // InvalidCastException.
            var toast = (Toast)obj;
            if (this != null)
            {
                if (obj != null)
                {
                    int num = string.CompareOrdinal(_text, toast._text);
                    if (num < 0)
                    {
                        return num;
                    }

                    if (num > 0)
                    {
                        return num;
                    }

                    var toastIcon = _icon;
                    ToastIcon obj2 = toast._icon;
                    int num2 = toastIcon.CompareTo(obj2, comp);
                    if (num2 < 0)
                    {
                        return num2;
                    }

                    if (num2 > 0)
                    {
                        return num2;
                    }

                    var toastLocation = _location;
                    ToastLocation obj3 = toast._location;
                    int num3 = toastLocation.CompareTo(obj3, comp);
                    if (num3 < 0)
                    {
                        return num3;
                    }

                    if (num3 > 0)
                    {
                        return num3;
                    }

                    var toastDuration = _duration;
                    ToastDuration obj4 = toast._duration;
                    int num4 = toastDuration.CompareTo(obj4, comp);
                    if (num4 < 0)
                    {
                        return num4;
                    }

                    if (num4 > 0)
                    {
                        return num4;
                    }

                    bool isOpen = _open;
                    bool obj5 = toast._open;
                    // false/true become 0/1, so closed before open.
                    int num5 = (isOpen ? 1 : 0) - (obj5 ? 1 : 0);
                    if (num5 < 0)
                    {
                        return num5;
                    }

                    if (num5 > 0)
                    {
                        return num5;
                    }

                    // The supplied comparer decides how two Some values order.
                    int num6 = LanguagePrimitives.HashCompare
                        .GenericComparisonWithComparerIntrinsic<FSharpOption<string>>(comp, _credential, toast._credential);
                    if (num6 < 0)
                    {
                        return num6;
                    }

                    if (num6 > 0)
                    {
                        return num6;
                    }

                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpOption<string>>(
                        comp, _context, toast._context);
                }

                return 1;
            }

            if (obj != null)
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Folds the fields into an accumulator from last to first: context, credential, open,
        /// duration, location, icon, text. Each step adds the field's hash, the accumulator shifted
        /// left 6 and the accumulator shifted right 2, then a fixed constant. Shift example: an
        /// accumulator of 8 contributes (8 &lt;&lt; 6) + (8 &gt;&gt; 2) = 512 + 2 = 514. Because
        /// earlier results are shifted, swapping two field values usually changes the hash.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp)
        {
            if (this != null)
            {
                // The fold starts from 0 before the first field.
                int num = 0;
                num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, _context) +
                                     ((num << 6) + (num >> 2)));
                num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, _credential) +
                                     ((num << 6) + (num >> 2)));
                // The open flag contributes 1 or 0.
                num = -1640531527 + ((_open ? 1 : 0) + ((num << 6) + (num >> 2)));
                // The case types contribute their tag, so changing a tag changes every Toast hash.
                num = -1640531527 + (_duration.GetHashCode(comp) + ((num << 6) + (num >> 2)));
                num = -1640531527 + (_location.GetHashCode(comp) + ((num << 6) + (num >> 2)));
                num = -1640531527 + (_icon.GetHashCode(comp) + ((num << 6) + (num >> 2)));
                int num2 = -1640531527;
                string text = _text;
                // Null text hashes to 0. String hashes can differ between processes, so these
                // values are only meaningful within one run.
                int num3 = ((text == null) ? 0 : text.GetHashCode());
                num = num2 + (num3 + ((num << 6) + (num >> 2)));
                return num;
            }

            return 0;
        }

        /// <summary>
        /// Uses F#'s generic equality comparer so the result agrees with the comparer-based Equals.
        /// </summary>
        public sealed override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>
        /// Compares fields in declaration order and stops at the first mismatch. Text uses static
        /// string.Equals, which is ordinal and treats two nulls as equal. The options go through
        /// the supplied comparer.
        /// </summary>
        public bool Equals(Toast obj, IEqualityComparer comp)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    if (string.Equals(_text, obj._text))
                    {
                        ToastIcon toastIcon = _icon;
                        ToastIcon obj2 = obj._icon;
                        if (toastIcon.Equals(obj2, comp))
                        {
                            ToastLocation toastLocation = _location;
                            ToastLocation obj3 = obj._location;
                            if (toastLocation.Equals(obj3, comp))
                            {
                                ToastDuration toastDuration = _duration;
                                ToastDuration obj4 = obj._duration;
                                // Duration, open and credential are checked in one condition;
                                // context is compared only when all three match.
                                if (toastDuration.Equals(obj4, comp) && _open == obj._open &&
                                    LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, _credential,
                                        obj._credential))
                                {
                                    return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, _context,
                                        obj._context);
                                }
                                else return false;
                            }
                            else return false;
                        }
                        else return false;
                    }
                    else return false;
                }
                else return false;
            }

            return obj == null;
        }

        /// <summary>
        /// Anything that is not a Toast, null included, is unequal.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp)
        {
            var toast = this;
            if (obj is Toast toast2)
            {
                IEqualityComparer comp2 = comp;
                return toast.Equals(toast2, comp2);
            }

            return false;
        }

        /// <summary>
        /// Builds a new baseline on every read: empty text, NoIcon, AutoLocation, AutoDuration,
        /// closed, and no credential or context. Two reads give separate instances that are still
        /// Equal and hash alike.
        /// </summary>
        public static Toast Empty
        {
            get
            {
                ToastIcon noIcon = ToastIcon.NoIcon;
                ToastLocation autoLocation = ToastLocation.AutoLocation;
                ToastDuration autoDuration = ToastDuration.AutoDuration;
                bool open = false;

                // Null options are None for credential and context.
                return new Toast("", noIcon, autoLocation, autoDuration, open, null, null);
            }
        }

        /// <summary>
        /// Copies every field of Empty except text and icon. msg is stored unchecked, so null or
        /// empty text is accepted. Apart from msg, the four New* factories differ only in icon.
        /// </summary>
        public static Toast NewInfo(string msg)
        {
            var empty = Empty;

            return new Toast(msg, ToastIcon.InfoIcon, empty.Location, empty.Duration, empty.Open, empty.Credential,
                empty.Context);
        }

        /// <summary>
        /// Same as NewInfo but with SuccessIcon.
        /// </summary>
        public static Toast NewSuccess(string msg)
        {
            var empty = Empty;

            return new Toast(msg, ToastIcon.SuccessIcon, empty.Location, empty.Duration, empty.Open,
                empty.Credential, empty.Context);
        }

        /// <summary>
        /// Same as NewInfo but with ErrorIcon.
        /// </summary>
        public static Toast NewError(string msg)
        {
            var empty = Empty;

            return new Toast(msg, ToastIcon.ErrorIcon, empty.Location, empty.Duration, empty.Open, empty.Credential,
                empty.Context);
        }

        /// <summary>
        /// Same as NewInfo but with WarningIcon.
        /// </summary>
        public static Toast NewWarning(string msg)
        {
            var empty = Empty;

            return new Toast(msg, ToastIcon.WarningIcon, empty.Location, empty.Duration, empty.Open, empty.Credential,
                empty.Context);
        }

        /// <summary>
        /// Returns a copy with the supplied fields replaced and leaves this toast unchanged. For
        /// Icon, Text, Open, Location and Duration, an omitted argument (a null option) keeps the
        /// current value. Context and Credential differ: each goes through NonEmptyOption, so
        /// omitting it or passing an empty string gives None. Example: With(Text:
        /// FSharpOption&lt;string&gt;.Some("x")) on a toast whose context is Some("c") returns text
        /// "x" with context None.
        /// </summary>
        public Toast With([OptionalArgument] FSharpOption<ToastIcon> Icon = null, [OptionalArgument] FSharpOption<string> Text = null, [OptionalArgument] FSharpOption<bool> Open = null,
            [OptionalArgument] FSharpOption<string> Context = null, [OptionalArgument] FSharpOption<string> Credential = null,
            [OptionalArgument] FSharpOption<ToastLocation> Location = null, [OptionalArgument] FSharpOption<ToastDuration> Duration = null)
        {
            var i = Icon == null ? _icon : Icon.Value;
            // Text is not filtered, so Some("") replaces the message with an empty string.
            string text = Text == null ? _text : Text.Value;
            bool isOpen = Open == null ? _open : Open.Value;
            // Read only from the arguments, never from _context or _credential, so existing values
            // are not carried over.
            var context = NonEmptyOption(Context);
            var credential = NonEmptyOption(Credential);

            var text2 = text;
            var icon = i;
            ToastLocation location = _location;
            // Location and Duration follow the keep-if-omitted rule.
            var location2 = Location == null ? location : Location.Value;
            ToastDuration duration = _duration;
            var duration2 = Duration == null ? duration : Duration.Value;

            return new Toast(text2, icon, location2, duration2, isOpen, credential, context);
        }

        /// <summary>
        /// Same field order as the comparer overload. The case types use their tag-only Equals, and
        /// the options use F#'s equivalence-relation generic equality, where None equals only None.
        /// </summary>
        public bool Equals(Toast obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    if (string.Equals(_text, obj._text))
                    {
                        var toastIcon = _icon;
                        if (toastIcon.Equals(obj._icon))
                        {
                            var toastLocation = _location;
                            if (toastLocation.Equals(obj._location))
                            {
                                var toastDuration = _duration;
                                if (toastDuration.Equals(obj._duration) && _open == obj._open &&
                                    LanguagePrimitives.HashCompare
                                        .GenericEqualityERIntrinsic<FSharpOption<string>>(_credential, obj._credential))
                                {
                                    return LanguagePrimitives.HashCompare
                                        .GenericEqualityERIntrinsic<FSharpOption<string>>(_context, obj._context);
                                }
                                else return false;
                            }
                            else return false;
                        }
                        else return false;
                    }
                    else return false;
                }
                else return false;
            }

            return obj == null;
        }

        /// <summary>
        /// Matches only Toast arguments and keeps Equals(object) in step with GetHashCode for
        /// hashed collections.
        /// </summary>
        public sealed override bool Equals(object obj)
        {
            if (obj is Toast other)
            {
                return Equals(other);
            }

            return false;
        }
    }
}
