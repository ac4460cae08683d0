/*
 * Represents a modal popup as one of six fixed cases, each identified by an integer tag from 0 to
 * 5. Two cases carry data: Progress holds one string, and ExportPasskeyConfirm holds an
 * ExportV3Mode value and a string. Each of these two is a nested subclass, built through
 * NewProgress or NewExportPasskeyConfirm. The other four cases carry no data, and each is one
 * shared instance created in the static constructor and returned by a static property. Equality,
 * hashing and ordering all test the tag first and look at a case's fields only when both tags
 * match, so the three stay consistent with one another.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;

namespace JalriTro
{
    /// <summary>
    /// Every instance is either one of the two nested subclasses or one of the four shared dataless
    /// instances, and _tag says which. Code that branches on the case should test Tag or the Is*
    /// properties rather than the runtime type.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public class ModalPopup:
        IEquatable<ModalPopup>,
        System.Collections.IStructuralEquatable,
        IComparable<ModalPopup>,
        System.IComparable,
        System.Collections.IStructuralComparable
    {
        /// <summary>
        /// Stores the case tag and nothing else. The Progress and ExportPasskeyConfirm constructors
        /// pass 0 and 1, and the static constructor passes 2 to 5.
        /// </summary>
        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicNestedTypes | DynamicallyAccessedMemberTypes.NonPublicNestedTypes | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ModalPopup))]
        [DebuggerNonUserCode]
        internal ModalPopup(int _tag)
        {
            this._tag = _tag;
        }

        /// <summary>
        /// Checks the stored tag instead of testing the type, which also holds for the four
        /// dataless cases that have no subclass of their own.
        /// </summary>
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsProgress => _tag == 0;

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsExportPasskeyConfirm => _tag == 1;

        /// <summary>
        /// Returns the same instance on every call, so callers share one object for this case
        /// rather than creating a new one.
        /// </summary>
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static ModalPopup ExportPasskey
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
            get => _unique_ExportPasskey;
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsExportPasskey => _tag == 2;

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static ModalPopup ImportPasskey
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
            get => _unique_ImportPasskey;
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsImportPasskey => _tag == 3;

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static ModalPopup SimulateKeyInsert
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 4)]
            get => _unique_SimulateKeyInsert;
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsSimulateKeyInsert => _tag == 4;

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static ModalPopup ConfirmResetSecurityKey
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 5)]
            get => _unique_ConfirmResetSecurityKey;
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsConfirmResetSecurityKey => _tag == 5;

        /// <summary>
        /// The numeric case order, 0 to 5. CompareTo uses it to order values of different cases.
        /// </summary>
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int Tag => _tag;

        [SpecialName]
        [DebuggerNonUserCode]
        internal object __DebugDisplay()
        {
            // Builds the text shown by the DebuggerDisplay attribute. It uses the F# structural
            // printf formatting with a format specification that differs from the one in ToString.
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<ModalPopup, string>>(new PrintfFormat<FSharpFunc<ModalPopup, String>, Unit, String, String, String>("%+0.8A")).Invoke(this);
        }

        /// <summary>Returns a <see cref="System.String"/> that represents the current instance.</summary>
        /// <returns>A <see cref="System.String"/> that represents the current instance.</returns>
        public override string ToString()
        {
            // Formats the value with F# structural "%+A" printing, which shows the case name and
            // any fields.
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<ModalPopup, string>>(new PrintfFormat<FSharpFunc<ModalPopup, String>, Unit, String, String, ModalPopup>("%+A")).Invoke(this);
        }

        /// <summary>
        /// Orders values by case tag first, and only within the same case by the case's fields. Any
        /// instance sorts after null, and two nulls compare equal.
        /// </summary>
        public int CompareTo(ModalPopup obj)
        {
            if (this is not null)
            {
                if (obj is not null)
                {
                    // Reads both tags into locals so that a difference between them can be
                    // returned directly at the end.
                    int num = _tag;
                    int num2 = obj._tag;
                    if (num == num2)
                    {
                        switch (Tag)
                        {
                            // The default branch handles tag 0, Progress. Its text is compared
                            // ordinally, by character code, so ordering ignores culture and a null
                            // item sorts before any non-null item.
                            default:
                                {
                                    ModalPopup.Progress progress = (ModalPopup.Progress)this;
                                    ModalPopup.Progress progress2 = (ModalPopup.Progress)obj;
                                    return string.CompareOrdinal(progress.item, progress2.item);
                                }
                            case 1:
                                {
                                    ModalPopup.ExportPasskeyConfirm exportPasskeyConfirm = (ModalPopup.ExportPasskeyConfirm)this;
                                    ModalPopup.ExportPasskeyConfirm exportPasskeyConfirm2 = (ModalPopup.ExportPasskeyConfirm)obj;
                                    // For ExportPasskeyConfirm the ExportV3Mode field decides the
                                    // order, using the F# generic comparer. The string is
                                    // consulted only when that result is zero.
                                    IComparer structuralComparer = LanguagePrimitives.GenericComparer;
                                    int num3;
                                    ExportV3Mode first = exportPasskeyConfirm.item1;
                                    ExportV3Mode second = exportPasskeyConfirm2.item1;
                                    num3 = first.CompareTo(second, structuralComparer);
                                    if (num3 < 0)
                                    {
                                        return num3;
                                    }

                                    if (num3 > 0)
                                    {
                                        return num3;
                                    }

                                    structuralComparer = LanguagePrimitives.GenericComparer;
                                    // Tie-break on the second field, again ordinal. For example,
                                    // equal modes with texts "a" and "b" give a negative result.
                                    return string.CompareOrdinal(exportPasskeyConfirm.item2, exportPasskeyConfirm2.item2);
                                }
                            case 2:
                            case 3:
                            case 4:
                            case 5:
                                // The dataless cases have no fields, so the same tag means equal.
                                return 0;
                        }
                    }

                    // The tag difference gives the order between cases. For example, Progress (tag
                    // 0) against ImportPasskey (tag 3) returns 0 - 3 = -3, so Progress sorts
                    // first.
                    return num - num2;
                }

                // This instance is non-null and obj is null, so this sorts after it.
                return 1;
            }

            if (obj is not null)
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Casts directly, so an argument that is not a ModalPopup throws InvalidCastException
        /// instead of returning a result.
        /// </summary>
        public int CompareTo(object obj)
        {
            return CompareTo((ModalPopup)obj);
        }

        /// <summary>
        /// Follows the same ordering as CompareTo(ModalPopup), but forwards the caller's comparer
        /// to the ExportV3Mode comparison. The string fields are still compared ordinally.
        /// </summary>
        public int CompareTo(object obj, System.Collections.IComparer comp)
        {
            // Casts once up front, so a non-ModalPopup argument throws before any comparison takes
            // place.
            ModalPopup obj2 = (ModalPopup)obj;
            if (this is not null)
            {
                if ((ModalPopup)obj is not null)
                {
                    int num = _tag;
                    int num2 = obj2._tag;
                    if (num == num2)
                    {
                        switch (Tag)
                        {
                            default:
                                {
                                    ModalPopup.Progress progress = (ModalPopup.Progress)this;
                                    ModalPopup.Progress progress2 = (ModalPopup.Progress)obj2;
                                    return string.CompareOrdinal(progress.item, progress2.item);
                                }
                            case 1:
                                {
                                    ModalPopup.ExportPasskeyConfirm exportPasskeyConfirm = (ModalPopup.ExportPasskeyConfirm)this;
                                    ModalPopup.ExportPasskeyConfirm exportPasskeyConfirm2 = (ModalPopup.ExportPasskeyConfirm)obj2;
                                    int num3;
                                    ExportV3Mode first = exportPasskeyConfirm.item1;
                                    ExportV3Mode second = exportPasskeyConfirm2.item1;
                                    num3 = first.CompareTo(second, comp);
                                    if (num3 < 0)
                                    {
                                        return num3;
                                    }

                                    if (num3 > 0)
                                    {
                                        return num3;
                                    }

                                    return string.CompareOrdinal(exportPasskeyConfirm.item2, exportPasskeyConfirm2.item2);
                                }
                            case 2:
                            case 3:
                            case 4:
                            case 5:
                                return 0;
                        }
                    }

                    return num - num2;
                }

                return 1;
            }

            if ((ModalPopup)obj is not null)
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Hashes consistently with Equals: the dataless cases hash to their tag, and the two data
        /// cases mix their fields into a seed equal to their tag. Only the ExportV3Mode field
        /// receives the supplied comparer; strings use their own GetHashCode.
        /// </summary>
        public int GetHashCode(System.Collections.IEqualityComparer comp)
        {
            if (this is null)
            {
                return 0;
            }

            switch (Tag)
            {
                default:
                    {
                        ModalPopup.Progress progress = (ModalPopup.Progress)this;
                        int num = 0;
                        // A null item contributes 0. With seed 0 that gives -1640531527 + (0 + 0 +
                        // 0) = -1640531527, so every Progress with a null item has that hash.
                        num = -1640531527 + (((progress.item is null) ? 0 : progress.item.GetHashCode()) + (num << 6) + (num >> 2));
                        return num;
                    }
                case 1:
                    {
                        ModalPopup.ExportPasskeyConfirm exportPasskeyConfirm = (ModalPopup.ExportPasskeyConfirm)this;
                        // Seeded with 1 and mixed in two steps, string first and then the mode.
                        // Each step adds the constant to the field hash plus the running value
                        // shifted left 6 and right 2.
                        int num2 = 1;
                        num2 = -1640531527 + (((exportPasskeyConfirm.item2 is null) ? 0 : exportPasskeyConfirm.item2.GetHashCode()) + (num2 << 6) + (num2 >> 2));
                        // The mode's hash is obtained with the caller's comparer, so structural
                        // hashing reaches into that field.
                        num2 = -1640531527 + (exportPasskeyConfirm.item1.GetHashCode(comp) + (num2 << 6) + (num2 >> 2));
                        return num2;
                    }
                case 2:
                case 3:
                case 4:
                case 5:
                    // Each dataless case has exactly one value, so its tag is enough. For example,
                    // ImportPasskey always hashes to 3.
                    return _tag;
            }
        }

        /// <summary>
        /// Uses the F# generic equality comparer, so plain hashing agrees with Equals(object).
        /// </summary>
        public sealed override int GetHashCode()
        {
            IEqualityComparer genericEqualityComparer = LanguagePrimitives.GenericEqualityComparer;
            return GetHashCode(genericEqualityComparer);
        }

        /// <summary>
        /// Structural equality: two values are equal only when they have the same tag and equal
        /// fields. The comparer is passed only to the ExportV3Mode field.
        /// </summary>
        public bool Equals(ModalPopup obj, System.Collections.IEqualityComparer comp)
        {
            if (this is not null)
            {
                if (obj is not null)
                {
                    int num = _tag;
                    int num2 = obj._tag;
                    if (num == num2)
                    {
                        switch (Tag)
                        {
                            default:
                                {
                                    ModalPopup.Progress progress = (ModalPopup.Progress)this;
                                    ModalPopup.Progress progress2 = (ModalPopup.Progress)obj;
                                    // The static string.Equals compares by value and treats two
                                    // null items as equal.
                                    return string.Equals(progress.item, progress2.item);
                                }
                            case 1:
                                {
                                    ModalPopup.ExportPasskeyConfirm exportPasskeyConfirm = (ModalPopup.ExportPasskeyConfirm)this;
                                    ModalPopup.ExportPasskeyConfirm exportPasskeyConfirm2 = (ModalPopup.ExportPasskeyConfirm)obj;
                                    ExportV3Mode first = exportPasskeyConfirm.item1;
                                    ExportV3Mode second = exportPasskeyConfirm2.item1;
                                    // The string is checked only after the modes match, so a mode
                                    // mismatch returns false without comparing the text.
                                    if (first.Equals(second, comp))
                                    {
                                        return string.Equals(exportPasskeyConfirm.item2, exportPasskeyConfirm2.item2);
                                    }

                                    return false;
                                }
                            case 2:
                            case 3:
                            case 4:
                            case 5:
                                return true;
                        }
                    }

                    return false;
                }

                return false;
            }

            // Reached only when this is null; the result is true only if obj is also null.
            return obj is null;
        }

        /// <summary>
        /// Any argument that is null or not a ModalPopup is simply unequal, with no exception.
        /// </summary>
        public bool Equals(object obj, System.Collections.IEqualityComparer comp)
        {
            if (obj != null && obj is ModalPopup obj3)
            {
                return Equals(obj3, comp);
            }

            return false;
        }

        /// <summary>
        /// Same rules as the comparer overload, but the ExportV3Mode field uses its own Equals with
        /// no comparer.
        /// </summary>
        public bool Equals(ModalPopup obj)
        {
            if (this is not null)
            {
                if (obj is not null)
                {
                    int num = _tag;
                    int num2 = obj._tag;
                    if (num == num2)
                    {
                        switch (Tag)
                        {
                            default:
                                {
                                    ModalPopup.Progress progress = (ModalPopup.Progress)this;
                                    ModalPopup.Progress progress2 = (ModalPopup.Progress)obj;
                                    return string.Equals(progress.item, progress2.item);
                                }
                            case 1:
                                {
                                    ModalPopup.ExportPasskeyConfirm exportPasskeyConfirm = (ModalPopup.ExportPasskeyConfirm)this;
                                    ModalPopup.ExportPasskeyConfirm exportPasskeyConfirm2 = (ModalPopup.ExportPasskeyConfirm)obj;
                                    if (exportPasskeyConfirm.item1.Equals(exportPasskeyConfirm2.item1))
                                    {
                                        return string.Equals(exportPasskeyConfirm.item2, exportPasskeyConfirm2.item2);
                                    }

                                    return false;
                                }
                            case 2:
                            case 3:
                            case 4:
                            case 5:
                                return true;
                        }
                    }

                    return false;
                }

                return false;
            }

            return obj is null;
        }

        public sealed override bool Equals(object obj)
        {
            // The as cast turns a foreign type into null, and Equals(ModalPopup) then returns
            // false because this instance is non-null.
            return Equals(obj as ModalPopup);
        }

        /// <summary>
        /// The case for tag 0, carrying one string. Instances come from NewProgress, and the string
        /// is fixed once constructed.
        /// </summary>
        [SpecialName]
        [Serializable]
        [DebuggerTypeProxy(typeof(ModalPopup.ProgressDebugView))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class Progress : ModalPopup
        {
            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ModalPopup))]
            [DebuggerNonUserCode]
            internal Progress(string item): base(0)
            {
                this.item = item;
            }

            /// <summary>
            /// Exposes the stored string. It may be null, and equality, ordering and hashing all
            /// accept a null value.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
            [DebuggerNonUserCode]
            public string Item => item;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly string item;
        }

        [SpecialName]
        [Serializable]
        [DebuggerTypeProxy(typeof(ModalPopup.ExportPasskeyConfirmDebugView))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class ExportPasskeyConfirm : ModalPopup
        {
            /// <summary>
            /// Passes tag 1 to the base and stores both fields. Neither argument is checked for
            /// null.
            /// </summary>
            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ModalPopup))]
            [DebuggerNonUserCode]
            internal ExportPasskeyConfirm(ExportV3Mode item1, string item2): base(1)
            {
                this.item1 = item1;
                this.item2 = item2;
            }

            [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
            [DebuggerNonUserCode]
            public ExportV3Mode Item1 => item1;

            [CompilationMapping(SourceConstructFlags.Field, 1, 1)]
            [DebuggerNonUserCode]
            public string Item2 => item2;

            /// <summary>
            /// Compared before item2 in CompareTo, and hashed after it in GetHashCode.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly ExportV3Mode item1;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly string item2;
        }

        /// <summary>
        /// Debugger proxy for Progress that shows only its Item. The tag and the internal fields
        /// stay hidden.
        /// </summary>
        [SpecialName]
        internal class ProgressDebugView
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal ModalPopup.Progress _obj;

            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ModalPopup))]
            [DebuggerNonUserCode]
            public ProgressDebugView(ModalPopup.Progress obj)
            {
                _obj = obj;
            }

            [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
            [DebuggerNonUserCode]
            public string Item => _obj.item;
        }

        /// <summary>
        /// Debugger proxy for ExportPasskeyConfirm that shows its two fields as Item1 and Item2.
        /// </summary>
        [SpecialName]
        internal class ExportPasskeyConfirmDebugView
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal ModalPopup.ExportPasskeyConfirm _obj;

            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ModalPopup))]
            [DebuggerNonUserCode]
            public ExportPasskeyConfirmDebugView(ModalPopup.ExportPasskeyConfirm obj)
            {
                _obj = obj;
            }

            [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
            [DebuggerNonUserCode]
            public ExportV3Mode Item1 => _obj.item1;

            [CompilationMapping(SourceConstructFlags.Field, 1, 1)]
            [DebuggerNonUserCode]
            public string Item2 => _obj.item2;
        }

        /// <summary>
        /// The case discriminator, set once in the constructor. Every Is* property, Tag, Equals,
        /// CompareTo and GetHashCode switch on it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly int _tag;

        /// <summary>
        /// Creates a new Progress value on each call, unlike the dataless cases, which reuse one
        /// instance.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
        [DebuggerNonUserCode]
        public static ModalPopup NewProgress(string item)
        {
            return new ModalPopup.Progress(item);
        }

        /// <summary>
        /// Creates a new ExportPasskeyConfirm value holding the mode and the string in that order.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
        [DebuggerNonUserCode]
        public static ModalPopup NewExportPasskeyConfirm(ExportV3Mode item1, string item2)
        {
            return new ModalPopup.ExportPasskeyConfirm(item1, item2);
        }

        /// <summary>
        /// Backing instance for ExportPasskey, set in the static constructor before any property
        /// can return it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly ModalPopup _unique_ExportPasskey;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly ModalPopup _unique_ImportPasskey;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly ModalPopup _unique_SimulateKeyInsert;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly ModalPopup _unique_ConfirmResetSecurityKey;

        /// <summary>
        /// Creates the four dataless instances once, giving each its fixed tag, 2 to 5. The static
        /// properties return these same instances from then on.
        /// </summary>
        static ModalPopup()
        {
            _unique_ExportPasskey = new(2);
            _unique_ImportPasskey = new(3);
            _unique_SimulateKeyInsert = new(4);
            _unique_ConfirmResetSecurityKey = new(5);
        }
    }
}
