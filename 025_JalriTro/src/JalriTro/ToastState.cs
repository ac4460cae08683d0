/*
 * Holds a pair of values, whether the main window is active and an inline toast state, and gives
 * the pair value semantics. Both fields are set in the constructor and read through get-only
 * properties. Equality, hashing and ordering all use the same two fields. The flag is checked
 * first, and the inline state decides only when the flags match. The overloads that take a
 * comparer pass it down to the inline state, while the plain overloads use the F# generic
 * comparers or the inline state's own Equals.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Microsoft.FSharp.Core;

namespace JalriTro
{
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class ToastState : IEquatable<ToastState>, IStructuralEquatable, System.IComparable<ToastState>, System.IComparable, IStructuralComparable
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal bool MainWindowActive;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal InlineToastState InlineState;

        [DynamicDependency(
            DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields |
            DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties,
            typeof(ToastState))]
        public ToastState(bool isMainWindowActive, InlineToastState inlineToast)
        {
            this.MainWindowActive = isMainWindowActive;
            this.InlineState = inlineToast;
        }

        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public bool IsMainWindowActive
        {
            [DebuggerNonUserCode]
            get
            {
                return MainWindowActive;
            }
        }

        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public InlineToastState InlineToast
        {
            [DebuggerNonUserCode]
            get
            {
                return InlineState;
            }
        }

        public override string ToString()
        {
            // The %+A format makes F# structured printing render the record with its field names
            // and values.
            PrintfFormat<FSharpFunc<ToastState, string>, Unit, string, string, ToastState> format =
                new PrintfFormat<FSharpFunc<ToastState, string>, Unit, string, string, ToastState>("%+A");

            return ExtraTopLevelOperators.PrintFormatToString(format).Invoke(this);
        }

        public int CompareTo(ToastState obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    int num = 0;
                    IComparer genericComparer = LanguagePrimitives.GenericComparer;

                    bool thisActive = MainWindowActive;
                    bool otherActive = obj.MainWindowActive;
                    // Each flag becomes 0 or 1 and they are subtracted, so num is -1, 0 or 1; for
                    // example an inactive instance against an active one gives 0 - 1 = -1, so
                    // inactive sorts first.
                    num = (thisActive ? 1 : 0) - (otherActive ? 1 : 0);
                    bool isLess = num < 0;

                    if (isLess)
                    {
                        return num;
                    }

                    if (num > 0)
                    {
                        return num;
                    }

                    genericComparer = LanguagePrimitives.GenericComparer;
                    InlineToastState obj2 = InlineState;
                    InlineToastState y = obj.InlineState;
                    // The flags tie, so the inline states decide the order, compared with the F#
                    // generic comparer.
                    return obj2.CompareTo(y, genericComparer);
                }

                // A null argument sorts before any instance, so a non-null receiver compares
                // greater.
                return 1;
            }

            if (obj != null)
            {
                return -1;
            }

            return 0;
        }

        public int CompareTo(object obj)
        {
            // The cast throws InvalidCastException when obj is some other type; a null obj casts
            // to null and then compares as less than this.
            ToastState y = (ToastState)obj;

            return this.CompareTo(y);
        }

        public int CompareTo(object obj, IComparer comp)
        {
            // Follows the same field order as CompareTo(ToastState), but hands the caller's
            // comparer to the inline state so nested comparison uses it too.
            ToastState y = (ToastState)obj;
            if (this != null)
            {
                if ((ToastState)obj != null)
                {
                    int num = 0;
                    bool thisActive = MainWindowActive;
                    bool otherActive = y.MainWindowActive;
                    num = (thisActive ? 1 : 0) - (otherActive ? 1 : 0);

                    bool isLess = num < 0;
                    if (isLess)
                    {
                        return num;
                    }

                    if (num > 0)
                    {
                        return num;
                    }

                    InlineToastState obj2 = InlineState;
                    InlineToastState y2 = y.InlineState;
                    return obj2.CompareTo(y2, comp);
                }

                return 1;
            }

            if ((ToastState)obj != null)
            {
                return -1;
            }

            return 0;
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            if (this != null)
            {
                int num = 0;
                // Starting from 0, the running value is shifted left by 6 and right by 2, the
                // inline hash h is added, and the constant is added, giving h - 1640531527 on this
                // first step; overflow wraps in an unchecked context instead of throwing.
                num = -1640531527 + ((num << 6) + (num >> 2) + InlineState.GetHashCode(comp));
                // The flag is folded in last as 0 or 1, after the same shift-and-add step. Equal
                // states therefore hash equally, because both fields feed both Equals and this
                // hash.
                num = -1640531527 + ((num << 6) + (num >> 2) + (MainWindowActive ? 1 : 0));
                return num;
            }

            return 0;
        }

        public override sealed int GetHashCode()
        {
            // Uses the F# generic equality comparer so the hash agrees with structural equality on
            // the inline state.
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(ToastState obj, IEqualityComparer comp)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    // The flag is compared first, and the inline state is asked only when the
                    // flags match.
                    if (MainWindowActive == obj.MainWindowActive)
                    {
                        InlineToastState a = InlineState;
                        InlineToastState b = obj.InlineState;
                        return a.Equals(b, comp);
                    }
                    return false;
                }

                return false;
            }

            return obj == null;
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            ToastState obj2 = this;
            // Any non-ToastState obj, including null, yields false rather than throwing, unlike
            // CompareTo(object).
            ToastState toastState = obj as ToastState;
            if (toastState != null)
            {
                ToastState y = toastState;
                return obj2.Equals(y, comp);
            }

            return false;
        }

        public bool Equals(ToastState obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    if (MainWindowActive == obj.MainWindowActive)
                    {
                        // Relies on the inline state's own Equals, with no comparer passed.
                        return InlineState.Equals(obj.InlineState);
                    }
                    return false;
                }

                return false;
            }

            return obj == null;
        }

        public override sealed bool Equals(object obj)
        {
            // Null or any other type gives false, matching Equals(object, IEqualityComparer).
            ToastState toastState = obj as ToastState;
            if (toastState != null)
            {
                ToastState y = toastState;
                return this.Equals(y);
            }

            return false;
        }
    }
}
