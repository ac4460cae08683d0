/*
 * Holds a list of credentials together with an optional selection, giving them F# record-style
 * structural equality, hashing and formatted printing. The constructor stores both values as
 * given. Equals and GetHashCode reach into each field through F# generic equality. Two states are
 * therefore equal when their arrays hold equal credentials in the same order and their selections
 * match, including both being None.
 */
namespace JalriTro;

using System;
using System.Collections;
using Microsoft.FSharp.Core;

[Serializable]
[CompilationMapping(SourceConstructFlags.RecordType)]
public sealed class CredentialsState : IEquatable<CredentialsState>, IStructuralEquatable
{
    /// <summary>
    /// Stored by reference as passed in, with no copy, so the Credentials getter returns this same
    /// array and later changes to its elements show through this state.
    /// </summary>
    internal QuavaLin.ICredential[] credentialArray;

    /// <summary>
    /// None means no credential is selected; Some wraps the chosen credential together with its
    /// enrollment status.
    /// </summary>
    internal FSharpOption<SelectedCredential> selectedCredential;

    [CompilationMapping(SourceConstructFlags.Field, 0)]
    public QuavaLin.ICredential[] Credentials
    {
        get { return credentialArray; }
    }

    [CompilationMapping(SourceConstructFlags.Field, 1)]
    public FSharpOption<SelectedCredential> Selected
    {
        get { return selectedCredential; }
    }

    public CredentialsState(QuavaLin.ICredential[] credentials, FSharpOption<SelectedCredential> selected)
    {
        credentialArray = credentials;
        selectedCredential = selected;
    }

    public override string ToString()
    {
        // The "%+A" pattern renders the record's fields with F# structured formatting.
        var format = new PrintfFormat<FSharpFunc<CredentialsState, string>, Unit, string, string, CredentialsState>("%+A");
        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<CredentialsState, string>>(format).Invoke(this);
    }

    public int GetHashCode(IEqualityComparer comp)
    {
        int hash = 0;
        // Each step mixes the running hash with one field hash: constant plus field hash plus
        // (hash << 6) + (hash >> 2), wrapping silently on overflow. With hash starting at 0, the
        // first result is just the constant plus the selection's hash. The array is folded in
        // second, so swapping the two steps would change every hash value.
        hash = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, selectedCredential) + ((hash << 6) + (hash >> 2)));
        hash = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, credentialArray) + ((hash << 6) + (hash >> 2)));
        return hash;
    }

    public sealed override int GetHashCode()
    {
        // Uses the F# generic equality comparer so the hash stays consistent with
        // Equals(CredentialsState).
        return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }

    public bool Equals(CredentialsState obj, IEqualityComparer comp)
    {
        // Passes comp down so the caller's comparer governs both the array and the option
        // comparison. A null argument gives false, and the selection is compared only after the
        // arrays match.
        return obj != null
            && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, credentialArray, obj.credentialArray)
            && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, selectedCredential, obj.selectedCredential);
    }

    public bool Equals(object obj, IEqualityComparer comp)
    {
        // An argument of any other type, or null, yields false instead of throwing.
        var other = obj as CredentialsState;
        return other != null && Equals(other, comp);
    }

    public bool Equals(CredentialsState obj)
    {
        return obj != null
            && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(credentialArray, obj.credentialArray)
            && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(selectedCredential, obj.selectedCredential);
    }

    public sealed override bool Equals(object obj)
    {
        var other = obj as CredentialsState;
        return other != null && Equals(other);
    }
}
