/*
 * Holds the settings-editing state as an immutable F# record of seven fields. Most fields are
 * wrapped in FSharpOption, and the PIN and the enrolled fingerprints are each carried as a
 * success-or-error result with an error string. The constructor sets every field once and only
 * getters are exposed, so a change means building a new instance. Equality and hashing are
 * structural over all seven fields and must stay in step: a field added to one must also be added
 * to the other, or equal instances could hash differently.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Security;
using Microsoft.FSharp.Core;
using static EltaRio.Basic;

namespace JalriTro;

/// <summary>
/// The record mapping lets F# code treat this type as a record, and IStructuralEquatable lets F#
/// generic equality and hashing pass a comparer down into the fields.
/// </summary>
[Serializable]
[CompilationMapping(SourceConstructFlags.RecordType)]
public sealed class DLEditSettingsState : IEquatable<DLEditSettingsState>, IStructuralEquatable
{
    /// <summary>
    /// Backing fields are internal and hidden from debugger views, and the public properties below
    /// are the only public read paths.
    /// </summary>
    [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpOption<string> handle;

    [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpOption<CoreConfig> config;

    [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpOption<DLEditMode> editMode;

    [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpOption<bool> pinVerified;

    /// <summary>
    /// Takes one of three shapes: None, Some wrapping Ok with a SecureString, or Some wrapping
    /// Error with a message string.
    /// </summary>
    [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpOption<FSharpResult<SecureString, string>> pin;

    /// <summary>
    /// The only field not wrapped in an option, so it always has a value and is compared with plain
    /// integer equality.
    /// </summary>
    [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal int fingerprintReaderCount;

    [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpOption<FSharpResult<DLEnrolledFingerprints, string>> fingerprints;

    /// <summary>
    /// The Field index in each mapping gives the declared field order, 0 to 6, which matches the
    /// constructor's parameter order.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Field, 0)]
    public FSharpOption<string> Handle => handle;

    [CompilationMapping(SourceConstructFlags.Field, 1)]
    public FSharpOption<CoreConfig> Config => config;

    [CompilationMapping(SourceConstructFlags.Field, 2)]
    public FSharpOption<DLEditMode> EditMode => editMode;

    [CompilationMapping(SourceConstructFlags.Field, 3)]
    public FSharpOption<bool> PINVerified => pinVerified;

    [CompilationMapping(SourceConstructFlags.Field, 4)]
    public FSharpOption<FSharpResult<SecureString, string>> PIN => pin;

    [CompilationMapping(SourceConstructFlags.Field, 5)]
    public int FingerprintReaderCount => fingerprintReaderCount;

    [CompilationMapping(SourceConstructFlags.Field, 6)]
    public FSharpOption<FSharpResult<DLEnrolledFingerprints, string>> Fingerprints => fingerprints;

    /// <summary>
    /// Keeps all fields and properties of this type from being trimmed, since the %A formatting in
    /// ToString reads them by reflection.
    /// </summary>
    [DynamicDependency(DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties | DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields, typeof(DLEditSettingsState))]
    public DLEditSettingsState(FSharpOption<string> handle, FSharpOption<CoreConfig> config, FSharpOption<DLEditMode> editMode, FSharpOption<bool> pINVerified, FSharpOption<FSharpResult<SecureString, string>> pIN, int fingerprintReaderCount, FSharpOption<FSharpResult<DLEnrolledFingerprints, string>> fingerprints)
    {
        // Stores each argument as given with no checks; a null option argument is the None case in
        // F# terms.
        this.handle = handle;
        this.config = config;
        this.editMode = editMode;
        this.pinVerified = pINVerified;
        this.pin = pIN;
        this.fingerprintReaderCount = fingerprintReaderCount;
        this.fingerprints = fingerprints;
    }

    public override string ToString()
    {
        // %+A prints the record with its field names and values, nesting into the options and
        // results it holds.
        return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<DLEditSettingsState, string>, Unit, string, string, DLEditSettingsState>("%+A")).Invoke(this);
    }

    public int GetHashCode(IEqualityComparer comp)
    {
        // A null receiver hashes to 0, which matches Equals, where null equals only null.
        if (this == null)
        {
            return 0;
        }
        // Fields are folded in reverse declaration order, fingerprints first and handle last. Each
        // step adds the field hash, the running value shifted left 6, the running value shifted
        // right 2, and a fixed constant, and int overflow wraps. For example, with a running value
        // of 4 when the count is mixed in, the step gives the constant plus the count plus 257
        // (256 from 4<<6 and 1 from 4>>2).
        int num = 0;
        // With num still 0 the shift terms vanish, so this step is just the constant plus the
        // fingerprints hash.
        num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>>(comp, fingerprints) + ((num << 6) + (num >> 2)));
        // The count is an int and is added directly as its own hash.
        num = -1640531527 + (fingerprintReaderCount + ((num << 6) + (num >> 2)));
        num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<FSharpResult<SecureString, string>>>(comp, pin) + ((num << 6) + (num >> 2)));
        num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<bool>>(comp, pinVerified) + ((num << 6) + (num >> 2)));
        num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<DLEditMode>>(comp, editMode) + ((num << 6) + (num >> 2)));
        num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<CoreConfig>>(comp, config) + ((num << 6) + (num >> 2)));
        num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<string>>(comp, handle) + ((num << 6) + (num >> 2)));
        return num;
    }

    /// <summary>
    /// Returns the hashcode for this instance.
    /// </summary>
    /// <returns>
    /// A 32-bit signed integer that is the hash code for this instance.
    /// </returns>
    public sealed override int GetHashCode()
    {
        // Hashes every field with F#'s generic equality comparer, so the result matches what F#
        // generic hashing gives for this record.
        return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }

    /// <summary>
    /// Compares field by field in declaration order through the supplied comparer and stops at the
    /// first difference; it returns true only when all seven fields match.
    /// </summary>
    public bool Equals(DLEditSettingsState obj, IEqualityComparer comp)
    {
        if (this == null)
        {
            return obj == null;
        }
        if (obj != null)
        {
            if (!LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<string>>(comp, handle, obj.handle))
            {
                return false;
            }
            if (!LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<CoreConfig>>(comp, config, obj.config))
            {
                return false;
            }
            if (!LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<DLEditMode>>(comp, editMode, obj.editMode))
            {
                return false;
            }
            if (!LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<bool>>(comp, pinVerified, obj.pinVerified))
            {
                return false;
            }
            if (!LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<FSharpResult<SecureString, string>>>(comp, pin, obj.pin))
            {
                return false;
            }
            // The count is a plain int, so it is compared directly rather than through the
            // comparer.
            if (!(fingerprintReaderCount == obj.fingerprintReaderCount))
            {
                return false;
            }
            if (!LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>>(comp, fingerprints, obj.fingerprints))
            {
                return false;
            }
            return true;
        }
        // A non-null instance never equals null.
        return false;
    }

    /// <summary>
    /// Determines whether the specified object <paramref name="obj"/> is structurally equal to the current object.
    /// </summary>
    /// <param name="obj">The object to compare with the current object.</param>
    /// <param name="comp">The <see cref="IEqualityComparer"/> used to determine equality.</param>
    /// <returns>
    /// <see langword="true" /> if it is structurally equal; otherwise, <see langword="false" />.
    /// </returns>
    public bool Equals(object obj, IEqualityComparer comp)
    {
        // An argument of another type, or null, gives false rather than throwing.
        return obj is DLEditSettingsState other && Equals(other, comp);
    }

    /// <summary>
    /// Uses the same field order and early exit as the comparer overload, but each field goes
    /// through the ER form of F# generic equality instead of a passed comparer.
    /// </summary>
    public bool Equals(DLEditSettingsState obj)
    {
        if (this == null)
        {
            return obj == null;
        }
        if (obj != null)
        {
            if (!LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpOption<string>>(handle, obj.handle))
            {
                return false;
            }
            if (!LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpOption<CoreConfig>>(config, obj.config))
            {
                return false;
            }
            if (!LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpOption<DLEditMode>>(editMode, obj.editMode))
            {
                return false;
            }
            if (!LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpOption<bool>>(pinVerified, obj.pinVerified))
            {
                return false;
            }
            if (!LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpOption<FSharpResult<SecureString, string>>>(pin, obj.pin))
            {
                return false;
            }
            if (!(fingerprintReaderCount == obj.fingerprintReaderCount))
            {
                return false;
            }
            if (!LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>>(fingerprints, obj.fingerprints))
            {
                return false;
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// Determines whether the specified object is equal to the current object.
    /// </summary>
    /// <param name="obj">The object to compare with the current object.</param>
    /// <returns>
    /// <see langword="true" /> if the specified object is equal to the current object; otherwise, <see langword="false" />.
    /// </returns>
    public sealed override bool Equals(object obj)
    {
        // Type-tests the argument and then defers to the typed Equals, so object-based callers
        // such as hash-based collections get the same structural result.
        return obj is DLEditSettingsState other && Equals(other);
    }
}
