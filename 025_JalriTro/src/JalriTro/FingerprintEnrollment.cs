/*
 * Defines three immutable value types for fingerprint enrollment, each carrying F#
 * CompilationMapping attributes so F# code sees them as records or as a union. DLFingerprintScan
 * carries one scan's digit, progress and cancel/error flags. DLEnrollFingerprintState is a
 * three-case tag, Available, InUse or Selected, backed by one shared instance per case.
 * DLEnrolledFingerprints ties a unit id to an optional current scan and an array of per-slot
 * states. All three types implement structural equality, hashing and ordering field by field, so
 * instances compare by content rather than by reference.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace JalriTro
{
    /// <summary>
    /// Snapshot of a single scan step. Its four fields are set only through the constructor and
    /// exposed through getter-only properties. Equality and hashing look at all four fields.
    /// </summary>
    [Serializable]
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
    public sealed class DLFingerprintScan : IEquatable<DLFingerprintScan>, IStructuralEquatable, IComparable<DLFingerprintScan>, IComparable, IStructuralComparable
    {
        /// <summary>
        /// The backing fields are hidden from the debugger; the matching public properties expose
        /// them.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal int digitValue;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal int progressValue;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal bool cancelingFlag;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal bool errorFlag;
        /// <summary>
        /// Field indices 0 to 3 on the four properties give the record's field order, which matches
        /// the constructor's parameter order.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
        public int Digit
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                 return digitValue; 
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 1)]
        public int Progress
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                 return progressValue; 
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 2)]
        public bool Canceling
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                 return cancelingFlag; 
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 3)]
        public bool Error
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                 return errorFlag; 
            }
        }

        /// <summary>
        /// DynamicDependency keeps this type's fields and properties from being trimmed, since the
        /// structured printing in ToString reads them by reflection.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::JalriTro.DLFingerprintScan))]
        public DLFingerprintScan(int digit, int progress, bool canceling, bool error)
        {
            this.digitValue = digit;
            this.progressValue = progress;
            this.cancelingFlag = canceling;
            this.errorFlag = error;
        }

        /// <summary>
        /// "%+A" is the F# structured format, so the result lists each field by name and value
        /// rather than the type name.
        /// </summary>
        public override string ToString() => Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<Microsoft.FSharp.Core.FSharpFunc<global::JalriTro.DLFingerprintScan, string>>(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<global::JalriTro.DLFingerprintScan, string>, Microsoft.FSharp.Core.Unit, string, string, global::JalriTro.DLFingerprintScan>("%+A")).Invoke(this);

        /// <summary>
        /// Ordering is delegated to ComparisonHelpers.CompareFingerprintScans, passing this scan,
        /// the other scan and a null comparer.
        /// </summary>
        public int CompareTo(DLFingerprintScan obj)
        {
            return global::AppStateHolders.ComparisonHelpers.CompareFingerprintScans(this, obj, null);
        }

        /// <summary>
        /// The cast throws InvalidCastException when obj is a non-null object of another type; a
        /// null obj passes through as a null scan.
        /// </summary>
        public int CompareTo(object obj)
        {
            return CompareTo((global::JalriTro.DLFingerprintScan)obj);
        }

        /// <summary>
        /// Hands over both the raw object and its cast form, with null as the last argument. The
        /// cast fails before the call when obj has another type.
        /// </summary>
        public int CompareTo(object obj, System.Collections.IComparer comp)
        {
            return global::AppStateHolders.ComparisonHelpers.CompareFingerprintScansBoxed(this, obj, (global::JalriTro.DLFingerprintScan)obj, null);
        }

        /// <summary>
        /// Folds the fields in reverse order: error, canceling, progress, digit. Each step adds the
        /// field to the running value's (num &lt;&lt; 6) + (num &gt;&gt; 2) and then adds the
        /// constant. Example: with errorFlag true, the first step gives -1640531527 + (1 + 0 + 0) =
        /// -1640531526, and that value is shifted into the next step. Reordering the steps changes
        /// every hash, so keep it in step with Equals, which compares the same four fields.
        /// </summary>
        public int GetHashCode(System.Collections.IEqualityComparer comp)
        {
            int num = 0;
            num = -1640531527 + ((errorFlag ? 1 : 0) + ((num << 6) + (num >> 2)));
            num = -1640531527 + ((cancelingFlag ? 1 : 0) + ((num << 6) + (num >> 2)));
            num = -1640531527 + (progressValue + ((num << 6) + (num >> 2)));
            return -1640531527 + (digitValue + ((num << 6) + (num >> 2)));
        }

        /// <summary>
        /// The parameterless override routes through the comparer overload, so both give the same
        /// hash for the same field values.
        /// </summary>
        public sealed override int GetHashCode() => GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);

        /// <summary>
        /// Checks the fields in order and stops at the first difference: digit, progress,
        /// canceling, then error. A null argument is never equal.
        /// </summary>
        public bool Equals(DLFingerprintScan obj, System.Collections.IEqualityComparer comp)
        {
            if (obj is not null)
            {
                if (this.digitValue == obj.digitValue)
                {
                    if (this.progressValue == obj.progressValue)
                    {
                        if (this.cancelingFlag == obj.cancelingFlag)
                        {
                            return this.errorFlag == obj.errorFlag;
                        }
                        return false;
                    }
                    return false;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Only another DLFingerprintScan can be equal. Any other type, or null, gives false
        /// instead of throwing.
        /// </summary>
        public bool Equals(object obj, System.Collections.IEqualityComparer comp)
        {
            DLFingerprintScan dL = this;
            DLFingerprintScan dL2 = obj as DLFingerprintScan;
            if (dL2 is not null)
            {
                return dL.Equals(dL2, comp);
            }
            return false;
        }

        /// <summary>
        /// Typed equality used by IEquatable, with F#'s generic equality comparer.
        /// </summary>
        public bool Equals(DLFingerprintScan obj) => Equals(obj, Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);

        /// <summary>
        /// Object equality follows the same field-by-field rule, so it agrees with GetHashCode for
        /// use as a dictionary key.
        /// </summary>
        public sealed override bool Equals(object obj)
        {
            DLFingerprintScan dL2 = obj as DLFingerprintScan;
            if (dL2 is not null)
            {
                return Equals(dL2);
            }
            return false;
        }
    }

    /// <summary>
    /// Three-case enrollment slot state, told apart only by its integer tag. Each case has one
    /// shared instance, and the public properties hand out only those instances.
    /// </summary>
    [Serializable]
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    [System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
    public sealed class DLEnrollFingerprintState : IEquatable<DLEnrollFingerprintState>, IStructuralEquatable, IComparable<DLEnrollFingerprintState>, IComparable, IStructuralComparable
    {
        /// <summary>
        /// 0 = Available, 1 = InUse, 2 = Selected. Equality, hashing and ordering read only this
        /// value.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly int _tag;
        /// <summary>
        /// The single Available instance, returned by every read of the Available property. InUse
        /// and Selected below follow the same pattern.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::JalriTro.DLEnrollFingerprintState _unique_Available = new global::JalriTro.DLEnrollFingerprintState(0);
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::JalriTro.DLEnrollFingerprintState _unique_InUse = new global::JalriTro.DLEnrollFingerprintState(1);
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::JalriTro.DLEnrollFingerprintState _unique_Selected = new global::JalriTro.DLEnrollFingerprintState(2);
        /// <summary>
        /// The constructor is internal, so outside the assembly the static properties are the only
        /// way to get an instance.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicNestedTypes | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicNestedTypes | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::JalriTro.DLEnrollFingerprintState))]
        [System.Diagnostics.DebuggerNonUserCode]
        internal DLEnrollFingerprintState(int _tag)
        {
            this._tag = _tag;
        }

        /// <summary>
        /// Returns the shared Available instance instead of allocating a new one, so repeated reads
        /// give the same reference.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public static DLEnrollFingerprintState Available
        {
            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                 return global::JalriTro.DLEnrollFingerprintState._unique_Available; 
            }
        }

        /// <summary>
        /// Tests the tag rather than the reference, so it also holds for any other instance whose
        /// tag is 0.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public bool IsAvailable
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                 return Tag == 0; 
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public static DLEnrollFingerprintState InUse
        {
            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 1)]
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                 return global::JalriTro.DLEnrollFingerprintState._unique_InUse; 
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public bool IsInUse
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                 return Tag == 1; 
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public static DLEnrollFingerprintState Selected
        {
            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 2)]
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                 return global::JalriTro.DLEnrollFingerprintState._unique_Selected; 
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public bool IsSelected
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                 return Tag == 2; 
            }
        }

        /// <summary>
        /// Exposes the raw case number so callers can switch on it. The order 0, 1, 2 also sets the
        /// sort order used by CompareTo.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public int Tag
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                 return _tag; 
            }
        }

        /// <summary>
        /// Backs the DebuggerDisplay attribute; "nq" there drops the quotes around the string that
        /// the "%+0.8A" format produces.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        [System.Runtime.CompilerServices.SpecialName]
        internal object __DebugDisplay() => Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<Microsoft.FSharp.Core.FSharpFunc<global::JalriTro.DLEnrollFingerprintState, string>>(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<global::JalriTro.DLEnrollFingerprintState, string>, Microsoft.FSharp.Core.Unit, string, string>("%+0.8A")).Invoke(this);

        public override string ToString() => Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<Microsoft.FSharp.Core.FSharpFunc<global::JalriTro.DLEnrollFingerprintState, string>>(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<global::JalriTro.DLEnrollFingerprintState, string>, Microsoft.FSharp.Core.Unit, string, string, global::JalriTro.DLEnrollFingerprintState>("%+A")).Invoke(this);

        /// <summary>
        /// A null argument sorts before any case, so null returns 1.
        /// </summary>
        public int CompareTo(DLEnrollFingerprintState obj)
        {
            if (obj is null)
            {
                return 1;
            }
            int thisTag = _tag;
            int otherTag = obj._tag;
            if (thisTag == otherTag)
            {
                return 0;
            }
            // The tag difference gives the sign, and can be larger than one. Example: Available
            // against Selected gives 0 - 2 = -2, and Selected against InUse gives 2 - 1 = 1.
            return thisTag - otherTag;
        }

        public int CompareTo(object obj)
        {
            // Both object overloads cast and reuse the typed comparison; a different type throws
            // InvalidCastException.
            return CompareTo((global::JalriTro.DLEnrollFingerprintState)obj);
        }

        public int CompareTo(object obj, System.Collections.IComparer comp)
        {
            return CompareTo((global::JalriTro.DLEnrollFingerprintState)obj);
        }

        /// <summary>
        /// The tag itself is the hash, so the three cases hash to 0, 1 and 2, and equal tags always
        /// hash alike.
        /// </summary>
        public int GetHashCode(System.Collections.IEqualityComparer comp)
        {
            return _tag;
        }

        public sealed override int GetHashCode() => GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);

        /// <summary>
        /// Two instances are equal when their tags match, even if they are different objects. Null
        /// is never equal.
        /// </summary>
        public bool Equals(DLEnrollFingerprintState obj, System.Collections.IEqualityComparer comp)
        {
            if (obj is not null)
            {
                return _tag == obj._tag;
            }
            return false;
        }

        /// <summary>
        /// Returns false for null or for another type.
        /// </summary>
        public bool Equals(object obj, System.Collections.IEqualityComparer comp)
        {
            DLEnrollFingerprintState dL = this;
            DLEnrollFingerprintState dL2 = obj as DLEnrollFingerprintState;
            if (dL2 is not null)
            {
                return dL.Equals(dL2, comp);
            }
            return false;
        }

        public bool Equals(DLEnrollFingerprintState obj) => Equals(obj, Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);

        /// <summary>
        /// Uses the same tag rule as the typed Equals, so it agrees with GetHashCode.
        /// </summary>
        public sealed override bool Equals(object obj)
        {
            DLEnrollFingerprintState dL2 = obj as DLEnrollFingerprintState;
            if (dL2 is not null)
            {
                return Equals(dL2);
            }
            return false;
        }
    }

    /// <summary>
    /// Enrollment record for one unit: its id, the scan in progress if there is one, and one state
    /// per fingerprint slot.
    /// </summary>
    [Serializable]
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
    public sealed class DLEnrolledFingerprints : IEquatable<DLEnrolledFingerprints>, IStructuralEquatable, IComparable<DLEnrolledFingerprints>, IComparable, IStructuralComparable
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal int unitIdValue;
        /// <summary>
        /// F# option; None is stored as null, so read it through the option's members and do not
        /// dereference it directly.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal Microsoft.FSharp.Core.FSharpOption<global::JalriTro.DLFingerprintScan> fingerScanValue;
        /// <summary>
        /// Per-slot enrollment states. Equality, hashing and ordering compare the array's contents,
        /// not its reference.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal global::JalriTro.DLEnrollFingerprintState[] fingerprintsValue;
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
        public int UnitId
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                 return unitIdValue; 
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 1)]
        public Microsoft.FSharp.Core.FSharpOption<global::JalriTro.DLFingerprintScan> FingerScan
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                 return fingerScanValue; 
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 2)]
        public global::JalriTro.DLEnrollFingerprintState[] Fingerprints
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                 return fingerprintsValue; 
            }
        }

        /// <summary>
        /// The constructor stores the caller's array reference rather than a copy. Later writes to
        /// that array show through Fingerprints and change the results of Equals, GetHashCode and
        /// CompareTo.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::JalriTro.DLEnrolledFingerprints))]
        public DLEnrolledFingerprints(int unitId, Microsoft.FSharp.Core.FSharpOption<DLFingerprintScan> fingerScan, DLEnrollFingerprintState[] fingerprints)
        {
            this.unitIdValue = unitId;
            this.fingerScanValue = fingerScan;
            this.fingerprintsValue = fingerprints;
        }

        public override string ToString() => Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<Microsoft.FSharp.Core.FSharpFunc<global::JalriTro.DLEnrolledFingerprints, string>>(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<global::JalriTro.DLEnrolledFingerprints, string>, Microsoft.FSharp.Core.Unit, string, string, global::JalriTro.DLEnrolledFingerprints>("%+A")).Invoke(this);

        /// <summary>
        /// Typed ordering runs through the private overload with F#'s generic comparer.
        /// </summary>
        public int CompareTo(DLEnrolledFingerprints obj)
        {
            return CompareTo(obj, Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer);
        }

        public int CompareTo(object obj)
        {
            return CompareTo((global::JalriTro.DLEnrolledFingerprints)obj);
        }

        /// <summary>
        /// Casts and forwards the caller's comparer; another type throws InvalidCastException.
        /// </summary>
        public int CompareTo(object obj, System.Collections.IComparer comp)
        {
            return CompareTo((global::JalriTro.DLEnrolledFingerprints)obj, comp);
        }

        /// <summary>
        /// Lexicographic order: unit id first, then the scan option, then the slot array. Each
        /// later field is compared only when all earlier ones tie. Null sorts first and returns 1.
        /// </summary>
        private int CompareTo(DLEnrolledFingerprints other, System.Collections.IComparer comp)
        {
            if (other is null)
            {
                return 1;
            }
            // (a > b) - (a < b) gives exactly -1, 0 or 1 and never subtracts the ids, so it cannot
            // overflow. Example: ids 7 and 3 give 1 - 0 = 1.
            int result = (unitIdValue > other.unitIdValue ? 1 : 0) - (unitIdValue < other.unitIdValue ? 1 : 0);
            if (result != 0)
            {
                return result;
            }
            // F# structural comparison of the options: None sorts before Some. Two Some values
            // compare their scans, which goes through DLFingerprintScan's own comparison.
            result = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<global::JalriTro.DLFingerprintScan>>(comp, fingerScanValue, other.fingerScanValue);
            if (result != 0)
            {
                return result;
            }
            // The slot arrays are compared structurally with the same comparer, and each element
            // is ordered by its case tag.
            return Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<global::JalriTro.DLEnrollFingerprintState[]>(comp, fingerprintsValue, other.fingerprintsValue);
        }

        /// <summary>
        /// Mixes the fingerprints array first, then the scan option, then the unit id, using the
        /// same shift-and-add step as DLFingerprintScan. The array and option hashes come from F#
        /// structural hashing, so equal contents give equal hashes.
        /// </summary>
        public int GetHashCode(System.Collections.IEqualityComparer comp)
        {
            if (this is not null)
            {
                int num = 0;
                num = -1640531527 + (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<global::JalriTro.DLEnrollFingerprintState[]>(comp, fingerprintsValue) + ((num << 6) + (num >> 2)));
                num = -1640531527 + (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<global::JalriTro.DLFingerprintScan>>(comp, fingerScanValue) + ((num << 6) + (num >> 2)));
                return -1640531527 + (unitIdValue + ((num << 6) + (num >> 2)));
            }
            return 0;
        }

        public sealed override int GetHashCode() => GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);

        /// <summary>
        /// Compares the unit id first, then the options structurally, then the arrays structurally,
        /// and stops at the first mismatch. Null is never equal.
        /// </summary>
        public bool Equals(DLEnrolledFingerprints obj, System.Collections.IEqualityComparer comp)
        {
            if (obj is not null)
            {
                if (this.unitIdValue == obj.unitIdValue)
                {
                    if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<global::JalriTro.DLFingerprintScan>>(comp, fingerScanValue, obj.fingerScanValue))
                    {
                        return Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<global::JalriTro.DLEnrollFingerprintState[]>(comp, fingerprintsValue, obj.fingerprintsValue);
                    }
                    return false;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Only another DLEnrolledFingerprints can match, and the comparer is passed on to the
        /// structural checks.
        /// </summary>
        public bool Equals(object obj, System.Collections.IEqualityComparer comp)
        {
            DLEnrolledFingerprints dL = obj as DLEnrolledFingerprints;
            if (dL is not null)
            {
                return Equals(dL, comp);
            }
            return false;
        }

        public bool Equals(DLEnrolledFingerprints obj) => Equals(obj, Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);

        /// <summary>
        /// Object equality goes through the typed Equals with the generic comparer, matching the
        /// parameterless GetHashCode.
        /// </summary>
        public sealed override bool Equals(object obj)
        {
            DLEnrolledFingerprints dL = obj as DLEnrolledFingerprints;
            if (dL is not null)
            {
                return Equals(dL);
            }
            return false;
        }
    }
}
