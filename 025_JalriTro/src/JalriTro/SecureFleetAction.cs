/*
 * Represents secure fleet messages as a closed set of eight cases, each identified by an integer
 * tag from 0 to 7 stored in the base class. The payload-free cases (Initialize, AllCredentials)
 * are shared static instances. The other six are nested subclasses built by the New* factories,
 * and each passes its fixed tag to the base constructor. The Is* properties and Tag read that
 * stored tag, so callers can branch without type tests. Ordering and equality compare tags first,
 * and only for equal tags hand the pair to SecureFleetActionComparer.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Core;
using static CoreClient.HostMsg;
using AppStateHolders;

namespace JalriTro
{
    /// <summary>
    ///     Secure Fleet action message.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.SumType)]
    public class SecureFleetAction : IEquatable<SecureFleetAction>, IStructuralEquatable, IComparable<SecureFleetAction>, IComparable, IStructuralComparable
    {
        #region Variables
        /// <summary>
        /// Case discriminator fixed at construction; values 0 through 7 match the UnionCase indices
        /// in the CompilationMapping attributes, and ordering depends on them.
        /// </summary>
        internal readonly int _tag;

        /// <summary>
        /// Initialize carries no payload, so one shared instance with tag 0 is returned on every
        /// access instead of allocating.
        /// </summary>
        internal static readonly SecureFleetAction _unique_Initialize = new SecureFleetAction(0);

        /// <summary>
        /// AllCredentials likewise has no payload and uses a single shared instance with tag 3.
        /// </summary>
        internal static readonly SecureFleetAction _unique_AllCredentials = new SecureFleetAction(3);
        #endregion

        #region CTOR
        /// <summary>
        /// Internal, so only this assembly can create cases; every nested subclass calls it with
        /// its own constant tag.
        /// </summary>
        internal SecureFleetAction(int _tag)
        {
            this._tag = _tag;
        }
        #endregion

        #region Requests
        /// <summary>
        ///     The initialize action request.
        /// </summary>
        public static SecureFleetAction Initialize { [CompilationMapping(SourceConstructFlags.UnionCase, 0)] get => _unique_Initialize; }

        public bool IsInitialize => Tag == 0;

        /// <summary>
        ///     The initialize response message.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
        public static SecureFleetAction NewInitializeResponse(FSharpResult<Unit, string> item) => new InitializeResponse(item);

        public bool IsInitializeResponse => Tag == 1;

        /// <summary>
        ///     The set secure fleet enable action request.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
        public static SecureFleetAction NewSetEnabled(bool item) => new SetEnabled(item);

        public bool IsSetEnabled => Tag == 2;

        /// <summary>
        ///     The all credentials action request.
        /// </summary>
        public static SecureFleetAction AllCredentials { [CompilationMapping(SourceConstructFlags.UnionCase, 3)] get => _unique_AllCredentials; }

        public bool IsAllCredentials => Tag == 3;

        /// <summary>
        ///     The all credentials response message.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 4)]
        public static SecureFleetAction NewAllCredentialsResponse(FSharpResult<SecureFleetCredential[], string> item) => new AllCredentialsResponse(item);

        public bool IsAllCredentialsResponse => Tag == 4;

        /// <summary>
        ///     The set credentials updated action request.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 5)]
        public static SecureFleetAction NewSetCredentialsUpdated(bool item) => new SetCredentialsUpdated(item);

        public bool IsSetCredentialsUpdated => Tag == 5;

        /// <summary>
        ///     The delete credential action request.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 6)]
        public static SecureFleetAction NewDeleteCredential(string item) => new DeleteCredential(item);

        public bool IsDeleteCredential => Tag == 6;

        /// <summary>
        ///     The delete credential response message.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 7)]
        public static SecureFleetAction NewDeleteCredentialResponse(FSharpResult<Unit, string> item) => new DeleteCredentialResponse(item);

        public bool IsDeleteCredentialResponse => Tag == 7;

        /// <summary>
        /// Every Is* property compares against this value, so a message's case is known without a
        /// type check or cast.
        /// </summary>
        public int Tag => _tag;
        #endregion

        #region Override
        /// <summary>
        /// Formats this instance through F# structured printing with the "%+A" format string.
        /// </summary>
        public override string ToString()
        {
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<SecureFleetAction, string>>(
                new PrintfFormat<FSharpFunc<SecureFleetAction, string>, Unit, string, string, SecureFleetAction>("%+A")).Invoke(this);
        }

        /// <summary>
        /// Orders by tag first; only when tags match does SecureFleetActionComparer's default
        /// comparison decide, and a null argument sorts before this. Example: Initialize (tag 0)
        /// against SetEnabled (tag 2) gives 0 - 2 = -2, so Initialize sorts first. Tags stay within
        /// 0..7, so the subtraction cannot overflow.
        /// </summary>
        public int CompareTo(SecureFleetAction obj)
        {
            if (obj == null)
                return 1;

            int a = _tag;
            int b = obj._tag;
            if (a == b)
                return SecureFleetActionComparer.CompareDefault(this, obj, null);
            return a - b;
        }

        public int CompareTo(object obj)
        {
            // A null argument casts to null and yields 1; a non-null object of another type makes
            // the cast throw InvalidCastException.
            return CompareTo((SecureFleetAction)obj);
        }

        /// <summary>
        /// Same tag-first rule as the typed CompareTo, but equal tags are compared with the
        /// supplied comparer rather than the default one.
        /// </summary>
        public int CompareTo(object obj, IComparer comp)
        {
            var other = (SecureFleetAction)obj;
            if (other == null)
                return 1;

            int a = _tag;
            int b = other._tag;
            if (a == b)
                return SecureFleetActionComparer.CompareWith(comp, this, other, null);
            return a - b;
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            return SecureFleetActionComparer.GetHashCodeWith(comp, this, null);
        }

        public sealed override int GetHashCode()
        {
            // Routes through the IEqualityComparer overload using F#'s generic equality comparer,
            // so both hash paths go through SecureFleetActionComparer.
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>
        /// Different tags are unequal without inspecting payloads: SetEnabled(true) against
        /// SetCredentialsUpdated(true) returns false even though both carry true.
        /// </summary>
        public bool Equals(SecureFleetAction obj, IEqualityComparer comp)
        {
            if (obj == null)
                return false;

            int a = _tag;
            int b = obj._tag;
            if (a == b)
                return SecureFleetActionComparer.AreEqualWith(this, obj, comp, null);
            return false;
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            // Any argument that is not a SecureFleetAction, null included, is unequal.
            if (obj is SecureFleetAction other)
                return Equals(other, comp);
            return false;
        }

        public bool Equals(SecureFleetAction obj)
        {
            return SecureFleetActionComparer.AreEqual(this, obj, null);
        }

        public sealed override bool Equals(object obj)
        {
            if (obj is SecureFleetAction other)
                return Equals(other);
            return false;
        }
        #endregion

        #region Responses
        /// <summary>
        ///     The initialize response message.
        /// </summary>
        public class InitializeResponse : SecureFleetAction
        {
            /// <summary>
            /// Ok carries unit and Error carries a string.
            /// </summary>
            internal readonly FSharpResult<Unit, string> item;

            internal InitializeResponse(FSharpResult<Unit, string> item) : base(1)
            {
                this.item = item;
            }

            [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
            public FSharpResult<Unit, string> Item => item;
        }

        /// <summary>
        ///     The set secure fleet enable action request.
        /// </summary>
        public class SetEnabled : SecureFleetAction
        {
            internal readonly bool item;

            internal SetEnabled(bool item) : base(2)
            {
                this.item = item;
            }

            /// <summary>
            ///     Whether enable the secure fleet or not
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
            public bool Item => item;
        }

        /// <summary>
        ///     The all credentials response message.
        /// </summary>
        public class AllCredentialsResponse : SecureFleetAction
        {
            /// <summary>
            /// On Ok holds the credential array; only the reference is stored, so later changes to
            /// that array show through Item.
            /// </summary>
            internal readonly FSharpResult<SecureFleetCredential[], string> item;

            internal AllCredentialsResponse(FSharpResult<SecureFleetCredential[], string> item) : base(4)
            {
                this.item = item;
            }

            [CompilationMapping(SourceConstructFlags.Field, 4, 0)]
            public FSharpResult<SecureFleetCredential[], string> Item => item;
        }

        /// <summary>
        ///     The set credentials updated action request.
        /// </summary>
        public class SetCredentialsUpdated : SecureFleetAction
        {
            internal readonly bool item;

            internal SetCredentialsUpdated(bool item) : base(5)
            {
                this.item = item;
            }

            [CompilationMapping(SourceConstructFlags.Field, 5, 0)]
            public bool Item => item;
        }

        /// <summary>
        ///     The delete credential action request.
        /// </summary>
        public class DeleteCredential : SecureFleetAction
        {
            /// <summary>
            /// Names the credential to delete; the constructor accepts any string, null included.
            /// </summary>
            internal readonly string item;

            internal DeleteCredential(string item) : base(6)
            {
                this.item = item;
            }

            [CompilationMapping(SourceConstructFlags.Field, 6, 0)]
            public string Item => item;
        }

        /// <summary>
        ///     The delete credential response message.
        /// </summary>
        public class DeleteCredentialResponse : SecureFleetAction
        {
            /// <summary>
            /// Ok with unit or Error with a string, the same shape as InitializeResponse.
            /// </summary>
            internal readonly FSharpResult<Unit, string> item;

            internal DeleteCredentialResponse(FSharpResult<Unit, string> item) : base(7)
            {
                this.item = item;
            }

            [CompilationMapping(SourceConstructFlags.Field, 7, 0)]
            public FSharpResult<Unit, string> Item => item;
        }
        #endregion
    }
}
