/*
 * Holds an immutable snapshot of four values: a mode plus optional paths, an optional core config
 * and an optional auth library configuration. It gives that snapshot value semantics for equality,
 * hashing, ordering and printing. All four fields are set once in the constructor and only read
 * afterwards. Equality, hashing and comparison each visit the same four fields, with comparison
 * ordered mode, paths, coreConfig, authLibConfig. The overloads that take a comparer pass it down
 * to every field, while the plain overloads use F#'s own generic comparer or equality.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace JalriTro;

/// <summary>
/// Marked as an F# record type, so F# code sees it as a record with positional fields 0 to 3,
/// matching the CompilationMapping indices on the properties below.
/// </summary>
[Serializable]
[Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
public sealed class CoreState : IEquatable<CoreState>, System.Collections.IStructuralEquatable, IComparable<CoreState>, IComparable, System.Collections.IStructuralComparable
{
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal readonly CoreMode mode;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal readonly Microsoft.FSharp.Core.FSharpOption<CorePaths> paths;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal readonly Microsoft.FSharp.Core.FSharpOption<EltaRio.Basic.CoreConfig> coreConfig;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal readonly Microsoft.FSharp.Core.FSharpOption<CoreClient.CoreMsg.AuthLibConfiguration> authLibConfig;
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
    public CoreMode Mode
    {
        [System.Diagnostics.DebuggerNonUserCode]
        get
        {
            return this.mode;
        }
    }

    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 1)]
    public Microsoft.FSharp.Core.FSharpOption<CorePaths> Paths
    {
        [System.Diagnostics.DebuggerNonUserCode]
        get
        {
            return this.paths;
        }
    }

    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 2)]
    public Microsoft.FSharp.Core.FSharpOption<EltaRio.Basic.CoreConfig> CoreConfig
    {
        [System.Diagnostics.DebuggerNonUserCode]
        get
        {
            return this.coreConfig;
        }
    }

    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 3)]
    public Microsoft.FSharp.Core.FSharpOption<CoreClient.CoreMsg.AuthLibConfiguration> AuthLibConfig
    {
        [System.Diagnostics.DebuggerNonUserCode]
        get
        {
            return this.authLibConfig;
        }
    }

    /// <summary>
    /// The DynamicDependency keeps every field and property of this type from being trimmed away,
    /// since structured printing in ToString reads them through reflection.
    /// </summary>
    [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CoreState))]
    public CoreState(CoreMode mode, Microsoft.FSharp.Core.FSharpOption<CorePaths> paths, Microsoft.FSharp.Core.FSharpOption<EltaRio.Basic.CoreConfig> coreConfig, Microsoft.FSharp.Core.FSharpOption<CoreClient.CoreMsg.AuthLibConfiguration> authLibConfig)
    {
        // The four assignments are the only writes, and the fields are readonly, so a changed
        // state means building a new instance.
        this.mode = mode;
        this.paths = paths;
        this.coreConfig = coreConfig;
        this.authLibConfig = authLibConfig;
    }

    public override string ToString()
    {
        // Formats the whole record with F#'s %+A structured format, which lists each field by name
        // and includes nested option and record contents.
        return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<Microsoft.FSharp.Core.FSharpFunc<CoreState, string>>(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<CoreState, System.String>, Microsoft.FSharp.Core.Unit, System.String, System.String, CoreState>("%+A")).Invoke(this);
    }

    /// <summary>
    /// Orders lexicographically, so each later field is consulted only when all earlier ones tie.
    /// For example, if the modes differ, their sign is returned and paths are never compared. Under
    /// F# generic comparison, a None option sorts before any Some.
    /// </summary>
    public int CompareTo(CoreState obj)
    {
        if (this is not null)
        {
            if (obj is not null)
            {
                int num;
                // The mode compares through its own structural CompareTo with the generic
                // comparer, so mode ordering is defined by the CoreMode type.
                num = this.mode.CompareTo((object)obj.mode, Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer);
                if (num < 0)
                {
                    return num;
                }
                else if (num > 0)
                {
                    return num;
                }
                else
                {
                    int num1;
                    // GenericComparisonWithComparerIntrinsic compares the two options structurally
                    // and recurses into the CorePaths values when both are Some.
                    num1 = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<CorePaths>>(Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer, this.paths, obj.paths);
                    if (num1 < 0)
                    {
                        return num1;
                    }
                    else if (num1 > 0)
                    {
                        return num1;
                    }
                    else
                    {
                        int num2;
                        num2 = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<EltaRio.Basic.CoreConfig>>(Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer, this.coreConfig, obj.coreConfig);
                        if (num2 < 0)
                        {
                            return num2;
                        }
                        else if (num2 > 0)
                        {
                            return num2;
                        }
                        else
                        {
                            // The last field's result is returned as is, so a tie here means all
                            // four fields tie and the result is 0.
                            return Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<CoreClient.CoreMsg.AuthLibConfiguration>>(Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer, this.authLibConfig, obj.authLibConfig);
                        }
                    }
                }
            }
            else
            {
                // A non-null instance sorts after a null argument.
                return 1;
            }
        }
        else
        {
            if (obj is not null)
            {
                return -1;
            }
            else
            {
                return 0;
            }
        }
    }

    public int CompareTo(object obj)
    {
        // The cast throws InvalidCastException for an argument that is not a CoreState. A null
        // argument passes through the cast and yields 1 from the typed overload.
        return this.CompareTo((CoreState)obj);
    }
    public int CompareTo(object obj, System.Collections.IComparer comp)
    {
        // Same lexicographic order as the typed CompareTo, but with the caller's comparer used for
        // every field. This lets structural comparison from an outer collection or tuple carry its
        // comparer down.
        CoreState objTmp = (CoreState)obj;
        if (this is not null)
        {
            if ((CoreState)obj is not null)
            {
                int num;
                num = this.mode.CompareTo((object)objTmp.mode, comp);
                if (num < 0)
                {
                    return num;
                }
                else if (num > 0)
                {
                    return num;
                }
                else
                {
                    int num1;
                    num1 = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<CorePaths>>(comp, this.paths, objTmp.paths);
                    if (num1 < 0)
                    {
                        return num1;
                    }
                    else if (num1 > 0)
                    {
                        return num1;
                    }
                    else
                    {
                        int num2;
                        num2 = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<EltaRio.Basic.CoreConfig>>(comp, this.coreConfig, objTmp.coreConfig);
                        if (num2 < 0)
                        {
                            return num2;
                        }
                        else if (num2 > 0)
                        {
                            return num2;
                        }
                        else
                        {
                            return Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<CoreClient.CoreMsg.AuthLibConfiguration>>(comp, this.authLibConfig, objTmp.authLibConfig);
                        }
                    }
                }
            }
            else
            {
                return 1;
            }
        }
        else
        {
            if ((CoreState)obj is not null)
            {
                return -1;
            }
            else
            {
                return 0;
            }
        }
    }

    /// <summary>
    /// Mixes the four field hashes in the reverse of declaration order: authLibConfig first, mode
    /// last. Each step computes C + (fieldHash + (num &lt;&lt; 6) + (num &gt;&gt; 2)), where C is
    /// the constant shown. Starting from num = 0, the first step gives C + hash(authLibConfig).
    /// </summary>
    public int GetHashCode(System.Collections.IEqualityComparer comp)
    {
        if (this is not null)
        {
            int num = default;
            // The shifts feed the running value back into each step, so swapping two field values
            // generally changes the hash.
            num = -1640531527 + (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<CoreClient.CoreMsg.AuthLibConfiguration>>(comp, this.authLibConfig) + (((num) <<6)+((num)>> 2)));
            num = -1640531527 + (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<EltaRio.Basic.CoreConfig>>(comp, this.coreConfig) + (((num) <<6)+((num)>> 2)));
            num = -1640531527 + (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<CorePaths>>(comp, this.paths) + (((num) <<6)+((num)>> 2)));
            // The mode hash goes in last, using the supplied comparer just like the option fields.
            num = -1640531527 + (this.mode.GetHashCode(comp) + (((num) <<6)+((num)>> 2)));
            return num;
        }
        else
        {
            return 0;
        }
    }
    /// <summary>
    /// Delegates to the comparer overload with F#'s generic equality comparer, so both hashing
    /// paths use the same mixing.
    /// </summary>
    public sealed override int GetHashCode()
    {
        return this.GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer)
        ;
    }
    /// <summary>
    /// Short-circuits on the first unequal field, in the order mode, paths, coreConfig,
    /// authLibConfig, and passes the caller's comparer to each field.
    /// </summary>
    public bool Equals(CoreState obj, System.Collections.IEqualityComparer comp)
    {
        if (this is not null)
        {
            if (obj is not null)
            {
                {
                    CoreMode objTmp = this.mode;
                    CoreMode objTmp_1 = obj.mode;
                    if (objTmp.Equals(objTmp_1, comp))
                    {
                        // Two None options are equal, a None and a Some are not, and two Some
                        // values are compared by their contents.
                        if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<CorePaths>>(comp, this.paths, obj.paths))
                        {
                            if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<EltaRio.Basic.CoreConfig>>(comp, this.coreConfig, obj.coreConfig))
                            {
                                return Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<CoreClient.CoreMsg.AuthLibConfiguration>>(comp, this.authLibConfig, obj.authLibConfig);
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            else
            {
                return false;
            }
        }
        else
        {
            if ((CoreState)obj is not null)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
    }
    public bool Equals(object obj, System.Collections.IEqualityComparer comp)
    {
        // Uses as, not a cast, so a null argument or any other type gives false instead of
        // throwing.
        CoreState objTmp = obj as CoreState;
        if (objTmp is not null)
        {
            return this.Equals(objTmp, comp);
        }
        else
        {
            return false;
        }
    }
    /// <summary>
    /// Same field order and short-circuiting as the comparer overload. Here the fields use F#'s ER
    /// (equivalence-relation) equality intrinsics instead of a passed comparer.
    /// </summary>
    public bool Equals(CoreState obj)
    {
        if (this is not null)
        {
            if (obj is not null)
            {
                {
                    CoreMode objTmp = this.mode;
                    if (objTmp.Equals(obj.mode))
                    {
                        // GenericEqualityERIntrinsic compares the options structurally, recursing
                        // into CorePaths when both are Some.
                        if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Microsoft.FSharp.Core.FSharpOption<CorePaths>>(this.paths, obj.paths))
                        {
                            if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Microsoft.FSharp.Core.FSharpOption<EltaRio.Basic.CoreConfig>>(this.coreConfig, obj.coreConfig))
                            {
                                return Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Microsoft.FSharp.Core.FSharpOption<CoreClient.CoreMsg.AuthLibConfiguration>>(this.authLibConfig, obj.authLibConfig);
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            else
            {
                return false;
            }
        }
        else
        {
            if (obj is not null)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
    }
    public sealed override bool Equals(object obj)
    {
        // A non-CoreState or null argument returns false, so this override never throws on a wrong
        // type.
        CoreState objTmp = obj as CoreState;
        if (objTmp is not null)
        {
            return this.Equals(objTmp);
        }
        else
        {
            return false;
        }
    }
}
