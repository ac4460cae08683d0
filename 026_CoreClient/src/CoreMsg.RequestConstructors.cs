/*
 * Builds and tests the kinds of request held by CoreMsgRequest, a tagged union nested in CoreMsg.
 * Each kind has a numeric case index, a way to get a value of that kind, and a boolean that
 * compares a value's Tag with that index. Kinds that carry a payload get a New... factory that
 * wraps the given request object in a matching nested case type. Payload-free kinds are static
 * properties that return a value kept in a _unique_ field. The FSharp.Core CompilationMapping
 * attribute records each index so F# code and reflection see these members as the union's cases.
 */
namespace CoreClient
{
    public static partial class CoreMsg
    {

        public partial class CoreMsgRequest :
          global::System.IEquatable<CoreMsgRequest>
          , global::System.Collections.IStructuralEquatable
        {
            /// <summary>
            /// Case index 2 in the attribute must equal the constant tested by IsCreateProfile
            /// below; if one changes without the other, reflection and the Is... test disagree
            /// about which kind a value is. The factory passes item straight to the CreateProfile
            /// constructor with no null check of its own, so whatever that constructor does with
            /// null is what the caller gets.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 2)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public static CoreMsgRequest NewCreateProfile(CreateProfileRequest item) => new CreateProfile(item);
            /// <summary>
            /// DebuggerBrowsable(Never) hides this and every other Is... property from debugger
            /// variable windows, and DebuggerNonUserCode lets the debugger step over it. Inspecting
            /// a request then shows its state rather than a long list of booleans.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public bool IsCreateProfile => Tag == 2;
            /// <summary>
            /// Index 3. The case name DeleteProfileV2 and its payload type DeleteProfileRequest
            /// differ, so match on the case name as it stands, not on the payload type's name.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 3)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public static CoreMsgRequest NewDeleteProfileV2(DeleteProfileRequest item) => new DeleteProfileV2(item);
            /// <summary>
            /// Each test compares one integer, so a value answers true for at most one of these
            /// properties. A Tag of 3 gives true here and false for IsCreateProfile (2) and
            /// IsCredentialBind (4).
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public bool IsDeleteProfileV2 => Tag == 3;
            /// <summary>
            /// Index 4. Like every factory here, the declared return type is CoreMsgRequest, so
            /// callers hold the base type and find the kind through Tag or the Is... tests.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 4)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public static CoreMsgRequest NewCredentialBind(CredentialBindRequest item) => new CredentialBind(item);
            /// <summary>
            /// True only for Tag 4.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public bool IsCredentialBind => Tag == 4;
            /// <summary>
            /// Index 5 for ExportV2, separate from ExportV3 at index 30. The two kinds take
            /// different payload types (ExportRequest versus ExportV3Request), so the choice of
            /// factory also fixes which payload type must be supplied.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 5)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public static CoreMsgRequest NewExportV2(ExportRequest item) => new ExportV2(item);
            /// <summary>
            /// Worked case: a value whose Tag is 5 reports true here and false for IsExportV3,
            /// which compares with 30.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public bool IsExportV2 => Tag == 5;
            /// <summary>
            /// Index 6. Each call wraps the given HandleUrlRequest in a newly allocated HandleUrl,
            /// unlike the payload-free kinds below, whose getters return a stored value.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 6)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public static CoreMsgRequest NewHandleUrl(HandleUrlRequest item) => new HandleUrl(item);
            /// <summary>
            /// True only for Tag 6.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public bool IsHandleUrl => Tag == 6;
            /// <summary>
            /// CheckRetire carries no payload, so it has no factory method; this get-only property
            /// is the only member here that yields a value of this kind.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public static CoreMsgRequest CheckRetire
            {
                // For payload-free kinds, the attribute with index 7 sits on the getter rather
                // than on a method. The getter only returns _unique_CheckRetire and builds
                // nothing, so repeated reads give the same reference for as long as that field
                // holds it.
                [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 7)]
                [global::System.Diagnostics.DebuggerNonUserCode()]
                get { return _unique_CheckRetire; }
            }
            /// <summary>
            /// Compares Tag with 7.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public bool IsCheckRetire => Tag == 7;
            /// <summary>
            /// Cancel follows the same payload-free pattern as CheckRetire, with index 8 and its
            /// own stored field.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public static CoreMsgRequest Cancel
            {
                // Returns _unique_Cancel. No factory takes arguments for this kind, so code that
                // wants a cancel request reads this property.
                [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 8)]
                [global::System.Diagnostics.DebuggerNonUserCode()]
                get { return _unique_Cancel; }
            }
            /// <summary>
            /// True only for Tag 8.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public bool IsCancel => Tag == 8;
            /// <summary>
            /// Indices 9, 10 and 11 belong to DlEnroll, DlUnenroll and DlSetRecoveryKeys. Each
            /// wraps a distinct request type, so the compiler rejects a payload of the wrong type
            /// passed to one of these factories.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 9)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public static CoreMsgRequest NewDlEnroll(DlEnrollRequest item) => new DlEnroll(item);
            /// <summary>
            /// Compares Tag with 9.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public bool IsDlEnroll => Tag == 9;
            /// <summary>
            /// Index 10; item goes unchanged into a new DlUnenroll case object.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 10)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public static CoreMsgRequest NewDlUnenroll(DlUnenrollRequest item) => new DlUnenroll(item);
            /// <summary>
            /// True only for Tag 10.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public bool IsDlUnenroll => Tag == 10;
            /// <summary>
            /// Index 11; the factory name and the case type share one name, DlSetRecoveryKeys.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 11)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public static CoreMsgRequest NewDlSetRecoveryKeys(DlSetRecoveryKeysRequest item) => new DlSetRecoveryKeys(item);
            /// <summary>
            /// Compares Tag with 11.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public bool IsDlSetRecoveryKeys => Tag == 11;
            /// <summary>
            /// ContinuousAuth (12) and ClearContinuousAuth (13) both carry no payload, and each is
            /// read from its own stored field rather than built.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public static CoreMsgRequest ContinuousAuth
            {
                // Index 12; returns _unique_ContinuousAuth.
                [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 12)]
                [global::System.Diagnostics.DebuggerNonUserCode()]
                get { return _unique_ContinuousAuth; }
            }
            /// <summary>
            /// True only for Tag 12.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public bool IsContinuousAuth => Tag == 12;
            /// <summary>
            /// Index 13 kind, payload-free like the one before it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public static CoreMsgRequest ClearContinuousAuth
            {
                // Returns _unique_ClearContinuousAuth; reading it creates no object.
                [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 13)]
                [global::System.Diagnostics.DebuggerNonUserCode()]
                get { return _unique_ClearContinuousAuth; }
            }
            /// <summary>
            /// Compares Tag with 13.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public bool IsClearContinuousAuth => Tag == 13;
            /// <summary>
            /// AllPgpKeysV2 (14) needs no input. CreatePgpKeyV2 and DeletePgpKey at 15 and 16 each
            /// need a request object.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public static CoreMsgRequest AllPgpKeysV2
            {
                // Index 14; returns _unique_AllPgpKeysV2.
                [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 14)]
                [global::System.Diagnostics.DebuggerNonUserCode()]
                get { return _unique_AllPgpKeysV2; }
            }
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public bool IsAllPgpKeysV2 => Tag == 14;
            /// <summary>
            /// Index 15; the case name ends in V2 but its payload type, CreatePgpKeyRequest, does
            /// not.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 15)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public static CoreMsgRequest NewCreatePgpKeyV2(CreatePgpKeyRequest item) => new CreatePgpKeyV2(item);
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public bool IsCreatePgpKeyV2 => Tag == 15;
            /// <summary>
            /// Index 16; wraps a DeletePgpKeyRequest in a new DeletePgpKey.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 16)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public static CoreMsgRequest NewDeletePgpKey(DeletePgpKeyRequest item) => new DeletePgpKey(item);
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public bool IsDeletePgpKey => Tag == 16;
            /// <summary>
            /// Index 17; wraps a ConfigureGitRequest.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 17)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public static CoreMsgRequest NewConfigureGit(ConfigureGitRequest item) => new ConfigureGit(item);
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public bool IsConfigureGit => Tag == 17;
            /// <summary>
            /// Index 18; wraps a ListenRequest in a new Listen case object.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 18)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public static CoreMsgRequest NewListen(ListenRequest item) => new Listen(item);
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public bool IsListen => Tag == 18;
            /// <summary>
            /// Index 19; here, unlike several other V2 kinds, the payload type also carries the V2
            /// suffix.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 19)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public static CoreMsgRequest NewAllEntitlementsV2(AllEntitlementsV2Request item) => new AllEntitlementsV2(item);
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public bool IsAllEntitlementsV2 => Tag == 19;
            /// <summary>
            /// Index 20; wraps an UpdateAllCredentialInfoRequest.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 20)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public static CoreMsgRequest NewUpdateAllCredentialInfo(UpdateAllCredentialInfoRequest item) => new UpdateAllCredentialInfo(item);
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public bool IsUpdateAllCredentialInfo => Tag == 20;
            /// <summary>
            /// Index 21; wraps a MigrateDatabaseRequest.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 21)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public static CoreMsgRequest NewMigrateDatabase(MigrateDatabaseRequest item) => new MigrateDatabase(item);
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public bool IsMigrateDatabase => Tag == 21;
            /// <summary>
            /// SecureFleetInit (22) and SecureFleetAllCredentials (23) are payload-free.
            /// SecureFleetDeleteCredential at 24 takes a request object.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public static CoreMsgRequest SecureFleetInit
            {
                // Index 22; returns _unique_SecureFleetInit.
                [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 22)]
                [global::System.Diagnostics.DebuggerNonUserCode()]
                get { return _unique_SecureFleetInit; }
            }
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public bool IsSecureFleetInit => Tag == 22;
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public static CoreMsgRequest SecureFleetAllCredentials
            {
                // Index 23; returns _unique_SecureFleetAllCredentials.
                [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 23)]
                [global::System.Diagnostics.DebuggerNonUserCode()]
                get { return _unique_SecureFleetAllCredentials; }
            }
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public bool IsSecureFleetAllCredentials => Tag == 23;
            /// <summary>
            /// Index 24. Its payload type, SecureFleetDeleteCredentialRequest, is separate from
            /// DeleteCredentialRequest at index 26, so the two delete kinds cannot be given each
            /// other's request objects.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 24)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public static CoreMsgRequest NewSecureFleetDeleteCredential(SecureFleetDeleteCredentialRequest item) => new SecureFleetDeleteCredential(item);
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public bool IsSecureFleetDeleteCredential => Tag == 24;
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public static CoreMsgRequest GetAuthNCredentials
            {
                // Index 25; returns _unique_GetAuthNCredentials with no allocation.
                [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 25)]
                [global::System.Diagnostics.DebuggerNonUserCode()]
                get { return _unique_GetAuthNCredentials; }
            }
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public bool IsGetAuthNCredentials => Tag == 25;
            /// <summary>
            /// Index 26; wraps a DeleteCredentialRequest.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 26)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public static CoreMsgRequest NewDeleteCredential(DeleteCredentialRequest item) => new DeleteCredential(item);
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public bool IsDeleteCredential => Tag == 26;
            /// <summary>
            /// Index 27; wraps a TestLayeredAuthRequest.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 27)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public static CoreMsgRequest NewTestLayeredAuth(TestLayeredAuthRequest item) => new TestLayeredAuth(item);
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public bool IsTestLayeredAuth => Tag == 27;
            /// <summary>
            /// Index 28. The case is named LayeredAuthReplyResponse, yet the factory takes a
            /// LayeredAuthReplyRequest; it remains a CoreMsgRequest like every other kind here.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 28)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public static CoreMsgRequest NewLayeredAuthReplyResponse(LayeredAuthReplyRequest item) => new LayeredAuthReplyResponse(item);
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public bool IsLayeredAuthReplyResponse => Tag == 28;
            /// <summary>
            /// ImportV3 (29) is payload-free, while ExportV3 at 30 requires an ExportV3Request.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public static CoreMsgRequest ImportV3
            {
                // Index 29; returns _unique_ImportV3.
                [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 29)]
                [global::System.Diagnostics.DebuggerNonUserCode()]
                get { return _unique_ImportV3; }
            }
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public bool IsImportV3 => Tag == 29;
            /// <summary>
            /// Index 30, the highest index among the cases in this class body.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 30)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public static CoreMsgRequest NewExportV3(ExportV3Request item) => new ExportV3(item);
            /// <summary>
            /// Worked case: a value whose Tag is 30 answers true here and false for IsExportV2,
            /// which tests 5.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public bool IsExportV3 => Tag == 30;
        }

    }
}
