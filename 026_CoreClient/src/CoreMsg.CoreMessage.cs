/*
 * Wraps one value of CoreMsg.CoreMsgRequest or CoreMsg.CoreMsgResponse in a two-case CoreMessage
 * type. Callers can store either kind of message behind one base type and still compare, hash and
 * print them. Equality and hashing decide which case each object is, reject mixed cases, and then
 * delegate to the wrapped item. Text output goes through F# printf formatting. Debugger proxies
 * show the wrapped value as Item instead of the hidden field.
 */
using System;
using System.Diagnostics;

namespace CoreClient
{
    public static partial class CoreMsg
    {
        public abstract partial class CoreMessage : IEquatable<CoreMessage>, System.Collections.IStructuralEquatable
        {
            /// <summary>
            /// Feeds the DebuggerDisplay attribute on both cases, which passes nq so the debugger
            /// shows the string without surrounding quotes; it uses the "%+0.8A" pattern rather
            /// than the plain "%+A" pattern ToString uses.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            [DebuggerNonUserCode]
            internal object __DebugDisplay()
            {
                return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<CoreMessage, string>, Microsoft.FSharp.Core.Unit, string, string, string>("%+0.8A")).Invoke(this);
            }
            /// <summary>
            /// Renders the whole object, case and wrapped item, as F# structured "%+A" text.
            /// </summary>
            public override string ToString()
            {
                return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<CoreMessage, string>, Microsoft.FSharp.Core.Unit, string, string, CoreMessage>("%+A")).Invoke(this);
            }

            /// <summary>
            /// Starts from a seed of 0 for a request and 1 for a response, mixes it with the item's
            /// hash, and hands comp down to the item, so equal items in different cases still tend
            /// to get different hashes.
            /// </summary>
            public int GetHashCode(System.Collections.IEqualityComparer comp)
            {
                if (this != null)
                {
                    int hash = 0;
                    // Any object that is not a request falls to the else branch and is cast as a
                    // response, so the two nested classes are taken to be the only cases.
                    if (this is CoreMessage.CoreMsgRequest)
                    {
                        var obj = (CoreMessage.CoreMsgRequest)this;
                        hash = 0;
                        // With seed 0 the shifts add nothing, so the result is -1640531527 plus
                        // the item hash, wrapping around on overflow in C#'s default unchecked
                        // context.
                        hash = -1640531527 + (obj.item.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
                        return hash;
                    }
                    else
                    {
                        var obj = (CoreMessage.CoreMsgResponse)this;
                        hash = 1;
                        // With seed 1, (1 << 6) + (1 >> 2) is 64 + 0 = 64, so a response hashes to
                        // -1640531527 + item hash + 64.
                        hash = -1640531527 + (obj.item.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
                        return hash;
                    }
                }
                else
                {
                    return 0;
                }
            }

            /// <summary>
            /// Routes through the F# generic equality comparer, so plain hashing and comparer-based
            /// hashing give the same number.
            /// </summary>
            public sealed override int GetHashCode()
            {
                return GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
            }
            /// <summary>
            /// Structural equality used by IStructuralEquatable: a null argument is unequal,
            /// objects of different cases are unequal, and otherwise the wrapped items decide using
            /// comp.
            /// </summary>
            public bool Equals(CoreMessage obj, System.Collections.IEqualityComparer comp)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        // Tags are 1 for a response and 0 for anything else, matching the seeds
                        // used by GetHashCode.
                        var thisTag = this is CoreMessage.CoreMsgResponse ? 1 : 0;
                        var otherTag = obj is CoreMessage.CoreMsgResponse ? 1 : 0;
                        if (thisTag == otherTag)
                        {
                            // Casting the other object is valid here only because the tag check
                            // above proved both objects are the same case.
                            if (this is CoreMessage.CoreMsgRequest)
                            {
                                var self = (CoreMessage.CoreMsgRequest)this;
                                var other = (CoreMessage.CoreMsgRequest)obj;
                                return self.item.Equals(other.item, comp);
                            }
                            else
                            {
                                var self = (CoreMessage.CoreMsgResponse)this;
                                var other = (CoreMessage.CoreMsgResponse)obj;
                                return self.item.Equals(other.item, comp);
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
                else
                {
                    return obj is null;
                }
            }

            /// <summary>
            /// Any argument that is not a CoreMessage, including null, compares unequal without reaching the
            /// typed overload.
            /// </summary>
            public bool Equals(object obj, System.Collections.IEqualityComparer comp)
            {
                return obj is CoreMessage ? Equals((CoreMessage)obj, comp) : false;
            }

            /// <summary>
            /// Same decision path as the comparer overload, but the final step calls the item's own
            /// Equals without a comparer.
            /// </summary>
            public bool Equals(CoreMessage obj)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        var thisTag = this is CoreMessage.CoreMsgResponse ? 1 : 0;
                        var otherTag = obj is CoreMessage.CoreMsgResponse ? 1 : 0;
                        if (thisTag == otherTag)
                        {
                            if (this is CoreMessage.CoreMsgRequest)
                            {
                                var self = (CoreMessage.CoreMsgRequest)this;
                                var other = (CoreMessage.CoreMsgRequest)obj;
                                return self.item.Equals(other.item);
                            }
                            else
                            {
                                var self = (CoreMessage.CoreMsgResponse)this;
                                var other = (CoreMessage.CoreMsgResponse)obj;
                                return self.item.Equals(other.item);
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
                else
                {
                    return obj is null;
                }
            }

            /// <summary>
            /// Arguments that are not CoreMessage, null among them, are unequal; everything else
            /// goes to the typed overload.
            /// </summary>
            public sealed override bool Equals(object obj)
            {
                return obj is CoreMessage ? Equals((CoreMessage)obj) : false;
            }

            /// <summary>
            /// The request case holds one CoreMsg.CoreMsgRequest. Its constructor is internal, so
            /// code outside the assembly cannot create one directly.
            /// </summary>
            [Serializable]
            [System.Runtime.CompilerServices.SpecialName]
            [DebuggerDisplay("{__DebugDisplay(),nq}")]
            [DebuggerTypeProxy(typeof(CoreMessage.CoreMsgRequestDebugView))]
            public class CoreMsgRequest : CoreMessage
            {
                /// <summary>
                /// Hidden from the debugger's field list because the proxy type already shows the
                /// same value as Item.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly CoreMsg.CoreMsgRequest item;
                /// <summary>
                /// This keeps the CoreMessage fields and properties from being trimmed, because printing and
                /// the debugger views reach them by reflection.
                /// </summary>
                [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CoreMessage))]
                [DebuggerNonUserCode]
                internal CoreMsgRequest(CoreMsg.CoreMsgRequest item) : base()
                {
                    this.item = item;
                }
                /// <summary>
                /// The attribute marks Item as field 0 of case 0, the same case number that
                /// equality and hashing use for requests.
                /// </summary>
                [DebuggerNonUserCode]
                [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 0, 0)]
                public CoreMsg.CoreMsgRequest Item
                {
                    [DebuggerNonUserCode]
                    get
                    {
                        return this.item;
                    }
                }
            }

            /// <summary>
            /// The response case holds one CoreMsg.CoreMsgResponse, with the same construction,
            /// debugger and trimming setup as the request case.
            /// </summary>
            [Serializable]
            [System.Runtime.CompilerServices.SpecialName]
            [DebuggerDisplay("{__DebugDisplay(),nq}")]
            [DebuggerTypeProxy(typeof(CoreMessage.CoreMsgResponseDebugView))]
            public class CoreMsgResponse : CoreMessage
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly CoreMsg.CoreMsgResponse item;
                /// <summary>
                /// Keeps CoreMessage's members from being trimmed away, for the same
                /// reflection-based printing and debugger use described on the request constructor.
                /// </summary>
                [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CoreMessage))]
                [DebuggerNonUserCode]
                internal CoreMsgResponse(CoreMsg.CoreMsgResponse item) : base()
                {
                    this.item = item;
                }
                /// <summary>
                /// Marks Item as field 0 of case 1, the number Equals and GetHashCode give
                /// responses.
                /// </summary>
                [DebuggerNonUserCode]
                [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 1, 0)]
                public CoreMsg.CoreMsgResponse Item
                {
                    [DebuggerNonUserCode]
                    get
                    {
                        return this.item;
                    }
                }
            }

            /// <summary>
            /// Stands in for a CoreMsgRequest when the debugger expands it, so only Item is shown.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal class CoreMsgRequestDebugView
            {
                /// <summary>
                /// Holds the inspected request and is hidden so the expanded view shows just one
                /// Item entry.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal CoreMessage.CoreMsgRequest _obj;
                [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CoreMessage))]
                [DebuggerNonUserCode]
                public CoreMsgRequestDebugView(CoreMessage.CoreMsgRequest obj) : base()
                {
                    this._obj = obj;
                }
                [DebuggerNonUserCode]
                [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 0, 0)]
                public CoreMsg.CoreMsgRequest Item
                {
                    [DebuggerNonUserCode]
                    get
                    {
                        // Reads the wrapped item straight from the internal field, so the view
                        // shows what equality and hashing compare.
                        return this._obj.item;
                    }
                }
            }

            /// <summary>
            /// Debugger view for the response case, built the same way as the request view.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal class CoreMsgResponseDebugView
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal CoreMessage.CoreMsgResponse _obj;
                [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CoreMessage))]
                [DebuggerNonUserCode]
                public CoreMsgResponseDebugView(CoreMessage.CoreMsgResponse obj) : base()
                {
                    this._obj = obj;
                }
                [DebuggerNonUserCode]
                [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 1, 0)]
                public CoreMsg.CoreMsgResponse Item
                {
                    [DebuggerNonUserCode]
                    get
                    {
                        // Reads the wrapped response directly from the inspected object's internal
                        // field.
                        return this._obj.item;
                    }
                }
            }
        }
    }
}
