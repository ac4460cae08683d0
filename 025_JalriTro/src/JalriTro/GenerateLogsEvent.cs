/*
 * Defines a closed set of four log-generation events told apart by an integer tag: two cases
 * without data, each held as one shared static instance, and two nested subclasses carrying a
 * dictionary or a string. Callers get values through the static properties and New… factories,
 * branch on Tag or the Is… properties, then cast to the nested type to read Item. Equality and
 * hashing compare tags first and then only the payload of that case, using FSharp.Core generic
 * helpers. Printing goes through FSharp.Core %A formatting, and debugger proxies show each payload
 * while the raw fields stay hidden.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;

namespace JalriTro;

[Serializable]
[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
[DebuggerDisplay("{__DebugDisplay(),nq}")]
[CompilationMapping(SourceConstructFlags.SumType)]
public class GenerateLogsEvent : IEquatable<GenerateLogsEvent>, IStructuralEquatable
{
    /// <summary>
    /// Case number fixed at construction: 0 StartGenerateLogs, 1 StartGenerateLogsWithInfo, 2
    /// GenerateLogsSuccess, 3 GenerateLogsError. The casts in Equals and GetHashCode expect tags 1
    /// and 3 to appear only on the matching nested subclass; any other instance with those tags
    /// would throw InvalidCastException there.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly int _tag;

    /// <summary>
    /// The one instance for case 0, so StartGenerateLogs returns the same object on every access
    /// and allocates nothing.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly GenerateLogsEvent _unique_StartGenerateLogs = new GenerateLogsEvent(0);

    /// <summary>
    /// Keeps the fields, properties and nested types of this type when unused members are trimmed,
    /// so reflection-based %A formatting can still find them.
    /// </summary>
    [DynamicDependency(
        DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields |
        DynamicallyAccessedMemberTypes.PublicNestedTypes | DynamicallyAccessedMemberTypes.NonPublicNestedTypes |
        DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties,
        typeof(GenerateLogsEvent))]
    [DebuggerNonUserCode]
    internal GenerateLogsEvent(int _tag)
    {
        this._tag = _tag;
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static GenerateLogsEvent StartGenerateLogs
    {
        [DebuggerNonUserCode]
        [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
        get => _unique_StartGenerateLogs;
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsStartGenerateLogs
    {
        [DebuggerNonUserCode] get => _tag == 0;
    }

    /// <summary>
    /// Each call allocates a new case-1 object. The dictionary reference is stored as given, not
    /// copied, so later changes to it show through Item and change what Equals and GetHashCode see.
    /// </summary>
    [DebuggerNonUserCode]
    [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
    public static GenerateLogsEvent NewStartGenerateLogsWithInfo(Dictionary<string, object> item)
    {
        return new StartGenerateLogsWithInfo(item);
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsStartGenerateLogsWithInfo
    {
        [DebuggerNonUserCode] get => _tag == 1;
    }

    /// <summary>
    /// Like case 0, case 2 carries no data and always returns the single instance built with tag 2.
    /// </summary>
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static GenerateLogsEvent GenerateLogsSuccess
    {
        [DebuggerNonUserCode]
        [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
        get => _unique_GenerateLogsSuccess;
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsGenerateLogsSuccess
    {
        [DebuggerNonUserCode] get => _tag == 2;
    }

    /// <summary>
    /// Stores the message as given; a null message is accepted, hashes its payload as 0 and equals
    /// another null.
    /// </summary>
    [DebuggerNonUserCode]
    [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
    public static GenerateLogsEvent NewGenerateLogsError(string item)
    {
        return new GenerateLogsError(item);
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsGenerateLogsError
    {
        [DebuggerNonUserCode] get => _tag == 3;
    }

    /// <summary>
    /// Raw case number; switching on it replaces testing each Is… property in turn.
    /// </summary>
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public int Tag
    {
        [DebuggerNonUserCode] get => _tag;
    }

    /// <summary>
    /// Static field initializers run when the type is first set up, so this instance exists before
    /// GenerateLogsSuccess can return it.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly static GenerateLogsEvent _unique_GenerateLogsSuccess = new GenerateLogsEvent(2);

    [SpecialName]
    [DebuggerNonUserCode]
    internal object __DebugDisplay()
    {
        return ExtraTopLevelOperators.PrintFormatToString(
            (PrintfFormat<FSharpFunc<GenerateLogsEvent, string>, Unit, string, string>)
            new PrintfFormat<FSharpFunc<GenerateLogsEvent, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
    }

    /// <summary>
    /// %+A prints the case name with its payload, for example the message string of a
    /// GenerateLogsError.
    /// </summary>
    public override string ToString()
    {
        return ExtraTopLevelOperators.PrintFormatToString(
            (PrintfFormat<FSharpFunc<GenerateLogsEvent, string>, Unit, string, string>)
            new PrintfFormat<FSharpFunc<GenerateLogsEvent, string>, Unit, string, string, GenerateLogsEvent>("%+A")).Invoke(
            this);
    }

    /// <summary>
    /// Mixes the case number with the payload hash as -1640531527 + payloadHash + ((n &lt;&lt; 6) +
    /// (n &gt;&gt; 2)). Cases without data return their tag.
    /// </summary>
    public int GetHashCode(IEqualityComparer comp)
    {
        if (this == null)
            return 0;
        var num1 = 0;
        switch (Tag)
        {
            case 1:
                var startGenerateLogsWithInfo = (StartGenerateLogsWithInfo)this;
                num1 = 1;
                // Worked example for n = 1: (1 << 6) + (1 >> 2) is 64, so the result is
                // -1640531527 + dictionaryHash + 64; comp decides how the dictionary is hashed.
                var num3 = -1640531527 + (LanguagePrimitives.HashCompare
                    .GenericHashWithComparerIntrinsic(comp, startGenerateLogsWithInfo.item) +
                                          ((num1 << 6) + (num1 >> 2)));
                return num3;
            case 3:
                var generateLogsError = (GenerateLogsError)this;
                num1 = 3;
                // Worked example for n = 3 with a null message: 0 + 192 gives -1640531335. Unlike
                // case 1, the string uses its own GetHashCode and ignores comp.
                var num5 = -1640531527 + ((generateLogsError.item == null
                               ? 0
                               : generateLogsError.item.GetHashCode()) + ((num1 << 6) + (num1 >> 2)));
                return num5;
            default:
                // StartGenerateLogs hashes to 0 and GenerateLogsSuccess to 2.
                return _tag;
        }
    }

    public sealed override int GetHashCode()
    {
        // Passes FSharp.Core's generic equality comparer as comp, so both hash overloads share one
        // formula.
        return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }

    /// <summary>
    /// The tag check runs before the casts, so each cast gets the subclass that matches its tag,
    /// and equal tags without a payload are equal.
    /// </summary>
    public bool Equals(GenerateLogsEvent obj, IEqualityComparer comp)
    {
        if (this == null)
            return obj == null;
        if (obj == null)
            return false;
        if (_tag != obj._tag)
            return false;
        switch (Tag)
        {
            case 1:
                var startGenerateLogsWithInfo = (StartGenerateLogsWithInfo)this;
                var startGenerateLogsWithInfo1 = (StartGenerateLogsWithInfo)obj;
                return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp,
                    startGenerateLogsWithInfo.item, startGenerateLogsWithInfo1.item);
            case 3:
                var generateLogsError = (GenerateLogsError)this;
                var generateLogsError1 = (GenerateLogsError)obj;
                // string.Equals compares ordinally, and two null messages are equal; comp is not
                // used for this case.
                return string.Equals(generateLogsError.item, generateLogsError1.item);
            default:
                return true;
        }
    }

    public bool Equals(object obj, IEqualityComparer comp)
    {
        // Any argument that is not a GenerateLogsEvent, null included, gives false before the
        // typed overload runs.
        return obj is GenerateLogsEvent && Equals((GenerateLogsEvent)obj, comp);
    }

    /// <summary>
    /// Same steps as the comparer overload, except that case 1 compares dictionaries with
    /// FSharp.Core's ER equality helper and passes no comparer.
    /// </summary>
    public bool Equals(GenerateLogsEvent obj)
    {
        if (this == null)
            return obj == null;
        if (obj == null)
            return false;
        if (_tag != obj._tag)
            return false;
        switch (Tag)
        {
            case 1:
                var startGenerateLogsWithInfo = (StartGenerateLogsWithInfo)this;
                var startGenerateLogsWithInfo1 = (StartGenerateLogsWithInfo)obj;
                return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(startGenerateLogsWithInfo.item,
                    startGenerateLogsWithInfo1.item);
            case 3:
                var generateLogsError = (GenerateLogsError)this;
                var generateLogsError1 = (GenerateLogsError)obj;
                return string.Equals(generateLogsError.item, generateLogsError1.item);
            default:
                return true;
        }
    }

    public sealed override bool Equals(object obj)
    {
        // The override matches the typed Equals, so collections keyed on this type use the same
        // rules.
        return obj is GenerateLogsEvent && Equals((GenerateLogsEvent)obj);
    }

    /// <summary>
    /// Case 1 payload holder. Its constructor passes tag 1 to the base, which is what ties this
    /// subclass to the tag-1 branches above.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [SpecialName]
    [DebuggerTypeProxy(typeof(StartGenerateLogsWithInfoProxy))]
    public class StartGenerateLogsWithInfo : GenerateLogsEvent
    {
        /// <summary>
        /// Hidden from the debugger in favour of the proxy's Item; readonly, but the dictionary it
        /// points to can still change.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly Dictionary<string, object> item;

        [DynamicDependency(
            DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields |
            DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties,
            typeof(GenerateLogsEvent))]
        [DebuggerNonUserCode]
        internal StartGenerateLogsWithInfo(Dictionary<string, object> item) : base(1)
        {
            this.item = item;
        }

        [DebuggerNonUserCode]
        [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
        public Dictionary<string, object> Item
        {
            [DebuggerNonUserCode] get => item;
        }
    }

    /// <summary>
    /// Case 3 payload holder. Its constructor passes tag 3 to the base, matching the casts in the
    /// tag-3 branches.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [SpecialName]
    [DebuggerTypeProxy(typeof(GenerateLogsErrorProxy))]
    public class GenerateLogsError : GenerateLogsEvent
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly string item;

        [DynamicDependency(
            DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields |
            DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties,
            typeof(GenerateLogsEvent))]
        [DebuggerNonUserCode]
        internal GenerateLogsError(string item) : base(3)
        {
            this.item = item;
        }

        [DebuggerNonUserCode]
        [CompilationMapping(SourceConstructFlags.Field, 3, 0)]
        public string Item
        {
            [DebuggerNonUserCode] get => item;
        }
    }

    /// <summary>
    /// The debugger shows this object in place of a StartGenerateLogsWithInfo, listing only Item.
    /// </summary>
    [SpecialName]
    internal class StartGenerateLogsWithInfoProxy
    {
        [DynamicDependency(
            DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields |
            DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties,
            typeof(GenerateLogsEvent))]
        [DebuggerNonUserCode]
        public StartGenerateLogsWithInfoProxy(StartGenerateLogsWithInfo obj)
        {
            _obj = obj;
        }

        [DebuggerNonUserCode]
        [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
        public Dictionary<string, object> Item
        {
            [DebuggerNonUserCode] get => _obj.item;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly StartGenerateLogsWithInfo _obj;
    }

    /// <summary>
    /// The debugger shows this object in place of a GenerateLogsError, listing the message as Item.
    /// </summary>
    [SpecialName]
    internal class GenerateLogsErrorProxy
    {
        [DynamicDependency(
            DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields |
            DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties,
            typeof(GenerateLogsEvent))]
        [DebuggerNonUserCode]
        public GenerateLogsErrorProxy(GenerateLogsError obj)
        {
            _obj = obj;
        }

        [DebuggerNonUserCode]
        [CompilationMapping(SourceConstructFlags.Field, 3, 0)]
        public string Item
        {
            [DebuggerNonUserCode] get => _obj.item;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly GenerateLogsError _obj;
    }
}
