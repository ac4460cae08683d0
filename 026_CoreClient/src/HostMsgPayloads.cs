using System;
using System.Collections;
using Microsoft.FSharp.Core;

namespace CoreClient
{
    public static partial class HostMsg
    {
        /// <summary>
        /// Base of the payload records below: F#-style structural equality and hashing from the
        /// record's fields, ordering by their printed form.
        /// </summary>
        [Serializable]
        public abstract record PayloadRecord : IStructuralEquatable, IStructuralComparable, IComparable
        {
            /// <summary>
            /// The comparer argument is not used. Equality is the record's own field-by-field
            /// Equals, so a structural comparer passed in by a caller, such as the one UrlResponse
            /// forwards, has no effect on these payloads.
            /// </summary>
            public bool Equals(object other, IEqualityComparer comp) => Equals(other);
            /// <summary>
            /// This also ignores the comparer and returns the record's field-based hash, which
            /// keeps it in step with the Equals above.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp) => GetHashCode();
            /// <summary>
            /// Orders by an ordinal comparison of the printed forms, so the type name decides
            /// first: "Registration { ..." sorts before "SelfIssue { ..." because 'R' is below 'S'.
            /// Within one type the fields compare as text, so a field printed as "10" sorts before
            /// one printed as "9". A null argument sorts first, giving a positive result.
            /// </summary>
            public int CompareTo(object other) => string.CompareOrdinal(ToString(), other?.ToString());
            /// <summary>
            /// The comparer is dropped here too, so sorting with a custom IComparer still uses the
            /// printed-form order.
            /// </summary>
            public int CompareTo(object other, IComparer comp) => CompareTo(other);
        }

        /// <summary>UrlResponse payloads (HandleUrl and credential bind replies).</summary>
        public sealed record Registration(string operation, CoreCredentialV0 profile, string custom_match_msg) : PayloadRecord;
        public sealed record SelfIssue(string operation, CoreCredentialV0 profile, string redirect_url, bool handled_redirect_externally, string custom_match_msg) : PayloadRecord
        {
            /// <summary>
            /// Reads redirect_url and has no field of its own, so it adds nothing to equality or
            /// hashing.
            /// </summary>
            public string url => redirect_url;
        }
        public sealed record DelegateURL(BiAuthenticate URL) : PayloadRecord
        {
            /// <summary>
            /// An alias of URL in the same way; equality and hashing see only URL.
            /// </summary>
            public BiAuthenticate delegateIssue => URL;
        }
        public sealed record DLEnroll(string request) : PayloadRecord;

        /// <summary>HostMsgResponse payloads: one property named after the case, as in ProfileResponse.</summary>
        public sealed record RegistrationResponse(Registration Registration) : PayloadRecord;
        public sealed record SelfIssueResponse(SelfIssue SelfIssue) : PayloadRecord;
        public sealed record BiAuthenticateResponse(BiAuthenticate BiAuthenticate) : PayloadRecord;

        public sealed partial class MigrateDatabaseResponse
        {
            internal readonly MigrateDatabase migrateDatabase;

            public MigrateDatabase MigrateDatabase => migrateDatabase;

            public MigrateDatabaseResponse(MigrateDatabase migrateDatabase)
            {
                this.migrateDatabase = migrateDatabase;
            }

            /// <summary>
            /// The static object.Equals counts two null payloads as equal, which matches the hash
            /// of 0 given below for a null payload.
            /// </summary>
            public bool Equals(MigrateDatabaseResponse obj) => obj != null && Equals(migrateDatabase, obj.migrateDatabase);
            /// <summary>
            /// The comparer is ignored, as in PayloadRecord.
            /// </summary>
            public bool Equals(object obj, IEqualityComparer comp) => Equals(obj);
            public override int GetHashCode() => migrateDatabase?.GetHashCode() ?? 0;
            public int GetHashCode(IEqualityComparer comp) => GetHashCode();
            /// <summary>
            /// A null argument sorts before this one. The payload on this side is dereferenced, so
            /// it must be non-null when this is called.
            /// </summary>
            public int CompareTo(MigrateDatabaseResponse obj) => obj == null ? 1 : migrateDatabase.CompareTo(obj.migrateDatabase);
            /// <summary>
            /// An argument of another type throws InvalidCastException; null casts through and
            /// returns 1.
            /// </summary>
            public int CompareTo(object obj) => CompareTo((MigrateDatabaseResponse)obj);
            public int CompareTo(object obj, IComparer comp) => CompareTo(obj);
        }

        /// <summary>
        /// Request and reply fields as the callbacks and dispatchers read them, joined to the
        /// record fields they stand for (same order and type as the delegates they feed).
        /// </summary>
        public sealed partial class ListenStatusRequest { public string busy => listenStatus; }
        public sealed partial class AskRequest { public string username => _ask; public ProofMethod proofMethod => _proofMethod; }
        public sealed partial class VerifyUserRequest { public bool shouldUsePasswordFirst => _biometricRequired; }
        public sealed partial class VerifyPivPinRequest { public string token => _deviceId; public string pin => _tenantId; }
        public sealed partial class LayeredAuthUrlRequest { public string authUrl => _url; public string loginToken => _shortCode; public HostDelegateStatus appStatus => _status; public string userOrgId => _authState; }
        public sealed partial class ExportStartedRequest { public string message => exportStarted; }
        public sealed partial class ExportTokenTimeoutRequest { public string message => exportTokenTimeout; }
        public sealed partial class ExportRequestReceivedRequest { public Tuple<string, byte[]> message => exportRequestReceived; }
        public sealed partial class LogRequest { public string message => aek; }
        public sealed partial class AuthenticationPromptRequest { public AuthenticationPrompt authenticationPromptRequest => authenticationPrompt; }
        public sealed partial class AuthenticationPrompt { public string continueAction => appName; public string returnTo => correlationId; public EltaRio.Basic.PromptDetails[] promptDetails => args; }
        public sealed partial class CheckFeatureFlags { public FeatureFlags[] featureFlagRequest => checkFeatureFlags; }
        public sealed partial class SelectCredentialRequest { public CoreCredentialV0[] credentials => _selectCredential; }
        public sealed partial class SelectCredentialV1Request { public CoreCredentialV1[] credentials => _selectCredentialV1; }
        public sealed partial class DuplicateCredentialBehaviorRequest { public string nameOfCsp => ael; }
        public sealed partial class ImportV3State { public string v3Data => _url; public string route => _token; public int index => _timeout_sec; public int numStates => _timeout_total; }
        public sealed partial class ExportV3State { public string route => _credential_id; }
        public sealed partial class BiAuthenticate { public string url => _redirectUrl; public string createCredentialsBundle => _redirectBundle; }
        public sealed partial class CredentialBindV1 { public string url => _post_binding_redirect_url; }

        /// <summary>
        /// The policy engine's decision on a sign-in: Allow, Deny, Report, Canceled, Error or
        /// Failopen (the app acts on Allow, Deny and Canceled).
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.SumType)]
        [Newtonsoft.Json.JsonConverter(typeof(EltaRio.CustomJsonConverter.UnionTypeConverter))]
        public sealed partial class PolicyDecision
        {
            internal readonly int _tag;
            /// <summary>
            /// Tags 0 to 5 follow the order in the summary. The UnionCase numbers on the properties
            /// and the Is tests below must use the same values, or a case would report the wrong Is
            /// result.
            /// </summary>
            internal static readonly PolicyDecision _unique_Allow = new PolicyDecision(0);
            internal static readonly PolicyDecision _unique_Deny = new PolicyDecision(1);
            internal static readonly PolicyDecision _unique_Report = new PolicyDecision(2);
            internal static readonly PolicyDecision _unique_Canceled = new PolicyDecision(3);
            internal static readonly PolicyDecision _unique_Error = new PolicyDecision(4);
            internal static readonly PolicyDecision _unique_Failopen = new PolicyDecision(5);

            internal PolicyDecision(int tag)
            {
                _tag = tag;
            }

            public static PolicyDecision Allow { [CompilationMapping(SourceConstructFlags.UnionCase, 0)] get => _unique_Allow; }
            public static PolicyDecision Deny { [CompilationMapping(SourceConstructFlags.UnionCase, 1)] get => _unique_Deny; }
            public static PolicyDecision Report { [CompilationMapping(SourceConstructFlags.UnionCase, 2)] get => _unique_Report; }
            public static PolicyDecision Canceled { [CompilationMapping(SourceConstructFlags.UnionCase, 3)] get => _unique_Canceled; }
            public static PolicyDecision Failopen { [CompilationMapping(SourceConstructFlags.UnionCase, 5)] get => _unique_Failopen; }
            public bool IsAllow => Tag == 0;
            public bool IsDeny => Tag == 1;
            public bool IsReport => Tag == 2;
            public bool IsFailopen => Tag == 5;
        }

        /// <summary>The error replies are read as .message by the dispatchers.</summary>
        public sealed partial class ServiceError
        {
            /// <summary>
            /// Shares the service field with message, so a value set through aeu is what the
            /// dispatchers read as message.
            /// </summary>
            internal string aeu { get => service; set => service = value; }
            public string message => service;
        }

        public sealed partial class HostError
        {
            public string message => host;
        }

        public sealed partial class FlattenedErrorResponse
        {
            public FlattenedError message => flattenedError;
        }
    }
}
