/*
 * Represents nine update outcomes as a closed F#-style union whose cases are shared singleton
 * instances told apart only by an integer tag, so equality, ordering and hashing all reduce to
 * comparing tags. SecureStringExtensions.Compare copies two secure strings into unmanaged BSTRs
 * and compares their text. Its finally block passes both pointers to the ZeroFreeAction function
 * in the Cleanup namespace, which wipes and frees each non-zero pointer. OptionExtensions lets C#
 * callers test, unwrap and build F# options, treating a null option reference as None.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Security;
using Microsoft.FSharp.Core;
using unit = Microsoft.FSharp.Core.Unit;
namespace DalriLio{
/// <summary>
/// Each case carries no data, so a value is fully described by _tag, from 0 for NoUpdateError to 8
/// for InvalidManifest. Ordering follows tag order, so DownloadError (3) sorts before UpToDate (6).
/// </summary>
[Serializable]
[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
[global::System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
[global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
public sealed class ForceUpdateErrorType : global::System.IEquatable<ForceUpdateErrorType>, global::System.Collections.IStructuralEquatable, global::System.IComparable<ForceUpdateErrorType>, global::System.IComparable, global::System.Collections.IStructuralComparable{
    /// <summary>
    /// One shared instance per case is created when the type is first used, and the static case
    /// properties return these. Two values of the same case are therefore normally the same
    /// reference, which lets Equals and CompareTo return early on reference identity.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly ForceUpdateErrorType _unique_NoUpdateError = new ForceUpdateErrorType(0);
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly ForceUpdateErrorType _unique_InvalidUpdateHash = new ForceUpdateErrorType(1);
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly ForceUpdateErrorType _unique_InvalidUpdateCertificate = new ForceUpdateErrorType(2);
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly ForceUpdateErrorType _unique_DownloadError = new ForceUpdateErrorType(3);
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly ForceUpdateErrorType _unique_InstallStartError = new ForceUpdateErrorType(4);
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly ForceUpdateErrorType _unique_InstallException = new ForceUpdateErrorType(5);
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly ForceUpdateErrorType _unique_UpToDate = new ForceUpdateErrorType(6);
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly ForceUpdateErrorType _unique_OutOfDate = new ForceUpdateErrorType(7);
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly ForceUpdateErrorType _unique_InvalidManifest = new ForceUpdateErrorType(8);
    /// <summary>
    /// Internal, so code outside the assembly obtains values only through the static case
    /// properties; the tag passed here must be 0 to 8 for any Is property to be true.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicNestedTypes | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicNestedTypes | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ForceUpdateErrorType))]
    internal ForceUpdateErrorType(int _tag){
        this._tag = _tag;
    }
    /// <summary>
    /// The only state of an instance; it is set once in the constructor and read by Tag,
    /// comparison, equality and hashing.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal readonly int _tag;
    /// <summary>
    /// Each static case property returns the cached singleton, and the Is property after it tests
    /// Tag against the same number; for example, IsNoUpdateError is true only for tag 0.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static ForceUpdateErrorType NoUpdateError{
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        get{
            return ForceUpdateErrorType._unique_NoUpdateError;
        }
    }
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsNoUpdateError{
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        get{
            return this.Tag == 0;
        }
    }
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static ForceUpdateErrorType InvalidUpdateHash{
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 1)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        get{
            return ForceUpdateErrorType._unique_InvalidUpdateHash;
        }
    }
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsInvalidUpdateHash{
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        get{
            return this.Tag == 1;
        }
    }
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static ForceUpdateErrorType InvalidUpdateCertificate{
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 2)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        get{
            return ForceUpdateErrorType._unique_InvalidUpdateCertificate;
        }
    }
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsInvalidUpdateCertificate{
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        get{
            return this.Tag == 2;
        }
    }
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static ForceUpdateErrorType DownloadError{
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 3)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        get{
            return ForceUpdateErrorType._unique_DownloadError;
        }
    }
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsDownloadError{
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        get{
            return this.Tag == 3;
        }
    }
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static ForceUpdateErrorType InstallStartError{
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 4)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        get{
            return ForceUpdateErrorType._unique_InstallStartError;
        }
    }
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsInstallStartError{
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        get{
            return this.Tag == 4;
        }
    }
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static ForceUpdateErrorType InstallException{
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 5)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        get{
            return ForceUpdateErrorType._unique_InstallException;
        }
    }
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsInstallException{
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        get{
            return this.Tag == 5;
        }
    }
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static ForceUpdateErrorType UpToDate{
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 6)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        get{
            return ForceUpdateErrorType._unique_UpToDate;
        }
    }
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsUpToDate{
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        get{
            return this.Tag == 6;
        }
    }
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static ForceUpdateErrorType OutOfDate{
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 7)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        get{
            return ForceUpdateErrorType._unique_OutOfDate;
        }
    }
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsOutOfDate{
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        get{
            return this.Tag == 7;
        }
    }
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static ForceUpdateErrorType InvalidManifest{
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 8)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        get{
            return ForceUpdateErrorType._unique_InvalidManifest;
        }
    }
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsInvalidManifest{
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        get{
            return this.Tag == 8;
        }
    }
    /// <summary>
    /// Exposes the raw case number so callers can switch on it; values 0 through 8 map to the cases
    /// in declaration order.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Tag{
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        get{
            return this._tag;
        }
    }
    /// <summary>
    /// Feeds the DebuggerDisplay attribute on the type, formatting the value with F#'s structured
    /// %A printer so the debugger shows the case rather than the type name.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    internal object __DebugDisplay(){
        return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<ForceUpdateErrorType, string>>(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<ForceUpdateErrorType, string>, global::Microsoft.FSharp.Core.Unit, string, string, string>("%+0.8A")).Invoke(this);
    }
    /// <summary>Returns a string representation of the object.</summary>
    /// <returns>
    /// A string representation of the object.
    /// </returns>
    public override string ToString(){
        // Uses the same F# %A printer, so the result is the case name, such as "DownloadError" for
        // tag 3.
        return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<ForceUpdateErrorType, string>>(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<ForceUpdateErrorType, string>, global::Microsoft.FSharp.Core.Unit, string, string, ForceUpdateErrorType>("%+A")).Invoke(this);
    }
    /// <summary>Provides a default ordering for objects of this type.</summary>
    /// <param name="obj">The object to compare with this instance.</param>
    /// <returns>
    /// A value lessthan zero if this  is lessthan <paramref name="obj"/>, zero if this is equal to <paramref name="obj"/>, or a value greaterthan zero if this is greaterthan <paramref name="obj"/>.
    /// </returns>
    public int CompareTo(ForceUpdateErrorType obj){
        // Identical references are equal, which covers every comparison between values obtained
        // from the same case property.
        if(object.ReferenceEquals(this, obj)){
            return 0;
        }
        else{
            // Null sorts before any case: a null this gives -1, and a null argument makes this
            // instance compare greater, returning 1.
            if(object.ReferenceEquals(this, (object)(null))){
                return -1;
            }
            else if(object.ReferenceEquals(obj, (object)(null))){
                return 1;
            }
            else{
                // Distinct instances with the same tag still compare equal; otherwise only the
                // sign matters, so tag 2 against tag 7 gives -1 and tag 7 against tag 2 gives 1.
                int tag1 = this._tag;
                int tag2 = obj._tag;
                if(tag1 == tag2){
                    return 0;
                }
                else{
                    return (tag1 < tag2) ? -1 : 1;
                }
            }
        }
    }
    ///<exclude/>
    [global::System.Diagnostics.DebuggerHidden]
    public int CompareTo(object obj){
        // The cast throws InvalidCastException for an argument of another type. A null argument
        // passes through the cast and yields 1 from the typed overload.
        return this.CompareTo((ForceUpdateErrorType)obj);
    }
    ///<exclude/>
    [global::System.Diagnostics.DebuggerHidden]
    public int CompareTo(object obj, global::System.Collections.IComparer comp){
        // The comparer argument is not consulted, because a case without fields has nothing to
        // compare but its tag; the result matches the typed CompareTo.
        ForceUpdateErrorType obj1 = (ForceUpdateErrorType)obj;
        if(object.ReferenceEquals(this, obj1)){
            return 0;
        }
        else{
            if(object.ReferenceEquals(this, null)){
                return -1;
            }
            else if(object.ReferenceEquals(obj1, null)){
                return 1;
            }
            else{
                int tag1 = this._tag;
                int tag2 = obj1._tag;
                if(tag1 == tag2){
                    return 0;
                }
                else{
                    return (tag1 < tag2) ? -1 : 1;
                }
            }
        }
    }
    ///<exclude/>
    [global::System.Diagnostics.DebuggerHidden]
    public int GetHashCode(global::System.Collections.IEqualityComparer comp){
        // The hash equals the tag, so the nine cases get distinct hashes 0 through 8, consistent
        // with tag-based Equals.
        if(object.ReferenceEquals(this, null)){
            return 0;
        }
        else{
            return this._tag;
        }
    }
    /// <summary>Returns a hash code for this instance.</summary>
    /// <returns>
    /// A hash code for this object.
    /// </returns>
    public sealed override int GetHashCode(){
        // Routes through the structural overload with F#'s generic comparer, which that overload
        // ignores, so the result is simply the tag.
        return ((global::System.Collections.IStructuralEquatable)this).GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
    }
    ///<exclude/>
    [global::System.Diagnostics.DebuggerHidden]
    public bool Equals(ForceUpdateErrorType obj, global::System.Collections.IEqualityComparer comp){
        // Follows the same rules as the comparer-free Equals below: the same reference or the same
        // tag means equal, and null on either side means not equal.
        if(object.ReferenceEquals(this, obj)){
            return true;
        }
        else if(object.ReferenceEquals(this, null)){
            return false;
        }
        else if(object.ReferenceEquals(obj, null)){
            return false;
        }
        else{
            // Distinct references with the same tag count as equal, so an instance built through
            // the internal constructor matches the cached case with that tag.
            bool _ = this._tag == obj._tag;
            if(_){
                return true;
            }
            else{
                return false;
            }
        }
    }
    ///<exclude/>
    [global::System.Diagnostics.DebuggerHidden]
    public bool Equals(object obj, global::System.Collections.IEqualityComparer comp){
        // A null argument, or one of another type, gives false rather than throwing, unlike
        // CompareTo(object).
        ForceUpdateErrorType that1 = this;
        ForceUpdateErrorType that2 = obj as ForceUpdateErrorType;
        if(that2 != null){
            return that1.Equals(that2, comp);
        }
        else{
            return false;
        }
    }
    ///<exclude/>
    [global::System.Diagnostics.DebuggerHidden]
    public bool Equals(ForceUpdateErrorType obj){
        // Equality is tag equality, so it agrees with CompareTo returning 0 and with GetHashCode.
        if(object.ReferenceEquals(this, obj)){
            return true;
        }
        else if(object.ReferenceEquals(this, null)){
            return false;
        }
        else if(object.ReferenceEquals(obj, null)){
            return false;
        }
        else{
            bool _ = this._tag == obj._tag;
            if(_){
                return true;
            }
            else{
                return false;
            }
        }
    }
    /// <summary>Tests whether this instance is equal to another of its type.</summary>
    /// <param name="obj">The object to compare with this instance.</param>
    /// <returns>
    /// True if the objects are equal; otherwise false.
    /// </returns>
    public sealed override bool Equals(object obj){
        // The as cast turns both null and other types into false, then defers to the typed Equals.
        ForceUpdateErrorType that1 = this;
        ForceUpdateErrorType that2 = obj as ForceUpdateErrorType;
        if(that2 != null){
            return that1.Equals(that2);
        }
        else{
            return false;
        }
    }
}
/// <summary>
/// Module holding the secure string comparison; it is a plain class whose only member is static.
/// </summary>
[Serializable]
[global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
public class SecureStringExtensions{
    /// <summary>
    /// Returns whether two secure strings hold the same characters, using ordinal string equality.
    /// A null argument throws ArgumentNullException naming that argument. Strings of different
    /// lengths return false before any unmanaged memory is allocated.
    /// </summary>
    public static bool Compare(SecureString a, SecureString b){
        // The cleanup function is fetched before the try, so the finally block can call it on both
        // pointers wherever the try stops.
        FSharpFunc<nint, unit> unmanagedStringPtrZero = global::Cleanup.BstrCleanup.ZeroFreeAction.Instance;
        if(LanguagePrimitives.HashCompare.GenericEqualityIntrinsic(a, (SecureString)null)){
            throw new ArgumentNullException("a");
        }
        if(LanguagePrimitives.HashCompare.GenericEqualityIntrinsic(b, (SecureString)null)){
            throw new ArgumentNullException("b");
        }
        if(a.Length != b.Length){
            return false;
        }
        // Both pointers start at zero, so if either conversion throws, the cleanup call for a
        // pointer still at zero does nothing and no unassigned address is freed.
        nint a1 = IntPtr.Zero;
        nint a2 = IntPtr.Zero;
        bool _;
        try{
            a1 = Marshal.SecureStringToBSTR(a);
            a2 = Marshal.SecureStringToBSTR(b);
            string s = Marshal.PtrToStringBSTR(a1);
            string s1 = Marshal.PtrToStringBSTR(a2);
            // string.Equals compares ordinally, so it is case-sensitive and culture-insensitive;
            // for example, "Abc" and "abc" differ even though their lengths match.
            _ = s.Equals(s1);
        }
        finally{
            // Runs on success and on exception, zeroing and freeing each BSTR that was allocated;
            // ZeroFreeAction skips a pointer that is still zero.
            unmanagedStringPtrZero.Invoke(a1);
            unmanagedStringPtrZero.Invoke(a2);
        }
        // Reached only when the try block completed, so the comparison has always assigned the
        // result by this point.
        return _;
    }
}
/// <summary>
/// Bridges F# options to C#; None is represented by a null FSharpOption reference, so the helpers
/// test for null instead of calling option members.
/// </summary>
[Serializable]
[global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
public static class OptionExtensions{
    /// <summary>
    /// Follows the Try pattern. On Some, it copies the payload into result and returns true. On
    /// None, it sets result to the default of t (null, 0, false) and returns false.
    /// </summary>
    public static bool TryGetValue<t>(this FSharpOption<t> opt, out t result){
        FSharpOption<t> o = opt;
        // The object cast forces a reference null check, which is the test for None.
        if((object)o != (object)null){
            FSharpOption<t> opt1 = o;
            t value = opt1.Value;
            result = value;
            return true;
        }
        else{
            t _ = default(t);
            result = _;
            return false;
        }
    }
    /// <summary>Option.isSome: None is null.</summary>
    public static bool Exists<t>(this FSharpOption<t> opt) => (object)opt != null;

    /// <summary>Option.ofObj: null becomes None, anything else Some.</summary>
    public static FSharpOption<t> ToOption<t>(this t value) => value == null ? null : FSharpOption<t>.Some(value);
}
}
namespace Cleanup{
    /// <summary>
    /// Holds the single cleanup function used by SecureStringExtensions.Compare.
    /// </summary>
    internal static class BstrCleanup{
        /// <summary>
        /// An F# function value from a native pointer to unit, so it can be stored and invoked like
        /// any F# function. It holds no state, so one shared instance serves every call.
        /// </summary>
        [global::System.Serializable]
        internal sealed class ZeroFreeAction : global::Microsoft.FSharp.Core.FSharpFunc<nint, unit>{
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal ZeroFreeAction(){
            }
            /// <summary>
            /// A zero pointer means nothing was allocated, so the method returns without calling
            /// Marshal.ZeroFreeBSTR. Any other pointer is overwritten with zeros and then freed, so
            /// it must be a BSTR that has not already been freed.
            /// </summary>
            public override unit Invoke(nint a){
                if(a == IntPtr.Zero){
                }
                else{
                    Marshal.ZeroFreeBSTR(a);
                }
                // F# unit is represented as null, which is the only value to return.
                return null;
            }
            
            /// <summary>
            /// Assigned once in the static constructor before first use, so callers share this
            /// instance rather than creating their own.
            /// </summary>
            internal static readonly global::Cleanup.BstrCleanup.ZeroFreeAction Instance;
            
            static ZeroFreeAction(){
                global::Cleanup.BstrCleanup.ZeroFreeAction.Instance = new global::Cleanup.BstrCleanup.ZeroFreeAction();
            }
        }
    }
}
