using System;
using System.Collections;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;
using QuavaLin;
using static EltaRio.Basic;
using ZendaLix.ServiceMessages;

namespace JalriTro
{
    /// <summary>
    /// Represents the possible actions that can be performed in the enrollment process, such as initializing credentials, selecting a credential, and checking enrollment status.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public class CredentialsAction : IEquatable<CredentialsAction>, IStructuralEquatable
    {
        /// <summary>
        /// Gets the singleton instance representing the action to initialize credentials.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static CredentialsAction InitializeCredentials { [CompilationMapping(SourceConstructFlags.UnionCase, 0)] [DebuggerNonUserCode] get; } = new CredentialsAction(0);
        /// <summary>Checks whether this instance has the tag "InitializeCredentials".</summary>
        /// <returns>True if this instance has the tag "InitializeCredentials".</returns>
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsInitializeCredentials
        {
            get
            {
                // Tag 0 belongs to the parameterless InitializeCredentials case. Every such action
                // is the same static instance.
                return this.Tag == 0;
            }
        }
        /// <summary>Creates a new instance of type "SelectCredential".</summary>
        /// <param name="item">An F# option.</param>
        [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
        [DebuggerNonUserCode]
        public static CredentialsAction NewSelectCredential(FSharpOption<string> item)
        {
            // The option may be None, which carries no credential name. Equality compares the
            // option's contents, not its reference.
            return new CredentialsAction.SelectCredential(item);
        }
        /// <summary>Checks whether this instance has the tag "SelectCredential".</summary>
        /// <returns>True if this instance has the tag "SelectCredential".</returns>
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsSelectCredential
        {
            get
            {
                // Only SelectCredential instances carry tag 1, so a true result means a cast to
                // CredentialsAction.SelectCredential will succeed.
                return this.Tag == 1;
            }
        }
        /// <summary>Gets a singleton representing the value "UpdateCredentials".</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static CredentialsAction UpdateCredentials { [CompilationMapping(SourceConstructFlags.UnionCase, 2)] [DebuggerNonUserCode] get; } = new CredentialsAction(2);
        /// <summary>Checks whether this instance has the tag "UpdateCredentials".</summary>
        /// <returns>True if this instance has the tag "UpdateCredentials".</returns>
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsUpdateCredentials
        {
            get
            {
                // Tag 2 belongs to the UpdateCredentials singleton, which carries no data.
                return this.Tag == 2;
            }
        }
        /// <summary>Creates a new instance of type "AllCredentialsResult".</summary>
        /// <param name="item">An F# value.</param>
        [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
        [DebuggerNonUserCode]
        public static CredentialsAction NewAllCredentialsResult(FSharpOption<ICredential[]> item)
        {
            // None marks a result without a credential array. Some may still hold an empty array,
            // which is a different value from None.
            return new CredentialsAction.AllCredentialsResult(item);
        }
        /// <summary>Checks whether this instance has the tag "AllCredentialsResult".</summary>
        /// <returns>True if this instance has the tag "AllCredentialsResult".</returns>
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsAllCredentialsResult
        {
            get
            {
                // A true result here means the action is an AllCredentialsResult, and its Item
                // holds the optional credential array.
                return this.Tag == 3;
            }
        }
        /// <summary>Creates a new instance of type "CredentialEnrollment".</summary>
        /// <param name="item1">The first input argument assigned to the new instance.</param>
        /// <param name="item2">The second input argument assigned to the new instance.</param>
        [CompilationMapping(SourceConstructFlags.UnionCase, 4)]
        [DebuggerNonUserCode]
        public static CredentialsAction NewCredentialEnrollment(string item1, FSharpResult<QueryEnrollmentResponse, string> item2)
        {
            // The first value is a string and the second is either an Ok enrollment response or an
            // Error message string. Both take part in equality and hashing.
            return new CredentialsAction.CredentialEnrollment(item1, item2);
        }
        /// <summary>Checks whether this instance has the tag "CredentialEnrollment".</summary>
        /// <returns>True if this instance has the tag "CredentialEnrollment".</returns>
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsCredentialEnrollment
        {
            get
            {
                // Tag 4 actions are always CredentialEnrollment instances, which carry both Item1
                // and Item2.
                return this.Tag == 4;
            }
        }
        /// <summary>Gets a singleton representing the value "CheckEnrollment".</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static CredentialsAction CheckEnrollment { [CompilationMapping(SourceConstructFlags.UnionCase, 5)] [DebuggerNonUserCode] get; } = new CredentialsAction(5);
        /// <summary>Checks whether this instance has the tag "CheckEnrollment".</summary>
        /// <returns>True if this instance has the tag "CheckEnrollment".</returns>
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsCheckEnrollment
        {
            get
            {
                // Tag 5 belongs to the CheckEnrollment singleton, which carries no data.
                return this.Tag == 5;
            }
        }
        /// <summary>Gets a singleton representing the value "UpdateAllCredentialInfo".</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static CredentialsAction UpdateAllCredentialInfo { [CompilationMapping(SourceConstructFlags.UnionCase, 6)] [DebuggerNonUserCode] get; } = new CredentialsAction(6);
        /// <summary>Checks whether this instance has the tag "UpdateAllCredentialInfo".</summary>
        /// <returns>True if this instance has the tag "UpdateAllCredentialInfo".</returns>
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsUpdateAllCredentialInfo
        {
            get
            {
                // Tag 6 belongs to the UpdateAllCredentialInfo singleton. Its outcome arrives
                // separately as tag 7.
                return this.Tag == 6;
            }
        }
        /// <summary>Creates a new instance of type "UpdateAllCredentialInfoResponse".</summary>
        /// <param name="item">An F# value.</param>
        [CompilationMapping(SourceConstructFlags.UnionCase, 7)]
        [DebuggerNonUserCode]
        public static CredentialsAction NewUpdateAllCredentialInfoResponse(FSharpResult<RetirementResponse, string> item)
        {
            // The payload is an Ok retirement response or an Error string. Equality compares the
            // case and the contents of the result.
            return new CredentialsAction.UpdateAllCredentialInfoResponse(item);
        }
        /// <summary>Checks whether this instance has the tag "UpdateAllCredentialInfoResponse".</summary>
        /// <returns>True if this instance has the tag "UpdateAllCredentialInfoResponse".</returns>
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsUpdateAllCredentialInfoResponse
        {
            get
            {
                // Tag 7 actions are always UpdateAllCredentialInfoResponse instances.
                return this.Tag == 7;
            }
        }
        /// <summary>Gets a singleton representing the value "CheckAzureRefresh".</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static CredentialsAction CheckAzureRefresh { [CompilationMapping(SourceConstructFlags.UnionCase, 8)] [DebuggerNonUserCode] get; } = new CredentialsAction(8);
        /// <summary>Checks whether this instance has the tag "CheckAzureRefresh".</summary>
        /// <returns>True if this instance has the tag "CheckAzureRefresh".</returns>
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsCheckAzureRefresh
        {
            get
            {
                // Tag 8 belongs to the CheckAzureRefresh singleton. Results arrive as tag 9 or tag
                // 10 actions.
                return this.Tag == 8;
            }
        }
        /// <summary>Creates a new instance of type "CheckAzureRefreshResult".</summary>
        /// <param name="item1">The first input argument assigned to the new instance.</param>
        /// <param name="item2">The second input argument assigned to the new instance.</param>
        [CompilationMapping(SourceConstructFlags.UnionCase, 9)]
        [DebuggerNonUserCode]
        public static CredentialsAction NewCheckAzureRefreshResult(bool item1, bool item2)
        {
            // The two flags are positional and both take part in equality. For example, (true,
            // false) and (false, true) are different actions.
            return new CredentialsAction.CheckAzureRefreshResult(item1, item2);
        }
        /// <summary>Checks whether this instance has the tag "CheckAzureRefreshResult".</summary>
        /// <returns>True if this instance has the tag "CheckAzureRefreshResult".</returns>
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsCheckAzureRefreshResult
        {
            get
            {
                // Tag 9 actions are always CheckAzureRefreshResult instances, which carry two
                // flags.
                return this.Tag == 9;
            }
        }
        /// <summary>Creates a new instance of type "AzureRefreshEnrollmentResult".</summary>
        /// <param name="item">An F# value.</param>
        [CompilationMapping(SourceConstructFlags.UnionCase, 10)]
        [DebuggerNonUserCode]
        public static CredentialsAction NewAzureRefreshEnrollmentResult(FSharpResult<QueryUserEnrollmentResponse, string> item)
        {
            // The payload is an Ok user enrollment response or an Error string.
            return new CredentialsAction.AzureRefreshEnrollmentResult(item);
        }
        /// <summary>Checks whether this instance has the tag "AzureRefreshEnrollmentResult".</summary>
        /// <returns>True if this instance has the tag "AzureRefreshEnrollmentResult".</returns>
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsAzureRefreshEnrollmentResult
        {
            get
            {
                // Tag 10 is the highest tag in use. A new case would take the next number.
                return this.Tag == 10;
            }
        }
        /// <summary>
        /// The tag identifies the union case, from 0 for InitializeCredentials to 10 for
        /// AzureRefreshEnrollmentResult. The Is* properties, Equals and the nested case
        /// constructors all rely on this numbering, so changing a case number means changing each
        /// of those places.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly int _tag;

        /// <summary>
        /// This keeps the fields, nested case types and properties reachable under trimming,
        /// because the structured printing and equality read them by reflection.
        /// </summary>
        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicNestedTypes | DynamicallyAccessedMemberTypes.NonPublicNestedTypes | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CredentialsAction))]
        [DebuggerNonUserCode]
        internal CredentialsAction(int _tag)
        {
            // The tag is fixed at construction and cannot change afterwards. The parameterless
            // cases share one instance per tag through their static properties.
            this._tag = _tag;
        }

        /// <summary>Gets a value indicating what union case this instance represents. This member is intended for use by generated code.</summary>
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int Tag
        {
            [DebuggerNonUserCode]
            get
            {
                // Code that switches on Tag must handle every value from 0 to 10. Any other value
                // is never produced by these constructors.
                return this._tag;
            }
        }

        [DebuggerNonUserCode]
        [SpecialName]
        internal object __DebugDisplay()
        {
            // The debugger display uses F# structured formatting with a width of 0 and a depth of
            // 8. Deeply nested payloads, such as a long credential array, are cut off at that
            // depth instead of being printed in full.
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<CredentialsAction, string>>(new PrintfFormat<FSharpFunc<CredentialsAction, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
        }
        /// <summary>Prints the given instance to a string using the default structured formatting settings.</summary>
        /// <returns>A string representation of the object.</returns>
        public override string ToString()
        {
            // ToString prints the case name and its contents with the F# "%+A" format, so two
            // actions with equal contents print the same text.
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<CredentialsAction, string>>(new PrintfFormat<FSharpFunc<CredentialsAction, string>, Unit, string, string, CredentialsAction>("%+A")).Invoke(this);
        }
        /// <summary>Returns the hash code for the given instance using a custom equality comparer.</summary>
        /// <returns>A 32-bit integer hash code.</returns>
        public int GetHashCode(IEqualityComparer comp)
        {
            // The hash is taken from case contents through the supplied comparer, so actions that
            // Equals treats as equal also hash alike. This keeps them usable as dictionary keys or
            // in sets.
            return (this != null) ? AppStateHolders.CredentialsActionEquality.GetCredentialsActionHashCode(comp, this, null) : 0;
        }
        /// <summary>Returns the hash code for the given instance using the default structural hashing settings.</summary>
        /// <returns>A 32-bit integer hash code.</returns>
        public sealed override int GetHashCode()
        {
            // It uses the F# generic equality comparer, so the hash follows the same structural
            // rules as Equals(CredentialsAction) instead of reference identity.
            return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }
        /// <summary>Tests whether this instance is structurally equal to another instance using a custom equality comparer.</summary>
        /// <returns>True if this instance is structurally equal to the other instance, based on the given equality comparer.</returns>
        public bool Equals(CredentialsAction obj, IEqualityComparer comp)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    int tag = this._tag;
                    int tag2 = obj._tag;
                    // Two actions are equal only when their tags match and the per-case contents
                    // compare equal under the supplied comparer. The tag check comes first, so
                    // actions of different cases are never handed to the content comparison.
                    return tag == tag2 && AppStateHolders.CredentialsActionEquality.CredentialsActionEqualsWithComparer(this, obj, comp, null);
                }
            }
            else if (obj == null)
            {
                // A null receiver equals only a null argument. A null receiver compared with any
                // non-null action falls through and returns false.
                return true;
            }
            return false;
        }
        /// <summary>Tests whether this instance is structurally equal to an object using a custom equality comparer.</summary>
        /// <returns>True if this instance is structurally equal to the other instance, based on the given equality comparer.</returns>
        public bool Equals(object obj, IEqualityComparer comp)
        {
            CredentialsAction obj2 = obj as CredentialsAction;
            // A non-CredentialsAction argument, including null, returns false before the typed
            // overload runs. That typed overload is the one that treats two nulls as equal.
            return obj2 != null && this.Equals(obj2, comp);
        }
        /// <summary>Tests whether this instance is structurally equal to another instance under the default structural equality rules.</summary>
        /// <returns>True if this instance is structurally equal to the other instance.</returns>
        public bool Equals(CredentialsAction obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    int tag = this._tag;
                    int tag2 = obj._tag;
                    // The tag comparison runs before the content check, so the content equality
                    // routine only ever receives two actions of the same case. Two singleton cases
                    // with the same tag are therefore equal without any field comparison.
                    return tag == tag2 && AppStateHolders.CredentialsActionEquality.CredentialsActionEquals(this, obj, null);
                }
            }
            else if (obj == null)
            {
                // This matches the comparer overload above: a null receiver equals only a null
                // argument.
                return true;
            }
            return false;
        }
        /// <summary>Tests whether this instance is structurally equal to an object using the default structural equality rules.</summary>
        /// <returns>True if this instance is structurally equal to the other instance.</returns>
        public sealed override bool Equals(object obj)
        {
            CredentialsAction obj2 = obj as CredentialsAction;
            // As in the comparer overload, an argument that is not a CredentialsAction gives false
            // rather than an exception.
            return obj2 != null && this.Equals(obj2);
        }

        /// <summary>
        /// Represents a Select Credential action.
        /// </summary>
        [Serializable, SpecialName, DebuggerTypeProxy(typeof(SelectCredentialDebugView))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class SelectCredential : CredentialsAction
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly FSharpOption<string> item;

            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CredentialsAction))]
            [DebuggerNonUserCode]
            internal SelectCredential(FSharpOption<string> item) : base(1)
            {
                // The option is stored as given. Item returns the same reference, and the action
                // offers no way to replace it.
                this.item = item;
            }

            /// <summary>
            /// Field index 0 of case 1 tells F# code that this is the case's only field.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
            [DebuggerNonUserCode]
            public FSharpOption<string> Item
            {
                [DebuggerNonUserCode]
                get
                {
                    return this.item;
                }
            }
        }

        /// <summary>
        /// Represents the result of all credentials.
        /// </summary>
        [Serializable, SpecialName, DebuggerTypeProxy(typeof(AllCredentialsResultDebugView))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class AllCredentialsResult : CredentialsAction
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly FSharpOption<ICredential[]> item;

            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CredentialsAction))]
            [DebuggerNonUserCode]
            internal AllCredentialsResult(FSharpOption<ICredential[]> item) : base(3)
            {
                // The array reference inside the option is stored as is, so later changes to that
                // array also show through this action.
                this.item = item;
            }

            [CompilationMapping(SourceConstructFlags.Field, 3, 0)]
            [DebuggerNonUserCode]
            public FSharpOption<ICredential[]> Item
            {
                [DebuggerNonUserCode]
                get
                {
                    return this.item;
                }
            }
        }

        /// <summary>
        /// Represents a CredentialEnrollment action.
        /// </summary>
        [Serializable, SpecialName, DebuggerTypeProxy(typeof(CredentialEnrollmentDebugView))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class CredentialEnrollment : CredentialsAction
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly string item1;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly FSharpResult<QueryEnrollmentResponse, string> item2;

            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CredentialsAction))]
            [DebuggerNonUserCode]
            internal CredentialEnrollment(string item1, FSharpResult<QueryEnrollmentResponse, string> item2) : base(4)
            {
                // Both values are stored unchanged and are readable only through Item1 and Item2.
                this.item1 = item1;
                this.item2 = item2;
            }

            [CompilationMapping(SourceConstructFlags.Field, 4, 0)]
            [DebuggerNonUserCode]
            public string Item1
            {
                [DebuggerNonUserCode]
                get
                {
                    return this.item1;
                }
            }

            /// <summary>
            /// Field index 1 of case 4 marks this as the second positional field. Swapping the
            /// indices would reorder pattern matches in F# code.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 4, 1)]
            [DebuggerNonUserCode]
            public FSharpResult<QueryEnrollmentResponse, string> Item2
            {
                [DebuggerNonUserCode]
                get
                {
                    return this.item2;
                }
            }
        }

        /// <summary>
        /// Represents a response for updating all credential information.
        /// </summary>
        [Serializable, SpecialName, DebuggerTypeProxy(typeof(UpdateAllCredentialInfoResponseDebugView))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class UpdateAllCredentialInfoResponse : CredentialsAction
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly FSharpResult<RetirementResponse, string> item;

            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CredentialsAction))]
            [DebuggerNonUserCode]
            internal UpdateAllCredentialInfoResponse(FSharpResult<RetirementResponse, string> item) : base(7)
            {
                // The result is stored unchanged; the action holds no separate error state.
                this.item = item;
            }

            [CompilationMapping(SourceConstructFlags.Field, 7, 0)]
            [DebuggerNonUserCode]
            public FSharpResult<RetirementResponse, string> Item
            {
                [DebuggerNonUserCode]
                get
                {
                    return this.item;
                }
            }
        }

        /// <summary>
        /// Represents the result of a CheckAzureRefresh operation.
        /// </summary>
        [Serializable, SpecialName, DebuggerTypeProxy(typeof(CheckAzureRefreshResultDebugView))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class CheckAzureRefreshResult : CredentialsAction
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly bool item1;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly bool item2;

            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CredentialsAction))]
            [DebuggerNonUserCode]
            internal CheckAzureRefreshResult(bool item1, bool item2) : base(9)
            {
                // The flags keep their argument order: Item1 is the first argument and Item2 the
                // second.
                this.item1 = item1;
                this.item2 = item2;
            }

            [CompilationMapping(SourceConstructFlags.Field, 9, 0)]
            [DebuggerNonUserCode]
            public bool Item1
            {
                [DebuggerNonUserCode]
                get
                {
                    return this.item1;
                }
            }

            /// <summary>
            /// Field index 1 of case 9 marks this as the second flag.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 9, 1)]
            [DebuggerNonUserCode]
            public bool Item2
            {
                [DebuggerNonUserCode]
                get
                {
                    return this.item2;
                }
            }
        }

        /// <summary>
        /// Represents the result of an Azure refresh enrollment operation.
        /// </summary>
        [Serializable, SpecialName, DebuggerTypeProxy(typeof(AzureRefreshEnrollmentResultDebugView))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class AzureRefreshEnrollmentResult : CredentialsAction
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly FSharpResult<QueryUserEnrollmentResponse, string> item;

            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CredentialsAction))]
            [DebuggerNonUserCode]
            internal AzureRefreshEnrollmentResult(FSharpResult<QueryUserEnrollmentResponse, string> item) : base(10)
            {
                // The result is stored unchanged and returned by Item.
                this.item = item;
            }

            [CompilationMapping(SourceConstructFlags.Field, 10, 0)]
            [DebuggerNonUserCode]
            public FSharpResult<QueryUserEnrollmentResponse, string> Item
            {
                [DebuggerNonUserCode]
                get
                {
                    return this.item;
                }
            }
        }

        /// <summary>
        /// The debugger shows this view instead of the raw SelectCredential object, so only Item
        /// appears and the hidden field does not.
        /// </summary>
        [SpecialName]
        internal class SelectCredentialDebugView
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal CredentialsAction.SelectCredential _obj;

            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CredentialsAction))]
            [DebuggerNonUserCode]
            public SelectCredentialDebugView(CredentialsAction.SelectCredential obj)
            {
                this._obj = obj;
            }

            [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
            [DebuggerNonUserCode]
            public FSharpOption<string> Item
            {
                [DebuggerNonUserCode]
                get
                {
                    return this._obj.item;
                }
            }
        }

        /// <summary>
        /// This view shows only the optional credential array of an AllCredentialsResult.
        /// </summary>
        [SpecialName]
        internal class AllCredentialsResultDebugView
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal CredentialsAction.AllCredentialsResult _obj;

            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CredentialsAction))]
            [DebuggerNonUserCode]
            public AllCredentialsResultDebugView(CredentialsAction.AllCredentialsResult obj)
            {
                this._obj = obj;
            }

            [CompilationMapping(SourceConstructFlags.Field, 3, 0)]
            [DebuggerNonUserCode]
            public FSharpOption<ICredential[]> Item
            {
                [DebuggerNonUserCode]
                get
                {
                    return this._obj.item;
                }
            }
        }

        /// <summary>
        /// This view shows both positional fields of a CredentialEnrollment, in their order.
        /// </summary>
        [SpecialName]
        internal class CredentialEnrollmentDebugView
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal CredentialsAction.CredentialEnrollment _obj;

            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CredentialsAction))]
            [DebuggerNonUserCode]
            public CredentialEnrollmentDebugView(CredentialsAction.CredentialEnrollment obj)
            {
                this._obj = obj;
            }

            [CompilationMapping(SourceConstructFlags.Field, 4, 0)]
            [DebuggerNonUserCode]
            public string Item1
            {
                [DebuggerNonUserCode]
                get
                {
                    return this._obj.item1;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 4, 1)]
            [DebuggerNonUserCode]
            public FSharpResult<QueryEnrollmentResponse, string> Item2
            {
                [DebuggerNonUserCode]
                get
                {
                    return this._obj.item2;
                }
            }
        }

        /// <summary>
        /// This view shows only the Ok or Error result of an UpdateAllCredentialInfoResponse.
        /// </summary>
        [SpecialName]
        internal class UpdateAllCredentialInfoResponseDebugView
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal CredentialsAction.UpdateAllCredentialInfoResponse _obj;

            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CredentialsAction))]
            [DebuggerNonUserCode]
            public UpdateAllCredentialInfoResponseDebugView(CredentialsAction.UpdateAllCredentialInfoResponse obj)
            {
                this._obj = obj;
            }

            [CompilationMapping(SourceConstructFlags.Field, 7, 0)]
            [DebuggerNonUserCode]
            public FSharpResult<RetirementResponse, string> Item
            {
                [DebuggerNonUserCode]
                get
                {
                    return this._obj.item;
                }
            }
        }

        /// <summary>
        /// This view shows both flags of a CheckAzureRefreshResult, in their order.
        /// </summary>
        [SpecialName]
        internal class CheckAzureRefreshResultDebugView
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal CredentialsAction.CheckAzureRefreshResult _obj;

            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CredentialsAction))]
            [DebuggerNonUserCode]
            public CheckAzureRefreshResultDebugView(CredentialsAction.CheckAzureRefreshResult obj)
            {
                this._obj = obj;
            }

            [CompilationMapping(SourceConstructFlags.Field, 9, 0)]
            [DebuggerNonUserCode]
            public bool Item1
            {
                [DebuggerNonUserCode]
                get
                {
                    return this._obj.item1;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 9, 1)]
            [DebuggerNonUserCode]
            public bool Item2
            {
                [DebuggerNonUserCode]
                get
                {
                    return this._obj.item2;
                }
            }
        }

        /// <summary>
        /// This view shows only the Ok or Error result of an AzureRefreshEnrollmentResult.
        /// </summary>
        [SpecialName]
        internal class AzureRefreshEnrollmentResultDebugView
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal CredentialsAction.AzureRefreshEnrollmentResult _obj;

            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CredentialsAction))]
            [DebuggerNonUserCode]
            public AzureRefreshEnrollmentResultDebugView(CredentialsAction.AzureRefreshEnrollmentResult obj)
            {
                this._obj = obj;
            }

            [CompilationMapping(SourceConstructFlags.Field, 10, 0)]
            [DebuggerNonUserCode]
            public FSharpResult<QueryUserEnrollmentResponse, string> Item
            {
                [DebuggerNonUserCode]
                get
                {
                    return this._obj.item;
                }
            }
        }
    }
}
