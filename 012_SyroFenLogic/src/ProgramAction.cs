/*
 * Defines a two-case union of program actions: Start carries a string and Application wraps an
 * ApplicationAction. Instances come from the NewStart and NewApplication factories, and callers
 * tell the cases apart with IsStart, IsApplication or Tag. Equality, hashing and ordering all
 * check the case first and only then the payload. Strings are compared ordinally, and
 * ApplicationAction payloads are handed to that type's own Equals, GetHashCode and CompareTo.
 * ToString and the debugger display both produce text through the F# structured printf formatter.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;
using DaldaBex;

namespace SyroFenLogic;

[Serializable]
[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
[DebuggerDisplay("{__DebugDisplay(),nq}")]
[CompilationMapping(SourceConstructFlags.SumType)]
public abstract class ProgramAction :
    IEquatable<ProgramAction>,
    IStructuralEquatable,
    IComparable<ProgramAction>,
    IComparable,
    IStructuralComparable
{
    [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicNestedTypes | DynamicallyAccessedMemberTypes.NonPublicNestedTypes | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ProgramAction))]
    [DebuggerNonUserCode]
    internal ProgramAction() { }

    [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
    [DebuggerNonUserCode]
    public static ProgramAction NewStart(string item) => new Start(item);

    [DebuggerNonUserCode]
    [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
    public bool IsStart
    {
        [DebuggerNonUserCode]
        get => this is Start;
    }

    [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
    [DebuggerNonUserCode]
    public static ProgramAction NewApplication(ApplicationAction item) => new Application(item);

    [DebuggerNonUserCode]
    [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
    public bool IsApplication
    {
        [DebuggerNonUserCode]
        get => this is Application;
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
    public int Tag => this is Application ? 1 : 0;

    [SpecialName]
    [DebuggerNonUserCode]
    internal object __DebugDisplay() =>
        ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<ProgramAction, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);

    /// <summary>
    /// Formats the whole value, including the payload, through F# structured printing, so the text
    /// depends on how ApplicationAction prints.
    /// </summary>
    public override string ToString() =>
        ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<ProgramAction, string>, Unit, string, string, ProgramAction>("%+A")).Invoke(this);

    [Serializable]
    [SpecialName]
    [DebuggerTypeProxy(typeof(ProgramAction.StartDebugView))]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    public class Start : ProgramAction
    {
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        internal readonly string item;

        [DynamicDependency(DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ProgramAction))]
        [DebuggerNonUserCode]
        internal Start(string item)
        {
            this.item = item;
        }

        [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
        [DebuggerNonUserCode]
        public string Item
        {
            [DebuggerNonUserCode]
            get => item;
        }
    }

    [Serializable]
    [SpecialName]
    [DebuggerTypeProxy(typeof(ProgramAction.ApplicationDebugView))]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    public class Application : ProgramAction
    {
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        internal readonly ApplicationAction item;

        [DynamicDependency(DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ProgramAction))]
        [DebuggerNonUserCode]
        internal Application(ApplicationAction item)
        {
            this.item = item;
        }

        [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
        [DebuggerNonUserCode]
        public ApplicationAction Item
        {
            [DebuggerNonUserCode]
            get => item;
        }
    }

    [SpecialName]
    internal class StartDebugView
    {
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        internal Start _obj;

        [DynamicDependency(DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ProgramAction))]
        [DebuggerNonUserCode]
        public StartDebugView(ProgramAction.Start obj) { _obj = obj; }

        [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
        [DebuggerNonUserCode]
        public string Item
        {
            [DebuggerNonUserCode]
            get => _obj.item;
        }
    }

    [SpecialName]
    internal class ApplicationDebugView
    {
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        internal Application _obj;

        [DynamicDependency(DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ProgramAction))]
        [DebuggerNonUserCode]
        public ApplicationDebugView(ProgramAction.Application obj) { _obj = obj; }

        [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
        [DebuggerNonUserCode]
        public ApplicationAction Item
        {
            [DebuggerNonUserCode]
            get => _obj.item;
        }
    }

    /// <summary>
    /// Ordering is by case first, so every Start sorts before every Application (0 - 1 = -1),
    /// whatever the payloads are. Within the same case, the payloads decide. Example: Start "a"
    /// against Start "b" gives a negative result from CompareOrdinal. A null argument sorts below
    /// any instance, so the method returns 1.
    /// </summary>
    public int CompareTo(ProgramAction obj)
    {
        if (this != null)
        {
            if (obj != null)
            {
                int num = ((!(this is Application)) ? 0 : 1);
                int num2 = ((!(obj is Application)) ? 0 : 1);
                if (num == num2)
                {
                    if (this is Start start)
                    {
                        // Both case indices matched above, so obj is known to be a Start at this
                        // point.
                        Start start2 = (Start)(object)obj;
                        return string.CompareOrdinal(start.item, start2.item);
                    }
                    Application application = (Application)(object)this;
                    Application application2 = (Application)(object)obj;
                    // Application payloads are ordered by ApplicationAction's comparer-taking
                    // CompareTo, using the library's generic comparer.
                    return application.item.CompareTo(application2.item, LanguagePrimitives.GenericComparer);
                }
                return num - num2;
            }
            return 1;
        }
        if (obj != null)
        {
            return -1;
        }
        return 0;
    }

    /// <summary>
    /// Throws InvalidCastException when obj is not a ProgramAction. A null obj casts to null and
    /// therefore compares as smaller.
    /// </summary>
    public int CompareTo(object obj) => CompareTo((ProgramAction)obj);

    /// <summary>
    /// Gives the same ordering as CompareTo(ProgramAction), except that comp is passed on to the
    /// Application payload comparison. Start strings are still compared ordinally and ignore comp.
    /// </summary>
    public int CompareTo(object obj, IComparer comp)
    {
        ProgramAction dU = (ProgramAction)obj;
        if (this != null)
        {
            if ((ProgramAction)obj != null)
            {
                int num = ((!(this is Application)) ? 0 : 1);
                int num2 = ((!(dU is Application)) ? 0 : 1);
                if (num == num2)
                {
                    if (this is Start start)
                    {
                        Start start2 = (Start)(object)dU;
                        return string.CompareOrdinal(start.item, start2.item);
                    }
                    Application application = (Application)(object)this;
                    Application application2 = (Application)(object)dU;
                    return application.item.CompareTo(application2.item, comp);
                }
                return num - num2;
            }
            return 1;
        }
        if ((ProgramAction)obj != null)
        {
            return -1;
        }
        return 0;
    }

    /// <summary>
    /// Mixes the case index into the payload hash as constant + payloadHash + (tag &lt;&lt; 6) +
    /// (tag &gt;&gt; 2). For Start, tag 0 adds nothing, so a Start with a null item hashes to
    /// exactly -1640531527. For Application, tag 1 adds 64 + 0 = 64 on top of the constant and the
    /// payload's comp-based hash. Start strings use their own GetHashCode and ignore comp.
    /// </summary>
    public int GetHashCode(IEqualityComparer comp)
    {
        if (this != null)
        {
            int num = 0;
            if (this is Start start)
            {
                num = 0;
                num = -1640531527 + ((start.item?.GetHashCode() ?? 0) + ((num << 6) + (num >> 2)));
            }
            else
            {
                Application application = (Application)(object)this;
                num = 1;
                num = -1640531527 + (application.item.GetHashCode(comp) + ((num << 6) + (num >> 2)));
            }
            return num;
        }
        return 0;
    }

    [DebuggerNonUserCode]
    public sealed override int GetHashCode() => GetHashCode(LanguagePrimitives.GenericEqualityComparer);

    /// <summary>
    /// Returns true only when both sides are the same case with equal payloads. Start strings are
    /// compared with string.Equals and ignore comp, while Application payloads are compared using
    /// comp. A null obj never equals an instance.
    /// </summary>
    public bool Equals(ProgramAction obj, IEqualityComparer comp)
    {
        if (this != null)
        {
            if (obj != null)
            {
                int num = ((this is not Application) ? 0 : 1);
                int num2 = ((obj is not Application) ? 0 : 1);
                if (num == num2)
                {
                    if (this is Start start)
                    {
                        Start start2 = (Start)(object)obj;
                        return string.Equals(start.item, start2.item);
                    }
                    Application application = (Application)(object)this;
                    Application application2 = (Application)(object)obj;
                    return application.item.Equals(application2.item, comp);
                }
                return false;
            }
            return false;
        }
        return obj == null;
    }

    /// <summary>
    /// Any obj that is not a ProgramAction, including null, yields false without reaching the typed
    /// overload.
    /// </summary>
    public bool Equals(object obj, IEqualityComparer comp) => obj is ProgramAction obj2 && Equals(obj2, comp);

    /// <summary>
    /// Performs the same case-then-payload check as the comparer overload, but calls the payload's
    /// Equals(ApplicationAction) with no comparer.
    /// </summary>
    public bool Equals(ProgramAction obj)
    {
        if (this != null)
        {
            if (obj != null)
            {
                int num = ((this is not Application) ? 0 : 1);
                int num2 = ((obj is not Application) ? 0 : 1);
                if (num == num2)
                {
                    if (this is Start start)
                    {
                        Start start2 = (Start)(object)obj;
                        return string.Equals(start.item, start2.item);
                    }
                    Application application = (Application)(object)this;
                    Application application2 = (Application)(object)obj;
                    return application.item.Equals(application2.item);
                }
                return false;
            }
            return false;
        }
        return obj == null;
    }

    [DebuggerNonUserCode]
    public sealed override bool Equals(object obj) => obj is ProgramAction obj2 && Equals(obj2);
}
