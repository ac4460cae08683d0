/*
 * Represents the actions of a PIN-capture flow as a closed set of five cases, each identified by
 * an integer tag. Navigate carries a DLCapturePINView and SetPIN carries a SecureString. ResetPIN,
 * CancelPINCapture and PINCaptured carry nothing and are exposed as shared instances. Callers
 * create cases through NewNavigate, NewSetPIN or the static properties, then branch on Tag or an
 * Is* property and downcast to Navigate or SetPIN to read Item. Equality and hashing compare the
 * tag first and then only the payload of the two carrying cases.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Security;
using Microsoft.FSharp.Core;

namespace JalriTro
{
    [Serializable]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public class DLCapturePINAction : IEquatable<DLCapturePINAction>, IStructuralEquatable
    {
        /// <summary>
        /// CapturePIN and CapturePINComplete hold the same values as CancelPINCapture and
        /// PINCaptured, so a switch on Tag cannot tell these pairs apart.
        /// </summary>
        public static class Tags { public const int Navigate = 0, SetPIN = 1, ResetPIN = 2, CancelPINCapture = 3, PINCaptured = 4, CapturePIN = CancelPINCapture, CapturePINComplete = PINCaptured; }

        private const int NavigateTag = 0;
        private const int SetPINTag = 1;
        private const int ResetPINTag = 2;
        private const int CancelPINCaptureTag = 3;
        private const int PINCapturedTag = 4;

        /// <summary>
        /// Set once in the constructor, and every Is* property, Equals and GetHashCode branch on
        /// it. Each nested case class passes its own constant to the base constructor, so a
        /// Navigate instance always has tag 0.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly int _tag;

        /// <summary>
        /// Each payload-free case has one shared instance, so ResetPIN returns the same object
        /// every time. Equality still goes by tag, so another instance built with tag 2 compares
        /// equal to it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly DLCapturePINAction _unique_ResetPIN = new DLCapturePINAction(ResetPINTag);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly DLCapturePINAction _unique_CancelPINCapture = new DLCapturePINAction(CancelPINCaptureTag);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly DLCapturePINAction _unique_PINCaptured = new DLCapturePINAction(PINCapturedTag);

        /// <summary>
        /// The tag is stored without a range check; callers are expected to pass one of the private
        /// tag constants.
        /// </summary>
        internal DLCapturePINAction(int tag)
        {
            _tag = tag;
        }

        [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
        public static DLCapturePINAction NewNavigate(DLCapturePINView item)
        {
            return new Navigate(item);
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsNavigate => Tag == NavigateTag;

        [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
        public static DLCapturePINAction NewSetPIN(SecureString item)
        {
            return new SetPIN(item);
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsSetPIN => Tag == SetPINTag;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
        public static DLCapturePINAction ResetPIN => _unique_ResetPIN;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsResetPIN => Tag == ResetPINTag;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
        public static DLCapturePINAction CancelPINCapture => _unique_CancelPINCapture;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsCancelPINCapture => Tag == CancelPINCaptureTag;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [CompilationMapping(SourceConstructFlags.UnionCase, 4)]
        public static DLCapturePINAction PINCaptured => _unique_PINCaptured;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsPINCaptured => Tag == PINCapturedTag;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int Tag => _tag;

        /// <summary>
        /// Referenced by the DebuggerDisplay attribute, so the debugger shows the case in F#
        /// structured %A formatting.
        /// </summary>
        internal object __DebugDisplay()
        {
            return ExtraTopLevelOperators.PrintFormatToString(
                new PrintfFormat<FSharpFunc<DLCapturePINAction, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
        }

        public override string ToString()
        {
            return ExtraTopLevelOperators.PrintFormatToString(
                new PrintfFormat<FSharpFunc<DLCapturePINAction, string>, Unit, string, string, DLCapturePINAction>("%+A")).Invoke(this);
        }

        /// <summary>
        /// Mixes the seed's shifted bits into the item hash; for example, Combine(1, 10) gives
        /// -1640531527 + (10 + (64 + 0)) = -1640531453.
        /// </summary>
        private static int Combine(int seed, int itemHash)
        {
            return -1640531527 + (itemHash + ((seed << 6) + (seed >> 2)));
        }

        /// <summary>
        /// Only Navigate and SetPIN fold a payload hash into the tag; every other case hashes to
        /// its bare tag, so CancelPINCapture hashes to 3. A null SecureString contributes 0 instead
        /// of calling the comparer.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp)
        {
            switch (Tag)
            {
                case NavigateTag:
                    {
                        var navigate = (Navigate)this;
                        return Combine(NavigateTag, navigate.item.GetHashCode(comp));
                    }
                case SetPINTag:
                    {
                        var setPin = (SetPIN)this;
                        int itemHash = setPin.item == null ? 0 : comp.GetHashCode(setPin.item);
                        return Combine(SetPINTag, itemHash);
                    }
                default:
                    return _tag;
            }
        }

        /// <summary>
        /// Uses the F# generic equality comparer, so this overload and the comparer-taking one give
        /// the same result by default.
        /// </summary>
        public sealed override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>
        /// Rejecting null and differing tags first means the casts below see both sides as the same
        /// case class. Payload-free cases are then equal with no further check.
        /// </summary>
        public bool Equals(DLCapturePINAction obj, IEqualityComparer comp)
        {
            if (obj == null || _tag != obj._tag)
            {
                return false;
            }

            switch (Tag)
            {
                case NavigateTag:
                    return ((Navigate)this).item.Equals(((Navigate)obj).item, comp);
                case SetPINTag:
                    // Payload equality here is whatever the supplied comparer decides for the two
                    // SecureString objects.
                    return comp.Equals(((SetPIN)this).item, ((SetPIN)obj).item);
                default:
                    return true;
            }
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            return obj is DLCapturePINAction other && Equals(other, comp);
        }

        public bool Equals(DLCapturePINAction obj)
        {
            if (obj == null || _tag != obj._tag)
            {
                return false;
            }

            switch (Tag)
            {
                case NavigateTag:
                    return ((Navigate)this).item.Equals(((Navigate)obj).item);
                case SetPINTag:
                    // object.Equals treats two null SecureStrings as equal; otherwise it uses the
                    // first one's Equals.
                    return object.Equals(((SetPIN)this).item, ((SetPIN)obj).item);
                default:
                    return true;
            }
        }

        /// <summary>
        /// Routes any object through the typed Equals, so a non-DLCapturePINAction argument returns
        /// false.
        /// </summary>
        public sealed override bool Equals(object obj)
        {
            return obj is DLCapturePINAction other && Equals(other);
        }

        /// <summary>
        /// Case class for tag 0. Its constructor is internal, so code outside the assembly obtains
        /// it only through NewNavigate.
        /// </summary>
        [Serializable]
        [DebuggerTypeProxy(typeof(NavigateDebugView))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class Navigate : DLCapturePINAction
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly DLCapturePINView item;

            internal Navigate(DLCapturePINView item) : base(NavigateTag)
            {
                this.item = item;
            }

            [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
            public DLCapturePINView Item => item;
        }

        /// <summary>
        /// Case class for tag 1, created outside the assembly only through NewSetPIN. It keeps the
        /// given SecureString reference rather than a copy of its contents.
        /// </summary>
        [Serializable]
        [DebuggerTypeProxy(typeof(SetPINDebugView))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class SetPIN : DLCapturePINAction
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly SecureString item;

            internal SetPIN(SecureString item) : base(SetPINTag)
            {
                this.item = item;
            }

            [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
            public SecureString Item => item;
        }

        /// <summary>
        /// The item field is hidden from the debugger, so this proxy exposes it as Item instead.
        /// </summary>
        internal class NavigateDebugView
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal Navigate _obj;

            public NavigateDebugView(Navigate obj)
            {
                _obj = obj;
            }

            public DLCapturePINView Item => _obj.item;
        }

        /// <summary>
        /// Debugger proxy for SetPIN that shows the stored SecureString object through Item.
        /// </summary>
        internal class SetPINDebugView
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal SetPIN _obj;

            public SetPINDebugView(SetPIN obj)
            {
                _obj = obj;
            }

            public SecureString Item => _obj.item;
        }
    }
}
