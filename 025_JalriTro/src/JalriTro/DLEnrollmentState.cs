/*
 * Holds one immutable snapshot of an enrollment flow. It carries optional credential, config and
 * user data, the PIN and fingerprint outcomes, a certificate, a publish state, a cached flag, an
 * error text, warnings and an optional event logger. All values are set once through the
 * constructor and read through properties. A changed state therefore means a new instance.
 * Equality first checks some fields directly, then hands the rest, along with hashing, to
 * ComparisonHelpers, so changes to the fields need matching changes there.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Security;
using AppStateHolders;
using static EltaRio.Basic;
using BIEventClient;
using static KmEnvironment.ServiceMessages;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace JalriTro;

[Serializable]
[CompilationMapping(SourceConstructFlags.RecordType)]
public sealed class DLEnrollmentState : IEquatable<DLEnrollmentState>, IStructuralEquatable
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpOption<DLEnrollCredentialInfo> credentialInfo;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpOption<CoreConfig> coreConfig;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpOption<DLEnrollmentUserState> enrollmentUserState;

    /// <summary>
    /// Option wrapping a Result: None when no outcome is held, Some(Ok) with the PIN as a
    /// SecureString, or Some(Error) with a message.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpOption<FSharpResult<SecureString, string>> pinResult;

    /// <summary>
    /// Same pattern as the PIN: None, Some(Ok) with the enrolled fingerprints, or Some(Error) with
    /// a message.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpOption<FSharpResult<DLEnrolledFingerprints, string>> fingerprintsResult;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpOption<CertInfo> dlCertInfo;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpOption<DLAzurePublishState> azurePublishState;

    /// <summary>
    /// Plain bool rather than an option, so it always has a value.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal bool credentialCachedFlag;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpOption<string> errorMessage;

    /// <summary>
    /// An F# list rather than an option, so having no warnings is expressed by an empty list.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpList<string> warningList;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpOption<IEventLogger> eventLoggerRef;

    [CompilationMapping(SourceConstructFlags.Field, 0)]
    public FSharpOption<DLEnrollCredentialInfo> Credential
    {
        [DebuggerNonUserCode]
        get
        {
            return credentialInfo;
        }
    }

    [CompilationMapping(SourceConstructFlags.Field, 1)]
    public FSharpOption<CoreConfig> Config
    {
        [DebuggerNonUserCode]
        get
        {
            return coreConfig;
        }
    }

    [CompilationMapping(SourceConstructFlags.Field, 2)]
    public FSharpOption<DLEnrollmentUserState> EnrollmentUser
    {
        [DebuggerNonUserCode]
        get
        {
            return enrollmentUserState;
        }
    }

    [CompilationMapping(SourceConstructFlags.Field, 3)]
    public FSharpOption<FSharpResult<SecureString, string>> PIN
    {
        [DebuggerNonUserCode]
        get
        {
            return pinResult;
        }
    }

    [CompilationMapping(SourceConstructFlags.Field, 4)]
    public FSharpOption<FSharpResult<DLEnrolledFingerprints, string>> Fingerprints
    {
        [DebuggerNonUserCode]
        get
        {
            return fingerprintsResult;
        }
    }

    [CompilationMapping(SourceConstructFlags.Field, 5)]
    public FSharpOption<CertInfo> DLCert
    {
        [DebuggerNonUserCode]
        get
        {
            return dlCertInfo;
        }
    }

    [CompilationMapping(SourceConstructFlags.Field, 6)]
    public FSharpOption<DLAzurePublishState> AzurePublish
    {
        [DebuggerNonUserCode]
        get
        {
            return azurePublishState;
        }
    }

    [CompilationMapping(SourceConstructFlags.Field, 7)]
    public bool CredentialCached
    {
        [DebuggerNonUserCode]
        get
        {
            return credentialCachedFlag;
        }
    }

    [CompilationMapping(SourceConstructFlags.Field, 8)]
    public FSharpOption<string> Error
    {
        [DebuggerNonUserCode]
        get
        {
            return errorMessage;
        }
    }

    [CompilationMapping(SourceConstructFlags.Field, 9)]
    public FSharpList<string> Warnings
    {
        [DebuggerNonUserCode]
        get
        {
            return warningList;
        }
    }

    [CompilationMapping(SourceConstructFlags.Field, 10)]
    public FSharpOption<IEventLogger> EventLogger
    {
        [DebuggerNonUserCode]
        get
        {
            return eventLoggerRef;
        }
    }

    /// <summary>
    /// Stores each argument as given, with no checks. A null passed where an option or list is
    /// expected is kept unchanged.
    /// </summary>
    [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLEnrollmentState))]
    public DLEnrollmentState(FSharpOption<DLEnrollCredentialInfo> credential, FSharpOption<CoreConfig> config, FSharpOption<DLEnrollmentUserState> enrollmentUser, FSharpOption<FSharpResult<SecureString, string>> pIN, FSharpOption<FSharpResult<DLEnrolledFingerprints, string>> fingerprints, FSharpOption<CertInfo> dLCert, FSharpOption<DLAzurePublishState> azurePublish, bool credentialCached, FSharpOption<string> error, FSharpList<string> warnings, FSharpOption<IEventLogger> eventLogger)
    {
        credentialInfo = credential;
        coreConfig = config;
        enrollmentUserState = enrollmentUser;
        pinResult = pIN;
        fingerprintsResult = fingerprints;
        dlCertInfo = dLCert;
        azurePublishState = azurePublish;
        credentialCachedFlag = credentialCached;
        errorMessage = error;
        warningList = warnings;
        eventLoggerRef = eventLogger;
    }

    public override string ToString()
    {
        // Prints every field with F# structured formatting, and warnings are printed as list
        // elements.
        return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<DLEnrollmentState, string>, Unit, string, string, DLEnrollmentState>("%+A")).Invoke(this);
    }

    /// <summary>
    /// The hash comes entirely from ComparisonHelpers.GetEnrollmentStateHash, using the comparer
    /// given here. A null third argument is passed on.
    /// </summary>
    public int GetHashCode(IEqualityComparer comp)
    {
        if (this != null)
        {
            return ComparisonHelpers.GetEnrollmentStateHash(comp, this, null);
        }

        return 0;
    }

    /// <summary>
    /// Uses the F# generic equality comparer, so hashing follows the same rules as the
    /// comparer-based Equals.
    /// </summary>
    public sealed override int GetHashCode()
    {
        return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }

    /// <summary>
    /// Checks credential, config and user state in that order with the given comparer, stopping at
    /// the first mismatch. If all three match, ComparisonHelpers.EnrollmentStatesEqualWithComparer
    /// decides on the remaining fields. A null argument gives false.
    /// </summary>
    public bool Equals(DLEnrollmentState obj, IEqualityComparer comp)
    {
        if (this != null)
        {
            if (obj != null)
            {
                if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, credentialInfo, obj.credentialInfo))
                {
                    if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, coreConfig, obj.coreConfig))
                    {
                        if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, enrollmentUserState, obj.enrollmentUserState))
                        {
                            return ComparisonHelpers.EnrollmentStatesEqualWithComparer(this, obj, comp, null);
                        }

                        return false;
                    }

                    return false;
                }

                return false;
            }

            return false;
        }

        return obj is null;
    }

    /// <summary>
    /// An argument that is not a DLEnrollmentState, including null, gives false without calling the
    /// helper.
    /// </summary>
    public bool Equals(object obj, IEqualityComparer comp)
    {
        if (obj is DLEnrollmentState dLEnrollmentState)
        {
            return Equals(dLEnrollmentState, comp);
        }

        return false;
    }

    /// <summary>
    /// Only the credential is checked here, with F# equivalence-relation equality, before
    /// ComparisonHelpers.AreEnrollmentStatesEqual. So config and user state are covered only by
    /// that helper on this path, unlike the comparer overload.
    /// </summary>
    public bool Equals(DLEnrollmentState obj)
    {
        if (this != null)
        {
            if (obj != null)
            {
                if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(credentialInfo, obj.credentialInfo))
                {
                    return ComparisonHelpers.AreEnrollmentStatesEqual(this, obj, null);
                }

                return false;
            }

            return false;
        }

        return obj is null;
    }

    /// <summary>
    /// Sealed so that object equality always goes through the typed Equals, keeping it in step with
    /// GetHashCode.
    /// </summary>
    public sealed override bool Equals(object obj)
    {
        if (obj is DLEnrollmentState dLEnrollmentState)
        {
            return Equals(dLEnrollmentState);
        }

        return false;
    }
}
