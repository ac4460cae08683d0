#pragma warning disable CS0618
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace JalriTro {
    /// <summary>
    /// Only the three static instances exist outside this assembly, because the constructor is
    /// internal; callers pick a case through the static properties and test it with the Is
    /// properties or Tag.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public sealed class UpdateStatus : IEquatable<UpdateStatus>, IStructuralEquatable, IComparable<UpdateStatus>, IComparable, IStructuralComparable {
        /// <summary>
        /// Case number: 0 Idle, 1 ManualChecking, 2 AutomaticChecking. It is set once in the
        /// constructor and drives every comparison, hash and equality test below.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly int _tag;

        /// <summary>
        /// The debugger window shows this instead of the raw fields through the DebuggerDisplay
        /// attribute on the class; it uses F# structured formatting with the "%+0.8A" format.
        /// </summary>
        [SpecialName]
        [DebuggerNonUserCode]
        internal object __DebugDisplay() {
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<UpdateStatus,string>>(new PrintfFormat<FSharpFunc<UpdateStatus,string>,Unit,string,string,string>("%+0.8A")).Invoke(this);
        }
        /// <summary>
        /// F# "%+A" formatting of a case with no fields prints its case name.
        /// </summary>
        public override string ToString() {
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<UpdateStatus,string>>(new PrintfFormat<FSharpFunc<UpdateStatus,string>,Unit,string,string,UpdateStatus>("%+A")).Invoke(this);
        }
        /// <summary>
        /// The DynamicDependency attribute keeps this type's fields, properties and nested types
        /// from being trimmed, which the F# reflection-based formatting in ToString relies on.
        /// </summary>
        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicNestedTypes | DynamicallyAccessedMemberTypes.NonPublicNestedTypes | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(UpdateStatus))]
        [DebuggerNonUserCode]
        internal UpdateStatus(int _tag) {
            this._tag = _tag;
        }
        /// <summary>
        /// Always returns the same instance, so reference equality with Idle also holds for values
        /// taken from this property.
        /// </summary>
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static UpdateStatus Idle {
            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            [DebuggerNonUserCode]
            get {
                return _unique_Idle;
            }
        }

        /// <summary>
        /// A static readonly field is set once when the type is initialised; the other two cases
        /// follow the same pattern with tags 1 and 2.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly UpdateStatus _unique_Idle = new UpdateStatus(0);

        /// <summary>
        /// The Is properties compare Tag, not references, so an instance made by the internal
        /// constructor with tag 0 also counts as Idle.
        /// </summary>
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsIdle => Tag == 0;

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static UpdateStatus ManualChecking {
            [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
            [DebuggerNonUserCode]
            get {
                return _unique_ManualChecking;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly UpdateStatus _unique_ManualChecking = new UpdateStatus(1);

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsManualChecking => Tag == 1;

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static UpdateStatus AutomaticChecking {
            [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
            [DebuggerNonUserCode]
            get {
                return _unique_AutomaticChecking;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly UpdateStatus _unique_AutomaticChecking = new UpdateStatus(2);

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsAutomaticChecking => Tag == 2;

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int Tag {
            [DebuggerNonUserCode]
            get {
                return _tag;
            }
        }
        /// <summary>
        /// Orders by tag, so Idle &lt; ManualChecking &lt; AutomaticChecking; a null argument sorts
        /// before any case, so this returns 1 for it.
        /// </summary>
        public int CompareTo(UpdateStatus obj) {
            if (this == (null)) {
                if (obj != (null)) {
                    return -1;
                }
                else {
                    return 0;
                }
            }
            else if (obj == (null)) {
                return 1;
            }
            else {
                int tag1 = this._tag;
                int tag2 = obj._tag;
                if (tag1 == tag2) {
                    return 0;
                }
                else {
                    // Only the sign counts: ManualChecking compared with AutomaticChecking gives 1
                    // - 2 = -1, and Idle against AutomaticChecking gives -2. Tags stay small, so
                    // the subtraction cannot overflow.
                    return tag1 - tag2;
                }
            }
        }
        /// <summary>
        /// The cast throws InvalidCastException for an object of another type, while a null object
        /// casts to null and sorts below this.
        /// </summary>
        public int CompareTo(object obj) {
            return this.CompareTo((UpdateStatus)obj);
        }
        /// <summary>
        /// The comparer argument is unused, because a tag has no fields to hand to it; the result
        /// matches CompareTo(UpdateStatus).
        /// </summary>
        public int CompareTo(object obj, IComparer comp) {
            UpdateStatus objTyped = (UpdateStatus)obj;
            if (this == (null)) {
                if (objTyped != (null)) {
                    return -1;
                }
                else {
                    return 0;
                }
            }
            else if (objTyped == (null)) {
                return 1;
            }
            else {
                int tag1 = this._tag;
                int tag2 = objTyped._tag;
                if (tag1 == tag2) {
                    return 0;
                }
                else {
                    return tag1 - tag2;
                }
            }
        }
        /// <summary>
        /// The hash is the tag itself (0, 1 or 2), which agrees with the tag-only Equals, and the
        /// comparer is ignored.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp) {
            if (this == (null)) {
                return 0;
            }
            else {
                return this._tag;
            }
        }
        /// <summary>
        /// Delegates to the comparer overload with F#'s generic comparer, so both hash paths always
        /// give the same value.
        /// </summary>
        public sealed override int GetHashCode() {
            return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }
        /// <summary>
        /// Two values are equal exactly when their tags match; the comparer plays no part.
        /// </summary>
        public bool Equals(UpdateStatus obj, IEqualityComparer comp) {
            if (this == (null)) {
                return obj == (null);
            }
            else if (obj == (null)) {
                return false;
            }
            else {
                int tag1 = this._tag;
                int tag2 = obj._tag;
                return tag1 == tag2;
            }
        }
        /// <summary>
        /// Any argument that is not an UpdateStatus, null included, gives false, unlike
        /// CompareTo(object), which throws for another type.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp) {
            UpdateStatus objTyped = obj as UpdateStatus;
            if (objTyped == (null)) {
                return false;
            }
            else {
                UpdateStatus thi = this;
                return thi.Equals(objTyped, comp);
            }
        }
        /// <summary>
        /// Same tag test as the comparer overload, used by IEquatable and by generic collections.
        /// </summary>
        public bool Equals(UpdateStatus obj) {
            if (this == (null)) {
                return obj == (null);
            }
            else if (obj == (null)) {
                return false;
            }
            else {
                int tag1 = this._tag;
                int tag2 = obj._tag;
                return tag1 == tag2;
            }
        }
        /// <summary>
        /// The override is sealed together with GetHashCode, so equality and hashing cannot drift
        /// apart.
        /// </summary>
        public sealed override bool Equals(object obj) {
            UpdateStatus objTyped = obj as UpdateStatus;
            if (objTyped == (null)) {
                return false;
            }
            else {
                return this.Equals(objTyped);
            }
        }
    }
}
#pragma warning restore CS0618

namespace JalriTro {
    /// <summary>
    /// Same layout and rules as UpdateStatus, with two cases: AcceptingInput as tag 0 and
    /// WaitingForProgress as tag 1.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public sealed class ExportCodeMode : IEquatable<ExportCodeMode>, IStructuralEquatable, IComparable<ExportCodeMode>, IComparable, IStructuralComparable {
        /// <summary>
        /// Case number 0 or 1, compared and hashed directly by the members below.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly int _tag;

        [SpecialName]
        [DebuggerNonUserCode]
        internal object __DebugDisplay() {
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<ExportCodeMode,string>>(new PrintfFormat<FSharpFunc<ExportCodeMode,string>,Unit,string,string,string>("%+0.8A")).Invoke(this);
        }
        public override string ToString() {
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<ExportCodeMode,string>>(new PrintfFormat<FSharpFunc<ExportCodeMode,string>,Unit,string,string,ExportCodeMode>("%+A")).Invoke(this);
        }
        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicNestedTypes | DynamicallyAccessedMemberTypes.NonPublicNestedTypes | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ExportCodeMode))]
        [DebuggerNonUserCode]
        internal ExportCodeMode(int _tag) {
            this._tag = _tag;
        }
        /// <summary>
        /// One shared instance per case; WaitingForProgress below works the same way with tag 1.
        /// </summary>
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static ExportCodeMode AcceptingInput {
            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            [DebuggerNonUserCode]
            get {
                return _unique_AcceptingInput;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly ExportCodeMode _unique_AcceptingInput = new ExportCodeMode(0);

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsAcceptingInput => Tag == 0;

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static ExportCodeMode WaitingForProgress {
            [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
            [DebuggerNonUserCode]
            get {
                return _unique_WaitingForProgress;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly ExportCodeMode _unique_WaitingForProgress = new ExportCodeMode(1);

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsWaitingForProgress => Tag == 1;

        /// <summary>
        /// Exposes the case number, so code can switch on 0 or 1 instead of calling the Is
        /// properties.
        /// </summary>
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int Tag {
            [DebuggerNonUserCode]
            get {
                return _tag;
            }
        }
        /// <summary>
        /// AcceptingInput sorts before WaitingForProgress; a null argument sorts before either
        /// case.
        /// </summary>
        public int CompareTo(ExportCodeMode obj) {
            if (this == (null)) {
                if (obj != (null)) {
                    return -1;
                }
                else {
                    return 0;
                }
            }
            else if (obj == (null)) {
                return 1;
            }
            else {
                int tag1 = this._tag;
                int tag2 = obj._tag;
                if (tag1 == tag2) {
                    return 0;
                }
                else {
                    // AcceptingInput against WaitingForProgress gives 0 - 1 = -1, and the reverse
                    // gives 1.
                    return tag1 - tag2;
                }
            }
        }
        /// <summary>
        /// Throws InvalidCastException when the object is not an ExportCodeMode.
        /// </summary>
        public int CompareTo(object obj) {
            return this.CompareTo((ExportCodeMode)obj);
        }
        public int CompareTo(object obj, IComparer comp) {
            ExportCodeMode objTyped = (ExportCodeMode)obj;
            if (this == (null)) {
                if (objTyped != (null)) {
                    return -1;
                }
                else {
                    return 0;
                }
            }
            else if (objTyped == (null)) {
                return 1;
            }
            else {
                int tag1 = this._tag;
                int tag2 = objTyped._tag;
                if (tag1 == tag2) {
                    return 0;
                }
                else {
                    return tag1 - tag2;
                }
            }
        }
        /// <summary>
        /// Hash 0 for AcceptingInput and 1 for WaitingForProgress, in line with tag equality.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp) {
            if (this == (null)) {
                return 0;
            }
            else {
                return this._tag;
            }
        }
        public sealed override int GetHashCode() {
            return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }
        public bool Equals(ExportCodeMode obj, IEqualityComparer comp) {
            if (this == (null)) {
                return obj == (null);
            }
            else if (obj == (null)) {
                return false;
            }
            else {
                int tag1 = this._tag;
                int tag2 = obj._tag;
                return tag1 == tag2;
            }
        }
        /// <summary>
        /// Returns false for null or any other type, and otherwise compares tags.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp) {
            ExportCodeMode objTyped = obj as ExportCodeMode;
            if (objTyped == (null)) {
                return false;
            }
            else {
                ExportCodeMode thi = this;
                return thi.Equals(objTyped, comp);
            }
        }
        public bool Equals(ExportCodeMode obj) {
            if (this == (null)) {
                return obj == (null);
            }
            else if (obj == (null)) {
                return false;
            }
            else {
                int tag1 = this._tag;
                int tag2 = obj._tag;
                return tag1 == tag2;
            }
        }
        /// <summary>
        /// Sealed like GetHashCode, so equal values always hash alike.
        /// </summary>
        public sealed override bool Equals(object obj) {
            ExportCodeMode objTyped = obj as ExportCodeMode;
            if (objTyped == (null)) {
                return false;
            }
            else {
                return this.Equals(objTyped);
            }
        }
    }
}
