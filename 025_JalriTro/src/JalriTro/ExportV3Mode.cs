/*
 * Represents an export mode as a closed tagged union of four cases, each instance carrying an
 * integer tag from 0 to 3. CameraMode (0) and Success (3) hold no data and are served from shared
 * static instances, CodeMode (1) holds an optional ExportCodeState, and ProgressView (2) holds an
 * ExportType. Callers build data cases with NewCodeMode or NewProgressView, test the case with the
 * Is properties, and downcast to CodeMode or ProgressView to read Item. All equality, hashing and
 * ordering members first compare tags and only look at the carried item when both sides are case 1
 * or both are case 2.
 */
using global::Microsoft.FSharp.Core;

namespace JalriTro;

/// <summary>
/// The SumType mapping marks the class as an F# union, so F# pattern matching and F# reflection
/// treat the nested case classes and tag as one union type.
/// </summary>
[global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
[global::System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
[global::System.Serializable]
public class ExportV3Mode : global::System.IEquatable<ExportV3Mode>, global::System.Collections.IStructuralEquatable, global::System.IComparable<ExportV3Mode>, global::System.IComparable, global::System.Collections.IStructuralComparable
{
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public static ExportV3Mode CameraMode
    {
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        get => _unique_CameraMode;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public bool IsCameraMode => Tag == 0;

    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 1)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public static ExportV3Mode NewCodeMode(FSharpOption<ExportCodeState> item) => new CodeMode(item);

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public bool IsCodeMode => Tag == 1;

    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 2)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public static ExportV3Mode NewProgressView(ExportType item) => new ProgressView(item);

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public bool IsProgressView => Tag == 2;

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public static ExportV3Mode Success
    {
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 3)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        get => _unique_Success;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public bool IsSuccess => Tag == 3;

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public int Tag => _tag;

    [global::System.Runtime.CompilerServices.SpecialName]
    [global::System.Diagnostics.DebuggerNonUserCode]
    internal object __DebugDisplay() => global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<ExportV3Mode, string>, global::Microsoft.FSharp.Core.Unit, string, string, string>("%+0.8A")).Invoke(this);

    /// <summary>
    /// Formats the value with F# structured printing, so output shows the case name and, for data
    /// cases, the item.
    /// </summary>
    public override string ToString() => global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<ExportV3Mode, string>, global::Microsoft.FSharp.Core.Unit, string, string, ExportV3Mode>("%+A")).Invoke(this);

    /// <summary>
    /// Orders first by tag, then by item within cases 1 and 2, using the default F# generic
    /// comparer.
    /// </summary>
    public int CompareTo(ExportV3Mode obj)
    {
        if (this is not null)
        {
            if (obj is not null)
            {
                var num = _tag;
                var num2 = obj._tag;
                // Equal tags guarantee both sides are the same case class, which makes the
                // downcasts below valid.
                if (num == num2)
                {
                    switch (Tag)
                    {
                        case 0: break;
                        case 1:
                        {
                            var it = (CodeMode)this;
                            var o = (CodeMode)(object)obj;
                            // Compares the two optional ExportCodeState values with F# generic
                            // comparison, where an absent value sorts before a present one.
                            return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer, it.item, o.item);
                        }
                        case 2:
                        {
                            var it = (ProgressView)this;
                            var o = (ProgressView)(object)obj;
                            var comp = global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
                            var item = it.item;
                            var other = o.item;
                            // Delegates to ExportType's own comparer-aware CompareTo, passing the
                            // default generic comparer.
                            return item.CompareTo(other, comp);
                        }
                        case 3: break;
                    }

                    // Cases 0 and 3 carry no data, so matching tags alone make them equal.
                    return 0;
                }

                // Different cases order by tag difference: CameraMode against Success gives 0 - 3
                // = -3, and the reverse gives 3; the result stays within -3 to 3.
                return num - num2;
            }

            // A null argument sorts before any instance.
            return 1;
        }

        if (obj is not null)
        {
            return -1;
        }

        return 0;
    }

    /// <summary>
    /// The cast throws InvalidCastException when obj is not an ExportV3Mode; a null obj passes
    /// through and yields 1.
    /// </summary>
    public int CompareTo(object obj) => CompareTo((ExportV3Mode)obj);

    /// <summary>
    /// Same ordering as the typed overload, except the supplied comparer is used for the items in
    /// cases 1 and 2.
    /// </summary>
    public int CompareTo(object obj, global::System.Collections.IComparer comp)
    {
        // A non-ExportV3Mode argument throws here before any comparison.
        var obj2 = (ExportV3Mode)obj;
        if (this is not null)
        {
            if ((ExportV3Mode)obj is not null)
            {
                var num = _tag;
                var num2 = obj2._tag;
                if (num == num2)
                {
                    switch (Tag)
                    {
                        case 0: break;
                        case 1:
                        {
                            var it = (CodeMode)this;
                            var it2 = (CodeMode)(object)obj2;
                            return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, it.item, it2.item);
                        }
                        case 2:
                        {
                            var it = (ProgressView)this;
                            var it2 = (ProgressView)(object)obj2;
                            var item = it.item;
                            var other = it2.item;
                            return item.CompareTo(other, comp);
                        }
                        case 3: break;
                    }

                    return 0;
                }

                // As in the typed overload, different cases order by tag difference, for example
                // ProgressView against CodeMode gives 2 - 1 = 1.
                return num - num2;
            }

            return 1;
        }

        if ((ExportV3Mode)obj is not null)
        {
            return -1;
        }

        return 0;
    }

    /// <summary>
    /// Hashes data cases by mixing the tag with the item's hash, and data-free cases by their tag
    /// alone, so values that are equal under comp hash alike.
    /// </summary>
    public int GetHashCode(global::System.Collections.IEqualityComparer comp)
    {
        if (this is not null)
        {
            var num = 0;
            switch (Tag)
            {
                case 0: break;
                case 1:
                {
                    var it = (CodeMode)this;
                    num = 1;
                    // With num = 1, (1 << 6) + (1 >> 2) is 64, so the hash is -1640531527 + (item
                    // hash + 64).
                    num = -1640531527 + (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, it.item) + ((num << 6) + (num >> 2)));
                    return num;
                }
                case 2:
                {
                    var it = (ProgressView)this;
                    num = 2;
                    // With num = 2, (2 << 6) + (2 >> 2) is 128, so the hash is -1640531527 +
                    // (ExportType hash under comp + 128).
                    num = -1640531527 + (it.item.GetHashCode(comp) + ((num << 6) + (num >> 2)));
                    return num;
                }
                case 3: break;
            }

            // CameraMode hashes to 0 and Success to 3.
            return _tag;
        }

        return 0;
    }

    /// <summary>
    /// Uses the F# generic equality comparer so this hash agrees with Equals(ExportV3Mode).
    /// </summary>
    public sealed override int GetHashCode() => GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);

    /// <summary>
    /// Structural equality with a caller-supplied comparer: tags must match, then items must match
    /// under comp for cases 1 and 2.
    /// </summary>
    public bool Equals(ExportV3Mode obj, global::System.Collections.IEqualityComparer comp)
    {
        if (this is not null)
        {
            if (obj is not null)
            {
                if (_tag == obj._tag)
                {
                    switch (Tag)
                    {
                        case 0: break;
                        case 1:
                        {
                            var it = (CodeMode)this;
                            var it2 = (CodeMode)(object)obj;
                            // Compares the optional ExportCodeState values through comp, so two
                            // absent values are equal.
                            return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, it.item, it2.item);
                        }
                        case 2:
                        {
                            var it = (ProgressView)this;
                            var it2 = (ProgressView)(object)obj;
                            var item = it.item;
                            var other = it2.item;
                            // Delegates to ExportType's comparer-aware Equals.
                            return item.Equals(other, comp);
                        }
                        case 3: break;
                    }

                    return true;
                }

                return false;
            }

            return false;
        }

        // Reached only when this is null; equal only when obj is also null.
        return obj is null;
    }

    public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)
    {
        // An argument of another type or a null argument fails the as-cast and yields false.
        var obj2 = obj as ExportV3Mode;
        if (obj2 is not null)
        {
            return Equals(obj2, comp);
        }

        return false;
    }

    /// <summary>
    /// Default equality: same tag, and for cases 1 and 2 equal items, so two separate NewCodeMode
    /// calls with equal items are equal.
    /// </summary>
    public bool Equals(ExportV3Mode obj)
    {
        if (this is not null)
        {
            if (obj is not null)
            {
                if (_tag == obj._tag)
                {
                    switch (Tag)
                    {
                        case 0: break;
                        case 1:
                        {
                            var it = (CodeMode)this;
                            var it2 = (CodeMode)(object)obj;
                            // Uses F# equivalence-relation equality on the optional states, the
                            // same equality the default GetHashCode is paired with.
                            return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(it.item, it2.item);
                        }
                        case 2:
                        {
                            var it = (ProgressView)this;
                            var it2 = (ProgressView)(object)obj;
                            // Relies on ExportType's own Equals overload for the carried value.
                            return it.item.Equals(it2.item);
                        }
                        case 3: break;
                    }

                    return true;
                }

                return false;
            }

            return false;
        }

        return obj is null;
    }

    public sealed override bool Equals(object obj)
    {
        // Non-ExportV3Mode or null arguments return false rather than throwing.
        var obj2 = obj as ExportV3Mode;
        if (obj2 is not null)
        {
            return Equals(obj2);
        }

        return false;
    }

    [global::System.Diagnostics.DebuggerTypeProxy(typeof(CodeModeProxy))]
    [global::System.Runtime.CompilerServices.SpecialName]
    [global::System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
    [global::System.Serializable]
    public class CodeMode : ExportV3Mode
    {
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly FSharpOption<ExportCodeState> item;

        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 1, 0)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        public FSharpOption<ExportCodeState> Item => item;

        /// <summary>
        /// DynamicDependency keeps the parent type's fields and properties from being trimmed,
        /// since F# reflection and printing read them at run time.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ExportV3Mode))]
        [global::System.Diagnostics.DebuggerNonUserCode]
        internal CodeMode(FSharpOption<ExportCodeState> item)
            : base(_tag: 1)
        {
            this.item = item;
        }
    }

    [global::System.Diagnostics.DebuggerTypeProxy(typeof(ProgressViewProxy))]
    [global::System.Runtime.CompilerServices.SpecialName]
    [global::System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
    [global::System.Serializable]
    public class ProgressView : ExportV3Mode
    {
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly ExportType item;

        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 2, 0)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        public ExportType Item => item;

        [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ExportV3Mode))]
        [global::System.Diagnostics.DebuggerNonUserCode]
        internal ProgressView(ExportType item)
            : base(_tag: 2)
        {
            this.item = item;
        }
    }

    [global::System.Runtime.CompilerServices.SpecialName]
    internal class CodeModeProxy
    {
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal CodeMode _obj;

        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 1, 0)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        public FSharpOption<ExportCodeState> Item => _obj.item;

        [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ExportV3Mode))]
        [global::System.Diagnostics.DebuggerNonUserCode]
        public CodeModeProxy(CodeMode obj)
        {
            _obj = obj;
        }
    }

    [global::System.Runtime.CompilerServices.SpecialName]
    internal class ProgressViewProxy
    {
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal ProgressView _obj;

        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 2, 0)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        public ExportType Item => _obj.item;

        [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ExportV3Mode))]
        [global::System.Diagnostics.DebuggerNonUserCode]
        public ProgressViewProxy(ProgressView obj)
        {
            _obj = obj;
        }
    }

    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal readonly int _tag;

    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly ExportV3Mode _unique_CameraMode = new ExportV3Mode(0);

    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly ExportV3Mode _unique_Success = new ExportV3Mode(3);

    [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicNestedTypes | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicNestedTypes | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ExportV3Mode))]
    [global::System.Diagnostics.DebuggerNonUserCode]
    internal ExportV3Mode(int _tag)
    {
        this._tag = _tag;
    }
}
