/*
 * Holds exactly one of four cases: CameraMode with no data, CodeMode with an optional
 * ImportCodeState, ProgressView with an ImportType, and Success with an optional CredentialV0.
 * Callers can only get values through the static CameraMode property and the New* factories,
 * because every constructor is internal. Each subclass passes its fixed tag to the base
 * constructor, so Tag and the Is* properties read one stored integer instead of testing types.
 * Equality and hashing first compare tags and then compare the single payload of the matching
 * case.
 */
using System;
using System.Collections;
using QuavaLin;
using Microsoft.FSharp.Core;

namespace JalriTro
{
    [Serializable]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public class ImportCredentialsMode : IEquatable<ImportCredentialsMode>, IStructuralEquatable
    {
        internal readonly int _tag;
        /// <summary>
        /// CameraMode carries no data, so one shared instance is returned every time instead of
        /// allocating a new one.
        /// </summary>
        internal static readonly ImportCredentialsMode _unique_CameraMode = new ImportCredentialsMode(0);

        internal ImportCredentialsMode(int tag)
        {
            _tag = tag;
        }

        /// <summary>
        /// These constants match the tag each constructor passes to base, so code can switch on Tag
        /// with them.
        /// </summary>
        public static class Tags { public const int CameraMode = 0, CodeMode = 1, ProgressView = 2, Success = 3; }
        [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
        public static ImportCredentialsMode CameraMode => _unique_CameraMode;

        public bool IsCameraMode => Tag == 0;

        [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
        public static ImportCredentialsMode NewCodeMode(FSharpOption<ImportCodeState> item)
        {
            return new CodeMode(item);
        }

        public bool IsCodeMode => Tag == 1;

        [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
        public static ImportCredentialsMode NewProgressView(ImportType item)
        {
            return new ProgressView(item);
        }

        public bool IsProgressView => Tag == 2;

        [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
        public static ImportCredentialsMode NewSuccess(FSharpOption<CredentialV0> item)
        {
            return new Success(item);
        }

        public bool IsSuccess => Tag == 3;

        public int Tag => _tag;

        public override string ToString()
        {
            // The %+A format prints the case name together with its payload, not just the type
            // name.
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<ImportCredentialsMode, string>>(
                new PrintfFormat<FSharpFunc<ImportCredentialsMode, string>, Unit, string, string, ImportCredentialsMode>("%+A"))
                .Invoke(this);
        }

        private static int CombineHash(int tag, int itemHash)
        {
            // Worked example: for CodeMode (tag 1), (1<<6)+(1>>2) is 64, so the result is
            // -1640531527 + itemHash + 64; ProgressView adds 128 and Success adds 192.
            return -1640531527 + (itemHash + ((tag << 6) + (tag >> 2)));
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            // CameraMode matches no case here and hashes to its tag, 0.
            switch (this)
            {
                case CodeMode codeMode:
                    return CombineHash(1, LanguagePrimitives.GenericHashWithComparer(comp, codeMode.item));
                case ProgressView progressView:
                    return CombineHash(2, progressView.item.GetHashCode(comp));
                case Success success:
                    return CombineHash(3, LanguagePrimitives.GenericHashWithComparer(comp, success.item));
                default:
                    return _tag;
            }
        }

        public sealed override int GetHashCode()
        {
            // Delegating to the comparer overload keeps both hash methods in agreement for the
            // same value.
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(ImportCredentialsMode obj, IEqualityComparer comp)
        {
            // Checking the tag first makes the downcasts of obj below safe, since equal tags mean
            // the same subclass; null gives false.
            if (obj == null || _tag != obj._tag)
            {
                return false;
            }

            switch (this)
            {
                case CodeMode codeMode:
                    return LanguagePrimitives.GenericEqualityWithComparer(comp, codeMode.item, ((CodeMode)obj).item);
                case ProgressView progressView:
                    // ProgressView compares through ImportType's own comparer-taking Equals rather
                    // than generic equality.
                    return progressView.item.Equals(((ProgressView)obj).item, comp);
                case Success success:
                    return LanguagePrimitives.GenericEqualityWithComparer(comp, success.item, ((Success)obj).item);
                default:
                    return true;
            }
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            // Null or an object of another type returns false instead of throwing.
            ImportCredentialsMode other = obj as ImportCredentialsMode;
            if (other != null)
            {
                return Equals(other, comp);
            }
            return false;
        }

        public bool Equals(ImportCredentialsMode obj)
        {
            if (obj == null || _tag != obj._tag)
            {
                return false;
            }

            switch (this)
            {
                case CodeMode codeMode:
                    // Without a comparer, the optional payloads are compared with
                    // GenericEqualityER instead of a supplied IEqualityComparer.
                    return LanguagePrimitives.GenericEqualityER(codeMode.item, ((CodeMode)obj).item);
                case ProgressView progressView:
                    return progressView.item.Equals(((ProgressView)obj).item);
                case Success success:
                    return LanguagePrimitives.GenericEqualityER(success.item, ((Success)obj).item);
                default:
                    return true;
            }
        }

        public sealed override bool Equals(object obj)
        {
            ImportCredentialsMode other = obj as ImportCredentialsMode;
            if (other != null)
            {
                return Equals(other);
            }
            return false;
        }

        [Serializable]
        public class CodeMode : ImportCredentialsMode
        {
            /// <summary>
            /// The payload may be None; generic hashing and equality accept it.
            /// </summary>
            internal readonly FSharpOption<ImportCodeState> item;

            internal CodeMode(FSharpOption<ImportCodeState> item) : base(1)
            {
                this.item = item;
            }

            [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
            public FSharpOption<ImportCodeState> Item => item;
        }

        [Serializable]
        public class ProgressView : ImportCredentialsMode
        {
            /// <summary>
            /// Hashing and equality call methods on this item directly, so a ProgressView is
            /// expected to hold a non-null ImportType.
            /// </summary>
            internal readonly ImportType item;

            internal ProgressView(ImportType item) : base(2)
            {
                this.item = item;
            }

            [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
            public ImportType Item => item;
        }

        [Serializable]
        public class Success : ImportCredentialsMode
        {
            /// <summary>
            /// As with CodeMode, the credential is optional, so Success can be built with None.
            /// </summary>
            internal readonly FSharpOption<CredentialV0> item;

            internal Success(FSharpOption<CredentialV0> item) : base(3)
            {
                this.item = item;
            }

            [CompilationMapping(SourceConstructFlags.Field, 3, 0)]
            public FSharpOption<CredentialV0> Item => item;
        }
    }
}
