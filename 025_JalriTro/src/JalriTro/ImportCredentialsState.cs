/*
 * Holds one snapshot of the credentials import: the mode, the V3 status and an optional timeout,
 * URL, token and error, laid out as an F# record whose six fields follow constructor order. Values
 * are set once in the constructor and read through properties, two of which expose the token and
 * URL under other names. Equality compares all six fields, with or without a supplied comparer.
 * Hashing folds the same six fields, so equal states hash alike, and ToString uses F# structured
 * printing.
 */
using System;
using System.Collections;
using System.Diagnostics;
using Microsoft.FSharp.Core;

using QuavaLin;

namespace JalriTro
{
    /// <summary>
    /// This type holds data the UI needs to provide information to the user about
    /// the state of the import process.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class ImportCredentialsState : IEquatable<ImportCredentialsState>, IStructuralEquatable
    {
        /// <summary>
        /// Added at every CombineHash step, on top of the shifted running hash and the next field's
        /// hash.
        /// </summary>
        private const int HashSeed = -1640531527;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal ImportCredentialsMode credentialsMode;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal ImportV3Status importStatusV3;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal FSharpOption<int> timeoutValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal FSharpOption<string> urlValue;

        // for diagnostic purposes
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal FSharpOption<string> tokenValue;

        // errors with product metadata etc
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal FSharpOption<ErrorType> errorValue;

        /// <summary>
        /// Stores each argument as given, without checks. An F# None is represented as null, so the
        /// option fields may hold null.
        /// </summary>
        public ImportCredentialsState(
            ImportCredentialsMode mode,
            ImportV3Status statusV3,
            FSharpOption<int> timeout,
            FSharpOption<string> url,
            FSharpOption<string> token,
            FSharpOption<ErrorType> error)
        {
            credentialsMode = mode;
            importStatusV3 = statusV3;
            timeoutValue = timeout;
            urlValue = url;
            tokenValue = token;
            errorValue = error;
        }

        /// <summary>
        /// The index in each CompilationMapping attribute gives the F# record field position, 0 to
        /// 5 in constructor order. QRCodeToken and Request carry no such attribute, so F#
        /// reflection does not count them as record fields.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public ImportCredentialsMode Mode
        {
            [DebuggerNonUserCode]
            get { return credentialsMode; }
        }

        /// <summary>The V3 import's token (shown as the QR code) and its request URL, as ImportProgressView names them.</summary>
        public FSharpOption<string> QRCodeToken => tokenValue;
        public FSharpOption<string> Request => urlValue;

        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public ImportV3Status StatusV3
        {
            [DebuggerNonUserCode]
            get { return importStatusV3; }
        }

        [CompilationMapping(SourceConstructFlags.Field, 2)]
        public FSharpOption<int> Timeout
        {
            [DebuggerNonUserCode]
            get { return timeoutValue; }
        }

        [CompilationMapping(SourceConstructFlags.Field, 3)]
        public FSharpOption<string> Url
        {
            [DebuggerNonUserCode]
            get { return urlValue; }
        }

        [CompilationMapping(SourceConstructFlags.Field, 4)]
        public FSharpOption<string> Token
        {
            [DebuggerNonUserCode]
            get { return tokenValue; }
        }

        [CompilationMapping(SourceConstructFlags.Field, 5)]
        public FSharpOption<ErrorType> Error
        {
            [DebuggerNonUserCode]
            get { return errorValue; }
        }

        public override string ToString()
        {
            // %+A is F# structured formatting, so the result lists the record's fields with their
            // values.
            var format = new PrintfFormat<FSharpFunc<ImportCredentialsState, string>, Unit, string, string, ImportCredentialsState>("%+A");
            return ExtraTopLevelOperators.PrintFormatToString(format).Invoke(this);
        }

        private static int CombineHash(int hash, int value)
        {
            // Mixes the running hash with two shifted copies of itself, then adds the next value.
            // Example: hash 0 and value 5 give HashSeed + 5, which is -1640531522.
            return HashSeed + (value + ((hash << 6) + (hash >> 2)));
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            int hash = 0;
            // Starts from 0 and folds the fields in reverse of their declaration order. Because
            // the mix depends on order, reordering these lines changes every hash. Equal states
            // still hash alike, since Equals checks the same six fields.
            hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, errorValue));
            hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, tokenValue));
            hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, urlValue));
            hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, timeoutValue));
            hash = CombineHash(hash, importStatusV3.GetHashCode(comp));
            hash = CombineHash(hash, credentialsMode.GetHashCode(comp));
            return hash;
        }

        public override int GetHashCode()
        {
            // Passes the F# generic comparer, so the parameterless hash matches the comparer-based
            // one.
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(ImportCredentialsState obj, IEqualityComparer comp)
        {
            if (obj == null)
            {
                return false;
            }

            // Stops at the first unequal field. The option comparisons treat two nulls, meaning
            // two Nones, as equal.
            return credentialsMode.Equals(obj.credentialsMode, comp)
                && importStatusV3.Equals(obj.importStatusV3, comp)
                && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, timeoutValue, obj.timeoutValue)
                && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, urlValue, obj.urlValue)
                && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, tokenValue, obj.tokenValue)
                && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, errorValue, obj.errorValue);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            var other = obj as ImportCredentialsState;
            // For null or for an object of another type, the cast yields null and the result is
            // false.
            return other != null && Equals(other, comp);
        }

        public bool Equals(ImportCredentialsState obj)
        {
            if (obj == null)
            {
                return false;
            }

            // The options use the ER form of F# generic equality, which takes no comparer
            // argument. The mode and status use their own Equals.
            return credentialsMode.Equals(obj.credentialsMode)
                && importStatusV3.Equals(obj.importStatusV3)
                && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(timeoutValue, obj.timeoutValue)
                && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(urlValue, obj.urlValue)
                && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(tokenValue, obj.tokenValue)
                && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(errorValue, obj.errorValue);
        }

        public override bool Equals(object obj)
        {
            var other = obj as ImportCredentialsState;
            // Applies the same type test as the comparer overload, then defers to the typed
            // Equals.
            return other != null && Equals(other);
        }
    }
}
