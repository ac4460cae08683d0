/*
 * Pairs one chosen credential with its optional enrollment status; this is the value a
 * CredentialsState wraps in Some when a selection exists. Like that type, it provides F#
 * record-style structural equality, hashing and "%+A" printing. Two selections are equal when
 * their credentials are equal under F# generic equality and their enrollment options match, with
 * None matching only None.
 */
namespace JalriTro;

using System;
using System.Collections;
using Microsoft.FSharp.Core;

[Serializable]
[CompilationMapping(SourceConstructFlags.RecordType)]
public sealed class SelectedCredential : IEquatable<SelectedCredential>, IStructuralEquatable
{
    /// <summary>
    /// Held by reference and compared through F# generic equality, which defers to the credential
    /// object's own equality.
    /// </summary>
    internal QuavaLin.ICredential chosenCredential;

    /// <summary>
    /// Enrollment values wrapped in Some compare by tag, so two options holding the same case are
    /// equal.
    /// </summary>
    internal FSharpOption<EnrollmentStatus> enrollmentState;

    [CompilationMapping(SourceConstructFlags.Field, 0)]
    public QuavaLin.ICredential Credential
    {
        get { return chosenCredential; }
    }

    [CompilationMapping(SourceConstructFlags.Field, 1)]
    public FSharpOption<EnrollmentStatus> Enrollment
    {
        get { return enrollmentState; }
    }

    public SelectedCredential(QuavaLin.ICredential credential, FSharpOption<EnrollmentStatus> enrollment)
    {
        chosenCredential = credential;
        enrollmentState = enrollment;
    }

    public override string ToString()
    {
        var format = new PrintfFormat<FSharpFunc<SelectedCredential, string>, Unit, string, string, SelectedCredential>("%+A");
        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<SelectedCredential, string>>(format).Invoke(this);
    }

    public int GetHashCode(IEqualityComparer comp)
    {
        int hash = 0;
        // Uses the same mixing as CredentialsState. Because hash starts at 0, the first step gives
        // the constant plus the enrollment hash, and the credential's hash is folded in after it.
        hash = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, enrollmentState) + ((hash << 6) + (hash >> 2)));
        hash = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, chosenCredential) + ((hash << 6) + (hash >> 2)));
        return hash;
    }

    public sealed override int GetHashCode()
    {
        // Uses the F# generic equality comparer so the hash agrees with
        // Equals(SelectedCredential).
        return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }

    public bool Equals(SelectedCredential obj, IEqualityComparer comp)
    {
        // Short-circuits: a null argument gives false, and the enrollment is compared only once
        // the credentials match, both under the supplied comparer.
        return obj != null
            && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, chosenCredential, obj.chosenCredential)
            && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, enrollmentState, obj.enrollmentState);
    }

    public bool Equals(object obj, IEqualityComparer comp)
    {
        var other = obj as SelectedCredential;
        return other != null && Equals(other, comp);
    }

    public bool Equals(SelectedCredential obj)
    {
        // Uses F# generic equality without a supplied comparer; this is the path the parameterless
        // GetHashCode is meant to agree with.
        return obj != null
            && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(chosenCredential, obj.chosenCredential)
            && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(enrollmentState, obj.enrollmentState);
    }

    public sealed override bool Equals(object obj)
    {
        // An argument of any other type, or null, yields false instead of throwing.
        var other = obj as SelectedCredential;
        return other != null && Equals(other);
    }
}
