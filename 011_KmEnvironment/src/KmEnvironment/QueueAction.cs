/*
 * Models a value that is one of two cases, each pairing a string with a computation that takes
 * unit. In SimpleAction the computation yields an `a` directly. In ResultAction it yields an
 * FSharpResult holding either `a` or a string error. Callers build values with NewSimpleAction or
 * NewResultAction, tell the cases apart with IsSimpleAction, IsResultAction, Tag or a type test,
 * and read the pair through Item1 and Item2. Nothing here runs the stored computations; they are
 * only held for whatever consumes the action.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;

namespace KmEnvironment
{
/// <summary>
/// Abstract base of the two cases; the internal constructor means code outside this assembly cannot
/// derive further cases, so consumers can match on SimpleAction and ResultAction.
/// </summary>
[Serializable]
[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
[DebuggerDisplay("{__DebugDisplay(),nq}")]
[CompilationMapping(SourceConstructFlags.SumType)]
public abstract class QueueAction<a>
{
    /// <summary>
    /// Keeps the fields, properties and nested case types of QueueAction&lt;&gt; from being removed
    /// when the app is trimmed, since the reflection-based %A formatting in ToString and the
    /// debugger display reads them.
    /// </summary>
    [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicNestedTypes | DynamicallyAccessedMemberTypes.NonPublicNestedTypes | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(QueueAction<>))]
    [DebuggerNonUserCode]
    internal QueueAction() { }

    /// <summary>
    /// Case 0; both arguments are stored exactly as given, with no null check, so a null function
    /// only shows up when a consumer invokes Item2.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
    [DebuggerNonUserCode]
    public static QueueAction<a> NewSimpleAction(string item1, FSharpFunc<Unit, a> item2) => new SimpleAction(item1, item2);
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsSimpleAction => this is SimpleAction;

    /// <summary>
    /// Case 1; the string is held as in SimpleAction, but calling the computation gives Ok with an
    /// `a` or Error with a string.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
    [DebuggerNonUserCode]
    public static QueueAction<a> NewResultAction(string item1, FSharpFunc<Unit, FSharpResult<a, string>> item2) => new ResultAction(item1, item2);
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsResultAction => this is ResultAction;
    /// <summary>
    /// Returns 1 for ResultAction and 0 for anything else, which with these two cases means
    /// SimpleAction; the values match the case indexes on the two factory methods.
    /// </summary>
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public int Tag => this is ResultAction ? 1 : 0;
    /// <summary>
    /// Supplies the debugger's one-line text through the DebuggerDisplay attribute, where nq stops
    /// it being shown in quotes; it uses a different format from ToString.
    /// </summary>
    [SpecialName]
    [DebuggerNonUserCode]
    internal object __DebugDisplay() => ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<QueueAction<a>, string>>(new PrintfFormat<FSharpFunc<QueueAction<a>, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
    /// <summary>
    /// Uses %+A structural formatting, so the output names the case and its fields instead of just
    /// the type name.
    /// </summary>
    public override string ToString() => ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<QueueAction<a>, string>>(new PrintfFormat<FSharpFunc<QueueAction<a>, string>, Unit, string, string, QueueAction<a>>("%+A")).Invoke(this);

    /// <summary>
    /// Both fields are readonly and set only in the constructor, so an instance never changes after
    /// creation.
    /// </summary>
    [Serializable]
    [SpecialName]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [DebuggerTypeProxy(typeof(QueueAction<>.SimpleActionProxy))]
    public class SimpleAction : QueueAction<a>
    {
        /// <summary>
        /// Hidden from the debugger so that the proxy's Item1 and Item2 are shown instead of
        /// duplicate entries.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly string item1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly FSharpFunc<Unit, a> item2;
        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(QueueAction<>))]
        [DebuggerNonUserCode]
        internal SimpleAction(string item1, FSharpFunc<Unit, a> item2)
        {
            this.item1 = item1;
            this.item2 = item2;
        }
        [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
        [DebuggerNonUserCode]
        public string Item1 => item1;
        [CompilationMapping(SourceConstructFlags.Field, 0, 1)]
        [DebuggerNonUserCode]
        public FSharpFunc<Unit, a> Item2 => item2;
    }
    /// <summary>
    /// Same shape as SimpleAction; only the return type of the Item2 computation differs.
    /// </summary>
    [Serializable]
    [SpecialName]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [DebuggerTypeProxy(typeof(QueueAction<>.ResultActionProxy))]
    public class ResultAction : QueueAction<a>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly string item1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly FSharpFunc<Unit, FSharpResult<a, string>> item2;
        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(QueueAction<>))]
        [DebuggerNonUserCode]
        internal ResultAction(string item1, FSharpFunc<Unit, FSharpResult<a, string>> item2)
        {
            this.item1 = item1;
            this.item2 = item2;
        }
        [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
        [DebuggerNonUserCode]
        public string Item1 => item1;
        [CompilationMapping(SourceConstructFlags.Field, 1, 1)]
        [DebuggerNonUserCode]
        public FSharpFunc<Unit, FSharpResult<a, string>> Item2 => item2;
    }
    /// <summary>
    /// Builds the debugger view of a SimpleAction, holding a reference to the instance and reading
    /// its fields on each access rather than copying them.
    /// </summary>
    [SpecialName]
    internal class SimpleActionProxy
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal SimpleAction _obj;
        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(QueueAction<>))]
        [DebuggerNonUserCode]
        public SimpleActionProxy(SimpleAction obj) { _obj = obj; }
        [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
        [DebuggerNonUserCode]
        public string Item1 => _obj.item1;
        [CompilationMapping(SourceConstructFlags.Field, 0, 1)]
        [DebuggerNonUserCode]
        public FSharpFunc<Unit, a> Item2 => _obj.item2;
    }
    /// <summary>
    /// Does the same for ResultAction, exposing its two hidden fields as properties.
    /// </summary>
    [SpecialName]
    internal class ResultActionProxy
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal ResultAction _obj;
        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(QueueAction<>))]
        [DebuggerNonUserCode]
        public ResultActionProxy(ResultAction obj) { _obj = obj; }
        [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
        [DebuggerNonUserCode]
        public string Item1 => _obj.item1;
        [CompilationMapping(SourceConstructFlags.Field, 1, 1)]
        [DebuggerNonUserCode]
        public FSharpFunc<Unit, FSharpResult<a, string>> Item2 => _obj.item2;
    }
}
}
