/*
 * Defines two immutable F# record types in compiled form: DLEnrollPayload, whose public properties
 * carry JsonProperty names for the enrollment fields, and DL2State, which holds string-keyed
 * PivSecurityKeyData plus an optional identity id and an optional enrollment payload. Each type
 * stores its constructor arguments in internal fields and exposes them through read-only
 * properties. Equality, hashing and, for the payload, ordering are structural. The payload checks
 * its optional pin itself and hands the other fields to EnrollPayloadOps, while DL2State compares
 * and hashes its three fields directly.
 */
using AppStateHolders;
using CoreBridge;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Newtonsoft.Json;
using System;
using System.Collections;

namespace JalriTro;

/// <summary>
/// Payload for the DL2 scheme enrollment.
/// Used for displaying information to provision the device.
/// </summary>
[Serializable]
[CompilationMapping(SourceConstructFlags.RecordType)]
public sealed class DLEnrollPayload : IEquatable<DLEnrollPayload>, IStructuralEquatable, IComparable<DLEnrollPayload>, IComparable, IStructuralComparable
{
    /// <summary>
    /// Backing fields are assigned only in the constructor. The index in each property's
    /// CompilationMapping attribute gives its record position, from the pin at 0 to the correlation
    /// id at 9.
    /// </summary>
    internal FSharpOption<string> PinValue;
    internal string DisplayNameValue;
    internal string TenantIdValue;
    internal string RealmIdValue;
    internal string IssuanceTypeValue;
    internal string UpnValue;
    internal string TargetValue;
    internal string InitiatorIdValue;
    internal string SubjectIdValue;
    internal string CorrelationIdValue;

    [JsonProperty("pin")]
    [CompilationMapping(SourceConstructFlags.Field, 0)]
    public FSharpOption<string> Pin => PinValue;

    [JsonProperty("display_name")]
    [CompilationMapping(SourceConstructFlags.Field, 1)]
    public string DisplayName => DisplayNameValue;

    [JsonProperty("tenant_id")]
    [CompilationMapping(SourceConstructFlags.Field, 2)]
    public string TenantId => TenantIdValue;

    [JsonProperty("realm_id")]
    [CompilationMapping(SourceConstructFlags.Field, 3)]
    public string RealmId => RealmIdValue;

    [JsonProperty("issuance_type")]
    [CompilationMapping(SourceConstructFlags.Field, 4)]
    public string IssuanceType => IssuanceTypeValue;

    [JsonProperty("upn")]
    [CompilationMapping(SourceConstructFlags.Field, 5)]
    public string Upn => UpnValue;

    [JsonProperty("target")]
    [CompilationMapping(SourceConstructFlags.Field, 6)]
    public string Target => TargetValue;

    [JsonProperty("initiator_id")]
    [CompilationMapping(SourceConstructFlags.Field, 7)]
    public string InitiatorId => InitiatorIdValue;

    [JsonProperty("subject_id")]
    [CompilationMapping(SourceConstructFlags.Field, 8)]
    public string SubjectId => SubjectIdValue;

    [JsonProperty("correlation_id")]
    [CompilationMapping(SourceConstructFlags.Field, 9)]
    public string CorrelationId => CorrelationIdValue;

    /// <summary>
    /// Stores all ten arguments as given, with no checks, so null strings or a null pin option are
    /// kept unchanged.
    /// </summary>
    public DLEnrollPayload(
        FSharpOption<string> pin,
        string displayName,
        string tenantId,
        string realmId,
        string issuanceType,
        string upn,
        string target,
        string initiatorId,
        string subjectId,
        string correlationId)
    {
        PinValue = pin;
        DisplayNameValue = displayName;
        TenantIdValue = tenantId;
        RealmIdValue = realmId;
        IssuanceTypeValue = issuanceType;
        UpnValue = upn;
        TargetValue = target;
        InitiatorIdValue = initiatorId;
        SubjectIdValue = subjectId;
        CorrelationIdValue = correlationId;
    }

    public override string ToString()
    {
        // The "%+A" format prints the record structurally with its field names through F# printf.
        var format = new PrintfFormat<FSharpFunc<DLEnrollPayload, string>, Unit, string, string, DLEnrollPayload>("%+A");
        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<DLEnrollPayload, string>>(format).Invoke(this);
    }

    public int CompareTo(DLEnrollPayload obj)
    {
        // A null argument ranks below any instance, so this payload compares as greater.
        if (obj == null)
        {
            return 1;
        }
        // The optional pin is compared first with the default generic comparer, and a negative
        // result decides the order at once. A zero or positive result is passed with both payloads
        // to EnrollPayloadOps.CompareAllFields, which returns the final value.
        int result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(LanguagePrimitives.GenericComparer, PinValue, obj.PinValue);
        if (result < 0)
        {
            return result;
        }
        return EnrollPayloadOps.CompareAllFields(this, obj, result, null);
    }

    public int CompareTo(object obj)
    {
        // The cast throws InvalidCastException for a non-payload object, while null passes through
        // and yields 1.
        return CompareTo((DLEnrollPayload)obj);
    }

    public int CompareTo(object obj, IComparer comp)
    {
        var other = (DLEnrollPayload)obj;
        if (other == null)
        {
            return 1;
        }
        // Follows the same steps as the typed CompareTo, but the pin is compared with the caller's
        // comparer and the rest goes to the ordinal variant of the helper.
        int result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, PinValue, other.PinValue);
        if (result < 0)
        {
            return result;
        }
        return EnrollPayloadOps.CompareAllFieldsOrdinal(this, other, result, null);
    }

    public int GetHashCode(IEqualityComparer comp)
    {
        return EnrollPayloadOps.GetCombinedHash(comp, this, null);
    }

    public override int GetHashCode()
    {
        // Supplies the F# generic equality comparer, so the plain and comparer-based hashes agree.
        return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }

    public bool Equals(DLEnrollPayload obj, IEqualityComparer comp)
    {
        if (obj == null)
        {
            return false;
        }
        // The pin is checked with the supplied comparer first, and EnrollPayloadOps.FieldsEqual
        // decides the rest only when the pins match.
        if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, PinValue, obj.PinValue))
        {
            return EnrollPayloadOps.FieldsEqual(this, obj, null);
        }
        return false;
    }

    public bool Equals(object obj, IEqualityComparer comp)
    {
        // Any other type, or null, is simply unequal rather than an error.
        if (obj is DLEnrollPayload other)
        {
            return Equals(other, comp);
        }
        return false;
    }

    public bool Equals(DLEnrollPayload obj)
    {
        if (obj == null)
        {
            return false;
        }
        // Unlike the comparer overload, the whole check, including the pin, is done by
        // EnrollPayloadOps.AllFieldsEqualWithOptionKey.
        return EnrollPayloadOps.AllFieldsEqualWithOptionKey(this, obj, null);
    }

    public override bool Equals(object obj)
    {
        if (obj is DLEnrollPayload other)
        {
            return Equals(other);
        }
        return false;
    }
}

/// <summary>
/// Represents the state of a DL2 Scheme.
/// </summary>
[Serializable]
[CompilationMapping(SourceConstructFlags.RecordType)]
public sealed class DL2State : IEquatable<DL2State>, IStructuralEquatable
{
    /// <summary>
    /// Key data sits in an immutable F# map indexed by string. Together with the two options below
    /// it forms the whole state, and None in either option means no identity or no enrollment is
    /// recorded.
    /// </summary>
    internal FSharpMap<string, PivSecurityKeyData> KeyEntries;
    internal FSharpOption<string> IdentityIdValue;
    internal FSharpOption<DLEnrollPayload> SchemeEnrollValue;

    [CompilationMapping(SourceConstructFlags.Field, 0)]
    public FSharpMap<string, PivSecurityKeyData> Keys => KeyEntries;

    [CompilationMapping(SourceConstructFlags.Field, 1)]
    public FSharpOption<string> IdentityID => IdentityIdValue;

    [CompilationMapping(SourceConstructFlags.Field, 2)]
    public FSharpOption<DLEnrollPayload> SchemeEnroll => SchemeEnrollValue;

    public DL2State(
        FSharpMap<string, PivSecurityKeyData> keys,
        FSharpOption<string> identityID,
        FSharpOption<DLEnrollPayload> schemeEnroll)
    {
        KeyEntries = keys;
        IdentityIdValue = identityID;
        SchemeEnrollValue = schemeEnroll;
    }

    public override string ToString()
    {
        var format = new PrintfFormat<FSharpFunc<DL2State, string>, Unit, string, string, DL2State>("%+A");
        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<DL2State, string>>(format).Invoke(this);
    }

    public int GetHashCode(IEqualityComparer comp)
    {
        int hash = 0;
        // Fields are mixed in reverse order, enrollment first. Each step adds the constant, the
        // field hash and the previous hash shifted left 6 plus shifted right 2; the right shift is
        // arithmetic, so the sign is kept. Starting from 0, the first step gives -1640531527 +
        // h(enroll), and the next step starts from that value.
        hash = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, SchemeEnrollValue) + ((hash << 6) + (hash >> 2)));
        hash = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, IdentityIdValue) + ((hash << 6) + (hash >> 2)));
        hash = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, KeyEntries) + ((hash << 6) + (hash >> 2)));
        return hash;
    }

    public override int GetHashCode()
    {
        return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }

    public bool Equals(DL2State obj, IEqualityComparer comp)
    {
        if (obj == null)
        {
            return false;
        }
        // Fields are compared in the order keys, identity, enrollment, and the && chain stops at
        // the first mismatch.
        return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, KeyEntries, obj.KeyEntries)
            && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, IdentityIdValue, obj.IdentityIdValue)
            && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, SchemeEnrollValue, obj.SchemeEnrollValue);
    }

    public bool Equals(object obj, IEqualityComparer comp)
    {
        if (obj is DL2State other)
        {
            return Equals(other, comp);
        }
        return false;
    }

    public bool Equals(DL2State obj)
    {
        if (obj == null)
        {
            return false;
        }
        // The ER form of F# generic equality treats a floating NaN as equal to itself, which keeps
        // this Equals reflexive. The comparer overload above leaves that choice to the caller.
        return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(KeyEntries, obj.KeyEntries)
            && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(IdentityIdValue, obj.IdentityIdValue)
            && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(SchemeEnrollValue, obj.SchemeEnrollValue);
    }

    public override bool Equals(object obj)
    {
        if (obj is DL2State other)
        {
            return Equals(other);
        }
        return false;
    }
}
