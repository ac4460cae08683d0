/*
 * Gives ExportV3State value equality and hashing over its string field aiz and its EnumState field
 * aja, and defines the tagged union HostMsgRequest, whose instance holds only an integer case tag.
 * Each case with a payload is built by a NewX factory that wraps the item in the nested case type
 * of the same name. Cases without a payload are shared static instances exposed through read-only
 * properties. Each IsX property compares the Tag value with that case's fixed number, so a case
 * number, the UnionCase attribute and any singleton's constructor argument must agree.
 */
#pragma warning disable CS0162, CS0219, CS8981, FS3370
namespace CoreClient
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.ExceptionServices;
    using EltaRio;
    using Microsoft.FSharp.Core;
    
    public static partial class HostMsg
    {
        public sealed partial class ExportV3State : IEquatable<ExportV3State>, System.Collections.IStructuralEquatable, IComparable<ExportV3State>, IComparable, 
            System.Collections.IStructuralComparable
        {
            /// <summary>
            /// Hashes the aja field first, then folds in aiz, so the two fields feed the result in
            /// a fixed order. Each step shifts the running value left by 6 and right by 2 before
            /// adding, and the arithmetic wraps silently on overflow because C# integer math is
            /// unchecked by default. If the receiver is null, the result is 0.
            /// </summary>
            public int GetHashCode(System.Collections.IEqualityComparer comp) {
                if ((object)this != null) {
                    int a1 = 0;
                    // Because a1 starts at 0, both shift terms are 0 here, so a1 becomes the
                    // constant plus the hash of aja. For example, if aja hashed to 5, a1 would be
                    // -1640531522. aja is hashed with the comparer passed in, so its result can
                    // change with comp, while the string below uses its own hash.
                    a1 = -1640531527 + (this.aja.GetHashCode(comp) + (((a1 << 6) + (a1 >> 2))));
                    int a2 = -1640531527;
                    String a3 = this.aiz;
                    int a4;
                    // A null aiz contributes 0 instead of throwing. This matches Equals, where two
                    // null aiz values count as equal.
                    if ((object)a3 == null) {
                        a4 = 0;
                    }
                    else {
                        a4 = a3.GetHashCode();
                    }
                    // Mixes the string's hash into the value built from aja using the same
                    // shift-and-add step with the same constant. Swapping the order of the two
                    // fields would give different hashes for the same data.
                    a1 = a2 + (a4 + (((a1 << 6) + (a1 >> 2))));
                    return a1;
                }
                else {
                    return 0;
                }
            }
            
            public sealed override int GetHashCode() {
                // Routes through the comparer overload with the library's generic equality
                // comparer, so both GetHashCode forms give the same value for the same object.
                return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }
            
            /// <summary>
            /// Checks aiz with string.Equals before comparing aja, so records whose strings differ
            /// return false without touching aja. The static string.Equals is ordinal and handles
            /// nulls, so two null strings match.
            /// </summary>
            public bool Equals(ExportV3State obj, System.Collections.IEqualityComparer comp) {
                if ((object)this != (object)null) {
                    if ((object)obj != (object)null) {
                        if (string.Equals(this.aiz, obj.aiz)) {
                            EnumState a1 = this.aja;
                            EnumState a2 = obj.aja;
                            // aja is compared with the caller's comparer, which keeps this
                            // overload consistent with GetHashCode(comp) above.
                            return a1.Equals(a2, comp);
                        }
                        else {
                            return false;
                        }
                    }
                    else {
                        return false;
                    }
                }
                else {
                    // Reached only for a null receiver, where the result is true exactly when obj
                    // is also null.
                    return (object)obj == (object)null;
                }
            }
            
            /// <summary>
            /// The as cast yields null for null input and for any other type, and both give false.
            /// Only an ExportV3State reaches the typed overload.
            /// </summary>
            public bool Equals(object obj, System.Collections.IEqualityComparer comp) {
                ExportV3State a1 = this;
                ExportV3State a2 = obj as ExportV3State;
                if ((object)a2 != null) {
                    return a1.Equals(a2, comp);
                }
                else {
                    return false;
                }
            }
            
            /// <summary>
            /// Same order and rules as the comparer overload, but aja is compared through its own
            /// Equals without a comparer.
            /// </summary>
            public bool Equals(ExportV3State obj) {
                if ((object)this != (object)null) {
                    if ((object)obj != (object)null) {
                        if (string.Equals(this.aiz, obj.aiz)) {
                            return this.aja.Equals(obj.aja);
                        }
                        else {
                            return false;
                        }
                    }
                    else {
                        return false;
                    }
                }
                else {
                    return (object)obj == (object)null;
                }
            }
            
            /// <summary>
            /// Sealed so derived code cannot change equality. It delegates to the typed Equals, and
            /// any non-ExportV3State argument yields false.
            /// </summary>
            public sealed override bool Equals(object obj) {
                ExportV3State a = obj as ExportV3State;
                if ((object)a != null) {
                    return this.Equals(a);
                }
                else {
                    return false;
                }
            }
        }

        [Serializable]
        [CompilationMapping(SourceConstructFlags.SumType)]
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        [Newtonsoft.Json.JsonConverter(typeof(EltaRio.CustomJsonConverter.UnionTypeConverter))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public partial class HostMsgRequest : IEquatable<HostMsgRequest>, System.Collections.IStructuralEquatable, IComparable<HostMsgRequest>, IComparable, 
            System.Collections.IStructuralComparable
        {
            /// <summary>
            /// Holds the case number for this instance, 0 for NotImplemented up to 27. It is set
            /// once in the constructor and never changes. The IsX properties read it through Tag,
            /// so it alone decides which case an object is.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly int _tag;
            
            /// <summary>
            /// The DynamicDependency attribute tells the trimmer to keep the listed members and
            /// nested types of HostMsgRequest whenever this constructor is kept. The class carries
            /// a JSON converter attribute, and keeping the nested case types available matters for
            /// reflection-based access to them.
            /// </summary>
            [System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(
                DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields |
                DynamicallyAccessedMemberTypes.PublicNestedTypes | DynamicallyAccessedMemberTypes.NonPublicNestedTypes |
                DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties,
                typeof(HostMsg.HostMsgRequest))]
            [DebuggerNonUserCode]
            
            internal HostMsgRequest(int _tag) {
                // Only the tag is stored in this base type. Payloads belong to the nested case
                // types that the factories construct.
                this._tag = _tag;
            }
            
            /// <summary>
            /// Case 0. Like every NewX factory here, each call allocates a fresh nested case object
            /// around item rather than reusing one.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            [DebuggerNonUserCode]
            public static HostMsgRequest NewNotImplemented(string item) {
                return new HostMsgRequest.NotImplemented(item);
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public bool IsNotImplemented {
                get {
                    // True only when the tag is 0. The same pattern repeats below, with each IsX
                    // paired to the number in its factory's UnionCase attribute.
                    return this.Tag == 0;
                }
            }
            
            [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
            [DebuggerNonUserCode]
            public static HostMsgRequest NewDeleteKey(DeleteKeyRequest item) {
                return new HostMsgRequest.DeleteKey(item);
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public bool IsDeleteKey {
                get {
                    return this.Tag == 1;
                }
            }
            
            [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
            [DebuggerNonUserCode]
            public static HostMsgRequest NewDeleteCerts(DeleteCertsRequest item) {
                return new HostMsgRequest.DeleteCerts(item);
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public bool IsDeleteCerts {
                get {
                    return this.Tag == 2;
                }
            }
            
            [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
            [DebuggerNonUserCode]
            public static HostMsgRequest NewAsk(AskRequest item) {
                return new HostMsgRequest.Ask(item);
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public bool IsAsk {
                get {
                    return this.Tag == 3;
                }
            }
            
            [CompilationMapping(SourceConstructFlags.UnionCase, 4)]
            [DebuggerNonUserCode]
            public static HostMsgRequest NewVerifyUser(VerifyUserRequest item) {
                return new HostMsgRequest.VerifyUser(item);
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public bool IsVerifyUser {
                get {
                    return this.Tag == 4;
                }
            }
            
            [CompilationMapping(SourceConstructFlags.UnionCase, 5)]
            [DebuggerNonUserCode]
            public static HostMsgRequest NewVerifyPivPin(VerifyPivPinRequest item) {
                return new HostMsgRequest.VerifyPivPin(item);
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public bool IsVerifyPivPin {
                get {
                    return this.Tag == 5;
                }
            }
            /// <summary>
            /// Case 6 has no payload, so instead of a factory there is a property that returns the
            /// one shared instance built with tag 6. Every read gives the same reference.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public static HostMsgRequest GetDeviceInfo {
                // The UnionCase attribute sits on the getter because the case is reached through
                // this property and not through a NewX method.
                [CompilationMapping(SourceConstructFlags.UnionCase, 6)]
                [DebuggerNonUserCode]
                get {
                    return _unique_GetDeviceInfo;
                }
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public bool IsGetDeviceInfo {
                get {
                    return this.Tag == 6;
                }
            }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public static HostMsgRequest GetDeviceGatewayUrl {
                [CompilationMapping(SourceConstructFlags.UnionCase, 7)]
                [DebuggerNonUserCode]
                get {
                    return _unique_GetDeviceGatewayUrl;
                }
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public bool IsGetDeviceGatewayUrl {
                get {
                    return this.Tag == 7;
                }
            }
            
            [CompilationMapping(SourceConstructFlags.UnionCase, 8)]
            [DebuggerNonUserCode]
            public static HostMsgRequest NewLog(LogRequest item) {
                return new HostMsgRequest.Log(item);
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public bool IsLog {
                get {
                    return this.Tag == 8;
                }
            }
            
            [CompilationMapping(SourceConstructFlags.UnionCase, 9)]
            [DebuggerNonUserCode]
            public static HostMsgRequest NewGetCert(GetCertRequest item) {
                return new HostMsgRequest.GetCert(item);
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public bool IsGetCert {
                get {
                    return this.Tag == 9;
                }
            }
            
            [CompilationMapping(SourceConstructFlags.UnionCase, 10)]
            [DebuggerNonUserCode]
            public static HostMsgRequest NewPutCert(PutCertRequest item) {
                return new HostMsgRequest.PutCert(item);
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public bool IsPutCert {
                get {
                    return this.Tag == 10;
                }
            }
            
            [CompilationMapping(SourceConstructFlags.UnionCase, 11)]
            [DebuggerNonUserCode]
            public static HostMsgRequest NewAuthenticationPrompt(AuthenticationPromptRequest item) {
                return new HostMsgRequest.AuthenticationPrompt(item);
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public bool IsAuthenticationPrompt {
                get {
                    return this.Tag == 11;
                }
            }
            
            [CompilationMapping(SourceConstructFlags.UnionCase, 12)]
            [DebuggerNonUserCode]
            public static HostMsgRequest NewGetFilePath(HostMsg.GetFilePath item) {
                return new HostMsgRequest.GetFilePath(item);
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public bool IsGetFilePath {
                get {
                    return this.Tag == 12;
                }
            }
            
            [CompilationMapping(SourceConstructFlags.UnionCase, 13)]
            [DebuggerNonUserCode]
            public static HostMsgRequest NewSign(SignRequest item) {
                return new HostMsgRequest.Sign(item);
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public bool IsSign {
                get {
                    return this.Tag == 13;
                }
            }
            
            [CompilationMapping(SourceConstructFlags.UnionCase, 14)]
            [DebuggerNonUserCode]
            public static HostMsgRequest NewEncrypt(EncryptRequest item) {
                return new HostMsgRequest.Encrypt(item);
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public bool IsEncrypt {
                get {
                    return this.Tag == 14;
                }
            }
            
            [CompilationMapping(SourceConstructFlags.UnionCase, 15)]
            [DebuggerNonUserCode]
            public static HostMsgRequest NewDecrypt(DecryptRequest item) {
                return new HostMsgRequest.Decrypt(item);
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public bool IsDecrypt {
                get {
                    return this.Tag == 15;
                }
            }
            
            [CompilationMapping(SourceConstructFlags.UnionCase, 16)]
            [DebuggerNonUserCode]
            public static HostMsgRequest NewNewKey(NewKeyRequest item) {
                return new HostMsgRequest.NewKey(item);
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public bool IsNewKey {
                get {
                    return this.Tag == 16;
                }
            }
            
            [CompilationMapping(SourceConstructFlags.UnionCase, 17)]
            [DebuggerNonUserCode]
            public static HostMsgRequest NewPublicKey(PublicKeyRequest item) {
                return new HostMsgRequest.PublicKey(item);
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public bool IsPublicKey {
                get {
                    return this.Tag == 17;
                }
            }
            
            [CompilationMapping(SourceConstructFlags.UnionCase, 18)]
            [DebuggerNonUserCode]
            public static HostMsgRequest NewImportStarted(ImportStartedRequest item) {
                return new HostMsgRequest.ImportStarted(item);
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public bool IsImportStarted {
                get {
                    return this.Tag == 18;
                }
            }
            
            [CompilationMapping(SourceConstructFlags.UnionCase, 19)]
            [DebuggerNonUserCode]
            public static HostMsgRequest NewImportManifestReceived(ImportManifestReceivedRequest item) {
                return new HostMsgRequest.ImportManifestReceived(item);
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public bool IsImportManifestReceived {
                get {
                    return this.Tag == 19;
                }
            }
            
            [CompilationMapping(SourceConstructFlags.UnionCase, 20)]
            [DebuggerNonUserCode]
            public static HostMsgRequest NewImportRequestsToSign(ImportRequestsToSignRequest item) {
                return new HostMsgRequest.ImportRequestsToSign(item);
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public bool IsImportRequestsToSign {
                get {
                    return this.Tag == 20;
                }
            }
            
            [CompilationMapping(SourceConstructFlags.UnionCase, 21)]
            [DebuggerNonUserCode]
            public static HostMsgRequest NewImportReceivedSigned(ImportReceivedSignedRequest item) {
                return new HostMsgRequest.ImportReceivedSigned(item);
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public bool IsImportReceivedSigned {
                get {
                    return this.Tag == 21;
                }
            }
            
            [CompilationMapping(SourceConstructFlags.UnionCase, 22)]
            [DebuggerNonUserCode]
            public static HostMsgRequest NewExportStarted(ExportStartedRequest item) {
                return new HostMsgRequest.ExportStarted(item);
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public bool IsExportStarted {
                get {
                    return this.Tag == 22;
                }
            }
            
            [CompilationMapping(SourceConstructFlags.UnionCase, 23)]
            [DebuggerNonUserCode]
            public static HostMsgRequest NewExportTokenTimeout(ExportTokenTimeoutRequest item) {
                return new HostMsgRequest.ExportTokenTimeout(item);
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public bool IsExportTokenTimeout {
                get {
                    return this.Tag == 23;
                }
            }
            
            [CompilationMapping(SourceConstructFlags.UnionCase, 24)]
            [DebuggerNonUserCode]
            public static HostMsgRequest NewExportRequestReceived(ExportRequestReceivedRequest item) {
                return new HostMsgRequest.ExportRequestReceived(item);
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public bool IsExportRequestReceived {
                get {
                    return this.Tag == 24;
                }
            }
            
            [CompilationMapping(SourceConstructFlags.UnionCase, 25)]
            [DebuggerNonUserCode]
            public static HostMsgRequest NewCheckFeatureFlags(HostMsg.CheckFeatureFlags item) {
                return new HostMsgRequest.CheckFeatureFlags(item);
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public bool IsCheckFeatureFlags {
                get {
                    return this.Tag == 25;
                }
            }
            /// <summary>
            /// Case 26 has no payload and returns the shared instance with tag 26, in the same way
            /// as GetDeviceInfo.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public static HostMsgRequest CredentialStateChanged {
                [CompilationMapping(SourceConstructFlags.UnionCase, 26)]
                [DebuggerNonUserCode]
                get {
                    return _unique_CredentialStateChanged;
                }
            }
            
            /// <summary>
            /// These singletons are created once during static initialization, and each one's
            /// constructor argument is its case number. If a number here differs from its getter's
            /// UnionCase value, the IsX property for that case would not match the shared instance.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal static readonly HostMsgRequest _unique_GetDeviceInfo = new HostMsgRequest(6);
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal static readonly HostMsgRequest _unique_GetDeviceGatewayUrl = new HostMsgRequest(7);
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal static readonly HostMsgRequest _unique_CredentialStateChanged = new HostMsgRequest(26);
            /// <summary>
            /// The payload-free case 27 is held as a singleton built with tag 27, the highest case
            /// number in this type.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal static readonly HostMsgRequest _unique_ClientEnvironment = new HostMsgRequest(27);
        }
    }

}
