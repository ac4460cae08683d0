using System;
using System.Collections;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Microsoft.FSharp.Core;

namespace JalriTro;

/// <summary>
/// Top-level module state: an optional current mode plus one sub-state per mode. All three
/// sub-states are kept even when the mode points at only one of them.
/// </summary>
[Serializable]
[CompilationMapping(SourceConstructFlags.RecordType)]
public sealed class DLState : IEquatable<DLState>, IStructuralEquatable
{
    [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpOption<DLMode> mode;

    /// <summary>
    /// The sub-state fields are dereferenced without a null check in hashing and equality, so
    /// constructing a DLState with a null sub-state makes those calls throw NullReferenceException.
    /// </summary>
    [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal DLEnrollmentState enrollState;

    [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal DLEditSettingsState editState;

    [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal DLUnenrollState unenrollState;

    [CompilationMapping(SourceConstructFlags.Field, 0)]
    public FSharpOption<DLMode> Mode => mode;

    [CompilationMapping(SourceConstructFlags.Field, 1)]
    public DLEnrollmentState EnrollState => enrollState;

    [CompilationMapping(SourceConstructFlags.Field, 2)]
    public DLEditSettingsState EditState => editState;

    [CompilationMapping(SourceConstructFlags.Field, 3)]
    public DLUnenrollState UnenrollState => unenrollState;

    /// <summary>
    /// Stores the arguments as given; nothing checks that the mode matches which sub-state is in
    /// use.
    /// </summary>
    [DynamicDependency(DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties | DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields, typeof(DLState))]
    public DLState(FSharpOption<DLMode> mode, DLEnrollmentState enrollState, DLEditSettingsState editState, DLUnenrollState unenrollState)
    {
        this.mode = mode;
        this.enrollState = enrollState;
        this.editState = editState;
        this.unenrollState = unenrollState;
    }

    public override string ToString()
    {
        return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<DLState, string>, Unit, string, string, DLState>("%+A")).Invoke(this);
    }

    /// <summary>
    /// Mixes the sub-state hashes in reverse field order with the same golden-ratio step as the
    /// records above, ending with the mode. The first step starts from num 0, so it is the constant
    /// plus the unenroll hash. Overflow wraps.
    /// </summary>
    public int GetHashCode(IEqualityComparer comp)
    {
        if (this == null)
        {
            return 0;
        }
        int num = 0;
        // Calls the comparer overload on each sub-state directly, so that sub-state's own field
        // mixing feeds into this hash.
        num = -1640531527 + (unenrollState.GetHashCode(comp) + ((num << 6) + (num >> 2)));
        num = -1640531527 + (editState.GetHashCode(comp) + ((num << 6) + (num >> 2)));
        num = -1640531527 + (enrollState.GetHashCode(comp) + ((num << 6) + (num >> 2)));
        num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<DLMode>>(comp, mode) + ((num << 6) + (num >> 2)));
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
        return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }

    /// <summary>
    /// Checks the mode first, then each sub-state with the same comparer, and stops at the first
    /// difference.
    /// </summary>
    public bool Equals(DLState obj, IEqualityComparer comp)
    {
        if (this == null)
        {
            return obj == null;
        }
        if (obj != null)
        {
            if (!LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<DLMode>>(comp, mode, obj.mode))
            {
                return false;
            }
            if (!enrollState.Equals(obj.enrollState, comp))
            {
                return false;
            }
            if (!editState.Equals(obj.editState, comp))
            {
                return false;
            }
            if (!unenrollState.Equals(obj.unenrollState, comp))
            {
                return false;
            }
            return true;
        }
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
        return obj is DLState other && Equals(other, comp);
    }

    /// <summary>
    /// ER-equality version. It delegates to each sub-state's IEquatable Equals, so the comparison
    /// semantics stay aligned with that sub-state's own rules.
    /// </summary>
    public bool Equals(DLState obj)
    {
        if (this == null)
        {
            return obj == null;
        }
        if (obj != null)
        {
            if (!LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpOption<DLMode>>(mode, obj.mode))
            {
                return false;
            }
            if (!enrollState.Equals(obj.enrollState))
            {
                return false;
            }
            if (!editState.Equals(obj.editState))
            {
                return false;
            }
            if (!unenrollState.Equals(obj.unenrollState))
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
        return obj is DLState other && Equals(other);
    }
}
