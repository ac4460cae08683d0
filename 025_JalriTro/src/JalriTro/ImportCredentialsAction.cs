/*
 * Defines a closed set of cases as a tagged union: the base class stores an integer tag, each case
 * that carries data gets a nested subclass, and the three cases without data share one cached
 * base-class instance each. Callers create values through the New… factories or the static
 * properties. Consumers test Tag or an Is… property before casting to the subclass and reading
 * Item. Equality and hashing compare the tag first and then the payload of that case, so each
 * constructor must stamp the tag that matches its own subclass. Nested view classes give the
 * debugger a flat look at each payload.
 */
namespace JalriTro;
/// <summary>
/// SerializableAttribute is not inherited, so the payload subclasses below carry their own copy of
/// it.
/// </summary>
[System.Serializable]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet=System.Runtime.InteropServices.CharSet.Auto)]
[System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
[Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
public class ImportCredentialsAction : System.IEquatable<ImportCredentialsAction>, System.Collections.IStructuralEquatable
{
    /// <summary>
    /// Case number from the tags class, fixed at construction. Every Is… property, Equals and
    /// GetHashCode branch reads it, and the casts in Equals depend on it matching the runtime
    /// subclass.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal readonly int _tag;
    /// <summary>
    /// Shared ClearError value. The case carries no data, so one object serves every use, and two
    /// ClearError values are equal both by reference and by Equals.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly ImportCredentialsAction _unique_ClearError = new ImportCredentialsAction(ImportCredentialsAction.tags.ClearError);
    /// <summary>
    /// Shared StartImportV3 value, built once with tag 5 and returned by the StartImportV3 property
    /// on every call.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly ImportCredentialsAction _unique_StartImportV3 = new ImportCredentialsAction(ImportCredentialsAction.tags.StartImportV3);
    /// <summary>
    /// Shared CancelImportV3 value with tag 8. Like the other two singletons it is a plain
    /// base-class instance, not a subclass.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly ImportCredentialsAction _unique_CancelImportV3 = new ImportCredentialsAction(ImportCredentialsAction.tags.CancelImportV3);

    /// <summary>
    /// DynamicDependency tells the trimmer to keep this type's fields, properties and nested types
    /// whenever this constructor is kept. F#'s reflection-based %A printing in ToString and the
    /// debugger display can then still find the case subclasses and their payloads. The constructor
    /// is internal, so outside code cannot pair a tag with an object of the wrong type.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicNestedTypes | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicNestedTypes | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ImportCredentialsAction))]
    [System.Diagnostics.DebuggerNonUserCode]
    internal ImportCredentialsAction(int _tag)
    {this._tag = _tag;}

    /// <summary>
    /// Case 0 factory. It wraps the mode in a SetMode subclass whose constructor stamps tag 0, and
    /// the CompilationMapping index 0 matches tags.SetMode.
    /// </summary>
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
    [System.Diagnostics.DebuggerNonUserCode]
    public static ImportCredentialsAction NewSetMode(ImportCredentialsMode item)
    {return new ImportCredentialsAction.SetMode(item);}

    /// <summary>
    /// Works by comparing the tag, not by a type test. This is correct only because the SetMode
    /// constructor always passes tags.SetMode.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public bool IsSetMode
    {
        [System.Diagnostics.DebuggerNonUserCode]
        get{return this.Tag == ImportCredentialsAction.tags.SetMode;}
    }

    /// <summary>
    /// Case 1 nests an ImportCodeAction, so a whole family of code actions travels as one case and
    /// is unwrapped again through Code.Item.
    /// </summary>
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 1)]
    [System.Diagnostics.DebuggerNonUserCode]
    public static ImportCredentialsAction NewCode(ImportCodeAction item)
    {return new ImportCredentialsAction.Code(item);}

    /// <summary>
    /// True exactly when Tag is 1. After this check, casting to ImportCredentialsAction.Code
    /// succeeds.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public bool IsCode
    {
        [System.Diagnostics.DebuggerNonUserCode]
        get{return this.Tag == ImportCredentialsAction.tags.Code;}
    }

    /// <summary>
    /// Case 2 carries an F# Result. Ok holds a triple: a BindCredentialType, an optional
    /// CredentialV0 and an optional string. Error holds an optional string paired with a string.
    /// Readers must match on the Result before using either tuple.
    /// </summary>
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 2)]
    [System.Diagnostics.DebuggerNonUserCode]
    public static ImportCredentialsAction NewImportCredentialsResponse(Microsoft.FSharp.Core.FSharpResult<System.Tuple<EltaRio.BindCredentialType, Microsoft.FSharp.Core.FSharpOption<QuavaLin.CredentialV0>, Microsoft.FSharp.Core.FSharpOption<string>>, System.Tuple<Microsoft.FSharp.Core.FSharpOption<string>, string>> item)
    {return new ImportCredentialsAction.ImportCredentialsResponse(item);}

    /// <summary>
    /// True exactly when Tag is 2.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public bool IsImportCredentialsResponse
    {
        [System.Diagnostics.DebuggerNonUserCode]
        get{return this.Tag == ImportCredentialsAction.tags.ImportCredentialsResponse;}
    }

    /// <summary>
    /// Returns the cached instance instead of allocating. Case index 3 is placed on the getter
    /// because the case has no fields to map.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static ImportCredentialsAction ClearError
    {
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 3)]
        [System.Diagnostics.DebuggerNonUserCode]
        get{return ImportCredentialsAction._unique_ClearError;}
    }

    /// <summary>
    /// True exactly when Tag is 3. A reference check against ClearError would give the same answer,
    /// since only the one singleton is ever created with that tag.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public bool IsClearError
    {
        [System.Diagnostics.DebuggerNonUserCode]
        get{return this.Tag == ImportCredentialsAction.tags.ClearError;}
    }

    /// <summary>
    /// Case 4 carries one string. Null is not rejected: a null payload hashes as 0 and equals only
    /// another null QRCode.
    /// </summary>
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 4)]
    [System.Diagnostics.DebuggerNonUserCode]
    public static ImportCredentialsAction NewQRCode(string item)
    {return new ImportCredentialsAction.QRCode(item);}

    /// <summary>
    /// ImportProgressView asks whether to fetch the display info of the app an import is for.
    /// Nothing in the tree supplies that info (NetMap.getAppDisplayInfo), so no reducer branch takes it.
    /// </summary>
    public static ImportCredentialsAction NewFetchAppDisplayInfo(bool item)
    {return new ImportCredentialsAction.FetchAppDisplayInfo(item);}

    /// <summary>
    /// True exactly when Tag is 4.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public bool IsQRCode
    {
        [System.Diagnostics.DebuggerNonUserCode]
        get{return this.Tag == ImportCredentialsAction.tags.QRCode;}
    }

    /// <summary>
    /// Payload-free case 5. The getter always returns the same object, so storing it or comparing
    /// it costs no allocation.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static ImportCredentialsAction StartImportV3
    {
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 5)]
        [System.Diagnostics.DebuggerNonUserCode]
        get{return ImportCredentialsAction._unique_StartImportV3;}
    }

    /// <summary>
    /// True exactly when Tag is 5.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public bool IsStartImportV3
    {
        [System.Diagnostics.DebuggerNonUserCode]
        get{return this.Tag == ImportCredentialsAction.tags.StartImportV3;}
    }

    /// <summary>
    /// Case 6 takes four values in a fixed order: two strings, an int and a
    /// CoreClient.HostMsg.EnumState. Item1 to Item4, Equals and GetHashCode all read them by that
    /// position.
    /// </summary>
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 6)]
    [System.Diagnostics.DebuggerNonUserCode]
    public static ImportCredentialsAction NewImportV3Status(string item1, string item2, int item3, CoreClient.HostMsg.EnumState item4)
    {return new ImportCredentialsAction.ImportV3Status(item1, item2, item3, item4);}

    /// <summary>
    /// True exactly when Tag is 6.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public bool IsImportV3Status
    {
        [System.Diagnostics.DebuggerNonUserCode]
        get{return this.Tag == ImportCredentialsAction.tags.ImportV3Status;}
    }

    /// <summary>
    /// Case 7 carries a Result. Ok holds a CredentialV1 with an optional string, and Error holds a
    /// single string.
    /// </summary>
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 7)]
    [System.Diagnostics.DebuggerNonUserCode]
    public static ImportCredentialsAction NewImportV3Response(Microsoft.FSharp.Core.FSharpResult<System.Tuple<QuavaLin.CredentialV1, Microsoft.FSharp.Core.FSharpOption<string>>, string> item)
    {return new ImportCredentialsAction.ImportV3Response(item);}

    /// <summary>
    /// True exactly when Tag is 7.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public bool IsImportV3Response
    {
        [System.Diagnostics.DebuggerNonUserCode]
        get{return this.Tag == ImportCredentialsAction.tags.ImportV3Response;}
    }

    /// <summary>
    /// Payload-free case 8, returned as the shared _unique_CancelImportV3 instance.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static ImportCredentialsAction CancelImportV3
    {
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 8)]
        [System.Diagnostics.DebuggerNonUserCode]
        get{return ImportCredentialsAction._unique_CancelImportV3;}
    }

    /// <summary>
    /// True exactly when Tag is 8.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public bool IsCancelImportV3
    {
        [System.Diagnostics.DebuggerNonUserCode]
        get{return this.Tag == ImportCredentialsAction.tags.CancelImportV3;}
    }

    /// <summary>
    /// Exposes _tag for switching. Compare it with the tags constants, for example Tag ==
    /// tags.QRCode (4), before casting to the matching subclass.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public int Tag
    {
        [System.Diagnostics.DebuggerNonUserCode]
        get{return this._tag;}
    }

    /// <summary>
    /// Backs the DebuggerDisplay attribute on the class and its subclasses. It uses F#'s structured
    /// printer with the format %+0.8A instead of the %+A used by ToString.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    [System.Diagnostics.DebuggerNonUserCode]
    internal object __DebugDisplay()
    {return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<JalriTro.ImportCredentialsAction,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String,JalriTro.ImportCredentialsAction>("%+0.8A")).Invoke(this);}

    /// <summary>
    /// Builds text through F#'s %A structured formatter. The formatter inspects the union by
    /// reflection, so the output shows the case name and payload values.
    /// </summary>
    public override string ToString()
    {return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<JalriTro.ImportCredentialsAction,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String,JalriTro.ImportCredentialsAction>("%+A")).Invoke(this);}

    /// <summary>
    /// Hashes by case. The hash starts from the tag, and each payload field is mixed in as hash =
    /// -1640531527 + (field + ((hash &lt;&lt; 6) + (hash &gt;&gt; 2))). Structured payloads are
    /// hashed through comp. Strings use their own GetHashCode, and null counts as 0.
    /// </summary>
    public int GetHashCode(System.Collections.IEqualityComparer comp)
    {
        if (this == null)
            return 0;
        int hash;
        // The tag selects the branch. Each branch casts this to the subclass that owns that tag.
        switch (this.Tag)
        {
            case ImportCredentialsAction.tags.SetMode:
                // Tag 0 makes both shift terms 0.
                hash = ImportCredentialsAction.tags.SetMode;
                // The result is just -1640531527 plus the hash of the mode.
                return -1640531527 + (((ImportCredentialsAction.SetMode)this).item.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
            case ImportCredentialsAction.tags.Code:
                // For tag 1, (1 << 6) + (1 >> 2) = 64 + 0 = 64.
                hash = ImportCredentialsAction.tags.Code;
                // The result is -1640531527 + item hash + 64. The tag offset separates a Code from
                // a SetMode whose item hashes the same.
                return -1640531527 + (((ImportCredentialsAction.Code)this).item.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
            case ImportCredentialsAction.tags.ImportCredentialsResponse:
                // For tag 2 the offset is (2 << 6) + (2 >> 2) = 128 + 0 = 128.
                hash = ImportCredentialsAction.tags.ImportCredentialsResponse;
                // The Result payload is hashed through comp, so the payload is hashed structurally
                // under the caller's comparer.
                return -1640531527 + (((ImportCredentialsAction.ImportCredentialsResponse)this).item.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
            case ImportCredentialsAction.tags.QRCode:
            {
                // The string is read once. The null test below keeps a null payload from raising
                // an exception.
                string code = ((ImportCredentialsAction.QRCode)this).item;
                // For tag 4 the offset is (4 << 6) + (4 >> 2) = 256 + 1 = 257.
                hash = ImportCredentialsAction.tags.QRCode;
                // Example: QRCode(null) hashes to -1640531527 + 0 + 257 = -1640531270.
                return -1640531527 + ((code == null ? 0 : code.GetHashCode()) + ((hash << 6) + (hash >> 2)));
            }
            case ImportCredentialsAction.tags.ImportV3Status:
            {
                // Casts once and reuses the result for the four fields.
                ImportCredentialsAction.ImportV3Status status = (ImportCredentialsAction.ImportV3Status)this;
                // Folding starts from tag 6, so the first offset is (6 << 6) + (6 >> 2) = 384 + 1
                // = 385.
                hash = ImportCredentialsAction.tags.ImportV3Status;
                // item4 goes in first, so the fields are mixed in reverse order, from item4 down
                // to item1.
                hash = -1640531527 + (status.item4.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
                // The int is added as is, with no hash call. Its value feeds the shift terms of
                // the next step.
                hash = -1640531527 + (status.item3 + ((hash << 6) + (hash >> 2)));
                // A null item2 contributes 0.
                hash = -1640531527 + ((status.item2 == null ? 0 : status.item2.GetHashCode()) + ((hash << 6) + (hash >> 2)));
                // item1 is added last, so it is the only field not shifted again by a later step.
                hash = -1640531527 + ((status.item1 == null ? 0 : status.item1.GetHashCode()) + ((hash << 6) + (hash >> 2)));
                return hash;
            }
            case ImportCredentialsAction.tags.ImportV3Response:
                // For tag 7 the offset is (7 << 6) + (7 >> 2) = 448 + 1 = 449.
                hash = ImportCredentialsAction.tags.ImportV3Response;
                // Hashed through comp, like the other Result payload.
                return -1640531527 + (((ImportCredentialsAction.ImportV3Response)this).item.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
            // Reached by any tag without a branch above, such as the payload-free cases.
            default:
                // Returns the bare tag, for example 3 for ClearError and 8 for CancelImportV3. All
                // instances of such a case therefore share one hash.
                return this._tag;
        }
    }

    /// <summary>
    /// Sealed override that delegates to the comparer overload with F#'s generic equality comparer.
    /// Hashes then agree with the typed Equals overload, and subclasses cannot change this.
    /// </summary>
    public sealed override int GetHashCode()
    {return this.GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);}

    /// <summary>
    /// Structural comparison under a comparer supplied by the caller. It returns false for a null
    /// obj or for a different tag. Otherwise it compares only the payload of the shared case, and
    /// the casts on both sides hold because equal tags mean equal subclasses.
    /// </summary>
    public bool Equals(ImportCredentialsAction obj, System.Collections.IEqualityComparer comp)
    {
        // The chain tests tags in tags order. For ImportV3Status the four fields are compared left
        // to right, and && stops at the first mismatch. Strings use the static String.Equals,
        // which compares ordinally and treats two nulls as equal. Payload-free cases yield true
        // once the tags match.
        return this == null ? obj == null : obj != null && this._tag == obj._tag &&
        /*union case*/(this.Tag == ImportCredentialsAction.tags.SetMode ?
        /*value*/(((ImportCredentialsAction.SetMode)this).item.Equals(((ImportCredentialsAction.SetMode)obj).item, comp))
        :this.Tag == ImportCredentialsAction.tags.Code ?
        /*value*/(((ImportCredentialsAction.Code)this).item.Equals(((ImportCredentialsAction.Code)obj).item, comp))
        :this.Tag == ImportCredentialsAction.tags.ImportCredentialsResponse ?
        /*value*/(((ImportCredentialsAction.ImportCredentialsResponse)this).item.Equals((object)((ImportCredentialsAction.ImportCredentialsResponse)obj).item, comp))
        :this.Tag == ImportCredentialsAction.tags.ClearError ?
        /*no data*/true
        :this.Tag == ImportCredentialsAction.tags.QRCode ?
        /*value*/(System.String.Equals(((ImportCredentialsAction.QRCode)this).item, ((ImportCredentialsAction.QRCode)obj).item))
        :this.Tag == ImportCredentialsAction.tags.StartImportV3 ?
        /*no data*/true
        :this.Tag == ImportCredentialsAction.tags.ImportV3Status ?
        /*record*/(System.String.Equals(((ImportCredentialsAction.ImportV3Status)this).item1, ((ImportCredentialsAction.ImportV3Status)obj).item1) &&
                   System.String.Equals(((ImportCredentialsAction.ImportV3Status)this).item2, ((ImportCredentialsAction.ImportV3Status)obj).item2) &&
                   ((ImportCredentialsAction.ImportV3Status)this).item3 == ((ImportCredentialsAction.ImportV3Status)obj).item3 &&
                   ((ImportCredentialsAction.ImportV3Status)this).item4.Equals((object)((ImportCredentialsAction.ImportV3Status)obj).item4, comp))
        :this.Tag == ImportCredentialsAction.tags.ImportV3Response ?
        /*value*/(((ImportCredentialsAction.ImportV3Response)this).item.Equals((object)((ImportCredentialsAction.ImportV3Response)obj).item, comp))
        :this.Tag == ImportCredentialsAction.tags.CancelImportV3 ?
        /*no data*/true
        :true);
    }

    /// <summary>
    /// Entry point for IStructuralEquatable. Anything that is not an ImportCredentialsAction,
    /// including null, fails the pattern and returns false before the typed overload runs.
    /// </summary>
    public bool Equals(object obj, System.Collections.IEqualityComparer comp)
    {return obj is ImportCredentialsAction _ImportCredentialsAction? this.Equals(_ImportCredentialsAction, comp) : false;}

    /// <summary>
    /// Same shape as the comparer overload, but the payloads use their own Equals. The two Result
    /// payloads go through F#'s GenericEqualityERIntrinsic, so IEquatable callers get structural
    /// equality without passing a comparer.
    /// </summary>
    public bool Equals(ImportCredentialsAction obj)
    {
        // The case order and the ordinal string comparison match the comparer overload. Keep both
        // chains in step when adding a case.
        return this == null ? obj == null : obj != null && this._tag == obj._tag &&
        /*union case*/(this.Tag == ImportCredentialsAction.tags.SetMode ?
        /*value*/(((ImportCredentialsAction.SetMode)this).item.Equals(((ImportCredentialsAction.SetMode)obj).item))
        :this.Tag == ImportCredentialsAction.tags.Code ?
        /*value*/(((ImportCredentialsAction.Code)this).item.Equals(((ImportCredentialsAction.Code)obj).item))
        :this.Tag == ImportCredentialsAction.tags.ImportCredentialsResponse ?
        /*value*/(Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Microsoft.FSharp.Core.FSharpResult<System.Tuple<EltaRio.BindCredentialType,Microsoft.FSharp.Core.FSharpOption<QuavaLin.CredentialV0>,Microsoft.FSharp.Core.FSharpOption<System.String>>,System.Tuple<Microsoft.FSharp.Core.FSharpOption<System.String>,System.String>>>(((ImportCredentialsAction.ImportCredentialsResponse)this).item, ((ImportCredentialsAction.ImportCredentialsResponse)obj).item))
        :this.Tag == ImportCredentialsAction.tags.ClearError ?
        /*no data*/true
        :this.Tag == ImportCredentialsAction.tags.QRCode ?
        /*value*/(System.String.Equals(((ImportCredentialsAction.QRCode)this).item, ((ImportCredentialsAction.QRCode)obj).item))
        :this.Tag == ImportCredentialsAction.tags.StartImportV3 ?
        /*no data*/true
        :this.Tag == ImportCredentialsAction.tags.ImportV3Status ?
        /*record*/(System.String.Equals(((ImportCredentialsAction.ImportV3Status)this).item1, ((ImportCredentialsAction.ImportV3Status)obj).item1) &&
                   System.String.Equals(((ImportCredentialsAction.ImportV3Status)this).item2, ((ImportCredentialsAction.ImportV3Status)obj).item2) &&
                   ((ImportCredentialsAction.ImportV3Status)this).item3 == ((ImportCredentialsAction.ImportV3Status)obj).item3 &&
                   ((ImportCredentialsAction.ImportV3Status)this).item4.Equals(((ImportCredentialsAction.ImportV3Status)obj).item4))
        :this.Tag == ImportCredentialsAction.tags.ImportV3Response ?
        /*value*/(Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Microsoft.FSharp.Core.FSharpResult<System.Tuple<QuavaLin.CredentialV1,Microsoft.FSharp.Core.FSharpOption<System.String>>,System.String>>(((ImportCredentialsAction.ImportV3Response)this).item, ((ImportCredentialsAction.ImportV3Response)obj).item))
        :this.Tag == ImportCredentialsAction.tags.CancelImportV3 ?
        /*no data*/true
        :true);
    }

    /// <summary>
    /// Sealed override used by object.Equals and collections. It routes to the typed overload, so
    /// those callers see the same case table as IEquatable callers.
    /// </summary>
    public sealed override bool Equals(object obj)
    {return obj is ImportCredentialsAction _ImportCredentialsAction? this.Equals(_ImportCredentialsAction) : false;}

    /// <summary>
    /// Subclass for case 0. Its only state is the mode given to NewSetMode.
    /// </summary>
    [System.Serializable]
    [System.Runtime.CompilerServices.SpecialName]
    [System.Diagnostics.DebuggerTypeProxy(typeof(ImportCredentialsAction.SetModeView))]
    [System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
    public class SetMode : ImportCredentialsAction
    {
        /// <summary>
        /// Hidden from the debugger's field list. The proxy's Item shows it instead, and readonly
        /// prevents reassignment after construction.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly ImportCredentialsMode item;
        /// <summary>
        /// Passes tags.SetMode to the base constructor, so Tag, IsSetMode and the casts in Equals
        /// agree with this runtime type.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ImportCredentialsAction))]
        [System.Diagnostics.DebuggerNonUserCode]
        internal SetMode(ImportCredentialsMode item) : base(ImportCredentialsAction.tags.SetMode)
        {this.item = item;}

        /// <summary>
        /// CompilationMapping (Field, 0, 0) marks this property as field 0 of case 0 for F#
        /// reflection and printing.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 0, 0)]
        [System.Diagnostics.DebuggerNonUserCode]
        public ImportCredentialsMode Item
        {[System.Diagnostics.DebuggerNonUserCode]get{return this.item;}}
    }

    /// <summary>
    /// Case numbers shared by the factories, constructors, Is… properties, Equals and GetHashCode.
    /// They also enter the hash arithmetic, so renumbering a case changes every hash of that case.
    /// </summary>
    public static class tags
    {
        /// <summary>
        /// Each number must match the case index in that case's CompilationMapping attribute, for
        /// example 0 here and UnionCase 0 on NewSetMode.
        /// </summary>
        public const int SetMode = 0;
        public const int Code = 1;
        public const int ImportCredentialsResponse = 2;
        /// <summary>
        /// Cases 3, 5 and 8 carry no data and are served by the singleton fields rather than by
        /// subclasses.
        /// </summary>
        public const int ClearError = 3;
        public const int QRCode = 4;
        public const int StartImportV3 = 5;
        public const int ImportV3Status = 6;
        public const int ImportV3Response = 7;
        public const int CancelImportV3 = 8;
        /// <summary>
        /// Tag values run from 0 through 9.
        /// </summary>
        public const int FetchAppDisplayInfo = 9;
    }

    /// <summary>
    /// Subclass for case 1, wrapping one ImportCodeAction.
    /// </summary>
    [System.Serializable]
    [System.Runtime.CompilerServices.SpecialName]
    [System.Diagnostics.DebuggerTypeProxy(typeof(ImportCredentialsAction.CodeView))]
    [System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
    public class Code : ImportCredentialsAction
    {
        /// <summary>
        /// The nested action. Code.Item and CodeView.Item both read it.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly ImportCodeAction item;
        /// <summary>
        /// Stamps tags.Code (1) on the base class.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ImportCredentialsAction))]
        [System.Diagnostics.DebuggerNonUserCode]
        internal Code(ImportCodeAction item) : base(ImportCredentialsAction.tags.Code)
        {this.item = item;}

        /// <summary>
        /// (Field, 1, 0): field 0 of case 1.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 1, 0)]
        [System.Diagnostics.DebuggerNonUserCode]
        public ImportCodeAction Item
        {[System.Diagnostics.DebuggerNonUserCode]get{return this.item;}}
    }

    /// <summary>
    /// Subclass for case 2, holding the Result described at NewImportCredentialsResponse.
    /// </summary>
    [System.Serializable]
    [System.Runtime.CompilerServices.SpecialName]
    [System.Diagnostics.DebuggerTypeProxy(typeof(ImportCredentialsAction.ImportCredentialsResponseView))]
    [System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
    public class ImportCredentialsResponse : ImportCredentialsAction
    {
        /// <summary>
        /// The Ok and Error shapes share this one field. Read it through Item and match on the
        /// Result to learn which one it holds.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly Microsoft.FSharp.Core.FSharpResult<System.Tuple<EltaRio.BindCredentialType, Microsoft.FSharp.Core.FSharpOption<QuavaLin.CredentialV0>, Microsoft.FSharp.Core.FSharpOption<string>>, System.Tuple<Microsoft.FSharp.Core.FSharpOption<string>, string>> item;
        /// <summary>
        /// Stamps tags.ImportCredentialsResponse (2).
        /// </summary>
        [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ImportCredentialsAction))]
        [System.Diagnostics.DebuggerNonUserCode]
        internal ImportCredentialsResponse(Microsoft.FSharp.Core.FSharpResult<System.Tuple<EltaRio.BindCredentialType, Microsoft.FSharp.Core.FSharpOption<QuavaLin.CredentialV0>, Microsoft.FSharp.Core.FSharpOption<string>>, System.Tuple<Microsoft.FSharp.Core.FSharpOption<string>, string>> item) : base(ImportCredentialsAction.tags.ImportCredentialsResponse)
        {this.item = item;}

        /// <summary>
        /// (Field, 2, 0): field 0 of case 2.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 2, 0)]
        [System.Diagnostics.DebuggerNonUserCode]
        public Microsoft.FSharp.Core.FSharpResult<System.Tuple<EltaRio.BindCredentialType, Microsoft.FSharp.Core.FSharpOption<QuavaLin.CredentialV0>, Microsoft.FSharp.Core.FSharpOption<string>>, System.Tuple<Microsoft.FSharp.Core.FSharpOption<string>, string>> Item
        {[System.Diagnostics.DebuggerNonUserCode]get{return this.item;}}
    }

    /// <summary>
    /// Subclass for case 4, holding one string.
    /// </summary>
    [System.Serializable]
    [System.Runtime.CompilerServices.SpecialName]
    [System.Diagnostics.DebuggerTypeProxy(typeof(ImportCredentialsAction.QRCodeView))]
    [System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
    public class QRCode : ImportCredentialsAction
    {
        /// <summary>
        /// May be null. GetHashCode and both Equals overloads handle a null value without throwing.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly string item;
        /// <summary>
        /// Stamps tags.QRCode (4).
        /// </summary>
        [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ImportCredentialsAction))]
        [System.Diagnostics.DebuggerNonUserCode]
        internal QRCode(string item) : base(ImportCredentialsAction.tags.QRCode)
        {this.item = item;}

        /// <summary>
        /// (Field, 4, 0): field 0 of case 4.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 4, 0)]
        [System.Diagnostics.DebuggerNonUserCode]
        public string Item
        {[System.Diagnostics.DebuggerNonUserCode]get{return this.item;}}
    }

    /// <summary>
    /// Subclass for tag 9, created through NewFetchAppDisplayInfo and holding one bool.
    /// </summary>
    public class FetchAppDisplayInfo : ImportCredentialsAction
    {
        /// <summary>
        /// The flag given to the factory, exposed through Item.
        /// </summary>
        internal readonly bool item;
        /// <summary>
        /// Stamps tags.FetchAppDisplayInfo (9) on the base class.
        /// </summary>
        internal FetchAppDisplayInfo(bool item) : base(ImportCredentialsAction.tags.FetchAppDisplayInfo)
        {this.item = item;}
        public bool Item
        {get{return this.item;}}
    }

    /// <summary>
    /// Subclass for case 6, holding the four positional values from NewImportV3Status.
    /// </summary>
    [System.Serializable]
    [System.Runtime.CompilerServices.SpecialName]
    [System.Diagnostics.DebuggerTypeProxy(typeof(ImportCredentialsAction.ImportV3StatusView))]
    [System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
    public class ImportV3Status : ImportCredentialsAction
    {
        /// <summary>
        /// First string. Equals compares it first and ordinally, and GetHashCode mixes it in last.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly string item1;
        /// <summary>
        /// Second string. A null value hashes as 0.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly string item2;
        /// <summary>
        /// Plain int. It is compared with == and added to the hash without a hash call.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly int item3;
        /// <summary>
        /// Compared through Equals and hashed through comp in the comparer-based members.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly CoreClient.HostMsg.EnumState item4;
        /// <summary>
        /// Stamps tags.ImportV3Status (6) and stores the arguments in parameter order.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ImportCredentialsAction))]
        [System.Diagnostics.DebuggerNonUserCode]
        internal ImportV3Status(string item1, string item2, int item3, CoreClient.HostMsg.EnumState item4) : base(ImportCredentialsAction.tags.ImportV3Status)
        {
            this.item1 = item1;
            this.item2 = item2;
            this.item3 = item3;
            this.item4 = item4;
        }

        /// <summary>
        /// (Field, 6, 0): field 0 of case 6.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 6, 0)]
        [System.Diagnostics.DebuggerNonUserCode]
        public string Item1
        {[System.Diagnostics.DebuggerNonUserCode]get{return this.item1;}}

        /// <summary>
        /// (Field, 6, 1): the second field.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 6, 1)]
        [System.Diagnostics.DebuggerNonUserCode]
        public string Item2
        {[System.Diagnostics.DebuggerNonUserCode]get{return this.item2;}}

        /// <summary>
        /// (Field, 6, 2): the int field.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 6, 2)]
        [System.Diagnostics.DebuggerNonUserCode]
        public int Item3
        {[System.Diagnostics.DebuggerNonUserCode]get{return this.item3;}}

        /// <summary>
        /// (Field, 6, 3): the last field.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 6, 3)]
        [System.Diagnostics.DebuggerNonUserCode]
        public CoreClient.HostMsg.EnumState Item4
        {[System.Diagnostics.DebuggerNonUserCode]get{return this.item4;}}
    }

    /// <summary>
    /// Subclass for case 7, holding the Result described at NewImportV3Response.
    /// </summary>
    [System.Serializable]
    [System.Runtime.CompilerServices.SpecialName]
    [System.Diagnostics.DebuggerTypeProxy(typeof(ImportCredentialsAction.ImportV3ResponseView))]
    [System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
    public class ImportV3Response : ImportCredentialsAction
    {
        /// <summary>
        /// Ok carries a CredentialV1 with an optional string, and Error a single string. Match on
        /// the Result before reading either.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly Microsoft.FSharp.Core.FSharpResult<System.Tuple<QuavaLin.CredentialV1, Microsoft.FSharp.Core.FSharpOption<string>>, string> item;
        /// <summary>
        /// Stamps tags.ImportV3Response (7).
        /// </summary>
        [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ImportCredentialsAction))]
        [System.Diagnostics.DebuggerNonUserCode]
        internal ImportV3Response(Microsoft.FSharp.Core.FSharpResult<System.Tuple<QuavaLin.CredentialV1, Microsoft.FSharp.Core.FSharpOption<string>>, string> item) : base(ImportCredentialsAction.tags.ImportV3Response)
        {this.item = item;}

        /// <summary>
        /// (Field, 7, 0): field 0 of case 7.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 7, 0)]
        [System.Diagnostics.DebuggerNonUserCode]
        public Microsoft.FSharp.Core.FSharpResult<System.Tuple<QuavaLin.CredentialV1, Microsoft.FSharp.Core.FSharpOption<string>>, string> Item
        {[System.Diagnostics.DebuggerNonUserCode]get{return this.item;}}
    }

    /// <summary>
    /// Debugger proxy named by SetMode's DebuggerTypeProxy. The debugger builds it around the
    /// inspected value and shows Item in place of the hidden field.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal class SetModeView
    {
        /// <summary>
        /// The inspected SetMode, set once by the constructor and hidden from the proxy's own
        /// display.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal ImportCredentialsAction.SetMode _obj;
        /// <summary>
        /// The debugger needs a public constructor taking the exact subclass to build the proxy.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ImportCredentialsAction))]
        [System.Diagnostics.DebuggerNonUserCode]
        public SetModeView(ImportCredentialsAction.SetMode obj)
        {_obj = obj;}

        /// <summary>
        /// Reads the internal field directly, so the debugger shows it without running the
        /// subclass's getter.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 0, 0)]
        [System.Diagnostics.DebuggerNonUserCode]
        public ImportCredentialsMode Item
        {[System.Diagnostics.DebuggerNonUserCode]get{return this._obj.item;}}
    }

    /// <summary>
    /// Debugger proxy for Code values, exposing the nested ImportCodeAction as Item.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal class CodeView
    {
        /// <summary>
        /// The inspected Code instance.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal ImportCredentialsAction.Code _obj;
        [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ImportCredentialsAction))]
        [System.Diagnostics.DebuggerNonUserCode]
        public CodeView(ImportCredentialsAction.Code obj)
        {_obj = obj;}

        /// <summary>
        /// Same field mapping as Code.Item.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 1, 0)]
        [System.Diagnostics.DebuggerNonUserCode]
        public ImportCodeAction Item
        {[System.Diagnostics.DebuggerNonUserCode]get{return this._obj.item;}}
    }

    /// <summary>
    /// Debugger proxy for case 2, exposing the Result payload.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal class ImportCredentialsResponseView
    {
        /// <summary>
        /// The inspected ImportCredentialsResponse instance.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal ImportCredentialsAction.ImportCredentialsResponse _obj;
        [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ImportCredentialsAction))]
        [System.Diagnostics.DebuggerNonUserCode]
        public ImportCredentialsResponseView(ImportCredentialsAction.ImportCredentialsResponse obj)
        {_obj = obj;}

        /// <summary>
        /// Shows the whole Result, so the debugger can expand either the Ok triple or the Error
        /// pair.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 2, 0)]
        [System.Diagnostics.DebuggerNonUserCode]
        public Microsoft.FSharp.Core.FSharpResult<System.Tuple<EltaRio.BindCredentialType, Microsoft.FSharp.Core.FSharpOption<QuavaLin.CredentialV0>, Microsoft.FSharp.Core.FSharpOption<string>>, System.Tuple<Microsoft.FSharp.Core.FSharpOption<string>, string>> Item
        {[System.Diagnostics.DebuggerNonUserCode]get{return this._obj.item;}}
    }

    /// <summary>
    /// Debugger proxy for QRCode values.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal class QRCodeView
    {
        /// <summary>
        /// The inspected QRCode instance.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal ImportCredentialsAction.QRCode _obj;
        [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ImportCredentialsAction))]
        [System.Diagnostics.DebuggerNonUserCode]
        public QRCodeView(ImportCredentialsAction.QRCode obj)
        {_obj = obj;}

        /// <summary>
        /// May show null when the payload was null.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 4, 0)]
        [System.Diagnostics.DebuggerNonUserCode]
        public string Item
        {[System.Diagnostics.DebuggerNonUserCode]get{return this._obj.item;}}
    }

    /// <summary>
    /// Debugger proxy for case 6, listing all four fields in positional order.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal class ImportV3StatusView
    {
        /// <summary>
        /// The inspected ImportV3Status instance.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal ImportCredentialsAction.ImportV3Status _obj;
        [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ImportCredentialsAction))]
        [System.Diagnostics.DebuggerNonUserCode]
        public ImportV3StatusView(ImportCredentialsAction.ImportV3Status obj)
        {_obj = obj;}

        /// <summary>
        /// First string of the status.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 6, 0)]
        [System.Diagnostics.DebuggerNonUserCode]
        public string Item1
        {[System.Diagnostics.DebuggerNonUserCode]get{return this._obj.item1;}}

        /// <summary>
        /// Second string of the status.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 6, 1)]
        [System.Diagnostics.DebuggerNonUserCode]
        public string Item2
        {[System.Diagnostics.DebuggerNonUserCode]get{return this._obj.item2;}}

        /// <summary>
        /// The int field of the status.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 6, 2)]
        [System.Diagnostics.DebuggerNonUserCode]
        public int Item3
        {[System.Diagnostics.DebuggerNonUserCode]get{return this._obj.item3;}}

        /// <summary>
        /// The CoreClient.HostMsg.EnumState field.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 6, 3)]
        [System.Diagnostics.DebuggerNonUserCode]
        public CoreClient.HostMsg.EnumState Item4
        {[System.Diagnostics.DebuggerNonUserCode]get{return this._obj.item4;}}
    }

    /// <summary>
    /// Debugger proxy for case 7, exposing the Result payload.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal class ImportV3ResponseView
    {
        /// <summary>
        /// The inspected ImportV3Response instance.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal ImportCredentialsAction.ImportV3Response _obj;
        [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ImportCredentialsAction))]
        [System.Diagnostics.DebuggerNonUserCode]
        public ImportV3ResponseView(ImportCredentialsAction.ImportV3Response obj)
        {_obj = obj;}

        /// <summary>
        /// Shows the whole Result, so either the Ok tuple or the Error string can be expanded.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 7, 0)]
        [System.Diagnostics.DebuggerNonUserCode]
        public Microsoft.FSharp.Core.FSharpResult<System.Tuple<QuavaLin.CredentialV1, Microsoft.FSharp.Core.FSharpOption<string>>, string> Item
        {[System.Diagnostics.DebuggerNonUserCode]get{return this._obj.item;}}
    }
}
