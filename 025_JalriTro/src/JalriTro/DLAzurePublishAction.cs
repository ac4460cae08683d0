/*
 * Defines a closed set of six message kinds for an Azure publishing exchange, each stored as a
 * nested subclass tagged 0 through 5: a start request carrying a DirectoryUser and a byte array,
 * then five result messages that each wrap an FSharpResult holding either a success value or an
 * error string. Every case constructor is internal, so callers build values through the static
 * New* factories. They then branch on Tag or the Is* properties before casting to the nested class
 * to read its Item fields. Ordering and comparer-based equality settle differing tags here and
 * hand same-case work to AppStateHolders.ComparisonHelpers, while hashing and plain equality go
 * straight to those helpers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;
using static KmEnvironment.User;
namespace JalriTro{
    /// <summary>
    /// The base is abstract and its constructor internal, so code outside this assembly cannot
    /// derive new cases; the nested classes below fix one tag each.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public abstract class DLAzurePublishAction : IEquatable<DLAzurePublishAction>, IStructuralEquatable, IComparable<DLAzurePublishAction>, IComparable, IStructuralComparable{
        /// <summary>
        /// Case number from 0 to 5, set once by the constructor; it drives Tag, every Is* property
        /// and the cross-case ordering in CompareTo, so it must match the case index in each case's
        /// CompilationMapping attributes.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly int _tag;
        /// <summary>
        /// DynamicDependency keeps this type's fields, properties and nested types from being
        /// removed by trimming, so reflection-based formatting such as %A can still find them.
        /// </summary>
        [DynamicDependency(
            DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicNestedTypes | DynamicallyAccessedMemberTypes.NonPublicNestedTypes | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(JalriTro.DLAzurePublishAction))]
        [DebuggerNonUserCode]
        internal DLAzurePublishAction(int _tag){
            // Only the nested case constructors call this, each passing its own fixed tag.
            this._tag = _tag;}
        /// <summary>
        /// Factory for tag 0; it stores the DirectoryUser and the byte array exactly as given, with
        /// no null check and no copy of the array.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
        [DebuggerNonUserCode]
        public static JalriTro.DLAzurePublishAction NewStartPublish(DirectoryUser item1, byte[] item2){
            return new JalriTro.DLAzurePublishAction.StartPublish(item1, item2);
        }
        /// <summary>
        /// True only for StartPublish values; checking this before casting to StartPublish avoids
        /// an InvalidCastException.
        /// </summary>
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsStartPublish{[DebuggerNonUserCode]
        get{
            return _tag == 0;
        }
        }
        /// <summary>
        /// Factory for tag 1; the result is either Ok with a string or Error with a string message,
        /// and nothing here inspects which.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
        [DebuggerNonUserCode]
        public static JalriTro.DLAzurePublishAction NewDeviceCertResult(FSharpResult<string, string> item){
            return new JalriTro.DLAzurePublishAction.DeviceCertResult(item);
        }
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsDeviceCertResult{[DebuggerNonUserCode]
        get{
            return _tag == 1;
        }
        }
        /// <summary>
        /// Factory for tag 2, whose success value is a pair of strings held in a Tuple.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
        [DebuggerNonUserCode]
        public static JalriTro.DLAzurePublishAction NewInitialJwtResult(FSharpResult<Tuple<string, string>, string> item){
            return new JalriTro.DLAzurePublishAction.InitialJwtResult(item);
        }
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsInitialJwtResult{[DebuggerNonUserCode]
        get{
            return _tag == 2;
        }
        }
        /// <summary>
        /// Factory for tag 3, carrying a string success value or a string error.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
        [DebuggerNonUserCode]
        public static JalriTro.DLAzurePublishAction NewSignedJwtResult(FSharpResult<string, string> item){
            return new JalriTro.DLAzurePublishAction.SignedJwtResult(item);
        }
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsSignedJwtResult{[DebuggerNonUserCode]
        get{
            return _tag == 3;
        }
        }
        /// <summary>
        /// Factory for tag 4, carrying an AzureToken on success or an error string.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 4)]
        [DebuggerNonUserCode]
        public static JalriTro.DLAzurePublishAction NewClaimsJwtTokenResult(FSharpResult<AzureToken, string> item){
            return new JalriTro.DLAzurePublishAction.ClaimsJwtTokenResult(item);
        }
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsClaimsJwtTokenResult{[DebuggerNonUserCode]
        get{
            return _tag == 4;
        }
        }
        /// <summary>
        /// Factory for tag 5; its success value is Unit, so an Ok here carries no data and only
        /// marks success.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 5)]
        [DebuggerNonUserCode]
        public static JalriTro.DLAzurePublishAction NewPublishAzureCertResult(FSharpResult<Unit, string> item){
            return new JalriTro.DLAzurePublishAction.PublishAzureCertResult(item);
        }
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsPublishAzureCertResult{[DebuggerNonUserCode]
        get{
            return _tag == 5;
        }
        }
        /// <summary>
        /// Raw case number for switching over all six cases in one place, where 0 means
        /// StartPublish and 5 means PublishAzureCertResult.
        /// </summary>
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int Tag{[DebuggerNonUserCode]
        get{
            return _tag;
        }
        }
        /// <summary>
        /// Text shown by the DebuggerDisplay attributes on the base and on each case, built with F#
        /// structured printing; it uses a different format string ("%+0.8A") from ToString.
        /// </summary>
        [SpecialName]
        [DebuggerNonUserCode]
        internal object __DebugDisplay(){
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<JalriTro.DLAzurePublishAction, string>>(
                new PrintfFormat<FSharpFunc<JalriTro.DLAzurePublishAction, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);}
        /// <summary>
        /// Formats the whole value, case name and fields, with F# %A structured printing; a new
        /// PrintfFormat object is built on every call.
        /// </summary>
        public override string ToString(){
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<JalriTro.DLAzurePublishAction, string>>(
                new PrintfFormat<FSharpFunc<JalriTro.DLAzurePublishAction, string>, Unit, string, string, JalriTro.DLAzurePublishAction>("%+A")).Invoke(this);}
        /// <summary>
        /// Orders values first by case, then by contents: a null argument sorts below this (returns
        /// 1), differing cases return the tag difference, and same-case values are compared by the
        /// helper.
        /// </summary>
        public int CompareTo(JalriTro.DLAzurePublishAction obj){
            if (obj != null){
                int thisTag = _tag;
                int otherTag = obj._tag;
                if (thisTag == otherTag){
                    return AppStateHolders.ComparisonHelpers.CompareAzurePublishActions(this, obj, null);
                }
                // For example StartPublish (tag 0) against PublishAzureCertResult (tag 5) gives 0
                // - 5 = -5; only the sign matters, and with tags limited to 0..5 the subtraction
                // cannot overflow.
                return thisTag - otherTag;
            }
            return 1;
        }
        /// <summary>
        /// The hard cast throws InvalidCastException for an object of another type, while a null
        /// argument casts fine and reaches the null branch, returning 1.
        /// </summary>
        public int CompareTo(object obj){
            return CompareTo((JalriTro.DLAzurePublishAction)obj);
        }
        public int CompareTo(object obj, IComparer comp){
            // Same rules as the typed CompareTo, but the IComparer is passed down so the payload
            // comparison uses it; this cast also throws for a foreign type.
            JalriTro.DLAzurePublishAction other = (JalriTro.DLAzurePublishAction)obj;
            if (other != null){
                int thisTag = _tag;
                int otherTag = other._tag;
                if (thisTag == otherTag){
                    return AppStateHolders.ComparisonHelpers.CompareAzurePublishActionsWithComparer(comp, this, other, null);
                }
                return thisTag - otherTag;
            }
            return 1;
        }
        /// <summary>
        /// The hash comes entirely from the helper with the given comparer; nothing in this class
        /// mixes in the tag.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp){
            return AppStateHolders.ComparisonHelpers.GetAzurePublishActionHash(comp, this, null);
        }
        /// <summary>
        /// Sealed, so the nested cases cannot replace it, keeping it paired with the sealed
        /// Equals(object) below.
        /// </summary>
        public sealed override int GetHashCode(){
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }
        /// <summary>
        /// Equality with a caller-supplied comparer: null or a different tag gives false without
        /// calling the helper, so only same-case values have their payloads compared.
        /// </summary>
        public bool Equals(JalriTro.DLAzurePublishAction obj, IEqualityComparer comp){
            if (obj != null){
                int thisTag = _tag;
                int otherTag = obj._tag;
                if (thisTag == otherTag){
                    return AppStateHolders.ComparisonHelpers.AzurePublishActionsEqualWithComparer(this, obj, comp, null);
                }
                return false;
            }
            return false;
        }
        public bool Equals(object obj, IEqualityComparer comp){
            // The as-cast turns null or a non-DLAzurePublishAction argument into false instead of
            // an exception, unlike CompareTo(object), which casts directly.
            JalriTro.DLAzurePublishAction other = obj as JalriTro.DLAzurePublishAction;
            if (other != null){
                return Equals(other, comp);
            }
            return false;
        }
        /// <summary>
        /// Unlike the comparer overload, no tag check precedes the helper call, so same-case and
        /// different-case pairs alike reach AreAzurePublishActionsEqual.
        /// </summary>
        public bool Equals(JalriTro.DLAzurePublishAction obj){
            if (obj != null){
                return AppStateHolders.ComparisonHelpers.AreAzurePublishActionsEqual(this, obj, null);
            }
            return false;
        }
        /// <summary>
        /// Sealed like GetHashCode, so the nested cases cannot change one without the other.
        /// </summary>
        public sealed override bool Equals(object obj){
            JalriTro.DLAzurePublishAction other = obj as JalriTro.DLAzurePublishAction;
            if (other != null){
                return Equals(other);
            }
            return false;
        }
        /// <summary>
        /// Case 0, the start request; its two fields are readonly, but the array they hold is
        /// shared with whoever passed it in.
        /// </summary>
        [Serializable]
        [SpecialName]
        [DebuggerTypeProxy(typeof(JalriTro.DLAzurePublishAction.StartPublishDebugView))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class StartPublish : JalriTro.DLAzurePublishAction{
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly DirectoryUser item1;
            /// <summary>
            /// Stored by reference: Item2 returns this same array object, so writes to its elements
            /// are visible through every holder of this value.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly byte[] item2;
            /// <summary>
            /// Trimming protection as on the base, pointed at the outer type so the members the
            /// outer union reaches stay in place.
            /// </summary>
            [DynamicDependency(
                DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(JalriTro.DLAzurePublishAction))]
            [DebuggerNonUserCode]
            internal StartPublish(DirectoryUser item1, byte[] item2):
                        base(0)
                    {this.item1 = item1;
                this.item2 = item2;
            }
            /// <summary>
            /// The pair (0, 0) marks this as field 0 of case 0; F# reflection and formatting read
            /// these numbers, so they must stay in step with the tag and field order.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
            [DebuggerNonUserCode]
            public DirectoryUser Item1{[DebuggerNonUserCode]
            get{
                return item1;
            }
            }
            /// <summary>
            /// The pair (0, 1) marks the byte array as field 1 of case 0, matching its place as the
            /// factory's second argument.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 0, 1)]
            [DebuggerNonUserCode]
            public byte[] Item2{[DebuggerNonUserCode]
            get{
                return item2;
            }
            }
        }
        /// <summary>
        /// Case 1; the wrapped result holds a string on either branch, so Ok and Error must be told
        /// apart by the Result's own case, not by the type of the value.
        /// </summary>
        [Serializable]
        [SpecialName]
        [DebuggerTypeProxy(typeof(JalriTro.DLAzurePublishAction.DeviceCertResultDebugView))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class DeviceCertResult : JalriTro.DLAzurePublishAction{
            /// <summary>
            /// Readonly prevents reassignment after construction; the FSharpResult value is set
            /// once by the constructor.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly FSharpResult<string, string> item;
            [DynamicDependency(
                DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(JalriTro.DLAzurePublishAction))]
            [DebuggerNonUserCode]
            internal DeviceCertResult(FSharpResult<string, string> item):
                        base(1)
                    {this.item = item;
            }
            /// <summary>
            /// The pair (1, 0) marks this as the only field of case 1.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
            [DebuggerNonUserCode]
            public FSharpResult<string, string> Item{[DebuggerNonUserCode]
            get{
                return item;
            }
            }
        }
        /// <summary>
        /// Case 2; on success the Tuple's two strings are read as Item1 and Item2, and which string
        /// means what is decided by the code that builds this case.
        /// </summary>
        [Serializable]
        [SpecialName]
        [DebuggerTypeProxy(typeof(JalriTro.DLAzurePublishAction.InitialJwtResultDebugView))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class InitialJwtResult : JalriTro.DLAzurePublishAction{
            /// <summary>
            /// Holds either the string pair or an error string, never both, as FSharpResult has
            /// exactly the Ok and Error branches.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly FSharpResult<Tuple<string, string>, string> item;
            [DynamicDependency(
                DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(JalriTro.DLAzurePublishAction))]
            [DebuggerNonUserCode]
            internal InitialJwtResult(FSharpResult<Tuple<string, string>, string> item):
                        base(2)
                    {this.item = item;
            }
            [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
            [DebuggerNonUserCode]
            public FSharpResult<Tuple<string, string>, string> Item{[DebuggerNonUserCode]
            get{
                return item;
            }
            }
        }
        /// <summary>
        /// Case 3, with the same payload type as DeviceCertResult; the two differ only in tag, so
        /// equal payloads in these two cases never compare equal through the comparer-based Equals.
        /// </summary>
        [Serializable]
        [SpecialName]
        [DebuggerTypeProxy(typeof(JalriTro.DLAzurePublishAction.SignedJwtResultDebugView))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class SignedJwtResult : JalriTro.DLAzurePublishAction{
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly FSharpResult<string, string> item;
            [DynamicDependency(
                DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(JalriTro.DLAzurePublishAction))]
            [DebuggerNonUserCode]
            internal SignedJwtResult(FSharpResult<string, string> item):
                        base(3)
                    {this.item = item;
            }
            [CompilationMapping(SourceConstructFlags.Field, 3, 0)]
            [DebuggerNonUserCode]
            public FSharpResult<string, string> Item{[DebuggerNonUserCode]
            get{
                return item;
            }
            }
        }
        /// <summary>
        /// Case 4, carrying an AzureToken on success; comparing the token is left to the helper.
        /// </summary>
        [Serializable]
        [SpecialName]
        [DebuggerTypeProxy(typeof(JalriTro.DLAzurePublishAction.ClaimsJwtTokenResultDebugView))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class ClaimsJwtTokenResult : JalriTro.DLAzurePublishAction{
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly FSharpResult<AzureToken, string> item;
            [DynamicDependency(
                DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(JalriTro.DLAzurePublishAction))]
            [DebuggerNonUserCode]
            internal ClaimsJwtTokenResult(FSharpResult<AzureToken, string> item):
                        base(4)
                    {this.item = item;
            }
            [CompilationMapping(SourceConstructFlags.Field, 4, 0)]
            [DebuggerNonUserCode]
            public FSharpResult<AzureToken, string> Item{[DebuggerNonUserCode]
            get{
                return item;
            }
            }
        }
        /// <summary>
        /// Case 5; since Ok carries Unit, two successful values of this case hold identical
        /// payloads.
        /// </summary>
        [Serializable]
        [SpecialName]
        [DebuggerTypeProxy(typeof(JalriTro.DLAzurePublishAction.PublishAzureCertResultDebugView))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class PublishAzureCertResult : JalriTro.DLAzurePublishAction{
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly FSharpResult<Unit, string> item;
            [DynamicDependency(
                DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(JalriTro.DLAzurePublishAction))]
            [DebuggerNonUserCode]
            internal PublishAzureCertResult(FSharpResult<Unit, string> item):
                        base(5)
                    {this.item = item;
            }
            [CompilationMapping(SourceConstructFlags.Field, 5, 0)]
            [DebuggerNonUserCode]
            public FSharpResult<Unit, string> Item{[DebuggerNonUserCode]
            get{
                return item;
            }
            }
        }
        /// <summary>
        /// Debugger proxy for StartPublish, named by its DebuggerTypeProxy attribute; the case's
        /// own fields are hidden with DebuggerBrowsable Never, so this view shows them as Item1 and
        /// Item2 instead by reading the internal fields directly.
        /// </summary>
        [SpecialName]
        internal class StartPublishDebugView{
            /// <summary>
            /// The case being viewed, set once through the constructor and hidden so only the Item
            /// properties appear.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal JalriTro.DLAzurePublishAction.StartPublish _obj;
            [DynamicDependency(
                DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(JalriTro.DLAzurePublishAction))]
            [DebuggerNonUserCode]
            public StartPublishDebugView(JalriTro.DLAzurePublishAction.StartPublish obj){
                _obj = obj;
            }
            /// <summary>
            /// Uses the same (0, 0) mapping as StartPublish.Item1 so the view lines up with the
            /// case it shows.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
            [DebuggerNonUserCode]
            public DirectoryUser Item1{[DebuggerNonUserCode]
            get{
                return _obj.item1;
            }
            }
            [CompilationMapping(SourceConstructFlags.Field, 0, 1)]
            [DebuggerNonUserCode]
            public byte[] Item2{[DebuggerNonUserCode]
            get{
                return _obj.item2;
            }
            }
        }
        /// <summary>
        /// Proxy for DeviceCertResult, showing its single Item in place of the hidden field.
        /// </summary>
        [SpecialName]
        internal class DeviceCertResultDebugView{
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal JalriTro.DLAzurePublishAction.DeviceCertResult _obj;
            [DynamicDependency(
                DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(JalriTro.DLAzurePublishAction))]
            [DebuggerNonUserCode]
            public DeviceCertResultDebugView(JalriTro.DLAzurePublishAction.DeviceCertResult obj){
                _obj = obj;
            }
            [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
            [DebuggerNonUserCode]
            public FSharpResult<string, string> Item{[DebuggerNonUserCode]
            get{
                return _obj.item;
            }
            }
        }
        /// <summary>
        /// Proxy for InitialJwtResult; the Tuple inside the result expands in the debugger as its
        /// own object.
        /// </summary>
        [SpecialName]
        internal class InitialJwtResultDebugView{
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal JalriTro.DLAzurePublishAction.InitialJwtResult _obj;
            [DynamicDependency(
                DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(JalriTro.DLAzurePublishAction))]
            [DebuggerNonUserCode]
            public InitialJwtResultDebugView(JalriTro.DLAzurePublishAction.InitialJwtResult obj){
                _obj = obj;
            }
            [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
            [DebuggerNonUserCode]
            public FSharpResult<Tuple<string, string>, string> Item{[DebuggerNonUserCode]
            get{
                return _obj.item;
            }
            }
        }
        /// <summary>
        /// Proxy for SignedJwtResult, exposing the wrapped result as Item.
        /// </summary>
        [SpecialName]
        internal class SignedJwtResultDebugView{
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal JalriTro.DLAzurePublishAction.SignedJwtResult _obj;
            [DynamicDependency(
                DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(JalriTro.DLAzurePublishAction))]
            [DebuggerNonUserCode]
            public SignedJwtResultDebugView(JalriTro.DLAzurePublishAction.SignedJwtResult obj){
                _obj = obj;
            }
            [CompilationMapping(SourceConstructFlags.Field, 3, 0)]
            [DebuggerNonUserCode]
            public FSharpResult<string, string> Item{[DebuggerNonUserCode]
            get{
                return _obj.item;
            }
            }
        }
        /// <summary>
        /// Proxy for ClaimsJwtTokenResult, exposing the AzureToken result as Item.
        /// </summary>
        [SpecialName]
        internal class ClaimsJwtTokenResultDebugView{
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal JalriTro.DLAzurePublishAction.ClaimsJwtTokenResult _obj;
            [DynamicDependency(
                DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(JalriTro.DLAzurePublishAction))]
            [DebuggerNonUserCode]
            public ClaimsJwtTokenResultDebugView(JalriTro.DLAzurePublishAction.ClaimsJwtTokenResult obj){
                _obj = obj;
            }
            [CompilationMapping(SourceConstructFlags.Field, 4, 0)]
            [DebuggerNonUserCode]
            public FSharpResult<AzureToken, string> Item{[DebuggerNonUserCode]
            get{
                return _obj.item;
            }
            }
        }
        /// <summary>
        /// Proxy for PublishAzureCertResult; its Item shows either Ok with Unit or the error
        /// string.
        /// </summary>
        [SpecialName]
        internal class PublishAzureCertResultDebugView{
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal JalriTro.DLAzurePublishAction.PublishAzureCertResult _obj;
            [DynamicDependency(
                DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(JalriTro.DLAzurePublishAction))]
            [DebuggerNonUserCode]
            public PublishAzureCertResultDebugView(JalriTro.DLAzurePublishAction.PublishAzureCertResult obj){
                _obj = obj;
            }
            [CompilationMapping(SourceConstructFlags.Field, 5, 0)]
            [DebuggerNonUserCode]
            public FSharpResult<Unit, string> Item{[DebuggerNonUserCode]
            get{
                return _obj.item;
            }
            }
        }
    }
}
