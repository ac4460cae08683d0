/*
 * CoreAction is a closed set of eight action cases, tagged 0 to 7 in the order Initialize,
 * ConfigureData, ConfigureDataResult, CheckTPM, CheckTPMResult, MigrateDatabase,
 * MigrateDatabaseResult and FinishInitialization, laid out the way FSharp.Core expects a union so
 * that F# pattern matching, reflection and %A printing can treat it as one. Callers build values
 * only through the static Initialize property and the New* factories. Each payload-carrying case
 * is a nested subclass that passes its fixed tag to the base constructor and stores its payload in
 * readonly fields. Case tests, Tag and ordering read that one integer tag. Equality, hashing and
 * same-case ordering first compare tags and then hand off to AppStateHolders.CoreComparers. Each
 * payload case has a debugger proxy class that shows its payload fields.
 */
using static EltaRio.Basic;
using Microsoft.FSharp.Core;
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

namespace JalriTro
{
    /// <summary>
    /// Base type and Initialize case of the union; Serializable, equatable and comparable both
    /// directly and through the structural interfaces that take an outside comparer, so values can
    /// serve as dictionary keys or be sorted.
    /// </summary>
    [Serializable]
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
    public class CoreAction : IEquatable<CoreAction>, System.Collections.IStructuralEquatable, IComparable<CoreAction>, IComparable, System.Collections.IStructuralComparable
    {
        /// <summary>
        /// Case index from 0 to 7, set once by the constructor and never changed; every Is*
        /// property, Tag, CompareTo and Equals read it, so a subclass must pass the same number as
        /// its CompilationMapping UnionCase index.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly int _tag;
        /// <summary>
        /// Single shared Initialize instance; that case has no payload, so one object serves every
        /// use and avoids an allocation per call.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly CoreAction _unique_Initialize = new CoreAction(0);

        /// <summary>
        /// Internal so outside code cannot make a value whose tag disagrees with its subclass; the
        /// DynamicDependency keeps CoreAction's fields, properties and nested types from being
        /// trimmed while this constructor is kept.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicNestedTypes | DynamicallyAccessedMemberTypes.NonPublicNestedTypes | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::JalriTro.CoreAction))]
        [DebuggerNonUserCode]
        internal CoreAction(int _tag)
        {
            this._tag = _tag;
        }
        /// <summary>
        /// Returns the same cached instance on each call, so two Initialize values are also
        /// reference-equal, although Equals compares them by tag and does not need that.
        /// </summary>
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static CoreAction Initialize
        {
            [DebuggerNonUserCode]
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
            get
            {
                return JalriTro.CoreAction._unique_Initialize;
            }
        }
        /// <summary>
        /// True only for tag 0; a tag test costs no type check, and the result stays correct for
        /// any subclass because each one fixes its tag in its constructor.
        /// </summary>
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsInitialize
        {
            [DebuggerNonUserCode]
            get
            {
                return _tag == 0;
            }
        }

        /// <summary>
        /// Builds case 1 with two strings stored as given, null included, since the constructor
        /// does no checks.
        /// </summary>
        [DebuggerNonUserCode]
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 1)]
        public static CoreAction NewConfigureData(string item1, string item2)
        {
            return new JalriTro.CoreAction.ConfigureData(item1, item2);
        }
        /// <summary>
        /// Each Is* property is a single comparison against the tag that the matching nested class
        /// passes to base, here 1.
        /// </summary>
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsConfigureData
        {
            [DebuggerNonUserCode]
            get
            {
                return _tag == 1;
            }
        }

        /// <summary>
        /// Builds case 2, which carries one CoreConfig value without changing it.
        /// </summary>
        [DebuggerNonUserCode]
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 2)]
        public static CoreAction NewConfigureDataResult(global::EltaRio.Basic.CoreConfig item)
        {
            return new JalriTro.CoreAction.ConfigureDataResult(item);
        }
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsConfigureDataResult
        {
            [DebuggerNonUserCode]
            get
            {
                return _tag == 2;
            }
        }

        /// <summary>
        /// Builds case 3, which carries one CoreConfig value; this case and case 2 share a payload
        /// type and differ only in tag, so code telling them apart must use the tag or the subclass
        /// and not the payload.
        /// </summary>
        [DebuggerNonUserCode]
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 3)]
        public static CoreAction NewCheckTPM(global::EltaRio.Basic.CoreConfig item)
        {
            return new JalriTro.CoreAction.CheckTPM(item);
        }
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsCheckTPM
        {
            [DebuggerNonUserCode]
            get
            {
                return _tag == 3;
            }
        }

        /// <summary>
        /// Builds case 4 around an FSharpResult whose Ok side holds unit and whose Error side holds
        /// a string, so this case tells only whether the check passed and, if not, carries a
        /// message.
        /// </summary>
        [DebuggerNonUserCode]
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 4)]
        public static CoreAction NewCheckTPMResult(FSharpResult<global::Microsoft.FSharp.Core.Unit, string> item)
        {
            return new JalriTro.CoreAction.CheckTPMResult(item);
        }
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsCheckTPMResult
        {
            [DebuggerNonUserCode]
            get
            {
                return _tag == 4;
            }
        }

        /// <summary>
        /// Builds case 5 with one string payload, stored unchanged.
        /// </summary>
        [DebuggerNonUserCode]
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 5)]
        public static CoreAction NewMigrateDatabase(string item)
        {
            return new JalriTro.CoreAction.MigrateDatabase(item);
        }
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsMigrateDatabase
        {
            [DebuggerNonUserCode]
            get
            {
                return _tag == 5;
            }
        }

        /// <summary>
        /// Builds case 6 around an FSharpResult with a string on both the Ok and Error sides;
        /// callers must check which side is set, because the payload type alone does not say.
        /// </summary>
        [DebuggerNonUserCode]
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 6)]
        public static CoreAction NewMigrateDatabaseResult(FSharpResult<string, string> item)
        {
            return new JalriTro.CoreAction.MigrateDatabaseResult(item);
        }
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsMigrateDatabaseResult
        {
            [DebuggerNonUserCode]
            get
            {
                return _tag == 6;
            }
        }

        /// <summary>
        /// Builds case 7 with a bool payload; each call allocates a new object, unlike Initialize.
        /// </summary>
        [DebuggerNonUserCode]
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 7)]
        public static CoreAction NewFinishInitialization(bool item)
        {
            return new JalriTro.CoreAction.FinishInitialization(item);
        }
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsFinishInitialization
        {
            [DebuggerNonUserCode]
            get
            {
                return _tag == 7;
            }
        }
        /// <summary>
        /// Exposes the raw 0 to 7 index for switch statements; the numbers match the order of the
        /// New* factories and the CompilationMapping indices.
        /// </summary>
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int Tag
        {
            [DebuggerNonUserCode]
            get
            {
                return _tag;
            }
        }

        /// <summary>
        /// Text the DebuggerDisplay attribute shows, built with FSharp.Core's PrintFormatToString
        /// and the %A structured formatter; it uses a different format specifier from ToString.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        [DebuggerNonUserCode]
        internal object __DebugDisplay()
        {
            return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<JalriTro.CoreAction, string>>(new Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<JalriTro.CoreAction, string>, Microsoft.FSharp.Core.Unit, string, string, string>("%+0.8A")).Invoke(this);
        }

        /// <summary>
        /// Formats the value with F#'s %+A structured printer, so the output shows the case name
        /// and its payload, not just the type name.
        /// </summary>
        public override string ToString()
        {
            return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<JalriTro.CoreAction, string>>(new Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<JalriTro.CoreAction, string>, Microsoft.FSharp.Core.Unit, string, string, JalriTro.CoreAction>("%+A")).Invoke(this);
        }
        /// <summary>
        /// Orders first by tag and only then by payload. A null argument makes this value sort
        /// after it (returns 1).
        /// </summary>
        public int CompareTo(CoreAction obj)
        {
            if (this is CoreAction)
            {
                if (obj is CoreAction)
                {
                    int tag1 = _tag;
                    int tag2 = obj._tag;
                    if (tag1 == tag2)
                    {
                        // Same case on both sides, so the payloads decide; the comparison is
                        // passed to CoreComparers, and the null third argument is passed through
                        // as is.
                        return AppStateHolders.CoreComparers.CompareCoreActions(this, obj, null);
                    }
                    // Different cases order by tag difference; for example Initialize (0) against
                    // FinishInitialization (7) gives 0 - 7 = -7, so earlier cases sort first. With
                    // tags bounded to 0..7 the subtraction cannot overflow.
                    return tag1 - tag2;
                }
                // obj is null here, so any value sorts after null.
                return 1;
            }
            if (obj is CoreAction) { return -1; }
            return 0;
        }
        /// <summary>
        /// Nongeneric IComparable entry; the cast lets null through to the typed overload, but any
        /// object that is not a CoreAction throws InvalidCastException before comparing.
        /// </summary>
        public int CompareTo(object obj)
        {
            return CompareTo((CoreAction)obj);
        }
        /// <summary>
        /// IStructuralComparable entry that hands the caller's comparer to CoreComparers so
        /// payloads are compared with it; the tag rules match the typed CompareTo.
        /// </summary>
        public int CompareTo(object obj, System.Collections.IComparer comp)
        {
            // The cast runs before any check, so a non-CoreAction argument throws
            // InvalidCastException, and a null argument takes the return 1 path below.
            CoreAction objTyped = ((CoreAction)obj);
            if (this is CoreAction)
            {
                if (((CoreAction)obj) is CoreAction)
                {
                    int tag1 = _tag;
                    int tag2 = objTyped._tag;
                    if (tag1 == tag2)
                    {
                        return AppStateHolders.CoreComparers.CompareCoreActionsWithComparer(comp, this, objTyped, null);
                    }
                    return tag1 - tag2;
                }
                return 1;
            }
            if (((CoreAction)obj) is CoreAction) { return -1; }
            return 0;
        }
        /// <summary>
        /// Hash with the caller's equality comparer, worked out entirely by CoreComparers from this
        /// value; callers must pair it with Equals using the same comparer so equal values hash
        /// alike.
        /// </summary>
        public int GetHashCode(System.Collections.IEqualityComparer comp)
        {
            if (this is CoreAction)
            {
                return AppStateHolders.CoreComparers.GetCoreActionHashCode(comp, this, null);
            }
            return 0;
        }
        /// <summary>
        /// Sealed so no case subclass can change hashing; it uses F#'s generic equality comparer,
        /// which matches the structural Equals(CoreAction) below in dictionaries and sets.
        /// </summary>
        public sealed override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }
        /// <summary>
        /// Structural equality with an outside comparer: values of different cases are never equal,
        /// a null argument gives false, and same-case values are judged by CoreComparers using
        /// comp.
        /// </summary>
        public bool Equals(CoreAction obj, System.Collections.IEqualityComparer comp)
        {
            if (this is CoreAction)
            {
                if (obj is CoreAction)
                {
                    int tag1 = _tag;
                    int tag2 = obj._tag;
                    if (tag1 == tag2)
                    {
                        return AppStateHolders.CoreComparers.CoreActionsEqualWithComparer(this, obj, comp, null);
                    }
                    // Tags differ, so the answer is false without looking at payloads, e.g.
                    // CheckTPM and ConfigureDataResult with the same CoreConfig are unequal.
                    return false;
                }
                return false;
            }
            return !(obj is CoreAction);
        }
        /// <summary>
        /// Untyped structural entry: a null or non-CoreAction argument gives false rather than
        /// throwing, unlike CompareTo(object).
        /// </summary>
        public bool Equals(object obj, System.Collections.IEqualityComparer comp)
        {
            var tmpObj = obj as CoreAction;
            if (tmpObj is not null) return Equals(tmpObj, comp);
            return false;
        }
        /// <summary>
        /// Typed IEquatable path used by generic collections; same logic as the comparer overload
        /// but with CoreComparers' default payload equality.
        /// </summary>
        public bool Equals(CoreAction obj)
        {
            if (this is CoreAction)
            {
                if (obj is CoreAction)
                {
                    int tag1 = _tag;
                    int tag2 = obj._tag;
                    if (tag1 == tag2)
                    {
                        // Same tag, so only the payloads remain to compare; CoreComparers receives
                        // both values and a null third argument.
                        return AppStateHolders.CoreComparers.CoreActionsEqual(this, obj, null);
                    }
                    return false;
                }
                return false;
            }
            return !(obj is CoreAction);
        }
        /// <summary>
        /// Sealed override so equality stays by tag and payload for every case; non-CoreAction and
        /// null arguments return false through the as cast.
        /// </summary>
        public sealed override bool Equals(object obj)
        {
            var tmpObj = obj as CoreAction;
            if (tmpObj is not null) return Equals(tmpObj);
            return false;
        }
        /// <summary>
        /// Case 1 subclass, holding two strings in the order they were passed to NewConfigureData.
        /// </summary>
        [Serializable]
        [global::System.Runtime.CompilerServices.SpecialName]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [DebuggerTypeProxy(typeof(JalriTro.CoreAction.ConfigureDataDebugView))]
        public class ConfigureData : JalriTro.CoreAction
        {
            /// <summary>
            /// Readonly payload fields, internal so the debugger proxy can read them; a value never
            /// changes after it is built, which keeps its hash stable while it sits in a
            /// collection.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly string item1;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly string item2;

            /// <summary>
            /// Internal constructor fixing tag 1; it is reached from NewConfigureData and stores
            /// both strings without checks.
            /// </summary>
            [System.Diagnostics.CodeAnalysis.DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::JalriTro.CoreAction))]
            [DebuggerNonUserCode]
            internal ConfigureData(string item1, string item2) : base(1)
            {
                this.item1 = item1;
                this.item2 = item2;
            }
            /// <summary>
            /// The CompilationMapping Field attribute records case 1 and field position 0, which F#
            /// reflection and %A use to list the payload in order; Item2 carries position 1.
            /// </summary>
            [DebuggerNonUserCode]
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 1, 0)]
            public string Item1
            {
                [DebuggerNonUserCode]
                get
                {
                    return item1;
                }
            }
            [DebuggerNonUserCode]
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 1, 1)]
            public string Item2
            {
                [DebuggerNonUserCode]
                get
                {
                    return item2;
                }
            }
        }

        /// <summary>
        /// Case 2 subclass; its single CoreConfig payload is read-only through Item.
        /// </summary>
        [Serializable]
        [global::System.Runtime.CompilerServices.SpecialName]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [DebuggerTypeProxy(typeof(JalriTro.CoreAction.ConfigureDataResultDebugView))]
        public class ConfigureDataResult : JalriTro.CoreAction
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly CoreConfig item;

            /// <summary>
            /// Passes tag 2 to base; the payload is kept by reference as given.
            /// </summary>
            [System.Diagnostics.CodeAnalysis.DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::JalriTro.CoreAction))]
            [DebuggerNonUserCode]
            internal ConfigureDataResult(global::EltaRio.Basic.CoreConfig item) : base(2)
            {
                this.item = item;
            }
            [DebuggerNonUserCode]
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 2, 0)]
            public global::EltaRio.Basic.CoreConfig Item
            {
                [DebuggerNonUserCode]
                get
                {
                    return item;
                }
            }
        }

        /// <summary>
        /// Case 3 subclass; same payload type as case 2 but a different tag, so the two are never
        /// equal or ordered as the same case.
        /// </summary>
        [Serializable]
        [global::System.Runtime.CompilerServices.SpecialName]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [DebuggerTypeProxy(typeof(JalriTro.CoreAction.CheckTPMDebugView))]
        public class CheckTPM : JalriTro.CoreAction
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly CoreConfig item;

            /// <summary>
            /// Passes tag 3 to base; the CoreConfig is stored without checks.
            /// </summary>
            [System.Diagnostics.CodeAnalysis.DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::JalriTro.CoreAction))]
            [DebuggerNonUserCode]
            internal CheckTPM(global::EltaRio.Basic.CoreConfig item) : base(3)
            {
                this.item = item;
            }
            [DebuggerNonUserCode]
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 3, 0)]
            public global::EltaRio.Basic.CoreConfig Item
            {
                [DebuggerNonUserCode]
                get
                {
                    return item;
                }
            }
        }

        /// <summary>
        /// Case 4 subclass holding an FSharpResult of unit or string.
        /// </summary>
        [Serializable]
        [global::System.Runtime.CompilerServices.SpecialName]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [DebuggerTypeProxy(typeof(JalriTro.CoreAction.CheckTPMResultDebugView))]
        public class CheckTPMResult : JalriTro.CoreAction
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly FSharpResult<Microsoft.FSharp.Core.Unit, string> item;

            /// <summary>
            /// Passes tag 4 to base and stores the FSharpResult as given.
            /// </summary>
            [System.Diagnostics.CodeAnalysis.DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::JalriTro.CoreAction))]
            [DebuggerNonUserCode]
            internal CheckTPMResult(global::Microsoft.FSharp.Core.FSharpResult<global::Microsoft.FSharp.Core.Unit, string> item) : base(4)
            {
                this.item = item;
            }
            [DebuggerNonUserCode]
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 4, 0)]
            public Microsoft.FSharp.Core.FSharpResult<global::Microsoft.FSharp.Core.Unit, string> Item
            {
                [DebuggerNonUserCode]
                get
                {
                    return item;
                }
            }
        }

        /// <summary>
        /// Case 5 subclass holding one string, which may be null because the constructor does no
        /// checks.
        /// </summary>
        [Serializable]
        [global::System.Runtime.CompilerServices.SpecialName]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [DebuggerTypeProxy(typeof(JalriTro.CoreAction.MigrateDatabaseDebugView))]
        public class MigrateDatabase : JalriTro.CoreAction
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly string item;

            /// <summary>
            /// Passes tag 5 to base and stores the string as given.
            /// </summary>
            [System.Diagnostics.CodeAnalysis.DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::JalriTro.CoreAction))]
            [DebuggerNonUserCode]
            internal MigrateDatabase(string item) : base(5)
            {
                this.item = item;
            }
            [DebuggerNonUserCode]
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 5, 0)]
            public string Item
            {
                [DebuggerNonUserCode]
                get
                {
                    return item;
                }
            }
        }

        /// <summary>
        /// Case 6 subclass holding an FSharpResult with string on both sides.
        /// </summary>
        [Serializable]
        [global::System.Runtime.CompilerServices.SpecialName]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [DebuggerTypeProxy(typeof(JalriTro.CoreAction.MigrateDatabaseResultDebugView))]
        public class MigrateDatabaseResult : JalriTro.CoreAction
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly FSharpResult<string, string> item;

            /// <summary>
            /// Passes tag 6 to base and stores the FSharpResult as given.
            /// </summary>
            [System.Diagnostics.CodeAnalysis.DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::JalriTro.CoreAction))]
            [DebuggerNonUserCode]
            internal MigrateDatabaseResult(FSharpResult<string, string> item) : base(6)
            {
                this.item = item;
            }
            [DebuggerNonUserCode]
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 6, 0)]
            public global::Microsoft.FSharp.Core.FSharpResult<string, string> Item
            {
                [DebuggerNonUserCode]
                get
                {
                    return item;
                }
            }
        }

        /// <summary>
        /// Case 7 subclass holding one bool; being last, it sorts after every other case under
        /// CompareTo.
        /// </summary>
        [Serializable]
        [global::System.Runtime.CompilerServices.SpecialName]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [DebuggerTypeProxy(typeof(JalriTro.CoreAction.FinishInitializationDebugView))]
        public class FinishInitialization : JalriTro.CoreAction
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly bool item;

            /// <summary>
            /// Passes tag 7 to base; this is the highest tag, so a new case added after it would
            /// need tag 8 and a matching Is* property.
            /// </summary>
            [System.Diagnostics.CodeAnalysis.DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::JalriTro.CoreAction))]
            [DebuggerNonUserCode]
            internal FinishInitialization(bool item) : base(7)
            {
                this.item = item;
            }
            [DebuggerNonUserCode]
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 7, 0)]
            public bool Item
            {
                [DebuggerNonUserCode]
                get
                {
                    return item;
                }
            }
        }

        /// <summary>
        /// Debugger proxy named by ConfigureData's DebuggerTypeProxy; the debugger builds it around
        /// the value and shows its properties in place of the raw, hidden fields.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        internal class ConfigureDataDebugView
        {
            /// <summary>
            /// The wrapped value; hidden from the debugger so only the payload properties show.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal JalriTro.CoreAction.ConfigureData _obj;
            [System.Diagnostics.CodeAnalysis.DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::JalriTro.CoreAction))]
            [DebuggerNonUserCode]
            public ConfigureDataDebugView(JalriTro.CoreAction.ConfigureData obj)
            {
                _obj = obj;
            }
            /// <summary>
            /// Reads the internal field directly, which is possible because the proxy is nested in
            /// CoreAction; Item2 below does the same for the second string.
            /// </summary>
            [DebuggerNonUserCode]
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 1, 0)]
            public string Item1
            {
                [DebuggerNonUserCode]
                get
                {
                    return _obj.item1;
                }
            }
            [DebuggerNonUserCode]
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 1, 1)]
            public string Item2
            {
                [DebuggerNonUserCode]
                get
                {
                    return _obj.item2;
                }
            }
        }

        /// <summary>
        /// Debugger proxy for case 2 that shows its CoreConfig payload as Item.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        internal class ConfigureDataResultDebugView
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal JalriTro.CoreAction.ConfigureDataResult _obj;
            [System.Diagnostics.CodeAnalysis.DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::JalriTro.CoreAction))]
            [DebuggerNonUserCode]
            public ConfigureDataResultDebugView(JalriTro.CoreAction.ConfigureDataResult obj)
            {
                _obj = obj;
            }
            [DebuggerNonUserCode]
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 2, 0)]
            public global::EltaRio.Basic.CoreConfig Item
            {
                [DebuggerNonUserCode]
                get
                {
                    return _obj.item;
                }
            }
        }

        /// <summary>
        /// Debugger proxy for case 3, built the same way as the case 2 proxy because the payload
        /// type is shared.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        internal class CheckTPMDebugView
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal JalriTro.CoreAction.CheckTPM _obj;
            [System.Diagnostics.CodeAnalysis.DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::JalriTro.CoreAction))]
            [DebuggerNonUserCode]
            public CheckTPMDebugView(JalriTro.CoreAction.CheckTPM obj)
            {
                _obj = obj;
            }
            [DebuggerNonUserCode]
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 3, 0)]
            public global::EltaRio.Basic.CoreConfig Item
            {
                [DebuggerNonUserCode]
                get
                {
                    return _obj.item;
                }
            }
        }

        /// <summary>
        /// Debugger proxy for case 4 that shows the FSharpResult so the Ok or Error side can be
        /// seen while debugging.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        internal class CheckTPMResultDebugView
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal JalriTro.CoreAction.CheckTPMResult _obj;
            [System.Diagnostics.CodeAnalysis.DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::JalriTro.CoreAction))]
            [DebuggerNonUserCode]
            public CheckTPMResultDebugView(JalriTro.CoreAction.CheckTPMResult obj)
            {
                _obj = obj;
            }
            [DebuggerNonUserCode]
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 4, 0)]
            public Microsoft.FSharp.Core.FSharpResult<global::Microsoft.FSharp.Core.Unit, string> Item
            {
                [DebuggerNonUserCode]
                get
                {
                    return _obj.item;
                }
            }
        }

        /// <summary>
        /// Debugger proxy for case 5 that shows the single string payload.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        internal class MigrateDatabaseDebugView
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal JalriTro.CoreAction.MigrateDatabase _obj;
            [System.Diagnostics.CodeAnalysis.DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::JalriTro.CoreAction))]
            [DebuggerNonUserCode]
            public MigrateDatabaseDebugView(JalriTro.CoreAction.MigrateDatabase obj)
            {
                _obj = obj;
            }
            [DebuggerNonUserCode]
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 5, 0)]
            public string Item
            {
                [DebuggerNonUserCode]
                get
                {
                    return _obj.item;
                }
            }
        }

        /// <summary>
        /// Debugger proxy for case 6 that shows the FSharpResult with string on both sides.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        internal class MigrateDatabaseResultDebugView
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal JalriTro.CoreAction.MigrateDatabaseResult _obj;
            [System.Diagnostics.CodeAnalysis.DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::JalriTro.CoreAction))]
            [DebuggerNonUserCode]
            public MigrateDatabaseResultDebugView(JalriTro.CoreAction.MigrateDatabaseResult obj)
            {
                _obj = obj;
            }
            [DebuggerNonUserCode]
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 6, 0)]
            public global::Microsoft.FSharp.Core.FSharpResult<string, string> Item
            {
                [DebuggerNonUserCode]
                get
                {
                    return _obj.item;
                }
            }
        }

        /// <summary>
        /// Debugger proxy for case 7 that shows the bool payload; like the other proxies it only
        /// reads the value and never changes it.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        internal class FinishInitializationDebugView
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal JalriTro.CoreAction.FinishInitialization _obj;
            [System.Diagnostics.CodeAnalysis.DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::JalriTro.CoreAction))]
            [DebuggerNonUserCode]
            public FinishInitializationDebugView(JalriTro.CoreAction.FinishInitialization obj)
            {
                _obj = obj;
            }
            [DebuggerNonUserCode]
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 7, 0)]
            public bool Item
            {
                [DebuggerNonUserCode]
                get
                {
                    return _obj.item;
                }
            }
        }
    }
}
