/*
 * Holds one value out of fifteen possible cases, numbered by Tag from 0 to 14, using FSharp.Core
 * attributes and types so that F# code can pattern-match the value and print it with %A. Outside
 * this assembly, values can only come from the static NewX factories or the shared VerifyUser
 * instance, because every constructor is internal. Each factory returns a nested subclass that
 * passes its fixed tag to the base constructor and keeps its payload in readonly fields. Consumers
 * test Tag or an IsX property, then cast to the matching nested class to read Item or Item1 to
 * Item4. Equality and hashing compare tags here and leave payload comparison to
 * AppStateHolders.UnenrollEqualityHelpers, while the nested debug proxy classes control what a
 * debugger shows for each case.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using static EltaRio.Basic;
using BIEventClient;
using static KmEnvironment.User;
using Microsoft.FSharp.Core;

namespace JalriTro
{
    /// <summary>
    /// Discriminated union for DLUnenrollAction.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public class DLUnenrollAction : IEquatable<DLUnenrollAction>, global::System.Collections.IStructuralEquatable
    {
        /// <summary>
        /// Case number, fixed at construction. The values are 0 Begin, 1 DirectoryJoinTypeResult, 2
        /// DirectoryUserDomainResult, 3 VerifyUser, 4 VerifyUserResult, 5 DirectoryUserAzureResult,
        /// 6 AzureTokenResult, 7 Confirm, 8 Authenticate, 9 UnenrollResult, 10 UnenrollCloudResult,
        /// 11 UnenrollAzureADResult, 12 UnenrollSuccess, 13 UnenrollFailure and 14
        /// UserVerification. Every IsX property and both typed Equals overloads read this field, so
        /// these numbers must stay matched to the base(n) calls in the nested classes and to the
        /// CompilationMapping case indices.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly int _tag;

        /// <summary>
        /// VerifyUser carries no payload, so a single tag 3 instance is created when the type
        /// initialises and the VerifyUser property hands it out. It is a plain DLUnenrollAction
        /// rather than a nested subclass, so casting it to any nested case type fails.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly DLUnenrollAction _unique_VerifyUser = new DLUnenrollAction(3);

        /// <summary>
        /// DynamicDependency asks trimming tools to keep this type's fields, properties and nested
        /// types whenever this constructor is kept. %A formatting and F# reflection reach those
        /// members through reflection rather than direct references, so trimming them would break
        /// printing. Being internal, this constructor can only be called from this assembly; the
        /// nested case classes call it with their own tag.
        /// </summary>
        [DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicNestedTypes | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicNestedTypes | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLUnenrollAction))]
        [DebuggerNonUserCode()]
        internal DLUnenrollAction(int _tag) {
            this._tag = _tag;
        }

        /// <summary>
        /// Exposes the case number so C# code can switch on it instead of chaining IsX checks. It
        /// is hidden from the debugger's member list, since the DebuggerDisplay text already names
        /// the case.
        /// </summary>
        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int Tag {
            get {
                return this._tag;
            }
        }

        /// <summary>
        /// Supplies the DebuggerDisplay string named on this class and on every nested case class.
        /// It formats the value with FSharp.Core printf using the %+0.8A pattern instead of the
        /// plain %+A that ToString uses.
        /// </summary>
        [SpecialName]
        [DebuggerNonUserCode()]
        internal object __DebugDisplay() {
            // The format object is created and invoked on every call, so each debugger refresh
            // formats the value again.
            return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<DLUnenrollAction, string>>(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<DLUnenrollAction, string>, Microsoft.FSharp.Core.Unit, string, string, string>("%+0.8A")).Invoke(this);
        }

        /// <summary>
        /// Formats with FSharp.Core's %A structured printer, which writes the case name followed by
        /// its payload. For example, a value made by NewAuthenticate(true) prints as Authenticate
        /// true. Nothing is cached, so the string is rebuilt on every call.
        /// </summary>
        public override string ToString() {
            return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<DLUnenrollAction, string>>(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<DLUnenrollAction, string>, Microsoft.FSharp.Core.Unit, string, string, DLUnenrollAction>("%+A")).Invoke(this);
        }

        /// <summary>
        /// Hashes by passing the comparer, this value and a default Unit to
        /// UnenrollEqualityHelpers.ActionHashCode, so the helper decides how payloads such as
        /// FSharpResult or DirectoryUser contribute. Any two values that Equals(obj, comp) treats
        /// as equal under the same comparer must get the same hash here, so the hash and equality
        /// helpers have to change together.
        /// </summary>
        public int GetHashCode(global::System.Collections.IEqualityComparer comp) {
            if (this is not null) {
                return AppStateHolders.UnenrollEqualityHelpers.ActionHashCode(comp, this, default(Unit));
            }
            else {
                return 0;
            }
        }

        /// <summary>
        /// Sealed, so no nested case class can replace it. It uses FSharp.Core's
        /// GenericEqualityComparer, the structural comparer behind F#'s hash and =. Dictionaries
        /// and HashSets keyed by DLUnenrollAction use this overload together with Equals(object).
        /// </summary>
        public sealed override int GetHashCode() {
            return this.GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>
        /// Structural comparison under a comparer chosen by the caller. It is reached through
        /// IStructuralEquatable and from Equals(object, comp).
        /// </summary>
        public bool Equals(DLUnenrollAction? obj, global::System.Collections.IEqualityComparer comp) {
            if (this is not null) {
                if (obj is not null) {
                    // The tag test runs first and && stops at a mismatch, so values of different
                    // cases never reach the helper. For example, NewAuthenticate(true) compared
                    // with NewConfirm(MessageBoxResult.Yes) compares tag 8 with tag 7 and returns
                    // false at once. When the tags are equal, as for two Begin values,
                    // ActionEqualsWithComparer decides on the payloads.
                    return this._tag == obj._tag && AppStateHolders.UnenrollEqualityHelpers.ActionEqualsWithComparer(this, obj, comp, default(Unit));
                }
                else {
                    // A non-null value never equals null.
                    return false;
                }
            }
            else {
                // Two nulls count as equal; one null and one value do not.
                return !(obj is not null);
            }
        }

        /// <summary>
        /// Runs the type test first. A null obj, or an obj of any other type such as a string,
        /// gives false without calling the helper. Any nested case class passes the test, because
        /// each one derives from DLUnenrollAction.
        /// </summary>
        public bool Equals(object? obj, global::System.Collections.IEqualityComparer comp) {
            if (obj is DLUnenrollAction x) {
                return this.Equals(x, comp);
            }
            else {
                return false;
            }
        }

        /// <summary>
        /// Plain IEquatable comparison, used by generic collections and by Equals(object). It
        /// follows the same tag-then-payload order as the comparer overload, but calls
        /// ActionEquals, which takes no comparer argument.
        /// </summary>
        public bool Equals(DLUnenrollAction? obj) {
            if (this is not null) {
                if (obj is not null) {
                    // For example, VerifyUser compared with itself has tags 3 and 3, so
                    // ActionEquals decides the result. Two UnenrollSuccess values carrying the
                    // same string share tag 12 and likewise defer to the helper.
                    return this._tag == obj._tag && AppStateHolders.UnenrollEqualityHelpers.ActionEquals(this, obj, default(Unit));
                }
                else {
                    return false;
                }
            }
            else {
                return !(obj is not null);
            }
        }

        /// <summary>
        /// Sealed, so every case shares this one definition, paired with the sealed GetHashCode()
        /// for use in hashing containers. An argument that is not a DLUnenrollAction gives false.
        /// </summary>
        public sealed override bool Equals(object? obj) {
            if (obj is DLUnenrollAction x) {
                return this.Equals(x);
            }
            else {
                return false;
            }
        }

        /// <summary>
        /// Builds the tag 0 case from two strings, a CoreConfig and an IEventLogger, stored in that
        /// order as Item1 to Item4. No argument is checked for null, so whatever is passed is
        /// stored, compared and printed as it is. CompilationMapping index 0 ties this factory to
        /// case 0 for F# reflection.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
        public static DLUnenrollAction NewBegin(string item1, string item2, CoreConfig item3, IEventLogger item4) {
            return new DLUnenrollAction.Begin(item1, item2, item3, item4);
        }

        /// <summary>
        /// True only for tag 0 values, which come from NewBegin. Check this before casting to
        /// DLUnenrollAction.Begin to read Item1 to Item4, or the cast throws InvalidCastException.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        public bool IsBegin {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            get { return (this._tag == 0); }
        }

        /// <summary>
        /// Tag 1 case wrapping one DirectoryUserJoinType. Like every factory here, it allocates a
        /// new object on each call, so two calls with the same argument return distinct references
        /// that Equals may still treat as equal.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
        public static DLUnenrollAction NewDirectoryJoinTypeResult(DirectoryUserJoinType item) {
            return new DLUnenrollAction.DirectoryJoinTypeResult(item);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        public bool IsDirectoryJoinTypeResult {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            get { return (this._tag == 1); }
        }

        /// <summary>
        /// Tag 2 case carrying an FSharpResult that is either Ok with a DirectoryUser or Error with
        /// a message string. Tag 5 uses exactly the same payload type, so only the tag tells the
        /// two cases apart.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
        public static DLUnenrollAction NewDirectoryUserDomainResult(FSharpResult<DirectoryUser, string> item) {
            return new DLUnenrollAction.DirectoryUserDomainResult(item);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        public bool IsDirectoryUserDomainResult {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            get { return (this._tag == 2); }
        }

        /// <summary>
        /// Unlike the other cases this one is a property, not a factory, because it has no payload:
        /// every read returns the instance stored in _unique_VerifyUser. Recognise it with
        /// IsVerifyUser or Tag 3, not with a type test, since it has no nested class of its own.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        public static DLUnenrollAction VerifyUser {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
            get { return DLUnenrollAction._unique_VerifyUser; }
        }

        /// <summary>
        /// Checks for tag 3. It is also true for any tag 3 instance built inside this assembly, not
        /// only for the shared one.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        public bool IsVerifyUser {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            get { return (this._tag == 3); }
        }

        /// <summary>
        /// Tag 4 case holding an FSharpResult of a bool or an error string, so an Ok result can
        /// still carry false. Readers must match both the Ok/Error layer and the bool inside it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [CompilationMapping(SourceConstructFlags.UnionCase, 4)]
        public static DLUnenrollAction NewVerifyUserResult(FSharpResult<bool, string> item) {
            return new DLUnenrollAction.VerifyUserResult(item);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        public bool IsVerifyUserResult {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            get { return (this._tag == 4); }
        }

        /// <summary>
        /// Tag 5 case with the same FSharpResult&lt;DirectoryUser, string&gt; payload as tag 2.
        /// Calling the wrong one of the two factories still compiles, but the value then goes down
        /// the other case's handling.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [CompilationMapping(SourceConstructFlags.UnionCase, 5)]
        public static DLUnenrollAction NewDirectoryUserAzureResult(FSharpResult<DirectoryUser, string> item) {
            return new DLUnenrollAction.DirectoryUserAzureResult(item);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        public bool IsDirectoryUserAzureResult {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            get { return (this._tag == 5); }
        }

        /// <summary>
        /// Tag 6 case whose Error side is an AzureTokenError rather than a string, so an error here
        /// has to be matched against that type.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [CompilationMapping(SourceConstructFlags.UnionCase, 6)]
        public static DLUnenrollAction NewAzureTokenResult(FSharpResult<AzureToken, AzureTokenError> item) {
            return new DLUnenrollAction.AzureTokenResult(item);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        public bool IsAzureTokenResult {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            get { return (this._tag == 6); }
        }

        /// <summary>
        /// Tag 7 case storing a MessageBoxResult from System.Windows, which ties this type to the
        /// WPF assemblies. Any enum value, including None, is accepted unchanged.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [CompilationMapping(SourceConstructFlags.UnionCase, 7)]
        public static DLUnenrollAction NewConfirm(global::System.Windows.MessageBoxResult item) {
            return new DLUnenrollAction.Confirm(item);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        public bool IsConfirm {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            get { return (this._tag == 7); }
        }

        /// <summary>
        /// Tag 8 case with a bare bool payload. NewAuthenticate(false) and NewAuthenticate(true)
        /// share the tag and differ only in that payload.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [CompilationMapping(SourceConstructFlags.UnionCase, 8)]
        public static DLUnenrollAction NewAuthenticate(bool item) {
            return new DLUnenrollAction.Authenticate(item);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        public bool IsAuthenticate {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            get { return (this._tag == 8); }
        }

        /// <summary>
        /// Tag 9 is the only case besides Begin that has two fields: a string stored as Item1 and
        /// an FSharpResult&lt;Unit, string&gt; stored as Item2. In Item2, Ok carries nothing and
        /// Error carries a message.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [CompilationMapping(SourceConstructFlags.UnionCase, 9)]
        public static DLUnenrollAction NewUnenrollResult(string item1, FSharpResult<Unit, string> item2) {
            return new DLUnenrollAction.UnenrollResult(item1, item2);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        public bool IsUnenrollResult {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            get { return (this._tag == 9); }
        }

        /// <summary>
        /// Tag 10 case whose FSharpResult&lt;Unit, string&gt; payload has the same type as tag 11
        /// and as Item2 of tag 9.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [CompilationMapping(SourceConstructFlags.UnionCase, 10)]
        public static DLUnenrollAction NewUnenrollCloudResult(FSharpResult<Unit, string> item) {
            return new DLUnenrollAction.UnenrollCloudResult(item);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        public bool IsUnenrollCloudResult {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            get { return (this._tag == 10); }
        }

        /// <summary>
        /// Tag 11 case. It shares its payload type with tag 10, so only the factory that was called
        /// records which of the two cases a value is.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [CompilationMapping(SourceConstructFlags.UnionCase, 11)]
        public static DLUnenrollAction NewUnenrollAzureADResult(FSharpResult<Unit, string> item) {
            return new DLUnenrollAction.UnenrollAzureADResult(item);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        public bool IsUnenrollAzureADResult {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            get { return (this._tag == 11); }
        }

        /// <summary>
        /// Tag 12 case with a single string, shaped exactly like tag 13. Equals still keeps the two
        /// cases apart through the tag check, even when the strings are identical.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [CompilationMapping(SourceConstructFlags.UnionCase, 12)]
        public static DLUnenrollAction NewUnenrollSuccess(string item) {
            return new DLUnenrollAction.UnenrollSuccess(item);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        public bool IsUnenrollSuccess {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            get { return (this._tag == 12); }
        }

        /// <summary>
        /// Tag 13 case. NewUnenrollFailure(s) and NewUnenrollSuccess(s) with the same s are unequal
        /// because their tags differ, 13 against 12.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [CompilationMapping(SourceConstructFlags.UnionCase, 13)]
        public static DLUnenrollAction NewUnenrollFailure(string item) {
            return new DLUnenrollAction.UnenrollFailure(item);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        public bool IsUnenrollFailure {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            get { return (this._tag == 13); }
        }

        /// <summary>
        /// Tag 14 case that holds a UserVerificationAction, so one DLUnenrollAction can carry a
        /// value of that other action type inside it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [CompilationMapping(SourceConstructFlags.UnionCase, 14)]
        public static DLUnenrollAction NewUserVerification(UserVerificationAction item) {
            return new DLUnenrollAction.UserVerification(item);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        public bool IsUserVerification {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            get { return (this._tag == 14); }
        }

        /// <summary>
        /// Case 0 record. Its four readonly fields are set once in the constructor and read through
        /// the Item1 to Item4 getters, so the references cannot be reassigned, though this class
        /// does nothing to freeze the objects they point to. DebuggerTypeProxy makes the debugger
        /// show BeginDebugProxy's properties instead of these hidden fields.
        /// </summary>
        [Serializable]
        [SpecialName]
        [DebuggerTypeProxy(typeof(BeginDebugProxy))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class Begin : DLUnenrollAction {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly string item1;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly string item2;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly CoreConfig item3;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly IEventLogger item4;
            /// <summary>
            /// Internal, so Begin values normally come from NewBegin. base(0) fixes the tag that
            /// IsBegin and both typed Equals overloads depend on.
            /// </summary>
            [DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLUnenrollAction))]
            [DebuggerNonUserCode()]
            internal Begin(string item1, string item2, CoreConfig item3, IEventLogger item4) : base(0) {
                this.item1 = item1;
                this.item2 = item2;
                this.item3 = item3;
                this.item4 = item4;
            }

            /// <summary>
            /// CompilationMapping(Field, 0, 0) marks this property as field 0 of case 0. Item2 to
            /// Item4 follow with indices 1 to 3, and F# reflection reads the fields in that index
            /// order.
            /// </summary>
            [DebuggerNonUserCode()]
            [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
            public string Item1 {
                get {
                    return this.item1;
                }
            }

            [DebuggerNonUserCode()]
            [CompilationMapping(SourceConstructFlags.Field, 0, 1)]
            public string Item2 {
                get {
                    return this.item2;
                }
            }

            [DebuggerNonUserCode()]
            [CompilationMapping(SourceConstructFlags.Field, 0, 2)]
            public CoreConfig Item3 {
                get {
                    return this.item3;
                }
            }

            [DebuggerNonUserCode()]
            [CompilationMapping(SourceConstructFlags.Field, 0, 3)]
            public IEventLogger Item4 {
                get {
                    return this.item4;
                }
            }
        }

        /// <summary>
        /// Case 1 record around one DirectoryUserJoinType. Its base(1) call must agree with
        /// IsDirectoryJoinTypeResult and with case index 1 in the CompilationMapping on Item.
        /// </summary>
        [Serializable]
        [SpecialName]
        [DebuggerTypeProxy(typeof(DirectoryJoinTypeResultDebugProxy))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class DirectoryJoinTypeResult : DLUnenrollAction {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            internal readonly DirectoryUserJoinType item;
            [DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLUnenrollAction))]
            [DebuggerNonUserCode()]
            internal DirectoryJoinTypeResult(DirectoryUserJoinType item) : base(1) {
                this.item = item;
            }

            [DebuggerNonUserCode()]
            [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
            public DirectoryUserJoinType Item {
                get {
                    return this.item;
                }
            }
        }

        /// <summary>
        /// Case 2 record. Its field layout matches DirectoryUserAzureResult exactly; only the class
        /// and the base(2) call distinguish it.
        /// </summary>
        [Serializable]
        [SpecialName]
        [DebuggerTypeProxy(typeof(DirectoryUserDomainResultDebugProxy))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class DirectoryUserDomainResult : DLUnenrollAction {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            internal readonly FSharpResult<DirectoryUser, string> item;
            [DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLUnenrollAction))]
            [DebuggerNonUserCode()]
            internal DirectoryUserDomainResult(FSharpResult<DirectoryUser, string> item) : base(2) {
                this.item = item;
            }

            [DebuggerNonUserCode()]
            [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
            public FSharpResult<DirectoryUser, string> Item {
                get {
                    return this.item;
                }
            }
        }

        /// <summary>
        /// Case 4 record. The numbering skips 3 because VerifyUser, which has no payload, takes
        /// that tag without a class of its own.
        /// </summary>
        [Serializable]
        [SpecialName]
        [DebuggerTypeProxy(typeof(VerifyUserResultDebugProxy))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class VerifyUserResult : DLUnenrollAction {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            internal readonly FSharpResult<bool, string> item;
            [DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLUnenrollAction))]
            [DebuggerNonUserCode()]
            internal VerifyUserResult(FSharpResult<bool, string> item) : base(4) {
                this.item = item;
            }

            [DebuggerNonUserCode()]
            [CompilationMapping(SourceConstructFlags.Field, 4, 0)]
            public FSharpResult<bool, string> Item {
                get {
                    return this.item;
                }
            }
        }

        /// <summary>
        /// Case 5 record, with the same payload type as case 2 but tag 5. Code that receives one of
        /// these two must cast to the class that matches Tag.
        /// </summary>
        [Serializable]
        [SpecialName]
        [DebuggerTypeProxy(typeof(DirectoryUserAzureResultDebugProxy))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class DirectoryUserAzureResult : DLUnenrollAction {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            internal readonly FSharpResult<DirectoryUser, string> item;
            [DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLUnenrollAction))]
            [DebuggerNonUserCode()]
            internal DirectoryUserAzureResult(FSharpResult<DirectoryUser, string> item) : base(5) {
                this.item = item;
            }

            [DebuggerNonUserCode()]
            [CompilationMapping(SourceConstructFlags.Field, 5, 0)]
            public FSharpResult<DirectoryUser, string> Item {
                get {
                    return this.item;
                }
            }
        }

        /// <summary>
        /// Case 6 record holding an FSharpResult whose Ok side is an AzureToken and whose Error
        /// side is an AzureTokenError.
        /// </summary>
        [Serializable]
        [SpecialName]
        [DebuggerTypeProxy(typeof(AzureTokenResultDebugProxy))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class AzureTokenResult : DLUnenrollAction {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            internal readonly FSharpResult<AzureToken, AzureTokenError> item;
            [DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLUnenrollAction))]
            [DebuggerNonUserCode()]
            internal AzureTokenResult(FSharpResult<AzureToken, AzureTokenError> item) : base(6) {
                this.item = item;
            }

            [DebuggerNonUserCode()]
            [CompilationMapping(SourceConstructFlags.Field, 6, 0)]
            public FSharpResult<AzureToken, AzureTokenError> Item {
                get {
                    return this.item;
                }
            }
        }

        /// <summary>
        /// Case 7 record. Its MessageBoxResult field is an enum, so it is stored and returned by
        /// value.
        /// </summary>
        [Serializable]
        [SpecialName]
        [DebuggerTypeProxy(typeof(ConfirmDebugProxy))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class Confirm : DLUnenrollAction {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            internal readonly global::System.Windows.MessageBoxResult item;
            [DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLUnenrollAction))]
            [DebuggerNonUserCode()]
            internal Confirm(global::System.Windows.MessageBoxResult item) : base(7) {
                this.item = item;
            }

            [DebuggerNonUserCode()]
            [CompilationMapping(SourceConstructFlags.Field, 7, 0)]
            public global::System.Windows.MessageBoxResult Item {
                get {
                    return this.item;
                }
            }
        }

        /// <summary>
        /// Case 8 record. Its bool field is a value type, so Item returns a copy that callers
        /// cannot use to alter the case.
        /// </summary>
        [Serializable]
        [SpecialName]
        [DebuggerTypeProxy(typeof(AuthenticateDebugProxy))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class Authenticate : DLUnenrollAction {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            internal readonly bool item;
            [DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLUnenrollAction))]
            [DebuggerNonUserCode()]
            internal Authenticate(bool item) : base(8) {
                this.item = item;
            }

            [DebuggerNonUserCode()]
            [CompilationMapping(SourceConstructFlags.Field, 8, 0)]
            public bool Item {
                get {
                    return this.item;
                }
            }
        }

        /// <summary>
        /// Case 9 record with two fields, mapped as fields 0 and 1 of case 9 in the order Item1,
        /// Item2.
        /// </summary>
        [Serializable]
        [SpecialName]
        [DebuggerTypeProxy(typeof(UnenrollResultDebugProxy))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class UnenrollResult : DLUnenrollAction {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            internal readonly string item1;

            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            internal readonly FSharpResult<Unit, string> item2;
            /// <summary>
            /// Stores both arguments without checks; base(9) sets the tag read by IsUnenrollResult.
            /// </summary>
            [DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLUnenrollAction))]
            [DebuggerNonUserCode()]
            internal UnenrollResult(string item1, FSharpResult<Unit, string> item2) : base(9) {
                this.item1 = item1;
                this.item2 = item2;
            }

            [DebuggerNonUserCode()]
            [CompilationMapping(SourceConstructFlags.Field, 9, 0)]
            public string Item1 {
                get {
                    return this.item1;
                }
            }

            [DebuggerNonUserCode()]
            [CompilationMapping(SourceConstructFlags.Field, 9, 1)]
            public FSharpResult<Unit, string> Item2 {
                get {
                    return this.item2;
                }
            }
        }

        /// <summary>
        /// Case 10 record holding one FSharpResult&lt;Unit, string&gt;.
        /// </summary>
        [Serializable]
        [SpecialName]
        [DebuggerTypeProxy(typeof(UnenrollCloudResultDebugProxy))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class UnenrollCloudResult : DLUnenrollAction {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            internal readonly FSharpResult<Unit, string> item;
            [DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLUnenrollAction))]
            [DebuggerNonUserCode()]
            internal UnenrollCloudResult(FSharpResult<Unit, string> item) : base(10) {
                this.item = item;
            }

            [DebuggerNonUserCode()]
            [CompilationMapping(SourceConstructFlags.Field, 10, 0)]
            public FSharpResult<Unit, string> Item {
                get {
                    return this.item;
                }
            }
        }

        /// <summary>
        /// Case 11 record, identical in shape to case 10 and separated from it only by its tag.
        /// </summary>
        [Serializable]
        [SpecialName]
        [DebuggerTypeProxy(typeof(UnenrollAzureADResultDebugProxy))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class UnenrollAzureADResult : DLUnenrollAction {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            internal readonly FSharpResult<Unit, string> item;
            [DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLUnenrollAction))]
            [DebuggerNonUserCode()]
            internal UnenrollAzureADResult(FSharpResult<Unit, string> item) : base(11) {
                this.item = item;
            }

            [DebuggerNonUserCode()]
            [CompilationMapping(SourceConstructFlags.Field, 11, 0)]
            public FSharpResult<Unit, string> Item {
                get {
                    return this.item;
                }
            }
        }

        /// <summary>
        /// Case 12 record holding one string, which may be null if a null was passed to
        /// NewUnenrollSuccess.
        /// </summary>
        [Serializable]
        [SpecialName]
        [DebuggerTypeProxy(typeof(UnenrollSuccessDebugProxy))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class UnenrollSuccess : DLUnenrollAction {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            internal readonly string item;
            [DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLUnenrollAction))]
            [DebuggerNonUserCode()]
            internal UnenrollSuccess(string item) : base(12) {
                this.item = item;
            }

            [DebuggerNonUserCode()]
            [CompilationMapping(SourceConstructFlags.Field, 12, 0)]
            public string Item {
                get {
                    return this.item;
                }
            }
        }

        /// <summary>
        /// Case 13 record holding one string, laid out like case 12.
        /// </summary>
        [Serializable]
        [SpecialName]
        [DebuggerTypeProxy(typeof(UnenrollFailureDebugProxy))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class UnenrollFailure : DLUnenrollAction {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            internal readonly string item;
            [DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLUnenrollAction))]
            [DebuggerNonUserCode()]
            internal UnenrollFailure(string item) : base(13) {
                this.item = item;
            }

            [DebuggerNonUserCode()]
            [CompilationMapping(SourceConstructFlags.Field, 13, 0)]
            public string Item {
                get {
                    return this.item;
                }
            }
        }

        /// <summary>
        /// Case 14 record wrapping a UserVerificationAction; its Item is mapped as field 0 of case
        /// 14.
        /// </summary>
        [Serializable]
        [SpecialName]
        [DebuggerTypeProxy(typeof(UserVerificationDebugProxy))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class UserVerification : DLUnenrollAction {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            internal readonly UserVerificationAction item;
            [DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLUnenrollAction))]
            [DebuggerNonUserCode()]
            internal UserVerification(UserVerificationAction item) : base(14) {
                this.item = item;
            }

            [DebuggerNonUserCode()]
            [CompilationMapping(SourceConstructFlags.Field, 14, 0)]
            public UserVerificationAction Item {
                get {
                    return this.item;
                }
            }
        }

        /// <summary>
        /// Debugger view for Begin. When a Begin value is inspected, the debugger builds this proxy
        /// around the instance and lists Item1 to Item4 instead of the hidden raw fields. Each
        /// property reads the case's internal field directly, so the proxy adds no logic, and a
        /// null obj would make every property throw when read.
        /// </summary>
        [SpecialName]
        internal class BeginDebugProxy {
            /// <summary>
            /// The inspected case value. It is hidden so that the debugger shows only the Item
            /// properties.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal Begin _obj;
            [DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLUnenrollAction))]
            [DebuggerNonUserCode()]
            public BeginDebugProxy(Begin obj) {
                this._obj = obj;
            }

            /// <summary>
            /// Carries the same CompilationMapping indices as Begin.Item1, so the proxy's
            /// properties line up with the case's own fields.
            /// </summary>
            [DebuggerNonUserCode()]
            [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
            public string Item1 {
                get {
                    return this._obj.item1;
                }
            }

            [DebuggerNonUserCode()]
            [CompilationMapping(SourceConstructFlags.Field, 0, 1)]
            public string Item2 {
                get {
                    return this._obj.item2;
                }
            }

            [DebuggerNonUserCode()]
            [CompilationMapping(SourceConstructFlags.Field, 0, 2)]
            public CoreConfig Item3 {
                get {
                    return this._obj.item3;
                }
            }

            [DebuggerNonUserCode()]
            [CompilationMapping(SourceConstructFlags.Field, 0, 3)]
            public IEventLogger Item4 {
                get {
                    return this._obj.item4;
                }
            }
        }

        /// <summary>
        /// Debugger view for case 1; it exposes the single DirectoryUserJoinType through Item.
        /// </summary>
        [SpecialName]
        internal class DirectoryJoinTypeResultDebugProxy {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal DirectoryJoinTypeResult _obj;
            [DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLUnenrollAction))]
            [DebuggerNonUserCode()]
            public DirectoryJoinTypeResultDebugProxy(DirectoryJoinTypeResult obj) {
                this._obj = obj;
            }

            [DebuggerNonUserCode()]
            [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
            public DirectoryUserJoinType Item {
                get {
                    return this._obj.item;
                }
            }
        }

        /// <summary>
        /// Debugger view for case 2; Item shows the Ok or Error value as held in the case.
        /// </summary>
        [SpecialName]
        internal class DirectoryUserDomainResultDebugProxy {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            internal DirectoryUserDomainResult _obj;
            [DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLUnenrollAction))]
            [DebuggerNonUserCode()]
            public DirectoryUserDomainResultDebugProxy(DirectoryUserDomainResult obj) {
                this._obj = obj;
            }

            [DebuggerNonUserCode()]
            [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
            public FSharpResult<DirectoryUser, string> Item {
                get {
                    return this._obj.item;
                }
            }
        }

        /// <summary>
        /// Debugger view for case 4; Item shows the FSharpResult of bool or error string.
        /// </summary>
        [SpecialName]
        internal class VerifyUserResultDebugProxy {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            internal VerifyUserResult _obj;
            [DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLUnenrollAction))]
            [DebuggerNonUserCode()]
            public VerifyUserResultDebugProxy(VerifyUserResult obj) {
                this._obj = obj;
            }

            [DebuggerNonUserCode()]
            [CompilationMapping(SourceConstructFlags.Field, 4, 0)]
            public FSharpResult<bool, string> Item {
                get {
                    return this._obj.item;
                }
            }
        }

        /// <summary>
        /// Debugger view for case 5, built the same way as the case 2 proxy, with index 5 in its
        /// mapping.
        /// </summary>
        [SpecialName]
        internal class DirectoryUserAzureResultDebugProxy {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            internal DirectoryUserAzureResult _obj;
            [DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLUnenrollAction))]
            [DebuggerNonUserCode()]
            public DirectoryUserAzureResultDebugProxy(DirectoryUserAzureResult obj) {
                this._obj = obj;
            }

            [DebuggerNonUserCode()]
            [CompilationMapping(SourceConstructFlags.Field, 5, 0)]
            public FSharpResult<DirectoryUser, string> Item {
                get {
                    return this._obj.item;
                }
            }
        }

        /// <summary>
        /// Debugger view for case 6, exposing the token result with its AzureTokenError side.
        /// </summary>
        [SpecialName]
        internal class AzureTokenResultDebugProxy {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            internal AzureTokenResult _obj;
            [DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLUnenrollAction))]
            [DebuggerNonUserCode()]
            public AzureTokenResultDebugProxy(AzureTokenResult obj) {
                this._obj = obj;
            }

            [DebuggerNonUserCode()]
            [CompilationMapping(SourceConstructFlags.Field, 6, 0)]
            public FSharpResult<AzureToken, AzureTokenError> Item {
                get {
                    return this._obj.item;
                }
            }
        }

        /// <summary>
        /// Debugger view for case 7, showing the stored MessageBoxResult.
        /// </summary>
        [SpecialName]
        internal class ConfirmDebugProxy {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            internal Confirm _obj;
            [DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLUnenrollAction))]
            [DebuggerNonUserCode()]
            public ConfirmDebugProxy(Confirm obj) {
                this._obj = obj;
            }

            [DebuggerNonUserCode()]
            [CompilationMapping(SourceConstructFlags.Field, 7, 0)]
            public global::System.Windows.MessageBoxResult Item {
                get {
                    return this._obj.item;
                }
            }
        }

        /// <summary>
        /// Debugger view for case 8, showing the bool payload.
        /// </summary>
        [SpecialName]
        internal class AuthenticateDebugProxy {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            internal Authenticate _obj;
            [DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLUnenrollAction))]
            [DebuggerNonUserCode()]
            public AuthenticateDebugProxy(Authenticate obj) {
                this._obj = obj;
            }

            [DebuggerNonUserCode()]
            [CompilationMapping(SourceConstructFlags.Field, 8, 0)]
            public bool Item {
                get {
                    return this._obj.item;
                }
            }
        }

        /// <summary>
        /// Debugger view for case 9. It exposes both fields, Item1 and Item2, under case index 9.
        /// </summary>
        [SpecialName]
        internal class UnenrollResultDebugProxy {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            internal UnenrollResult _obj;
            [DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLUnenrollAction))]
            [DebuggerNonUserCode()]
            public UnenrollResultDebugProxy(UnenrollResult obj) {
                this._obj = obj;
            }

            [DebuggerNonUserCode()]
            [CompilationMapping(SourceConstructFlags.Field, 9, 0)]
            public string Item1 {
                get {
                    return this._obj.item1;
                }
            }

            [DebuggerNonUserCode()]
            [CompilationMapping(SourceConstructFlags.Field, 9, 1)]
            public FSharpResult<Unit, string> Item2 {
                get {
                    return this._obj.item2;
                }
            }
        }

        /// <summary>
        /// Debugger view for case 10, exposing its FSharpResult&lt;Unit, string&gt;.
        /// </summary>
        [SpecialName]
        internal class UnenrollCloudResultDebugProxy {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            internal UnenrollCloudResult _obj;
            [DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLUnenrollAction))]
            [DebuggerNonUserCode()]
            public UnenrollCloudResultDebugProxy(UnenrollCloudResult obj) {
                this._obj = obj;
            }

            [DebuggerNonUserCode()]
            [CompilationMapping(SourceConstructFlags.Field, 10, 0)]
            public FSharpResult<Unit, string> Item {
                get {
                    return this._obj.item;
                }
            }
        }

        /// <summary>
        /// Debugger view for case 11, exposing its FSharpResult&lt;Unit, string&gt;.
        /// </summary>
        [SpecialName]
        internal class UnenrollAzureADResultDebugProxy {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            internal UnenrollAzureADResult _obj;
            [DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLUnenrollAction))]
            [DebuggerNonUserCode()]
            public UnenrollAzureADResultDebugProxy(UnenrollAzureADResult obj) {
                this._obj = obj;
            }

            [DebuggerNonUserCode()]
            [CompilationMapping(SourceConstructFlags.Field, 11, 0)]
            public FSharpResult<Unit, string> Item {
                get {
                    return this._obj.item;
                }
            }
        }

        /// <summary>
        /// Debugger view for case 12, showing the stored string.
        /// </summary>
        [SpecialName]
        internal class UnenrollSuccessDebugProxy {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            internal UnenrollSuccess _obj;
            [DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLUnenrollAction))]
            [DebuggerNonUserCode()]
            public UnenrollSuccessDebugProxy(UnenrollSuccess obj) {
                this._obj = obj;
            }

            [DebuggerNonUserCode()]
            [CompilationMapping(SourceConstructFlags.Field, 12, 0)]
            public string Item {
                get {
                    return this._obj.item;
                }
            }
        }

        /// <summary>
        /// Debugger view for case 13, showing the stored string.
        /// </summary>
        [SpecialName]
        internal class UnenrollFailureDebugProxy {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            internal UnenrollFailure _obj;
            [DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLUnenrollAction))]
            [DebuggerNonUserCode()]
            public UnenrollFailureDebugProxy(UnenrollFailure obj) {
                this._obj = obj;
            }

            [DebuggerNonUserCode()]
            [CompilationMapping(SourceConstructFlags.Field, 13, 0)]
            public string Item {
                get {
                    return this._obj.item;
                }
            }
        }

        /// <summary>
        /// Debugger view for case 14, the last case. It shows the nested UserVerificationAction
        /// through Item, which the debugger can expand further.
        /// </summary>
        [SpecialName]
        internal class UserVerificationDebugProxy {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            internal UserVerification _obj;
            [DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLUnenrollAction))]
            [DebuggerNonUserCode()]
            public UserVerificationDebugProxy(UserVerification obj) {
                this._obj = obj;
            }

            [DebuggerNonUserCode()]
            [CompilationMapping(SourceConstructFlags.Field, 14, 0)]
            public UserVerificationAction Item {
                get {
                    return this._obj.item;
                }
            }
        }
    }

}
