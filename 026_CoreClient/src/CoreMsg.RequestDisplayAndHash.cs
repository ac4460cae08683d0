/*
 * Defines five request cases of the CoreMsgRequest union (tags 31 to 35), with their factories and
 * tag tests, and adds debug text, string formatting and structural hashing that cover every tag.
 * Each New* factory wraps a request object in a nested case class, and the matching Is* property
 * compares Tag with that case's number. The two formatting members hand the instance to the F#
 * printf machinery. GetHashCode switches on Tag, casts to the case class and mixes the case's item
 * hash with the tag number. A case's number must be the same in its attribute, its Is* test and
 * the hash switch.
 */
using System;
using Microsoft.FSharp.Core;

namespace CoreClient
{
    public static partial class CoreMsg
    {
        public partial class CoreMsgRequest : IEquatable<CoreMsgRequest>, System.Collections.IStructuralEquatable
        {
            /// <summary>
            /// The attribute's second argument records this factory as union case 31, which is the
            /// same number IsModernWDLEnroll compares against and the hash switch uses for
            /// ModernWDLEnroll.
            /// </summary>
            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 31)]
            public static CoreMsgRequest NewModernWDLEnroll(ModernWDLEnrollRequest item) => new ModernWDLEnroll(item);

            /// <summary>
            /// True only when the stored tag is 31. It reads Tag and does not test the runtime
            /// type, so it relies on ModernWDLEnroll instances carrying tag 31.
            /// </summary>
            public bool IsModernWDLEnroll => this.Tag == 31;

            /// <summary>
            /// Case 32. It must line up with IsModernWDLUpdatePIN and with the case 32 branch in
            /// GetHashCode.
            /// </summary>
            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 32)]
            public static CoreMsgRequest NewModernWDLUpdatePIN(ModernWDLUpdatePINRequest item) => new ModernWDLUpdatePIN(item);

            public bool IsModernWDLUpdatePIN => this.Tag == 32;

            /// <summary>
            /// Case 33. It must line up with IsModernWDLFactoryReset and with the case 33 branch in
            /// GetHashCode.
            /// </summary>
            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 33)]
            public static CoreMsgRequest NewModernWDLFactoryReset(ModernWDLFactoryResetRequest item) => new ModernWDLFactoryReset(item);

            public bool IsModernWDLFactoryReset => this.Tag == 33;

            /// <summary>
            /// Case 34. It must line up with IsCreateCredentialV2 and with the case 34 branch in
            /// GetHashCode.
            /// </summary>
            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 34)]
            public static CoreMsgRequest NewCreateCredentialV2(CreateCredentialV2Request item) => new CreateCredentialV2(item);

            public bool IsCreateCredentialV2 => this.Tag == 34;

            /// <summary>
            /// Case 35. It must line up with IsDeleteAllProfiles and with the case 35 branch in
            /// GetHashCode.
            /// </summary>
            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 35)]
            public static CoreMsgRequest NewDeleteAllProfiles(DeleteAllProfilesRequest item) => new DeleteAllProfiles(item);

            public bool IsDeleteAllProfiles => this.Tag == 35;

            /// <summary>
            /// Exposes the stored case number that every Is* property and the hash switch below
            /// branch on.
            /// </summary>
            public int Tag => this._tag;

            /// <summary>
            /// Produces the text for the debug view. It builds a printer from the "%+0.8A" format
            /// and applies it to this instance.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            internal object __DebugDisplay()
            {
                return ExtraTopLevelOperators.PrintFormatToString((PrintfFormat<FSharpFunc<CoreMsgRequest, string>, Unit, string, string>) new PrintfFormat<FSharpFunc<CoreMsgRequest, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
            }

            /// <summary>
            /// Works like the debug view but builds its printer from "%+A". The two members differ
            /// only in the format string and the generic arguments.
            /// </summary>
            public override string ToString()
            {
                return ExtraTopLevelOperators.PrintFormatToString((PrintfFormat<FSharpFunc<CoreMsg.CoreMsgRequest, string>, Unit, string, string>) new PrintfFormat<FSharpFunc<CoreMsg.CoreMsgRequest, string>, Unit, string, string, CoreMsg.CoreMsgRequest>("%+A")).Invoke(this);
            }

            /// <summary>
            /// Structural hash. The comparer is passed to the case's item, so nested values hash
            /// under the same rules the caller chose.
            /// </summary>
            public int GetHashCode(System.Collections.IEqualityComparer comp)
            {
                if (this != null)
                {
                    int num = 0;
                    // Each known tag has its own branch. Branches that read no item return the
                    // bare tag, so two requests with the same such tag always hash alike.
                    switch (this.Tag)
                    {
                        // Tags 0 and 1, like 7, 8, 12 to 14, 22, 23, 25 and 29, hash to the tag
                        // alone. For example, tag 7 hashes to 7.
                        case 0:
                        case 1:
                            return this._tag;
                        case 2:
                            // The cast assumes tag 2 belongs to CreateProfile. If the tag and the
                            // class ever disagree, C# throws InvalidCastException here.
                            CoreMsgRequest.CreateProfile createProfile = (CoreMsgRequest.CreateProfile) this;
                            num = 2;
                            // The item hash is offset by a fixed constant plus a shift mix of the
                            // tag. For tag 2 the mix is (2 << 6) + (2 >> 2) = 128 + 0, giving
                            // -1640531527 + itemHash + 128.
                            return -1640531527 + createProfile.item.GetHashCode(comp) + ((num << 6) + (num >> 2));
                        case 3:
                            CoreMsgRequest.DeleteProfileV2 deleteProfileV2 = (CoreMsgRequest.DeleteProfileV2) this;
                            num = 3;
                            return -1640531527 + deleteProfileV2.item.GetHashCode(comp) + ((num << 6) + (num >> 2));
                        case 4:
                            CoreMsgRequest.CredentialBind credentialBind = (CoreMsgRequest.CredentialBind) this;
                            num = 4;
                            return -1640531527 + credentialBind.item.GetHashCode(comp) + ((num << 6) + (num >> 2));
                        case 5:
                            CoreMsgRequest.ExportV2 exportV2 = (CoreMsgRequest.ExportV2) this;
                            num = 5;
                            return -1640531527 + exportV2.item.GetHashCode(comp) + ((num << 6) + (num >> 2));
                        case 6:
                            CoreMsgRequest.HandleUrl handleUrl = (CoreMsgRequest.HandleUrl) this;
                            num = 6;
                            return -1640531527 + handleUrl.item.GetHashCode(comp) + ((num << 6) + (num >> 2));
                        case 7:
                        case 8:
                            return this._tag;
                        case 9:
                            CoreMsgRequest.DlEnroll dlEnroll = (CoreMsgRequest.DlEnroll) this;
                            num = 9;
                            // For tag 9 the mix is (9 << 6) + (9 >> 2) = 576 + 2 = 578. Equal
                            // items under different tags therefore still hash differently.
                            return -1640531527 + dlEnroll.item.GetHashCode(comp) + ((num << 6) + (num >> 2));
                        case 10:
                            CoreMsgRequest.DlUnenroll dlUnenroll = (CoreMsgRequest.DlUnenroll) this;
                            num = 10;
                            return -1640531527 + dlUnenroll.item.GetHashCode(comp) + ((num << 6) + (num >> 2));
                        case 11:
                            CoreMsgRequest.DlSetRecoveryKeys setRecoveryKeys = (CoreMsgRequest.DlSetRecoveryKeys) this;
                            num = 11;
                            return -1640531527 + setRecoveryKeys.item.GetHashCode(comp) + ((num << 6) + (num >> 2));
                        case 12:
                        case 13:
                        case 14:
                            return this._tag;
                        case 15:
                            CoreMsgRequest.CreatePgpKeyV2 createPgpKeyV2 = (CoreMsgRequest.CreatePgpKeyV2) this;
                            num = 15;
                            return -1640531527 + createPgpKeyV2.item.GetHashCode(comp) + ((num << 6) + (num >> 2));
                        case 16:
                            CoreMsgRequest.DeletePgpKey deletePgpKey = (CoreMsgRequest.DeletePgpKey) this;
                            num = 16;
                            return -1640531527 + deletePgpKey.item.GetHashCode(comp) + ((num << 6) + (num >> 2));
                        case 17:
                            CoreMsgRequest.ConfigureGit configureGit = (CoreMsgRequest.ConfigureGit) this;
                            num = 17;
                            return -1640531527 + configureGit.item.GetHashCode(comp) + ((num << 6) + (num >> 2));
                        case 18:
                            CoreMsgRequest.Listen listen = (CoreMsgRequest.Listen) this;
                            num = 18;
                            // Tag 18 mixes to 1152 + 4 = 1156. The mix grows with the tag, and the
                            // right shift adds a quarter of the tag rounded down.
                            return -1640531527 + listen.item.GetHashCode(comp) + ((num << 6) + (num >> 2));
                        case 19:
                            CoreMsgRequest.AllEntitlementsV2 allEntitlementsV2 = (CoreMsgRequest.AllEntitlementsV2) this;
                            num = 19;
                            return -1640531527 + allEntitlementsV2.item.GetHashCode(comp) + ((num << 6) + (num >> 2));
                        case 20:
                            CoreMsgRequest.UpdateAllCredentialInfo allCredentialInfo = (CoreMsgRequest.UpdateAllCredentialInfo) this;
                            num = 20;
                            return -1640531527 + allCredentialInfo.item.GetHashCode(comp) + ((num << 6) + (num >> 2));
                        case 21:
                            CoreMsgRequest.MigrateDatabase migrateDatabase = (CoreMsgRequest.MigrateDatabase) this;
                            num = 21;
                            return -1640531527 + migrateDatabase.item.GetHashCode(comp) + ((num << 6) + (num >> 2));
                        case 22:
                        case 23:
                            return this._tag;
                        case 24:
                            CoreMsgRequest.SecureFleetDeleteCredential fleetDeleteCredential = (CoreMsgRequest.SecureFleetDeleteCredential) this;
                            num = 24;
                            return -1640531527 + fleetDeleteCredential.item.GetHashCode(comp) + ((num << 6) + (num >> 2));
                        case 25:
                            // Tag 25 takes no item, so it hashes to 25 just like the other
                            // bare-tag branches.
                            return this._tag;
                        case 26:
                            CoreMsgRequest.DeleteCredential deleteCredential = (CoreMsgRequest.DeleteCredential) this;
                            num = 26;
                            return -1640531527 + deleteCredential.item.GetHashCode(comp) + ((num << 6) + (num >> 2));
                        case 27:
                            CoreMsgRequest.TestLayeredAuth testLayeredAuth = (CoreMsgRequest.TestLayeredAuth) this;
                            num = 27;
                            return -1640531527 + testLayeredAuth.item.GetHashCode(comp) + ((num << 6) + (num >> 2));
                        case 28:
                            CoreMsgRequest.LayeredAuthReplyResponse authReplyResponse = (CoreMsgRequest.LayeredAuthReplyResponse) this;
                            num = 28;
                            return -1640531527 + authReplyResponse.item.GetHashCode(comp) + ((num << 6) + (num >> 2));
                        case 29:
                            // Tag 29 also reads no item and hashes to itself.
                            return this._tag;
                        case 30:
                            CoreMsgRequest.ExportV3 exportV3 = (CoreMsgRequest.ExportV3) this;
                            num = 30;
                            return -1640531527 + exportV3.item.GetHashCode(comp) + ((num << 6) + (num >> 2));
                        case 31:
                            CoreMsgRequest.ModernWDLEnroll modernWdlEnroll = (CoreMsgRequest.ModernWDLEnroll) this;
                            num = 31;
                            // Hashes the case defined at the top of this class: the
                            // ModernWDLEnroll item plus the tag 31 mix, (31 << 6) + (31 >> 2) =
                            // 1984 + 7 = 1991.
                            return -1640531527 + modernWdlEnroll.item.GetHashCode(comp) + ((num << 6) + (num >> 2));
                        case 32:
                            CoreMsgRequest.ModernWDLUpdatePIN modernWdlUpdatePin = (CoreMsgRequest.ModernWDLUpdatePIN) this;
                            num = 32;
                            // Tag 32 mixes to 2048 + 8 = 2056, which is added to the
                            // ModernWDLUpdatePIN item's hash.
                            return -1640531527 + modernWdlUpdatePin.item.GetHashCode(comp) + ((num << 6) + (num >> 2));
                        case 33:
                            CoreMsgRequest.ModernWDLFactoryReset modernWdlFactoryReset = (CoreMsgRequest.ModernWDLFactoryReset) this;
                            num = 33;
                            return -1640531527 + modernWdlFactoryReset.item.GetHashCode(comp) + ((num << 6) + (num >> 2));
                        case 34:
                            CoreMsgRequest.CreateCredentialV2 credentialV2 = (CoreMsgRequest.CreateCredentialV2) this;
                            num = 34;
                            // Tag 34 mixes to 2176 + 8 = 2184. The cast to CreateCredentialV2 must
                            // match the factory NewCreateCredentialV2.
                            return -1640531527 + credentialV2.item.GetHashCode(comp) + ((num << 6) + (num >> 2));
                        case 35:
                            CoreMsgRequest.DeleteAllProfiles deleteAllProfiles = (CoreMsgRequest.DeleteAllProfiles) this;
                            num = 35;
                            // Tag 35 mixes to 2240 + 8 = 2248. If a case is added, it needs its
                            // own branch here, or it falls to default and its item is ignored.
                            return -1640531527 + deleteAllProfiles.item.GetHashCode(comp) + ((num << 6) + (num >> 2));
                        // Tags outside 0 to 35 hash to the tag number itself, without reading any
                        // item.
                        default:
                            return this._tag;
                    }
                }
                return 0;
            }

            /// <summary>
            /// Uses the F# generic equality comparer, so the plain hash equals GetHashCode(comp)
            /// called with that comparer. It is sealed, so the nested case classes cannot replace
            /// it.
            /// </summary>
            public sealed override int GetHashCode() => this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }
    }
}
