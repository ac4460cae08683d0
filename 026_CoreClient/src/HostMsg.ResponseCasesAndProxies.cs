/*
 * Defines union cases 7 through 16 of HostMsgResponse and a set of debugger proxy classes for its
 * cases. Each case class stores one payload in a read-only field and passes its case number to the
 * base constructor. It exposes that payload through a read-only Item property marked with an F#
 * CompilationMapping that names the same case number. Constructors are internal, so only code in
 * this assembly can create a case, and a payload cannot be replaced after construction. Each proxy
 * wraps one case instance so a debugger shows only its payload as Item, reading the internal field
 * directly.
 */
using System;
using System.Collections;
using System.Diagnostics;
using static EltaRio.CustomJsonConverter;
using DorraFen;
using Google.Protobuf;
using Microsoft.FSharp.Core;
using Newtonsoft.Json;

namespace CoreClient
{
    public static partial class HostMsg
    {
        public partial class HostMsgResponse : IEquatable<HostMsgResponse>, IComparable, IComparable<HostMsgResponse>, IStructuralEquatable, IStructuralComparable
        {
            /* 7 */
            public partial class SelfIssue : HostMsg.HostMsgResponse
            {
                /// <summary>
                /// Builds case 7; the 7 passed to the base constructor must match the 7 in Item's
                /// CompilationMapping, or the stored tag and the F# mapping disagree.
                /// DynamicDependency keeps HostMsgResponse's fields and properties from being
                /// trimmed whenever this constructor is kept.
                /// </summary>
                [System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(HostMsg.HostMsgResponse))]
                [DebuggerNonUserCodeAttribute]
                internal SelfIssue(HostMsg.SelfIssueResponse item) : base(7)
                {
                    // The payload is stored exactly as given, with no null check, so a null
                    // argument becomes a null Item.
                    this.item = item;
                }


                /// <summary>
                /// CompilationMapping marks Item as field 0 of union case 7, which is how F#
                /// reflection links this property back to the case.
                /// </summary>
                [DebuggerNonUserCodeAttribute]
                [CompilationMapping(
                    SourceConstructFlags.Field,
                    7,
                    0
                )]
                public HostMsg.SelfIssueResponse Item { [DebuggerNonUserCodeAttribute] get { return item; } }
            }

            /* 8 */
            [SerializableAttribute]
            [System.Runtime.CompilerServices.SpecialNameAttribute]
            [DebuggerTypeProxyAttribute(typeof(HostMsg.HostMsgResponse.BiAuthenticateDebugTypeProxy))]
            [DebuggerDisplayAttribute("{__DebugDisplay(),nq}")]
            public class BiAuthenticate : HostMsg.HostMsgResponse
            {
                /// <summary>
                /// Builds case 8 around a BiAuthenticateResponse; the base receives 8, the same
                /// number its CompilationMapping uses below.
                /// </summary>
                [System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(HostMsg.HostMsgResponse))]
                [DebuggerNonUserCodeAttribute]
                internal BiAuthenticate(HostMsg.BiAuthenticateResponse item) : base(8)
                {
                    // Assignment happens once here; the field is readonly, so every later read of
                    // Item returns this same reference.
                    this.item = item;
                }

                /// <summary>
                /// Hidden from debugger views so the raw field and Item aren't both listed;
                /// internal so BiAuthenticateDebugTypeProxy can read it without the property.
                /// </summary>
                [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
                internal readonly HostMsg.BiAuthenticateResponse item;

                /// <summary>
                /// Field 0 of case 8: a union case with one payload always maps that payload at
                /// sequence 0.
                /// </summary>
                [DebuggerNonUserCodeAttribute]
                [CompilationMapping(
                    SourceConstructFlags.Field,
                    8,
                    0
                )]
                public HostMsg.BiAuthenticateResponse Item { [DebuggerNonUserCodeAttribute] get { return item; } }
            }

            /* 9 */
            [SerializableAttribute]
            [System.Runtime.CompilerServices.SpecialNameAttribute]
            [DebuggerTypeProxyAttribute(typeof(HostMsg.HostMsgResponse.MigrateDatabaseDebugTypeProxy))]
            [DebuggerDisplayAttribute("{__DebugDisplay(),nq}")]
            public class MigrateDatabase : HostMsg.HostMsgResponse
            {
                /// <summary>
                /// Case 9 constructor; passes 9 to the base and keeps HostMsgResponse's members
                /// alive under trimming through DynamicDependency.
                /// </summary>
                [System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(HostMsg.HostMsgResponse))]
                [DebuggerNonUserCodeAttribute]
                internal MigrateDatabase(HostMsg.MigrateDatabaseResponse item) : base(9)
                {
                    // Stores the MigrateDatabaseResponse as passed; nothing is validated or copied
                    // here.
                    this.item = item;
                }

                /// <summary>
                /// Never browsable, so a debugger shows the payload only through Item or
                /// MigrateDatabaseDebugTypeProxy.
                /// </summary>
                [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
                internal readonly HostMsg.MigrateDatabaseResponse item;

                /// <summary>
                /// Mapping number 9 must stay equal to the tag given to the base constructor above.
                /// </summary>
                [DebuggerNonUserCodeAttribute]
                [CompilationMapping(
                    SourceConstructFlags.Field,
                    9,
                    0
                )]
                public HostMsg.MigrateDatabaseResponse Item { [DebuggerNonUserCodeAttribute] get { return item; } }
            }

            /* 10 */
            [SerializableAttribute]
            [System.Runtime.CompilerServices.SpecialNameAttribute]
            [DebuggerTypeProxyAttribute(typeof(HostMsg.HostMsgResponse.ImportV3DebugTypeProxy))]
            [DebuggerDisplayAttribute("{__DebugDisplay(),nq}")]
            public class ImportV3 : HostMsg.HostMsgResponse
            {
                /// <summary>
                /// Case 10 constructor; base(10) sets the tag that distinguishes this case from the
                /// others sharing HostMsgResponse.
                /// </summary>
                [System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(HostMsg.HostMsgResponse))]
                [DebuggerNonUserCodeAttribute]
                internal ImportV3(HostMsg.ImportV3Response item) : base(10)
                {
                    // Keeps the ImportV3Response reference; a null argument is accepted and later
                    // returned by Item.
                    this.item = item;
                }

                /// <summary>
                /// Internal readonly field read directly by ImportV3DebugTypeProxy; hidden from the
                /// debugger to avoid a duplicate entry next to Item.
                /// </summary>
                [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
                internal readonly HostMsg.ImportV3Response item;

                /// <summary>
                /// Read-only accessor for case 10's only field, mapped as field 0 of variant 10.
                /// </summary>
                [DebuggerNonUserCodeAttribute]
                [CompilationMapping(
                    SourceConstructFlags.Field,
                    10,
                    0
                )]
                public HostMsg.ImportV3Response Item { [DebuggerNonUserCodeAttribute] get { return item; } }
            }

            /* 11 */
            [SerializableAttribute]
            [System.Runtime.CompilerServices.SpecialNameAttribute]
            [DebuggerTypeProxyAttribute(typeof(HostMsg.HostMsgResponse.ExportV3DebugTypeProxy))]
            [DebuggerDisplayAttribute("{__DebugDisplay(),nq}")]
            public class ExportV3 : HostMsg.HostMsgResponse
            {
                /// <summary>
                /// Case 11 constructor, tagged 11; it is the highest-numbered case in this file
                /// that has a debugger type proxy.
                /// </summary>
                [System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(HostMsg.HostMsgResponse))]
                [DebuggerNonUserCodeAttribute]
                internal ExportV3(HostMsg.ExportV3Response item) : base(11)
                {
                    // The payload is fixed here for the life of the object because the field is
                    // readonly.
                    this.item = item;
                }

                /// <summary>
                /// ExportV3DebugTypeProxy reads this field directly, so renaming it requires
                /// changing that proxy too.
                /// </summary>
                [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
                internal readonly HostMsg.ExportV3Response item;

                /// <summary>
                /// Variant 11, sequence 0: must match the proxy's mapping and the base tag.
                /// </summary>
                [DebuggerNonUserCodeAttribute]
                [CompilationMapping(
                    SourceConstructFlags.Field,
                    11,
                    0
                )]
                public HostMsg.ExportV3Response Item { [DebuggerNonUserCodeAttribute] get { return item; } }
            }

            /* 12 */
            [SerializableAttribute]
            [System.Runtime.CompilerServices.SpecialNameAttribute]
            [DebuggerDisplayAttribute("{__DebugDisplay(),nq}")]
            public class ServiceError : HostMsg.HostMsgResponse
            {
                /// <summary>
                /// Case 12 wraps the HostMsg.ServiceError type; the full qualification is needed
                /// because inside this class the bare name ServiceError would mean the case class
                /// itself, not its payload type.
                /// </summary>
                [System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(HostMsg.HostMsgResponse))]
                [DebuggerNonUserCodeAttribute]
                internal ServiceError(HostMsg.ServiceError item) : base(12)
                {
                    // Stored without checks; the case has no type proxy, so the debugger relies on
                    // DebuggerDisplay and Item.
                    this.item = item;
                }

                /// <summary>
                /// Typed as the outer HostMsg.ServiceError, not this nested case class; hidden from
                /// debugger views.
                /// </summary>
                [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
                internal readonly HostMsg.ServiceError item;

                /// <summary>
                /// Field 0 of case 12; returns the stored error object unchanged.
                /// </summary>
                [DebuggerNonUserCodeAttribute]
                [CompilationMapping(
                    SourceConstructFlags.Field,
                    12,
                    0
                )]
                public HostMsg.ServiceError Item { [DebuggerNonUserCodeAttribute] get { return item; } }
            }

            /* 13 */
            [SerializableAttribute]
            [System.Runtime.CompilerServices.SpecialNameAttribute]
            [DebuggerDisplayAttribute("{__DebugDisplay(),nq}")]
            public class FlattenedError : HostMsg.HostMsgResponse
            {
                /// <summary>
                /// Case 13 constructor carrying a FlattenedErrorResponse, tagged 13 in the base.
                /// </summary>
                [System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(HostMsg.HostMsgResponse))]
                [DebuggerNonUserCodeAttribute]
                internal FlattenedError(HostMsg.FlattenedErrorResponse item) : base(13)
                {
                    // No validation: whatever error payload the caller builds is kept as is.
                    this.item = item;
                }

                /// <summary>
                /// Hidden raw field; with no proxy on this case, the debugger lists Item alongside
                /// the DebuggerDisplay text.
                /// </summary>
                [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
                internal readonly HostMsg.FlattenedErrorResponse item;

                /// <summary>
                /// Maps to variant 13, sequence 0, the same number handed to the base constructor.
                /// </summary>
                [DebuggerNonUserCodeAttribute]
                [CompilationMapping(
                    SourceConstructFlags.Field,
                    13,
                    0
                )]
                public HostMsg.FlattenedErrorResponse Item { [DebuggerNonUserCodeAttribute] get { return item; } }
            }

            /* 14 */
            [SerializableAttribute]
            [System.Runtime.CompilerServices.SpecialNameAttribute]
            [DebuggerDisplayAttribute("{__DebugDisplay(),nq}")]
            public class Host : HostMsg.HostMsgResponse
            {
                /// <summary>
                /// Case 14 carries a HostError; the case name differs from its payload type name,
                /// so no qualification is needed to avoid a clash.
                /// </summary>
                [System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(HostMsg.HostMsgResponse))]
                [DebuggerNonUserCodeAttribute]
                internal Host(HostMsg.HostError item) : base(14)
                {
                    // The HostError reference is kept as passed and never replaced.
                    this.item = item;
                }

                /// <summary>
                /// Readonly and debugger-hidden, like every payload field in this file.
                /// </summary>
                [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
                internal readonly HostMsg.HostError item;

                /// <summary>
                /// Exposes case 14's payload; mapping number 14 ties it to the base tag.
                /// </summary>
                [DebuggerNonUserCodeAttribute]
                [CompilationMapping(
                    SourceConstructFlags.Field,
                    14,
                    0
                )]
                public HostMsg.HostError Item { [DebuggerNonUserCodeAttribute] get { return item; } }
            }

            /* 15 */
            [SerializableAttribute]
            [System.Runtime.CompilerServices.SpecialNameAttribute]
            [DebuggerDisplayAttribute("{__DebugDisplay(),nq}")]
            public class Reentrant : HostMsg.HostMsgResponse
            {
                /// <summary>
                /// Case 15 wraps a plain string rather than a message type; empty and null strings
                /// are both accepted unchanged.
                /// </summary>
                [System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(HostMsg.HostMsgResponse))]
                [DebuggerNonUserCodeAttribute]
                internal Reentrant(string item) : base(15)
                {
                    // Strings are immutable, so storing the reference fixes the text for the
                    // case's lifetime.
                    this.item = item;
                }

                /// <summary>
                /// Hidden from debugger views; the text appears through Item and the
                /// DebuggerDisplay output.
                /// </summary>
                [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
                internal readonly string item;

                /// <summary>
                /// Returns the stored string, which may be null or empty since the constructor
                /// checks neither.
                /// </summary>
                [DebuggerNonUserCodeAttribute]
                [CompilationMapping(
                    SourceConstructFlags.Field,
                    15,
                    0
                )]
                public string Item { [DebuggerNonUserCodeAttribute] get { return item; } }
            }

            /* 16 */
            [SerializableAttribute]
            [System.Runtime.CompilerServices.SpecialNameAttribute]
            [DebuggerDisplayAttribute("{__DebugDisplay(),nq}")]
            public class Aborted : HostMsg.HostMsgResponse
            {
                /// <summary>
                /// Case 16, the last case in this file, also carries just a string; base(16) tags
                /// it.
                /// </summary>
                [System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(HostMsg.HostMsgResponse))]
                [DebuggerNonUserCodeAttribute]
                internal Aborted(string item) : base(16)
                {
                    // As with Reentrant, any string including null is stored without checks.
                    this.item = item;
                }

                /// <summary>
                /// Debugger-hidden readonly text field for case 16.
                /// </summary>
                [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
                internal readonly string item;

                /// <summary>
                /// Variant 16, sequence 0: the single string payload of this case.
                /// </summary>
                [DebuggerNonUserCodeAttribute]
                [CompilationMapping(
                    SourceConstructFlags.Field,
                    16,
                    0
                )]
                public string Item { [DebuggerNonUserCodeAttribute] get { return item; } }
            }

            /// <summary>
            /// Debugger view for the Profile case: a debugger pointed at this proxy builds it from
            /// the case instance and shows the proxy's public members instead of the case's own.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialNameAttribute]
            internal class ProfileDebugTypeProxy
            {
                /// <summary>
                /// Keeps a reference to the case, not a copy, so the view reflects that exact
                /// instance.
                /// </summary>
                [System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(HostMsg.HostMsgResponse))]
                [DebuggerNonUserCodeAttribute]
                public ProfileDebugTypeProxy(HostMsg.HostMsgResponse.Profile obj){ _obj = obj; }

                /// <summary>
                /// Hidden so the debugger shows only Item, not the wrapped case object as well.
                /// </summary>
                [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
                internal HostMsg.HostMsgResponse.Profile _obj;

                /// <summary>
                /// Reads the case's internal item field directly rather than its Item property; the
                /// mapping uses case number 0, and a null _obj makes this getter throw
                /// NullReferenceException when evaluated.
                /// </summary>
                [DebuggerNonUserCodeAttribute]
                [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
                public HostMsg.ProfileResponse Item{ [DebuggerNonUserCodeAttribute] get{ return _obj.item; } }
            }

            /// <summary>
            /// Debugger view for the Profiles case, shaped the same as ProfileDebugTypeProxy.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialNameAttribute]
            internal class ProfilesDebugTypeProxy
            {
                /// <summary>
                /// Takes the case instance the debugger supplies and holds it by reference.
                /// </summary>
                [System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(HostMsg.HostMsgResponse))]
                [DebuggerNonUserCodeAttribute]
                public ProfilesDebugTypeProxy(HostMsg.HostMsgResponse.Profiles obj){ _obj = obj; }

                /// <summary>
                /// Wrapped case, hidden so it isn't shown beside Item.
                /// </summary>
                [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
                internal HostMsg.HostMsgResponse.Profiles _obj;

                /// <summary>
                /// Surfaces the ProfilesResponse payload under the case number 1 mapping, read
                /// straight from the field.
                /// </summary>
                [DebuggerNonUserCodeAttribute]
                [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
                public HostMsg.ProfilesResponse Item{ [DebuggerNonUserCodeAttribute] get{ return _obj.item; } }
            }

            /// <summary>
            /// Debugger view for the Credential case.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialNameAttribute]
            internal class CredentialDebugTypeProxy
            {
                /// <summary>
                /// Stores the Credential case reference passed in by the debugger.
                /// </summary>
                [System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(HostMsg.HostMsgResponse))]
                [DebuggerNonUserCodeAttribute]
                public CredentialDebugTypeProxy(HostMsg.HostMsgResponse.Credential obj){ _obj = obj; }

                /// <summary>
                /// Hidden wrapped case; only Item is meant to appear.
                /// </summary>
                [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
                internal HostMsg.HostMsgResponse.Credential _obj;

                /// <summary>
                /// Case number 2 mapping; returns the CredentialResponse held by the case.
                /// </summary>
                [DebuggerNonUserCodeAttribute]
                [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
                public HostMsg.CredentialResponse Item{ [DebuggerNonUserCodeAttribute] get{ return _obj.item; } }
            }

            /// <summary>
            /// Debugger view for the Credentials case.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialNameAttribute]
            internal class CredentialsDebugTypeProxy
            {
                /// <summary>
                /// Holds the Credentials case without copying it.
                /// </summary>
                [System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(HostMsg.HostMsgResponse))]
                [DebuggerNonUserCodeAttribute]
                public CredentialsDebugTypeProxy(HostMsg.HostMsgResponse.Credentials obj){ _obj = obj; }

                /// <summary>
                /// Not browsable, so the debugger view contains just the payload.
                /// </summary>
                [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
                internal HostMsg.HostMsgResponse.Credentials _obj;

                /// <summary>
                /// Case number 3 mapping; reads the CredentialsResponse field directly.
                /// </summary>
                [DebuggerNonUserCodeAttribute]
                [CompilationMapping(SourceConstructFlags.Field, 3, 0)]
                public HostMsg.CredentialsResponse Item{ [DebuggerNonUserCodeAttribute] get{ return _obj.item; } }
            }

            /// <summary>
            /// Debugger view for the CredentialBind case.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialNameAttribute]
            internal class CredentialBindDebugTypeProxy
            {
                /// <summary>
                /// Captures the CredentialBind case instance for display.
                /// </summary>
                [System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(HostMsg.HostMsgResponse))]
                [DebuggerNonUserCodeAttribute]
                public CredentialBindDebugTypeProxy(HostMsg.HostMsgResponse.CredentialBind obj){ _obj = obj; }

                /// <summary>
                /// Hidden wrapped case object.
                /// </summary>
                [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
                internal HostMsg.HostMsgResponse.CredentialBind _obj;

                /// <summary>
                /// Case number 4 mapping; returns the bound credential response from the case's
                /// field.
                /// </summary>
                [DebuggerNonUserCodeAttribute]
                [CompilationMapping(SourceConstructFlags.Field, 4, 0)]
                public HostMsg.CredentialBindResponse Item{ [DebuggerNonUserCodeAttribute] get{ return _obj.item; } }
            }

            /// <summary>
            /// Debugger view for the Registration case, whose mapping number is 6.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialNameAttribute]
            internal class RegistrationDebugTypeProxy
            {
                /// <summary>
                /// Stores the Registration case reference.
                /// </summary>
                [System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(HostMsg.HostMsgResponse))]
                [DebuggerNonUserCodeAttribute]
                public RegistrationDebugTypeProxy(HostMsg.HostMsgResponse.Registration obj){ _obj = obj; }

                /// <summary>
                /// Hidden so it does not duplicate Item in the view.
                /// </summary>
                [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
                internal HostMsg.HostMsgResponse.Registration _obj;

                /// <summary>
                /// Case number 6 mapping; reads the RegistrationResponse field.
                /// </summary>
                [DebuggerNonUserCodeAttribute]
                [CompilationMapping(SourceConstructFlags.Field, 6, 0)]
                public HostMsg.RegistrationResponse Item{ [DebuggerNonUserCodeAttribute] get{ return _obj.item; } }
            }

            /// <summary>
            /// Debugger view for SelfIssue, case 7 above.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialNameAttribute]
            internal class SelfIssueDebugTypeProxy
            {
                /// <summary>
                /// Keeps the SelfIssue instance the debugger passes in.
                /// </summary>
                [System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(HostMsg.HostMsgResponse))]
                [DebuggerNonUserCodeAttribute]
                public SelfIssueDebugTypeProxy(HostMsg.HostMsgResponse.SelfIssue obj){ _obj = obj; }

                /// <summary>
                /// Hidden wrapped SelfIssue case.
                /// </summary>
                [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
                internal HostMsg.HostMsgResponse.SelfIssue _obj;

                /// <summary>
                /// Reads SelfIssue's internal item field; mapping number 7 matches SelfIssue's base
                /// tag.
                /// </summary>
                [DebuggerNonUserCodeAttribute]
                [CompilationMapping(SourceConstructFlags.Field, 7, 0)]
                public HostMsg.SelfIssueResponse Item{ [DebuggerNonUserCodeAttribute] get{ return _obj.item; } }
            }

            /// <summary>
            /// Debugger view that BiAuthenticate names in its DebuggerTypeProxy attribute.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialNameAttribute]
            internal class BiAuthenticateDebugTypeProxy
            {
                /// <summary>
                /// Wraps the BiAuthenticate instance being inspected.
                /// </summary>
                [System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(HostMsg.HostMsgResponse))]
                [DebuggerNonUserCodeAttribute]
                public BiAuthenticateDebugTypeProxy(HostMsg.HostMsgResponse.BiAuthenticate obj){ _obj = obj; }

                /// <summary>
                /// Hidden so the debugger shows only the payload.
                /// </summary>
                [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
                internal HostMsg.HostMsgResponse.BiAuthenticate _obj;

                /// <summary>
                /// Returns BiAuthenticate's item field; mapping 8 mirrors that case's own Item.
                /// </summary>
                [DebuggerNonUserCodeAttribute]
                [CompilationMapping(SourceConstructFlags.Field, 8, 0)]
                public HostMsg.BiAuthenticateResponse Item{ [DebuggerNonUserCodeAttribute] get{ return _obj.item; } }
            }

            /// <summary>
            /// Debugger view that MigrateDatabase names in its DebuggerTypeProxy attribute.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialNameAttribute]
            internal class MigrateDatabaseDebugTypeProxy
            {
                /// <summary>
                /// Wraps the MigrateDatabase instance under inspection.
                /// </summary>
                [System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(HostMsg.HostMsgResponse))]
                [DebuggerNonUserCodeAttribute]
                public MigrateDatabaseDebugTypeProxy(HostMsg.HostMsgResponse.MigrateDatabase obj){ _obj = obj; }

                /// <summary>
                /// Hidden wrapped case.
                /// </summary>
                [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
                internal HostMsg.HostMsgResponse.MigrateDatabase _obj;

                /// <summary>
                /// Reads the migration payload directly; mapping 9 matches case 9.
                /// </summary>
                [DebuggerNonUserCodeAttribute]
                [CompilationMapping(SourceConstructFlags.Field, 9, 0)]
                public HostMsg.MigrateDatabaseResponse Item{ [DebuggerNonUserCodeAttribute] get{ return _obj.item; } }
            }

            /// <summary>
            /// Debugger view that ImportV3 names in its DebuggerTypeProxy attribute.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialNameAttribute]
            internal class ImportV3DebugTypeProxy
            {
                /// <summary>
                /// Wraps the ImportV3 instance under inspection.
                /// </summary>
                [System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(HostMsg.HostMsgResponse))]
                [DebuggerNonUserCodeAttribute]
                public ImportV3DebugTypeProxy(HostMsg.HostMsgResponse.ImportV3 obj){ _obj = obj; }

                /// <summary>
                /// Hidden wrapped case.
                /// </summary>
                [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
                internal HostMsg.HostMsgResponse.ImportV3 _obj;

                /// <summary>
                /// Returns ImportV3's item field under mapping 10.
                /// </summary>
                [DebuggerNonUserCodeAttribute]
                [CompilationMapping(SourceConstructFlags.Field, 10, 0)]
                public HostMsg.ImportV3Response Item{ [DebuggerNonUserCodeAttribute] get{ return _obj.item; } }
            }

            /// <summary>
            /// Debugger view that ExportV3 names in its DebuggerTypeProxy attribute.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialNameAttribute]
            internal class ExportV3DebugTypeProxy
            {
                /// <summary>
                /// Wraps the ExportV3 instance under inspection.
                /// </summary>
                [System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(HostMsg.HostMsgResponse))]
                [DebuggerNonUserCodeAttribute]
                public ExportV3DebugTypeProxy(HostMsg.HostMsgResponse.ExportV3 obj){ _obj = obj; }

                /// <summary>
                /// Hidden wrapped case.
                /// </summary>
                [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
                internal HostMsg.HostMsgResponse.ExportV3 _obj;

                /// <summary>
                /// Returns ExportV3's item field under mapping 11, matching case 11's tag.
                /// </summary>
                [DebuggerNonUserCodeAttribute]
                [CompilationMapping(SourceConstructFlags.Field, 11, 0)]
                public HostMsg.ExportV3Response Item{ [DebuggerNonUserCodeAttribute] get{ return _obj.item; } }
            }
        }
    }
}
