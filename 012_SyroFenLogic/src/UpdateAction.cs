/*
 * Represents the messages of an update workflow as a closed set of nine cases, each identified by
 * an integer tag, in the shape of an F# discriminated union that F# code can pattern-match. Cases
 * without data (Initialize, RequestUpdate, AutomaticCheckForUpdate, HandleForceError) are single
 * shared instances held in static fields. Cases with data are nested subclasses created through
 * the NewX factory methods. Callers test the case with the IsX properties or Tag, then cast to the
 * nested subclass to read its Item properties. Equality, ordering and hashing compare tags here
 * and hand same-tag work to UpdateComparison, while the nested View classes only shape what a
 * debugger shows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Reflection;
using DalriLio;
using ZendaLix.ServiceMessages;
using ReducerWiring;
using static Microsoft.FSharp.Core.ExtraTopLevelOperators;

namespace SyroFenLogic
{
    /// <summary>
    /// The SumType mapping marks the class as an F# union so FSharp.Reflection treats it as one.
    /// Each case's index comes from the UnionCase mapping on its factory or getter, and that index
    /// must equal the integer the case passes to the constructor.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public class UpdateAction : IEquatable<UpdateAction>, IStructuralEquatable, IComparable<UpdateAction>, IComparable, IStructuralComparable
    {
        /// <summary>
        /// Holds the case number, 0 to 8, and is set once in the constructor. Every IsX property,
        /// Tag, and the equality and ordering methods read it instead of checking the runtime type.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly int _tag;

        /// <summary>
        /// Cases without data are created once when the type initializes and then reused, so every
        /// read of UpdateAction.Initialize returns this same reference.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly UpdateAction _unique_Initialize = new UpdateAction(0);

        /// <summary>
        /// Tags skip from 0 to 2 here because tag 1 (GetDisabledResult) carries a bool and so has
        /// its own subclass instead of a singleton.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly UpdateAction _unique_RequestUpdate = new UpdateAction(2);

        /// <summary>
        /// Shared tag-3 instance returned by the AutomaticCheckForUpdate property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly UpdateAction _unique_AutomaticCheckForUpdate = new UpdateAction(3);

        /// <summary>
        /// Tag 8 is the last case. Tags 4 to 7 all carry data and are built by their factories
        /// instead.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly UpdateAction _unique_HandleForceError = new UpdateAction(8);

        /// <summary>
        /// Backs the DebuggerDisplay attribute on this class and on every case subclass, so a
        /// debugger shows F# structured formatting rather than the type name.
        /// </summary>
        [SpecialName]
        [DebuggerNonUserCode]
        internal object __DebugDisplay()
        {
            // Uses a different printf specifier from ToString. The nq in the attribute drops the
            // quotes around the returned string.
            return PrintFormatToString(new PrintfFormat<FSharpFunc<UpdateAction, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
        }

        /// <summary>
        /// Renders the value with F# %A structured printing, so a case with data shows its case
        /// name along with its field values.
        /// </summary>
        public override string ToString()
        {
            return PrintFormatToString(new PrintfFormat<FSharpFunc<UpdateAction, string>, Unit, string, string, UpdateAction>("%+A")).Invoke(this);
        }

        /// <summary>
        /// The constructor is internal, so code outside this assembly can only obtain values
        /// through the static properties and NewX factories. DynamicDependency keeps the fields,
        /// properties and nested case types from being removed by IL trimming, which the
        /// reflection-based %A printing relies on.
        /// </summary>
        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicNestedTypes | DynamicallyAccessedMemberTypes.NonPublicNestedTypes | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(UpdateAction))]
        [DebuggerNonUserCode]
        internal UpdateAction(int _tag)
        {
            // Subclass constructors pass their fixed tag through here. Nothing checks the tag
            // against the subclass, so a new case must pass the same index it declares in its
            // CompilationMapping attribute.
            this._tag = _tag;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public static UpdateAction Initialize
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            [DebuggerNonUserCode]
            get
            {
                // Returns the shared instance rather than allocating, so two Initialize values are
                // also reference-equal.
                return _unique_Initialize;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public bool IsInitialize
        {
            [DebuggerNonUserCode]
            get
            {
                // Like every IsX property, this checks only the tag and never the runtime type.
                return _tag == 0;
            }
        }

        /// <summary>
        /// The factory returns the base type, so callers must test IsGetDisabledResult or Tag and
        /// cast to GetDisabledResult to read the bool back through Item.
        /// </summary>
        [DebuggerNonUserCode]
        [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
        public static UpdateAction NewGetDisabledResult(bool item)
        {
            return new GetDisabledResult(item);
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public bool IsGetDisabledResult
        {
            [DebuggerNonUserCode]
            get
            {
                // For a case with data, this being true is what makes the cast to the matching
                // nested subclass valid, because only that subclass passes tag 1 to the base
                // constructor.
                return _tag == 1;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public static UpdateAction RequestUpdate
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
            [DebuggerNonUserCode]
            get
            {
                // Shared tag-2 instance, reused on every read.
                return _unique_RequestUpdate;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public bool IsRequestUpdate
        {
            [DebuggerNonUserCode]
            get
            {
                return _tag == 2;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public static UpdateAction AutomaticCheckForUpdate
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
            [DebuggerNonUserCode]
            get
            {
                return _unique_AutomaticCheckForUpdate;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public bool IsAutomaticCheckForUpdate
        {
            [DebuggerNonUserCode]
            get
            {
                return _tag == 3;
            }
        }

        /// <summary>
        /// Builds case 4 from three values kept in argument order as Item1, Item2 and Item3.
        /// </summary>
        [DebuggerNonUserCode]
        [CompilationMapping(SourceConstructFlags.UnionCase, 4)]
        public static UpdateAction NewManualCheckForUpdate(string item1, ForceUpdateErrorType item2, string item3)
        {
            // No argument is checked, so either string may be null and later code reading Item1 or
            // Item3 has to allow for that.
            return new ManualCheckForUpdate(item1, item2, item3);
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public bool IsManualCheckForUpdate
        {
            [DebuggerNonUserCode]
            get
            {
                return _tag == 4;
            }
        }

        /// <summary>
        /// Pass FSharpOption&lt;string&gt;.None for an empty result. FSharp.Core represents None as
        /// null, so the stored Item can be null, and readers should test it with
        /// FSharpOption&lt;string&gt;.get_IsSome or get_IsNone rather than reading Value directly.
        /// </summary>
        [DebuggerNonUserCode]
        [CompilationMapping(SourceConstructFlags.UnionCase, 5)]
        public static UpdateAction NewRequestUpdateResult(FSharpOption<string> item)
        {
            return new RequestUpdateResult(item);
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public bool IsRequestUpdateResult
        {
            [DebuggerNonUserCode]
            get
            {
                return _tag == 5;
            }
        }

        [DebuggerNonUserCode]
        [CompilationMapping(SourceConstructFlags.UnionCase, 6)]
        public static UpdateAction NewScheduleInterval(DateTime item)
        {
            // The DateTime is stored as given, including its Kind. Whether two ScheduleInterval
            // values are equal or how they order is decided by UpdateComparison, not here.
            return new ScheduleInterval(item);
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public bool IsScheduleInterval
        {
            [DebuggerNonUserCode]
            get
            {
                return _tag == 6;
            }
        }

        [DebuggerNonUserCode]
        [CompilationMapping(SourceConstructFlags.UnionCase, 7)]
        public static UpdateAction NewManifestError(ProgressState item1, string item2)
        {
            // Stores the ProgressState first and the string second, matching field positions 0 and
            // 1 in the ManifestError mapping.
            return new ManifestError(item1, item2);
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public bool IsManifestError
        {
            [DebuggerNonUserCode]
            get
            {
                return _tag == 7;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public static UpdateAction HandleForceError
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 8)]
            [DebuggerNonUserCode]
            get
            {
                // Shared tag-8 instance, reused on every read.
                return _unique_HandleForceError;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public bool IsHandleForceError
        {
            [DebuggerNonUserCode]
            get
            {
                return _tag == 8;
            }
        }

        /// <summary>
        /// Exposes the raw case number, which matches each case's UnionCase index and can drive a
        /// switch instead of a chain of IsX checks.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public int Tag
        {
            [DebuggerNonUserCode]
            get
            {
                return _tag;
            }
        }

        /// <summary>
        /// Orders first by tag, so values sort in case declaration order. Only when both tags match
        /// is the comparison of the carried data handed to UpdateComparison.CompareActions.
        /// </summary>
        public int CompareTo(UpdateAction obj)
        {
            if (this != null)
            {
                if ((object)obj != null)
                {
                    int num = _tag;
                    int num2 = obj._tag;
                    if (num == num2)
                    {
                        return UpdateComparison.CompareActions(this, obj, null);
                    }

                    // Tags run from 0 to 8, so the difference stays between -8 and 8 and cannot
                    // overflow. For example, RequestUpdate (2) against ManifestError (7) gives -5,
                    // which places RequestUpdate first.
                    return num - num2;
                }

                // A null argument sorts before any instance.
                return 1;
            }
            if ((object)obj != null)
            {
                return -1;
            }

            return 0;
        }

        public int CompareTo(object obj)
        {
            // The cast throws InvalidCastException for an argument of another type. A null
            // argument passes through and yields 1.
            return CompareTo((UpdateAction)obj);
        }

        /// <summary>
        /// Uses the same tag-first ordering as CompareTo(UpdateAction), but a same-tag comparison
        /// forwards the supplied IComparer to UpdateComparison.CompareActionsWithComparer.
        /// </summary>
        public int CompareTo(object _obj, IComparer comp)
        {
            // Casting before any check means an argument of another type throws
            // InvalidCastException here, before tags are compared.
            UpdateAction obj = (UpdateAction)_obj;
            if (this != null)
            {
                if ((object)(UpdateAction)_obj != null)
                {
                    int num = _tag;
                    int num2 = obj._tag;
                    if (num == num2)
                    {
                        return UpdateComparison.CompareActionsWithComparer(comp, this, obj, null);
                    }

                    return num - num2;
                }

                return 1;
            }
            if ((object)(UpdateAction)_obj != null)
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Hashing is handed entirely to UpdateComparison.GetActionHashCode with the given
        /// comparer. It must stay in step with ActionsEqualWithComparer so that equal values hash
        /// alike.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp)
        {
            if (this != null)
            {
                return UpdateComparison.GetActionHashCode(comp, this, null);
            }

            return 0;
        }

        /// <summary>
        /// Sealed, so case subclasses cannot change hashing. Uses GenericEqualityComparer, the
        /// comparer F# structural equality applies by default.
        /// </summary>
        public sealed override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>
        /// Different tags return false without calling UpdateComparison, so the helper only ever
        /// receives two values of the same case.
        /// </summary>
        public bool Equals(UpdateAction obj, IEqualityComparer comp)
        {
            if (this != null)
            {
                if ((object)obj != null)
                {
                    int num = _tag;
                    int num2 = obj._tag;
                    if (num == num2)
                    {
                        // Forwards the caller's IEqualityComparer so the data carried by same-tag
                        // values is compared under that comparer.
                        return UpdateComparison.ActionsEqualWithComparer(this, obj, comp, null);
                    }

                    return false;
                }

                return false;
            }
            return (object)obj == null;
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            // Unlike CompareTo(object), an argument of another type or a null argument returns
            // false instead of throwing.
            if (obj is UpdateAction _obj)
            {
                return Equals(_obj, comp);
            }

            return false;
        }

        /// <summary>
        /// Follows the same tag check as the comparer overload but calls
        /// UpdateComparison.ActionsEqual without a comparer. A null argument gives false.
        /// </summary>
        public bool Equals(UpdateAction obj)
        {
            if (this != null)
            {
                if ((object)obj != null)
                {
                    int num = _tag;
                    int num2 = obj._tag;
                    if (num == num2)
                    {
                        return UpdateComparison.ActionsEqual(this, obj, null);
                    }

                    return false;
                }

                return false;
            }
            return (object)obj == null;
        }

        /// <summary>
        /// Sealed and routed through the IEquatable overload, so object equality, hashed
        /// collections and the typed overload all agree. Null or any other type gives false.
        /// </summary>
        public sealed override bool Equals(object obj)
        {
            if (obj is UpdateAction obj2)
            {
                return ((IEquatable<UpdateAction>)this).Equals(obj2);
            }

            return false;
        }

        /// <summary>
        /// Case 1 carries one bool. DebuggerTypeProxy makes the debugger show
        /// GetDisabledResultView, since the raw field is hidden by DebuggerBrowsable Never.
        /// </summary>
        [Serializable]
        [SpecialName]
        [DebuggerTypeProxy(typeof(GetDisabledResultView))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class GetDisabledResult : UpdateAction
        {
            /// <summary>
            /// Readonly and assigned only in the constructor, so the value never changes after
            /// creation.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly bool item;

            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(UpdateAction))]
            [DebuggerNonUserCode]
            internal GetDisabledResult(bool item)
                : base(1)
            {
                this.item = item;
            }

            /// <summary>
            /// The field mapping 1, 0 means case 1, position 0, which F# reflection uses to list
            /// the case's fields in order.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
            [DebuggerNonUserCode]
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
        /// Case 4 carries a string, a ForceUpdateErrorType and another string, in that order.
        /// </summary>
        [Serializable]
        [SpecialName]
        [DebuggerTypeProxy(typeof(ManualCheckForUpdateView))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class ManualCheckForUpdate : UpdateAction
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly string item1;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly ForceUpdateErrorType item2;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly string item3;

            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(UpdateAction))]
            [DebuggerNonUserCode]
            internal ManualCheckForUpdate(string item1, ForceUpdateErrorType item2, string item3)
                : base(4)
            {
                this.item1 = item1;
                this.item2 = item2;
                this.item3 = item3;
            }

            /// <summary>
            /// Position 0 of case 4. The positions of Item1, Item2 and Item3 must stay 0, 1 and 2
            /// to match the factory's argument order.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 4, 0)]
            [DebuggerNonUserCode]
            public string Item1
            {
                [DebuggerNonUserCode]
                get
                {
                    return item1;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 4, 1)]
            [DebuggerNonUserCode]
            public ForceUpdateErrorType Item2
            {
                [DebuggerNonUserCode]
                get
                {
                    return item2;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 4, 2)]
            [DebuggerNonUserCode]
            public string Item3
            {
                [DebuggerNonUserCode]
                get
                {
                    return item3;
                }
            }
        }

        /// <summary>
        /// Case 5 carries an optional string whose empty case is stored as null.
        /// </summary>
        [Serializable]
        [SpecialName]
        [DebuggerTypeProxy(typeof(RequestUpdateResultView))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class RequestUpdateResult : UpdateAction
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly FSharpOption<string> item;

            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(UpdateAction))]
            [DebuggerNonUserCode]
            internal RequestUpdateResult(FSharpOption<string> item)
                : base(5)
            {
                this.item = item;
            }

            [CompilationMapping(SourceConstructFlags.Field, 5, 0)]
            [DebuggerNonUserCode]
            public FSharpOption<string> Item
            {
                [DebuggerNonUserCode]
                get
                {
                    return item;
                }
            }
        }

        /// <summary>
        /// Case 6 carries a single DateTime.
        /// </summary>
        [Serializable]
        [SpecialName]
        [DebuggerTypeProxy(typeof(ScheduleIntervalView))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class ScheduleInterval : UpdateAction
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly DateTime item;

            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(UpdateAction))]
            [DebuggerNonUserCode]
            internal ScheduleInterval(DateTime item)
                : base(6)
            {
                this.item = item;
            }

            /// <summary>
            /// Position 0 of case 6, read back exactly as passed to NewScheduleInterval.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 6, 0)]
            [DebuggerNonUserCode]
            public DateTime Item
            {
                [DebuggerNonUserCode]
                get
                {
                    return item;
                }
            }
        }

        /// <summary>
        /// Case 7 carries a ProgressState followed by a string.
        /// </summary>
        [Serializable]
        [SpecialName]
        [DebuggerTypeProxy(typeof(ManifestErrorView))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class ManifestError : UpdateAction
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly ProgressState item1;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly string item2;

            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(UpdateAction))]
            [DebuggerNonUserCode]
            internal ManifestError(ProgressState item1, string item2)
                : base(7)
            {
                this.item1 = item1;
                this.item2 = item2;
            }

            [CompilationMapping(SourceConstructFlags.Field, 7, 0)]
            [DebuggerNonUserCode]
            public ProgressState Item1
            {
                [DebuggerNonUserCode]
                get
                {
                    return item1;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 7, 1)]
            [DebuggerNonUserCode]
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
        /// Debug-only view of a GetDisabledResult, built by the debugger through DebuggerTypeProxy.
        /// It reads the case's internal field directly and mirrors Item with the same field
        /// mapping.
        /// </summary>
        [SpecialName]
        internal class GetDisabledResultView
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal GetDisabledResult _obj;

            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(UpdateAction))]
            [DebuggerNonUserCode]
            public GetDisabledResultView(GetDisabledResult obj)
            {
                // Keeps a reference to the inspected case rather than a copy, so the view always
                // shows the current field value.
                _obj = obj;
            }

            [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
            [DebuggerNonUserCode]
            public bool Item
            {
                [DebuggerNonUserCode]
                get
                {
                    return _obj.item;
                }
            }
        }

        /// <summary>
        /// Debugger view of ManualCheckForUpdate, exposing its three fields in the same positions
        /// as the case itself.
        /// </summary>
        [SpecialName]
        internal class ManualCheckForUpdateView
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal ManualCheckForUpdate _obj;

            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(UpdateAction))]
            [DebuggerNonUserCode]
            public ManualCheckForUpdateView(ManualCheckForUpdate obj)
            {
                _obj = obj;
            }

            [CompilationMapping(SourceConstructFlags.Field, 4, 0)]
            [DebuggerNonUserCode]
            public string Item1
            {
                [DebuggerNonUserCode]
                get
                {
                    return _obj.item1;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 4, 1)]
            [DebuggerNonUserCode]
            public ForceUpdateErrorType Item2
            {
                [DebuggerNonUserCode]
                get
                {
                    return _obj.item2;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 4, 2)]
            [DebuggerNonUserCode]
            public string Item3
            {
                [DebuggerNonUserCode]
                get
                {
                    return _obj.item3;
                }
            }
        }

        /// <summary>
        /// Debugger view of RequestUpdateResult. Its Item is null when the stored option is None.
        /// </summary>
        [SpecialName]
        internal class RequestUpdateResultView
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal RequestUpdateResult _obj;

            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(UpdateAction))]
            [DebuggerNonUserCode]
            public RequestUpdateResultView(RequestUpdateResult obj)
            {
                _obj = obj;
            }

            [CompilationMapping(SourceConstructFlags.Field, 5, 0)]
            [DebuggerNonUserCode]
            public FSharpOption<string> Item
            {
                [DebuggerNonUserCode]
                get
                {
                    return _obj.item;
                }
            }
        }

        /// <summary>
        /// Debugger view of ScheduleInterval, showing the stored DateTime.
        /// </summary>
        [SpecialName]
        internal class ScheduleIntervalView
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal ScheduleInterval _obj;

            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(UpdateAction))]
            [DebuggerNonUserCode]
            public ScheduleIntervalView(ScheduleInterval obj)
            {
                _obj = obj;
            }

            [CompilationMapping(SourceConstructFlags.Field, 6, 0)]
            [DebuggerNonUserCode]
            public DateTime Item
            {
                [DebuggerNonUserCode]
                get
                {
                    return _obj.item;
                }
            }
        }

        /// <summary>
        /// Debugger view of ManifestError, showing the ProgressState and the string in case order.
        /// </summary>
        [SpecialName]
        internal class ManifestErrorView
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal ManifestError _obj;

            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(UpdateAction))]
            [DebuggerNonUserCode]
            public ManifestErrorView(ManifestError obj)
            {
                _obj = obj;
            }

            [CompilationMapping(SourceConstructFlags.Field, 7, 0)]
            [DebuggerNonUserCode]
            public ProgressState Item1
            {
                [DebuggerNonUserCode]
                get
                {
                    return _obj.item1;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 7, 1)]
            [DebuggerNonUserCode]
            public string Item2
            {
                [DebuggerNonUserCode]
                get
                {
                    return _obj.item2;
                }
            }
        }
    }
}
