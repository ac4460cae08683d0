/*
 * Defines an export message, ExportV3, which pairs a credential id string with an ExportV3Code.
 * ExportV3Code is a two-case union that holds either a UrlCode or a TokenCode payload. Its
 * equality, ordering and hashing first settle the case through the Tag value (Url 0, Token 1) and
 * then hand off to the payload, and each payload compares or hashes one string field ordinally.
 * Every ToString and debugger display is rendered by F# printf structured formatting. Instances
 * come from the constructors or the NewUrl/NewToken factories, and nothing here modifies them
 * after construction.
 */
namespace CoreClient
{
    public static partial class CoreMsg
    {
        /// <summary>
        /// Abstract base of a two-case sum type whose cases are the nested Url and Token classes.
        /// Equality, comparison and hashing are defined once here and switch on the runtime case,
        /// so a Url never equals a Token even when their payload strings match. The
        /// JsonConverterAttribute makes Newtonsoft.Json serialize this type through
        /// UnionTypeConverter rather than its default object handling.
        /// </summary>
        [global::System.Serializable]
        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
        [global::Newtonsoft.Json.JsonConverterAttribute(typeof(global::EltaRio.CustomJsonConverter.UnionTypeConverter))]
        [global::System.Diagnostics.DebuggerDisplayAttribute("{__DebugDisplay(),nq}")]
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
        public abstract class ExportV3Code : global::System.IEquatable<global::CoreClient.CoreMsg.ExportV3Code>, global::System.Collections.IStructuralEquatable, global::System.IComparable<global::CoreClient.CoreMsg.ExportV3Code>, global::System.IComparable, global::System.Collections.IStructuralComparable
        {
            /// <summary>
            /// The internal constructor keeps subclasses inside this assembly. The comparison,
            /// equality and hash members rely on it, because they treat any instance that is not a
            /// Token as a Url and cast it to Url.
            /// </summary>
            [global::System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicNestedTypes | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicNestedTypes | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::CoreClient.CoreMsg.ExportV3Code))]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal ExportV3Code()
            {

            }

            /// <summary>
            /// Wraps a UrlCode in the Url case. The item is not checked for null, but hashing,
            /// equality and ordering dereference the payload, so a null item makes those members
            /// throw NullReferenceException later.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public static global::CoreClient.CoreMsg.ExportV3Code NewUrl(global::CoreClient.CoreMsg.UrlCode item)
            {
                return new global::CoreClient.CoreMsg.ExportV3Code.Url(item);
            }

            /// <summary>
            /// Runtime type test for the Url case; it is the counterpart of IsToken, and exactly
            /// one of the two is true for any instance.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public bool IsUrl
            {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                get
                {
                    return ((object)this) is global::CoreClient.CoreMsg.ExportV3Code.Url;
                }
            }

            /// <summary>
            /// Wraps a TokenCode in the Token case. As with NewUrl, a null item is accepted here
            /// but makes hashing, equality and ordering throw when they reach the payload.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 1)]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public static global::CoreClient.CoreMsg.ExportV3Code NewToken(global::CoreClient.CoreMsg.TokenCode item)
            {
                return new global::CoreClient.CoreMsg.ExportV3Code.Token(item);
            }

            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public bool IsToken
            {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                get
                {
                    return ((object)this) is global::CoreClient.CoreMsg.ExportV3Code.Token;
                }
            }

            /// <summary>
            /// Case index used to order and separate the cases: 1 for Token and 0 for everything
            /// else, which in practice is Url.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public int Tag
            {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                get
                {
                    int num;
                    // Only the Token case is tested; falling through to 0 is how the Url case gets
                    // its index.
                    if (((object)this) is global::CoreClient.CoreMsg.ExportV3Code.Token)
                    {
                        num = 1;
                    }
                    else
                    {
                        num = 0;
                    }
                    return num;
                }
            }

            /// <summary>
            /// Backs the DebuggerDisplay attribute on this type and on both cases, so a debugger
            /// shows the printf-formatted value instead of the type name. The nq specifier drops
            /// the surrounding quotes.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal object __DebugDisplay()
            {
                return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<
                    global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.CoreMsg.ExportV3Code, string>>(
                    new global::Microsoft.FSharp.Core.PrintfFormat<
                    global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.CoreMsg.ExportV3Code, string>,
                    global::Microsoft.FSharp.Core.Unit,
                    string,
                    string,
                    string>("%+0.8A")).Invoke(this);
            }

            /// <summary>
            /// Formats the whole value, case name and payload included, with the F# %+A structured
            /// format.
            /// </summary>
            public override string ToString()
            {
                return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<
                    global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.CoreMsg.ExportV3Code, string>>(
                    new global::Microsoft.FSharp.Core.PrintfFormat<
                    global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.CoreMsg.ExportV3Code, string>,
                    global::Microsoft.FSharp.Core.Unit,
                    string,
                    string,
                    global::CoreClient.CoreMsg.ExportV3Code>("%+A")).Invoke(this);
            }

            /// <summary>
            /// Orders two values first by case and then by payload. A non-null value sorts after
            /// null, two nulls compare equal, every Url sorts before every Token, and two values of
            /// the same case compare by their payload's ordinal string comparison.
            /// </summary>
            public int CompareTo(global::CoreClient.CoreMsg.ExportV3Code obj)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        int num;
                        global::CoreClient.CoreMsg.ExportV3Code exportV3Code = this;
                        int result;
                        // Same Token-is-1, otherwise-0 mapping as Tag, computed inline for this
                        // value.
                        if (exportV3Code is global::CoreClient.CoreMsg.ExportV3Code.Token)
                        {
                            result = 1;
                        }
                        else
                        {
                            result = 0;
                        }
                        num = result;
                        int num2;
                        global::CoreClient.CoreMsg.ExportV3Code exportV3Code2 = obj;
                        int result2;
                        if (exportV3Code2 is global::CoreClient.CoreMsg.ExportV3Code.Token)
                        {
                            result2 = 1;
                        }
                        else
                        {
                            result2 = 0;
                        }
                        num2 = result2;
                        // Only values of the same case are compared by payload; values of
                        // different cases are ordered by the difference of their case indices.
                        if (num == num2)
                        {
                            // The Url branch compares UrlCode payloads and passes the F#
                            // GenericComparer. The UrlCode comparison shown later compares the
                            // strings ordinally and does not consult that comparer.
                            if (this is global::CoreClient.CoreMsg.ExportV3Code.Url)
                            {
                                global::CoreClient.CoreMsg.ExportV3Code.Url thisUrl = (global::CoreClient.CoreMsg.ExportV3Code.Url)this;
                                global::CoreClient.CoreMsg.ExportV3Code.Url otherUrl = (global::CoreClient.CoreMsg.ExportV3Code.Url)obj;
                                System.Collections.IComparer comp = global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
                                global::CoreClient.CoreMsg.UrlCode item = thisUrl.item;
                                global::CoreClient.CoreMsg.UrlCode item2 = otherUrl.item;
                                return item.CompareTo(item2, comp);
                            }
                            // Reaching this point means both values are Tokens, because the tags
                            // matched and this value is not a Url.
                            global::CoreClient.CoreMsg.ExportV3Code.Token thisToken = (global::CoreClient.CoreMsg.ExportV3Code.Token)this;
                            global::CoreClient.CoreMsg.ExportV3Code.Token otherToken = (global::CoreClient.CoreMsg.ExportV3Code.Token)obj;
                            System.Collections.IComparer comp2 = global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
                            global::CoreClient.CoreMsg.TokenCode item3 = thisToken.item;
                            global::CoreClient.CoreMsg.TokenCode item4 = otherToken.item;
                            return item3.CompareTo(item4, comp2);
                        }
                        else
                        {
                            // For example, a Url (0) compared with a Token (1) gives 0 - 1 = -1,
                            // and the reverse gives 1. The result is therefore always -1 or 1
                            // here.
                            return num - num2;
                        }
                    }
                    else
                    {
                        // Any value is greater than null, which puts null first in ascending
                        // sorts.
                        return 1;
                    }
                }
                else
                {
                    // Only reachable if the method is called with a null receiver, such as through
                    // a delegate; a null obj then gives 0 and a non-null obj gives -1.
                    if (obj != null)
                    {
                        return -1;
                    }
                    return 0;
                }
            }

            /// <summary>
            /// Non-generic IComparable entry point. A null argument is passed on and yields 1,
            /// while an object of another type makes the cast throw InvalidCastException.
            /// </summary>
            public int CompareTo(object obj)
            {
                return CompareTo((global::CoreClient.CoreMsg.ExportV3Code)obj);
            }

            /// <summary>
            /// Structural comparison entry point, used for example when this value sits inside a
            /// tuple or list that is compared structurally. The logic matches
            /// CompareTo(ExportV3Code), except that the caller's comparer is forwarded to the
            /// payload.
            /// </summary>
            public int CompareTo(object obj, global::System.Collections.IComparer comp)
            {
                // The cast happens before any check, so a non-null argument of another type throws
                // InvalidCastException rather than returning a result.
                global::CoreClient.CoreMsg.ExportV3Code other = (global::CoreClient.CoreMsg.ExportV3Code)obj;
                if (this != null)
                {
                    if ((global::CoreClient.CoreMsg.ExportV3Code)obj != null)
                    {
                        int num;
                        global::CoreClient.CoreMsg.ExportV3Code exportV3Code = this;
                        int result;
                        if (exportV3Code is global::CoreClient.CoreMsg.ExportV3Code.Token)
                        {
                            result = 1;
                        }
                        else
                        {
                            result = 0;
                        }
                        num = result;
                        int num2;
                        global::CoreClient.CoreMsg.ExportV3Code exportV3Code2 = other;
                        int result2;
                        if (exportV3Code2 is global::CoreClient.CoreMsg.ExportV3Code.Token)
                        {
                            result2 = 1;
                        }
                        else
                        {
                            result2 = 0;
                        }
                        num2 = result2;
                        if (num == num2)
                        {
                            if (this is global::CoreClient.CoreMsg.ExportV3Code.Url)
                            {
                                global::CoreClient.CoreMsg.ExportV3Code.Url thisUrl = (global::CoreClient.CoreMsg.ExportV3Code.Url)this;
                                global::CoreClient.CoreMsg.ExportV3Code.Url otherUrl = (global::CoreClient.CoreMsg.ExportV3Code.Url)other;
                                global::CoreClient.CoreMsg.UrlCode item = thisUrl.item;
                                global::CoreClient.CoreMsg.UrlCode item2 = otherUrl.item;
                                // The caller's comparer is forwarded unchanged to the payload's
                                // CompareTo(object, IComparer).
                                return item.CompareTo((object)item2, comp);
                            }
                            global::CoreClient.CoreMsg.ExportV3Code.Token thisToken = (global::CoreClient.CoreMsg.ExportV3Code.Token)this;
                            global::CoreClient.CoreMsg.ExportV3Code.Token otherToken = (global::CoreClient.CoreMsg.ExportV3Code.Token)other;
                            global::CoreClient.CoreMsg.TokenCode item3 = thisToken.item;
                            global::CoreClient.CoreMsg.TokenCode item4 = otherToken.item;
                            return item3.CompareTo((object)item4, comp);
                        }
                        else
                        {
                            // Different cases give -1 when this value is a Url and the other is a
                            // Token, and 1 in the reverse order.
                            return num - num2;
                        }
                    }
                    else
                    {
                        return 1;
                    }
                }
                else
                {
                    if ((global::CoreClient.CoreMsg.ExportV3Code)obj != null)
                    {
                        return -1;
                    }
                    return 0;
                }
            }

            /// <summary>
            /// Mixes the case index into the payload hash so that equal payloads in different cases
            /// usually hash differently. The case index n goes through (n &lt;&lt; 6) + (n &gt;&gt;
            /// 2) and is added to the payload hash and the constant -1640531527, with wrap-around
            /// on overflow in an unchecked context.
            /// </summary>
            public int GetHashCode(global::System.Collections.IEqualityComparer comp)
            {
                if (this != null)
                {
                    int num = 0;
                    if (this is global::CoreClient.CoreMsg.ExportV3Code.Url)
                    {
                        global::CoreClient.CoreMsg.ExportV3Code.Url url = (global::CoreClient.CoreMsg.ExportV3Code.Url)this;
                        num = 0;
                        // With n = 0 the shift term is 0, so a Url whose payload hashes to 10
                        // gives -1640531527 + 10 = -1640531517.
                        num = -1640531527 + (url.item.GetHashCode(comp) + ((num << 6) + (num >> 2)));
                        return num;
                    }
                    global::CoreClient.CoreMsg.ExportV3Code.Token token = (global::CoreClient.CoreMsg.ExportV3Code.Token)this;
                    // With n = 1 the shift term is (1 << 6) + (1 >> 2) = 64 + 0 = 64, so a Token
                    // whose payload hashes to 10 gives -1640531527 + 10 + 64 = -1640531453.
                    num = 1;
                    num = -1640531527 + (token.item.GetHashCode(comp) + ((num << 6) + (num >> 2)));
                    return num;
                }
                return 0;
            }

            /// <summary>
            /// Sealed so that no case can break the agreement with Equals. It hashes through the F#
            /// GenericEqualityComparer, which keeps equal values on equal hashes.
            /// </summary>
            public sealed override int GetHashCode()
            {
                return GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Structural equality: values are equal only when both are the same case and the
            /// payloads are equal under the payload's Equals(payload, comp).
            /// </summary>
            public bool Equals(global::CoreClient.CoreMsg.ExportV3Code obj, global::System.Collections.IEqualityComparer comp)
            {
                if (this != null)
                {
                    if (obj == null)
                    {
                        return false;
                    }
                    int num;
                    global::CoreClient.CoreMsg.ExportV3Code exportV3Code = this;
                    int result;
                    if (exportV3Code is global::CoreClient.CoreMsg.ExportV3Code.Token)
                    {
                        result = 1;
                    }
                    else
                    {
                        result = 0;
                    }
                    num = result;
                    int num2;
                    global::CoreClient.CoreMsg.ExportV3Code exportV3Code2 = obj;
                    int result2;
                    if (exportV3Code2 is global::CoreClient.CoreMsg.ExportV3Code.Token)
                    {
                        result2 = 1;
                    }
                    else
                    {
                        result2 = 0;
                    }
                    num2 = result2;
                    // A Url and a Token are never equal, whatever strings they carry.
                    if (num != num2)
                    {
                        return false;
                    }
                    if (this is global::CoreClient.CoreMsg.ExportV3Code.Url)
                    {
                        global::CoreClient.CoreMsg.ExportV3Code.Url thisUrl = (global::CoreClient.CoreMsg.ExportV3Code.Url)this;
                        global::CoreClient.CoreMsg.ExportV3Code.Url otherUrl = (global::CoreClient.CoreMsg.ExportV3Code.Url)obj;
                        global::CoreClient.CoreMsg.UrlCode item = thisUrl.item;
                        global::CoreClient.CoreMsg.UrlCode item2 = otherUrl.item;
                        return item.Equals(item2, comp);
                    }
                    global::CoreClient.CoreMsg.ExportV3Code.Token thisToken = (global::CoreClient.CoreMsg.ExportV3Code.Token)this;
                    global::CoreClient.CoreMsg.ExportV3Code.Token otherToken = (global::CoreClient.CoreMsg.ExportV3Code.Token)obj;
                    global::CoreClient.CoreMsg.TokenCode item3 = thisToken.item;
                    global::CoreClient.CoreMsg.TokenCode item4 = otherToken.item;
                    return item3.Equals(item4, comp);
                }
                // Only reachable with a null receiver; two nulls are treated as equal.
                return obj == null;
            }

            /// <summary>
            /// Any obj that is not an ExportV3Code, null included, is simply unequal; there is no
            /// cast that could throw here.
            /// </summary>
            public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)
            {
                global::CoreClient.CoreMsg.ExportV3Code exportV3Code = this;
                global::CoreClient.CoreMsg.ExportV3Code exportV3Code2 = obj as global::CoreClient.CoreMsg.ExportV3Code;
                if (exportV3Code2 != null)
                {
                    return exportV3Code.Equals(exportV3Code2, comp);
                }
                return false;
            }

            /// <summary>
            /// Typed equality used by IEquatable and by Equals(object). It follows the same
            /// case-then-payload rule but calls the payload's own IEquatable Equals, without a
            /// comparer.
            /// </summary>
            public bool Equals(global::CoreClient.CoreMsg.ExportV3Code obj)
            {
                if (this != null)
                {
                    if (obj == null)
                    {
                        return false;
                    }
                    int num;
                    global::CoreClient.CoreMsg.ExportV3Code exportV3Code = this;
                    int result;
                    if (exportV3Code is global::CoreClient.CoreMsg.ExportV3Code.Token)
                    {
                        result = 1;
                    }
                    else
                    {
                        result = 0;
                    }
                    num = result;
                    int num2;
                    global::CoreClient.CoreMsg.ExportV3Code exportV3Code2 = obj;
                    int result2;
                    if (exportV3Code2 is global::CoreClient.CoreMsg.ExportV3Code.Token)
                    {
                        result2 = 1;
                    }
                    else
                    {
                        result2 = 0;
                    }
                    num2 = result2;
                    if (num != num2)
                    {
                        return false;
                    }
                    if (this is global::CoreClient.CoreMsg.ExportV3Code.Url)
                    {
                        global::CoreClient.CoreMsg.ExportV3Code.Url thisUrl = (global::CoreClient.CoreMsg.ExportV3Code.Url)this;
                        global::CoreClient.CoreMsg.ExportV3Code.Url otherUrl = (global::CoreClient.CoreMsg.ExportV3Code.Url)obj;
                        // The payload Equals compares the string field with string.Equals, which
                        // is ordinal and case-sensitive, so two Urls whose strings differ only in
                        // letter case are unequal.
                        return thisUrl.item.Equals(otherUrl.item);
                    }
                    global::CoreClient.CoreMsg.ExportV3Code.Token thisToken = (global::CoreClient.CoreMsg.ExportV3Code.Token)this;
                    global::CoreClient.CoreMsg.ExportV3Code.Token otherToken = (global::CoreClient.CoreMsg.ExportV3Code.Token)obj;
                    return thisToken.item.Equals(otherToken.item);
                }
                return obj == null;
            }

            /// <summary>
            /// Sealed override that keeps the Equals(object) result consistent with the sealed
            /// GetHashCode. A null or foreign-typed argument returns false.
            /// </summary>
            public sealed override bool Equals(object obj)
            {
                global::CoreClient.CoreMsg.ExportV3Code exportV3Code = obj as global::CoreClient.CoreMsg.ExportV3Code;
                if (exportV3Code != null)
                {
                    return Equals(exportV3Code);
                }
                return false;
            }

            /// <summary>
            /// Url case: holds one UrlCode payload. Its constructor is internal, so outside code
            /// creates it through NewUrl. The debugger shows its payload through UrlDebugTypeProxy.
            /// </summary>
            [global::System.Serializable]
            [global::System.Runtime.CompilerServices.SpecialName]
            [global::System.Diagnostics.DebuggerTypeProxyAttribute(typeof(global::CoreClient.CoreMsg.ExportV3Code.UrlDebugTypeProxy))]
            [global::System.Diagnostics.DebuggerDisplayAttribute("{__DebugDisplay(),nq}")]
            public class Url : global::CoreClient.CoreMsg.ExportV3Code
            {
                [global::System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::CoreClient.CoreMsg.ExportV3Code))]
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                internal Url(global::CoreClient.CoreMsg.UrlCode item)
                {
                    // The payload is stored as given and is never re-assigned, since the field is
                    // readonly.
                    this.item = item;
                }

                [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                internal readonly global::CoreClient.CoreMsg.UrlCode item;

                /// <summary>
                /// Public read-only view of the payload; the CompilationMapping arguments mark it
                /// as field 0 of case 0.
                /// </summary>
                [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0, 0)]
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public global::CoreClient.CoreMsg.UrlCode Item
                {
                    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                    get
                    {
                        return item;
                    }
                }
            }

            /// <summary>
            /// Token case: holds one TokenCode payload. Like Url, it is built through NewToken
            /// because its constructor is internal, and the debugger views it through
            /// TokenDebugTypeProxy.
            /// </summary>
            [global::System.Serializable]
            [global::System.Runtime.CompilerServices.SpecialName]
            [global::System.Diagnostics.DebuggerTypeProxyAttribute(typeof(global::CoreClient.CoreMsg.ExportV3Code.TokenDebugTypeProxy))]
            [global::System.Diagnostics.DebuggerDisplayAttribute("{__DebugDisplay(),nq}")]
            public class Token : global::CoreClient.CoreMsg.ExportV3Code
            {
                [global::System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::CoreClient.CoreMsg.ExportV3Code))]
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                internal Token(global::CoreClient.CoreMsg.TokenCode item)
                {
                    this.item = item;
                }

                [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                internal readonly global::CoreClient.CoreMsg.TokenCode item;

                /// <summary>
                /// Public read-only view of the payload; the CompilationMapping arguments mark it
                /// as field 0 of case 1.
                /// </summary>
                [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 1, 0)]
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public global::CoreClient.CoreMsg.TokenCode Item
                {
                    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                    get
                    {
                        return item;
                    }
                }
            }

            /// <summary>
            /// Debugger view of a Url. The debugger shows the single Item property here instead of
            /// the hidden item field.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            internal class UrlDebugTypeProxy
            {
                [global::System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::CoreClient.CoreMsg.ExportV3Code))]
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public UrlDebugTypeProxy(global::CoreClient.CoreMsg.ExportV3Code.Url obj)
                {
                    // The wrapped case instance is stored so that Item can read its payload lazily
                    // whenever the debugger asks.
                    _obj = obj;
                }

                [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0, 0)]
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public global::CoreClient.CoreMsg.UrlCode Item
                {
                    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                    get
                    {
                        return _obj.item;
                    }
                }

                [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                internal global::CoreClient.CoreMsg.ExportV3Code.Url _obj;
            }

            /// <summary>
            /// Debugger view of a Token, exposing the payload as Item in the same way that
            /// UrlDebugTypeProxy does for Url.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            internal class TokenDebugTypeProxy
            {
                [global::System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::CoreClient.CoreMsg.ExportV3Code))]
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public TokenDebugTypeProxy(global::CoreClient.CoreMsg.ExportV3Code.Token obj)
                {
                    _obj = obj;
                }

                [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 1, 0)]
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public global::CoreClient.CoreMsg.TokenCode Item
                {
                    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                    get
                    {
                        return _obj.item;
                    }
                }

                [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                internal global::CoreClient.CoreMsg.ExportV3Code.Token _obj;
            }
        }

        /// <summary>
        /// Record around a single token string. Equality, ordering and hashing all rest on that one
        /// string, compared ordinally.
        /// </summary>
        [global::System.Serializable]
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
        public sealed class TokenCode : global::System.IEquatable<global::CoreClient.CoreMsg.TokenCode>, global::System.Collections.IStructuralEquatable, global::System.IComparable<global::CoreClient.CoreMsg.TokenCode>, global::System.IComparable, global::System.Collections.IStructuralComparable
        {
            [global::System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::CoreClient.CoreMsg.TokenCode))]
            public TokenCode(string token)
            {
                // The string is stored unchecked, so null is allowed. Null compares as less than
                // any non-null string, hashes to the base constant, and equals only another null.
                _token = token;
            }

            /// <summary>
            /// The field is internal and not readonly, so code in this assembly can re-assign it.
            /// Changing it after the instance has been hashed, for example as a dictionary key,
            /// changes its equality and its hash.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal string _token;

            [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
            public string token
            {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                get
                {
                    return _token;
                }
            }

            /// <summary>
            /// Renders the record with its field name and value using the F# %+A format.
            /// </summary>
            public override string ToString()
            {
                return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<
                    global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.CoreMsg.TokenCode, string>>(
                    new global::Microsoft.FSharp.Core.PrintfFormat<
                    global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.CoreMsg.TokenCode, string>,
                    global::Microsoft.FSharp.Core.Unit,
                    string,
                    string,
                    global::CoreClient.CoreMsg.TokenCode>("%+A")).Invoke(this);
            }

            /// <summary>
            /// Orders tokens by string.CompareOrdinal on the raw characters, with no culture or
            /// case folding. For example, "Apple" sorts before "apple" because 'A' (65) is below
            /// 'a' (97). A non-null token sorts after null.
            /// </summary>
            public int CompareTo(global::CoreClient.CoreMsg.TokenCode obj)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        // This comparer is declared but not used; the ordering comes from the
                        // CompareOrdinal call alone.
                        System.Collections.IComparer comp = global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
                        return string.CompareOrdinal(_token, obj._token);
                    }
                    else
                    {
                        return 1;
                    }
                }
                else
                {
                    if (obj != null)
                    {
                        return -1;
                    }
                    return 0;
                }
            }

            /// <summary>
            /// A null argument yields 1, while an argument of another type throws
            /// InvalidCastException at the cast.
            /// </summary>
            public int CompareTo(object obj)
            {
                return CompareTo((global::CoreClient.CoreMsg.TokenCode)obj);
            }

            /// <summary>
            /// Structural form of CompareTo. The comparer argument is accepted for the interface,
            /// but the ordering is still the plain ordinal comparison of the token strings.
            /// </summary>
            public int CompareTo(object obj, global::System.Collections.IComparer comp)
            {
                global::CoreClient.CoreMsg.TokenCode other = (global::CoreClient.CoreMsg.TokenCode)obj;
                if (this != null)
                {
                    if ((global::CoreClient.CoreMsg.TokenCode)obj != null)
                    {
                        return string.CompareOrdinal(_token, other._token);
                    }
                    else
                    {
                        return 1;
                    }
                }
                else
                {
                    if ((global::CoreClient.CoreMsg.TokenCode)obj != null)
                    {
                        return -1;
                    }
                    return 0;
                }
            }

            /// <summary>
            /// Hashes the token string into the same mixing step used by ExportV3Code, with an
            /// index of 0, so the result is -1640531527 plus the string hash. A null token gives
            /// exactly -1640531527.
            /// </summary>
            public int GetHashCode(global::System.Collections.IEqualityComparer comp)
            {
                if (this != null)
                {
                    int num = 0;
                    int num2 = -1640531527;
                    string? text = _token;
                    int hashCode;
                    if (text == null)
                    {
                        hashCode = 0;
                    }
                    else
                    {
                        // string.GetHashCode is ordinal and case-sensitive, which matches the
                        // ordinal string.Equals used for equality.
                        hashCode = ((object)text).GetHashCode();
                    }
                    num = num2 + (hashCode + ((num << 6) + (num >> 2)));
                    return num;
                }
                return 0;
            }

            /// <summary>
            /// Parameterless hash for dictionaries and sets; it routes through the structural
            /// overload with the F# GenericEqualityComparer.
            /// </summary>
            public sealed override int GetHashCode()
            {
                return GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Equal when both token strings match under string.Equals, which is ordinal. Two null
            /// tokens are equal, while a null and a non-null token are not.
            /// </summary>
            public bool Equals(global::CoreClient.CoreMsg.TokenCode obj, global::System.Collections.IEqualityComparer comp)
            {
                if (this != null)
                {
                    if (obj == null)
                    {
                        return false;
                    }
                    return string.Equals(_token, obj._token);
                }
                return obj == null;
            }

            /// <summary>
            /// Returns false for null and for objects of another type; otherwise it falls through
            /// to the typed structural overload.
            /// </summary>
            public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)
            {
                global::CoreClient.CoreMsg.TokenCode tokenCode = this;
                global::CoreClient.CoreMsg.TokenCode token = obj as global::CoreClient.CoreMsg.TokenCode;
                if (token != null)
                {
                    return tokenCode.Equals(token, comp);
                }
                return false;
            }

            /// <summary>
            /// Typed equality for IEquatable, with the same ordinal rule as the structural
            /// overload.
            /// </summary>
            public bool Equals(global::CoreClient.CoreMsg.TokenCode obj)
            {
                if (this != null)
                {
                    if (obj == null)
                    {
                        return false;
                    }
                    return string.Equals(_token, obj._token);
                }
                return obj == null;
            }

            /// <summary>
            /// Sealed so that subclass-free equality stays in step with the sealed GetHashCode.
            /// </summary>
            public sealed override bool Equals(object obj)
            {
                global::CoreClient.CoreMsg.TokenCode tokenCode = obj as global::CoreClient.CoreMsg.TokenCode;
                if (tokenCode != null)
                {
                    return Equals(tokenCode);
                }
                return false;
            }
        }

        public sealed partial class UrlCode : global::System.IEquatable<global::CoreClient.CoreMsg.UrlCode>, global::System.Collections.IStructuralEquatable, global::System.IComparable<global::CoreClient.CoreMsg.UrlCode>, global::System.IComparable, global::System.Collections.IStructuralComparable
        {
            /// <summary>
            /// Renders the record with the F# %+A format.
            /// </summary>
            public override string ToString()
            {
                return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<
                    global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.CoreMsg.UrlCode, string>>(
                    new global::Microsoft.FSharp.Core.PrintfFormat<
                    global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.CoreMsg.UrlCode, string>,
                    global::Microsoft.FSharp.Core.Unit,
                    string,
                    string,
                    global::CoreClient.CoreMsg.UrlCode>("%+A")).Invoke(this);
            }

            /// <summary>
            /// Orders UrlCode values by string.CompareOrdinal on acf, with the same null handling
            /// and culture-free character order as TokenCode.
            /// </summary>
            public int CompareTo(global::CoreClient.CoreMsg.UrlCode obj)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        System.Collections.IComparer comp = global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
                        return string.CompareOrdinal(acf, obj.acf);
                    }
                    else
                    {
                        return 1;
                    }
                }
                else
                {
                    if (obj != null)
                    {
                        return -1;
                    }
                    return 0;
                }
            }

            /// <summary>
            /// Non-generic entry point: null gives 1, and a wrong type throws InvalidCastException
            /// at the cast.
            /// </summary>
            public int CompareTo(object obj)
            {
                return CompareTo((global::CoreClient.CoreMsg.UrlCode)obj);
            }

            /// <summary>
            /// Structural comparison; the comparer is not consulted, and the result is the ordinal
            /// comparison of acf.
            /// </summary>
            public int CompareTo(object obj, global::System.Collections.IComparer comp)
            {
                global::CoreClient.CoreMsg.UrlCode other = (global::CoreClient.CoreMsg.UrlCode)obj;
                if (this != null)
                {
                    if ((global::CoreClient.CoreMsg.UrlCode)obj != null)
                    {
                        return string.CompareOrdinal(acf, other.acf);
                    }
                    else
                    {
                        return 1;
                    }
                }
                else
                {
                    if ((global::CoreClient.CoreMsg.UrlCode)obj != null)
                    {
                        return -1;
                    }
                    return 0;
                }
            }

            /// <summary>
            /// Hash of acf combined with the base constant -1640531527; a null acf gives exactly
            /// that constant. The comparer argument does not influence the result.
            /// </summary>
            public int GetHashCode(global::System.Collections.IEqualityComparer comp)
            {
                if (this != null)
                {
                    int num = 0;
                    int num2 = -1640531527;
                    string? text = acf;
                    int hashCode;
                    if (text == null)
                    {
                        hashCode = 0;
                    }
                    else
                    {
                        hashCode = ((object)text).GetHashCode();
                    }
                    num = num2 + (hashCode + ((num << 6) + (num >> 2)));
                    return num;
                }
                return 0;
            }

            /// <summary>
            /// Parameterless hash, routed through the structural overload so that both paths give
            /// the same number.
            /// </summary>
            public sealed override int GetHashCode()
            {
                return GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Equal when the acf strings match ordinally; two null values of acf are equal.
            /// </summary>
            public bool Equals(global::CoreClient.CoreMsg.UrlCode obj, global::System.Collections.IEqualityComparer comp)
            {
                if (this != null)
                {
                    if (obj == null)
                    {
                        return false;
                    }
                    return string.Equals(acf, obj.acf);
                }
                return obj == null;
            }

            /// <summary>
            /// Any non-UrlCode or null argument is unequal.
            /// </summary>
            public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)
            {
                global::CoreClient.CoreMsg.UrlCode urlCode = this;
                global::CoreClient.CoreMsg.UrlCode urlCode2 = obj as global::CoreClient.CoreMsg.UrlCode;
                if (urlCode2 != null)
                {
                    return urlCode.Equals(urlCode2, comp);
                }
                return false;
            }

            /// <summary>
            /// Typed equality used by ExportV3Code's Url case when comparing payloads.
            /// </summary>
            public bool Equals(global::CoreClient.CoreMsg.UrlCode obj)
            {
                if (this != null)
                {
                    if (obj == null)
                    {
                        return false;
                    }
                    return string.Equals(acf, obj.acf);
                }
                return obj == null;
            }

            /// <summary>
            /// Sealed so that it stays in step with the sealed GetHashCode above.
            /// </summary>
            public sealed override bool Equals(object obj)
            {
                global::CoreClient.CoreMsg.UrlCode urlCode = obj as global::CoreClient.CoreMsg.UrlCode;
                if (urlCode != null)
                {
                    return Equals(urlCode);
                }
                return false;
            }
        }

        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
        [global::System.Serializable]
        public sealed partial class ExportV3 : global::System.IEquatable<global::CoreClient.CoreMsg.ExportV3>, global::System.Collections.IStructuralEquatable, global::System.IComparable<global::CoreClient.CoreMsg.ExportV3>, global::System.IComparable, global::System.Collections.IStructuralComparable
        {
            /// <summary>
            /// Stores both values as given. Neither is checked for null, so a null code is kept as
            /// is.
            /// </summary>
            [global::System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::CoreClient.CoreMsg.ExportV3))]
            public ExportV3(string credential_id, global::CoreClient.CoreMsg.ExportV3Code code)
            {
                _credentialId = credential_id;
                _code = code;
            }

            /// <summary>
            /// Backing field for credential_id; internal and not readonly, so code in this assembly
            /// can re-assign it.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal string _credentialId;

            [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
            public string credential_id
            {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                get
                {
                    return _credentialId;
                }
            }

            /// <summary>
            /// Backing field for the union value that says whether this export carries a Url or a
            /// Token payload.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal global::CoreClient.CoreMsg.ExportV3Code _code;

            [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 1)]
            public global::CoreClient.CoreMsg.ExportV3Code code
            {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                get
                {
                    return _code;
                }
            }

            /// <summary>
            /// Formats the whole record, including the nested ExportV3Code and its payload, with
            /// the F# %+A structured format.
            /// </summary>
            public override string ToString()
            {
                return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<
                    global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.CoreMsg.ExportV3, string>>(
                    new global::Microsoft.FSharp.Core.PrintfFormat<
                    global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.CoreMsg.ExportV3, string>,
                    global::Microsoft.FSharp.Core.Unit,
                    string,
                    string,
                    global::CoreClient.CoreMsg.ExportV3>("%+A")).Invoke(this);
            }
        }
    }
}
