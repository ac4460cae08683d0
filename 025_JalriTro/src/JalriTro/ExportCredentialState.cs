/*
 * Holds one immutable snapshot of an export credential: a mode, a V3 status and optional id, URL,
 * token and error values, set once by the constructor and read through get-only properties.
 * Equality, hashing, ordering and text formatting all work over the same six fields, in the same
 * declared order. Equal instances therefore hash alike and compare as zero, so instances can serve
 * as dictionary keys or sorted-set members. Each interface method has a plain form using the F#
 * generic comparer or equality and a form taking an explicit comparer.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Microsoft.FSharp.Core;

namespace JalriTro;

/// <summary>
/// The fields are internal, so only code in this assembly can reach them; outside it the six values
/// are fixed once built.
/// </summary>
[Serializable]
[CompilationMapping(SourceConstructFlags.RecordType)]
public sealed class ExportCredentialState : IEquatable<ExportCredentialState>, IStructuralEquatable,
    IComparable<ExportCredentialState>, IComparable, IStructuralComparable
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal ExportCredentialMode mode;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal ExportV3Status statusV3;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpOption<string> id;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpOption<string> url;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpOption<string> token;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpOption<ErrorType> error;

    /// <summary>
    /// Stores the arguments as given with no checks; an absent option arrives as F# None, which is
    /// a null reference, so the Id, Url, Token and Error properties can return null.
    /// </summary>
    [DynamicDependency(
        DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields |
        DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties,
        typeof(ExportCredentialState))]
    public ExportCredentialState(ExportCredentialMode mode, ExportV3Status statusV3, FSharpOption<string> id,
        FSharpOption<string> url, FSharpOption<string> token, FSharpOption<ErrorType> error)
    {
        this.mode = mode;
        this.statusV3 = statusV3;
        this.id = id;
        this.url = url;
        this.token = token;
        this.error = error;
    }

    /// <summary>
    /// The index in each mapping attribute (0 to 5) gives the field order that ToString, CompareTo,
    /// Equals and GetHashCode all follow.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Field, 0)]
    public ExportCredentialMode Mode
    {
        [DebuggerNonUserCode] get => mode;
    }

    [CompilationMapping(SourceConstructFlags.Field, 1)]
    public ExportV3Status StatusV3
    {
        [DebuggerNonUserCode] get => statusV3;
    }

    [CompilationMapping(SourceConstructFlags.Field, 2)]
    public FSharpOption<string> Id
    {
        [DebuggerNonUserCode] get => id;
    }

    [CompilationMapping(SourceConstructFlags.Field, 3)]
    public FSharpOption<string> Url
    {
        [DebuggerNonUserCode] get => url;
    }

    [CompilationMapping(SourceConstructFlags.Field, 4)]
    public FSharpOption<string> Token
    {
        [DebuggerNonUserCode] get => token;
    }

    [CompilationMapping(SourceConstructFlags.Field, 5)]
    public FSharpOption<ErrorType> Error
    {
        [DebuggerNonUserCode] get => error;
    }

    /// <summary>
    /// The %+A format prints every field by name, the Token value included, through the F#
    /// structured printer.
    /// </summary>
    public override string ToString() => ExtraTopLevelOperators.PrintFormatToString(
        new PrintfFormat<FSharpFunc<ExportCredentialState, string>, Unit, string, string,
            ExportCredentialState>("%+A")).Invoke(this);

    /// <summary>
    /// Orders lexicographically by Mode, StatusV3, Id, Url, Token and then Error, returning the
    /// first non-zero result. For example, when the modes are equal but StatusV3 differs, that
    /// difference decides the result and Id is never read.
    /// </summary>
    public int CompareTo(ExportCredentialState obj)
    {
        if (this != null)
        {
            if (obj != null)
            {
                IComparer gcomp = LanguagePrimitives.GenericComparer;
                int num = Mode.CompareTo(obj.Mode, gcomp);

                if (num < 0)
                    return num;
                if (num > 0)
                    return num;

                gcomp = LanguagePrimitives.GenericComparer;
                num = StatusV3.CompareTo(obj.StatusV3, gcomp);
                if (num < 0)
                    return num;
                if (num > 0)
                    return num;

                // F# generic comparison ranks None before Some, so a None Id against Some "a"
                // gives a negative result, and two Some values compare by their strings.
                num = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(
                    LanguagePrimitives.GenericComparer, Id, obj.Id);

                if (num < 0)
                    return num;
                if (num > 0)
                    return num;

                num = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(
                    LanguagePrimitives.GenericComparer, Url, obj.Url);

                if (num < 0)
                    return num;
                if (num > 0)
                    return num;

                num = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(
                    LanguagePrimitives.GenericComparer, Token, obj.Token);

                if (num < 0)
                    return num;
                if (num > 0)
                    return num;

                num = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(
                    LanguagePrimitives.GenericComparer, Error, obj.Error);

                if (num < 0)
                    return num;
                if (num > 0)
                    return num;
                return 0;
            }

            // A non-null instance sorts after a null argument.
            return 1;
        }

        return obj == null ? 0 : -1;
    }

    /// <summary>
    /// The cast throws InvalidCastException for an object of another type. A null argument casts
    /// cleanly and yields 1.
    /// </summary>
    public int CompareTo(object obj)
    {
        var other = (ExportCredentialState)obj;
        return CompareTo(other);
    }

    /// <summary>
    /// Follows the same field order as the typed overload, but every field uses the given comparer
    /// instead of the generic one. An argument of another type throws on the cast.
    /// </summary>
    public int CompareTo(object obj, IComparer comp)
    {
        var exportCredentialState = (ExportCredentialState)obj;
        if (this != null)
        {
            if ((ExportCredentialState)obj != null)
            {
                var num = Mode.CompareTo(exportCredentialState.Mode, comp);

                if (num < 0)
                    return num;
                if (num > 0)
                    return num;

                num = StatusV3.CompareTo(exportCredentialState.StatusV3, comp);
                if (num < 0)
                    return num;
                if (num > 0)
                    return num;

                num = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, Id,
                    exportCredentialState.Id);

                if (num < 0)
                    return num;
                if (num > 0)
                    return num;

                num = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, Url,
                    exportCredentialState.Url);

                if (num < 0)
                    return num;
                if (num > 0)
                    return num;

                num = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, Token,
                    exportCredentialState.Token);

                if (num < 0)
                    return num;
                if (num > 0)
                    return num;

                num = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, Error,
                    exportCredentialState.Error);

                if (num < 0)
                    return num;
                if (num > 0)
                    return num;
                return 0;
            }

            return 1;
        }

        return (ExportCredentialState)obj == null ? 0 : -1;
    }

    /// <summary>
    /// Folds the fields in reverse order, from Error back to Mode. Each step adds a fixed constant,
    /// the field hash and the previous value shifted left by 6 and right by 2. Because earlier
    /// results keep being shifted, swapping two field values usually changes the hash. It reads the
    /// same fields as Equals, so equal instances hash alike.
    /// </summary>
    public int GetHashCode(IEqualityComparer comp)
    {
        if (this != null)
        {
            var num = 0;
            // Starting from 0, the shift terms are 0 on this first step, so the result is just the
            // constant plus the hash of Error.
            num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, Error) +
                                 ((num << 6) + (num >> 2)));
            num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, Token) +
                                 ((num << 6) + (num >> 2)));
            num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, Url) +
                                 ((num << 6) + (num >> 2)));
            num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, Id) +
                                 ((num << 6) + (num >> 2)));
            // Uses the same comparer for StatusV3 and Mode, so hashing stays consistent with
            // Equals(ExportCredentialState, IEqualityComparer).
            num = -1640531527 + (StatusV3.GetHashCode(comp) + ((num << 6) + (num >> 2)));
            num = -1640531527 + (Mode.GetHashCode(comp) + ((num << 6) + (num >> 2)));
            return num;
        }

        return 0;
    }

    /// <summary>
    /// Uses the F# generic equality comparer, which matches the field tests in
    /// Equals(ExportCredentialState).
    /// </summary>
    public sealed override int GetHashCode()
    {
        return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }

    /// <summary>
    /// The &amp;&amp; chain stops at the first field that differs, so later fields are only
    /// compared when all earlier ones match.
    /// </summary>
    public bool Equals(ExportCredentialState obj, IEqualityComparer comp)
    {
        if (this != null)
        {
            if (obj != null)
                return Mode.Equals(obj.Mode, comp) && StatusV3.Equals(obj.StatusV3, comp) &&
                       LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, Id, obj.Id) &&
                       LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, Url, obj.Url) &&
                       LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, Token, obj.Token) &&
                       LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, Error, obj.Error);

            return false;
        }

        return obj == null;
    }

    public bool Equals(object obj, IEqualityComparer comp)
    {
        // Returns false for null or any other type instead of throwing, unlike CompareTo(object).
        if (obj is ExportCredentialState objB)
            return Equals(objB, comp);
        return false;
    }

    /// <summary>
    /// Compares fields with F# equivalence-relation equality, so two None options count as equal,
    /// and so do two Some values holding equal strings.
    /// </summary>
    public bool Equals(ExportCredentialState obj)
    {
        if (this != null)
        {
            if (obj != null)
                return Mode.Equals(obj.Mode) && StatusV3.Equals(obj.StatusV3) &&
                       LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(Id, obj.Id) &&
                       LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(Url, obj.Url) &&
                       LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(Token, obj.Token) &&
                       LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(Error, obj.Error);

            return false;
        }

        return obj == null;
    }

    /// <summary>
    /// Sealed together with GetHashCode so that subclass overrides cannot break the rule that equal
    /// instances must hash alike.
    /// </summary>
    public sealed override bool Equals(object obj)
    {
        if (obj is ExportCredentialState objB) return Equals(objB);
        return false;
    }
}
