/*
 * Defines immutable message records that each hold one or two strings, set once in the
 * constructor, with value equality, ordinal ordering and hashing, so instances can be compared,
 * sorted and used as dictionary keys. Every record compares its string fields with ordinal rules.
 * A null string sorts before any non-null one, and two nulls are equal. FlattenedError pairs an
 * error kind with optional detail and renders them as one readable line. FlattenedErrorResponse
 * wraps a FlattenedError and forwards its equality, ordering and hashing to it. No call order is
 * needed because nothing is changed after construction.
 */
namespace CoreClient
{
    using Microsoft.FSharp.Core;

    public static partial class HostMsg
    {
        public sealed partial class ServiceError : global::System.IEquatable<global::CoreClient.HostMsg.ServiceError>, global::System.Collections.IStructuralEquatable, global::System.IComparable<global::CoreClient.HostMsg.ServiceError>, global::System.IComparable, global::System.Collections.IStructuralComparable
        {
            /// <summary>
            /// Keeps the public and non-public fields and properties of ServiceError from being
            /// removed by trimming, so reflection-based printing still finds them. The constructor
            /// stores the given string unchanged, null included.
            /// </summary>
            [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::CoreClient.HostMsg.ServiceError))]
            public ServiceError(string serviceError)
            {
                // The text is not validated here. Null or empty text is stored as is and is later
                // handled by the null-aware comparisons below.
                this.aeu = serviceError;
            }

            /// <summary>
            /// Formats the record with the F# "%+A" structured printer, which reflects over the
            /// record's members rather than using a hand-written format.
            /// </summary>
            public override string ToString()
            {
                return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.HostMsg.ServiceError, string>>(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.HostMsg.ServiceError, string>, global::Microsoft.FSharp.Core.Unit, string, string, global::CoreClient.HostMsg.ServiceError>("%+A")).Invoke(this);
            }

            /// <summary>
            /// Orders by the aeu string using ordinal code-unit comparison, so case matters:
            /// "Alpha" sorts before "alpha" because 'A' is 65 and 'a' is 97. A null argument ranks
            /// below this instance.
            /// </summary>
            public int CompareTo(global::CoreClient.HostMsg.ServiceError obj)
            {
                if (this == null)
                    return obj == null ? 0 : -1;
                else
                {
                    // A non-null instance always ranks above a null argument and gives 1.
                    if (obj == null)
                        return 1;
                    else
                        return string.CompareOrdinal(this.aeu, obj.aeu);
                }
            }

            /// <summary>
            /// The explicit cast throws InvalidCastException when obj is another type. A null obj
            /// casts to null and so yields 1 through the typed overload.
            /// </summary>
            public int CompareTo(object obj)
            {
                return CompareTo((global::CoreClient.HostMsg.ServiceError)obj);
            }

            /// <summary>
            /// The comparer argument is not consulted. The string field is always compared
            /// ordinally, so the result matches the typed CompareTo.
            /// </summary>
            public int CompareTo(object obj, global::System.Collections.IComparer comp)
            {
                global::CoreClient.HostMsg.ServiceError obj2 = (global::CoreClient.HostMsg.ServiceError)obj;
                if (this == null)
                    return (obj2 == null) ? 0 : -1;
                else
                {
                    if ((global::CoreClient.HostMsg.ServiceError)obj2 == null)
                        return 1;
                    else
                        return string.CompareOrdinal(this.aeu, obj2.aeu);
                }
            }

            /// <summary>
            /// The comparer is not used here either. The hash comes from the string's own
            /// GetHashCode, which agrees with the ordinal equality used in Equals.
            /// </summary>
            public int GetHashCode(global::System.Collections.IEqualityComparer comp)
            {
                if (this == null)
                    return 0;
                else
                {
                    int num = 0;
                    // Because num starts at 0, both shift terms add 0, so the result is the string
                    // hash plus -1640531527. A null aeu gives exactly -1640531527. The same mixing
                    // step is reused for every field in the records below.
                    num = -1640531527 + (((aeu == null ? 0 : aeu.GetHashCode()) + ((num <<  6) + (num >> 2))));
                    return num;
                }
            }

            /// <summary>
            /// Routes through the structural overload with F#'s generic equality comparer, so both
            /// hashing paths return the same value.
            /// </summary>
            public sealed override int GetHashCode()
            {
                return GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// The as cast turns a null or differently typed argument into null, which returns
            /// false instead of throwing.
            /// </summary>
            public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)
            {
                global::CoreClient.HostMsg.ServiceError obj2 = obj as global::CoreClient.HostMsg.ServiceError;
                if (obj2 == null)
                    return false;
                else
                {
                    return this.Equals(obj2, comp);
                }
            }

            /// <summary>
            /// The static string.Equals used here is ordinal and case sensitive, and it treats two
            /// null fields as equal.
            /// </summary>
            public bool Equals(global::CoreClient.HostMsg.ServiceError obj, global::System.Collections.IEqualityComparer comp)
            {
                if (this == null)
                    return obj == null;
                else
                {
                    if (obj == null)
                        return false;
                    else
                        return string.Equals(this.aeu, obj.aeu);
                }
            }

            /// <summary>
            /// Applies the same rule as the comparer overload, so IEquatable lookups and structural
            /// equality agree.
            /// </summary>
            public bool Equals(global::CoreClient.HostMsg.ServiceError obj)
            {
                if (this == null)
                    return obj == null;
                else
                {
                    if (obj == null)
                        return false;
                    else
                        return string.Equals(this.aeu, obj.aeu);
                }
            }

            /// <summary>
            /// Any argument that is not a ServiceError becomes null and therefore compares unequal
            /// to this instance.
            /// </summary>
            public sealed override bool Equals(object obj) => this.Equals(obj as global::CoreClient.HostMsg.ServiceError);
        }

        [global::System.Serializable]
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
        public sealed partial class ListenStatusRequest : global::System.IEquatable<global::CoreClient.HostMsg.ListenStatusRequest>, global::System.Collections.IStructuralEquatable, global::System.IComparable<global::CoreClient.HostMsg.ListenStatusRequest>, global::System.IComparable, global::System.Collections.IStructuralComparable
        {
            /// <summary>
            /// Backing field for ListenStatus. It is hidden from debugger variable views so that
            /// only the property shows, and it is assigned only in the constructor.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly string listenStatus;

            /// <summary>
            /// Marks this as field index 0 in the record mapping, the position F# reflection and
            /// printing use to order record fields.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
            public string ListenStatus
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.listenStatus;
                }
            }

            /// <summary>
            /// Preserves the record's fields and properties for reflection under trimming. The
            /// status text is stored as given, null allowed.
            /// </summary>
            [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::CoreClient.HostMsg.ListenStatusRequest))]
            public ListenStatusRequest(string listenStatus)
            {
                this.listenStatus = listenStatus;
            }

            public override string ToString()
            {
                // Prints the record through the F# "%+A" format, in the same way as ServiceError.
                return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.HostMsg.ListenStatusRequest, string>>(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.HostMsg.ListenStatusRequest, string>, global::Microsoft.FSharp.Core.Unit, string, string, global::CoreClient.HostMsg.ListenStatusRequest>("%+A")).Invoke(this);
            }

            /// <summary>
            /// Uses the same ordering as ServiceError but on listenStatus: ordinal, with null
            /// before non-null. For example, "idle" sorts after "Idle" because lowercase code units
            /// are higher.
            /// </summary>
            public int CompareTo(global::CoreClient.HostMsg.ListenStatusRequest obj)
            {
                if (this == null)
                    return obj == null ? 0 : -1;
                else
                {
                    if (obj == null)
                        return 1;
                    else
                        return string.CompareOrdinal(this.listenStatus, obj.listenStatus);
                }
            }

            /// <summary>
            /// Throws InvalidCastException for an argument that is not a ListenStatusRequest.
            /// </summary>
            public int CompareTo(object obj)
            {
                return CompareTo((global::CoreClient.HostMsg.ListenStatusRequest)obj);
            }

            /// <summary>
            /// The comparer is ignored, and the single field is always compared ordinally.
            /// </summary>
            public int CompareTo(object obj, global::System.Collections.IComparer comp)
            {
                global::CoreClient.HostMsg.ListenStatusRequest obj2 = (global::CoreClient.HostMsg.ListenStatusRequest)obj;
                if (this == null)
                    return (obj2 == null) ? 0 : -1;
                else
                {
                    if ((global::CoreClient.HostMsg.ListenStatusRequest)obj2 == null)
                        return 1;
                    else
                        return string.CompareOrdinal(this.listenStatus, obj2.listenStatus);
                }
            }

            /// <summary>
            /// Mixes the hash the same way as ServiceError: with only one field, the result is the
            /// field's hash plus -1640531527.
            /// </summary>
            public int GetHashCode(global::System.Collections.IEqualityComparer comp)
            {
                if (this == null)
                    return 0;
                else
                {
                    int num = 0;
                    num = -1640531527 + (((listenStatus == null ? 0 : listenStatus.GetHashCode()) + ((num <<  6) + (num >> 2))));
                    return num;
                }
            }

            public sealed override int GetHashCode()
            {
                // Uses F#'s generic equality comparer so that the plain and structural hashes
                // match.
                return GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// A null or foreign argument gives false rather than an exception.
            /// </summary>
            public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)
            {
                global::CoreClient.HostMsg.ListenStatusRequest obj2 = obj as global::CoreClient.HostMsg.ListenStatusRequest;
                if (obj2 == null)
                    return false;
                else
                {
                    return this.Equals(obj2, comp);
                }
            }

            /// <summary>
            /// Two requests are equal only when their status strings match ordinally, including
            /// when both are null.
            /// </summary>
            public bool Equals(global::CoreClient.HostMsg.ListenStatusRequest obj, global::System.Collections.IEqualityComparer comp)
            {
                if (this == null)
                    return obj == null;
                else
                {
                    if (obj == null)
                        return false;
                    else
                        return string.Equals(this.listenStatus, obj.listenStatus);
                }
            }

            /// <summary>
            /// Gives the same answer as the comparer overload, so sets and dictionaries keyed on
            /// these requests behave consistently.
            /// </summary>
            public bool Equals(global::CoreClient.HostMsg.ListenStatusRequest obj)
            {
                if (this == null)
                    return obj == null;
                else
                {
                    if (obj == null)
                        return false;
                    else
                        return string.Equals(this.listenStatus, obj.listenStatus);
                }
            }

            /// <summary>
            /// A non-matching or null argument becomes null and gives false.
            /// </summary>
            public sealed override bool Equals(object obj) => this.Equals(obj as global::CoreClient.HostMsg.ListenStatusRequest);
        }

        /// <summary>
        /// Immutable pair of an error kind and optional detail text, with field-wise ordering,
        /// equality and hashing. Unlike the other records here, it supplies its own ToString
        /// instead of the F# record printer.
        /// </summary>
        [global::System.Serializable]
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
        public sealed class FlattenedError : global::System.IEquatable<global::CoreClient.HostMsg.FlattenedError>, global::System.Collections.IStructuralEquatable, global::System.IComparable<global::CoreClient.HostMsg.FlattenedError>, global::System.IComparable, global::System.Collections.IStructuralComparable
        {
            /// <summary>
            /// Backing field for errorType, mapping index 0, and the first key when ordering.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly string errorTypeField;

            /// <summary>
            /// Backing field for associatedData, mapping index 1. It may be null, empty or
            /// whitespace, and ToString then omits it.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly string associatedDataField;

            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
            public string errorType
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.errorTypeField;
                }
            }

            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 1)]
            public string associatedData
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.associatedDataField;
                }
            }

            /// <summary>
            /// Stores both strings unchanged. Neither is checked for null or trimmed here; trimming
            /// happens only when the error is printed.
            /// </summary>
            [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::CoreClient.HostMsg.FlattenedError))]
            public FlattenedError(string errorType, string associatedData)
            {
                this.errorTypeField = errorType;
                this.associatedDataField = associatedData;
            }

            /// <summary>
            /// Ordering is lexicographic: errorType decides first and associatedData only breaks
            /// ties. For example, ("A","z") sorts before ("B","a"), while ("A","b") sorts before
            /// ("A","c").
            /// </summary>
            public int CompareTo(global::CoreClient.HostMsg.FlattenedError obj)
            {
                if (this == null)
                    return obj == null ? 0 : -1;
                else
                {
                    if (obj == null)
                        return 1;
                    else
                    {
                        int num;
                        if ((num = string.CompareOrdinal(this.errorTypeField, obj.errorTypeField)) != 0)
                            return num;
                        else
                        {
                            // Reached only when the kinds match ordinally, including when both are
                            // null. The detail text then decides the order.
                            if ((num = string.CompareOrdinal(this.associatedDataField, obj.associatedDataField)) != 0)
                                return num;
                            else
                                return 0;
                        }
                    }
                }
            }

            public int CompareTo(object obj)
            {
                return CompareTo((global::CoreClient.HostMsg.FlattenedError)obj);
            }

            /// <summary>
            /// The comparer is ignored and both fields are compared ordinally, so this matches the
            /// typed overload and the ordering used by FlattenedErrorResponse.
            /// </summary>
            public int CompareTo(object obj, global::System.Collections.IComparer comp)
            {
                global::CoreClient.HostMsg.FlattenedError obj2 = (global::CoreClient.HostMsg.FlattenedError)obj;
                if (this == null)
                    return (obj2 == null) ? 0 : -1;
                else
                {
                    if ((global::CoreClient.HostMsg.FlattenedError)obj2 == null)
                        return 1;
                    else
                    {
                        int num;
                        if ((num = string.CompareOrdinal(this.errorTypeField, obj2.errorTypeField)) != 0)
                            return num;
                        else
                        {
                            if ((num = string.CompareOrdinal(this.associatedDataField, obj2.associatedDataField)) != 0)
                                return num;
                            else
                                return 0;
                        }
                    }
                }
            }

            /// <summary>
            /// Folds associatedData in first, then errorType, feeding the first result into the
            /// second through the shift terms. Because the order matters, swapping the two values
            /// generally gives a different hash.
            /// </summary>
            public int GetHashCode(global::System.Collections.IEqualityComparer comp)
            {
                if (this == null)
                    return 0;
                else
                {
                    int num = 0;
                    // In the first step num is 0, so this is associatedData's hash plus
                    // -1640531527. A null detail contributes 0.
                    num = -1640531527 + (((associatedDataField == null ? 0 : associatedDataField.GetHashCode()) + ((num <<  6) + (num >> 2))));
                    // The second step mixes the previous num by a left shift of 6 and an
                    // arithmetic right shift of 2, then adds errorType's hash and the same
                    // constant.
                    num = -1640531527 + (((errorTypeField == null ? 0 : errorTypeField.GetHashCode()) + ((num <<  6) + (num >> 2))));
                    return num;
                }
            }

            public sealed override int GetHashCode()
            {
                return GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
            }

            public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)
            {
                global::CoreClient.HostMsg.FlattenedError obj2 = obj as global::CoreClient.HostMsg.FlattenedError;
                if (obj2 == null)
                    return false;
                else
                {
                    return this.Equals(obj2, comp);
                }
            }

            /// <summary>
            /// Checks errorType first and stops early on a mismatch before checking associatedData.
            /// Both checks use ordinal string.Equals, which matches the hash inputs.
            /// </summary>
            public bool Equals(global::CoreClient.HostMsg.FlattenedError obj, global::System.Collections.IEqualityComparer comp)
            {
                if (this == null)
                    return obj == null;
                else
                {
                    if (obj == null)
                        return false;
                    else
                    {
                        if (!string.Equals(this.errorTypeField, obj.errorTypeField))
                            return false;
                        else
                        {
                            if (!string.Equals(this.associatedDataField, obj.associatedDataField))
                                return false;
                            else
                                return true;
                        }
                    }
                }
            }

            /// <summary>
            /// Returns the kind alone when the detail is null, empty or only whitespace; otherwise
            /// it joins them with ": " and trims trailing whitespace. For example, ("Timeout",
            /// "waited 5s \n") prints "Timeout: waited 5s" and ("Timeout", "   ") prints "Timeout".
            /// Leading spaces in the detail are kept, and a null kind with blank detail returns
            /// null.
            /// </summary>
            public override string ToString()
            {
                string associatedData = this.associatedDataField;
                if (string.IsNullOrWhiteSpace(associatedData))
                    return errorTypeField;
                else
                    return errorTypeField + ": " + associatedData.TrimEnd();
            }

            /// <summary>
            /// Applies the same field-wise rule as the comparer overload: ordinal, case-sensitive
            /// matching on both strings.
            /// </summary>
            public bool Equals(global::CoreClient.HostMsg.FlattenedError obj)
            {
                if (this == null)
                    return obj == null;
                else
                {
                    if (obj == null)
                        return false;
                    else
                    {
                        if (!string.Equals(this.errorTypeField, obj.errorTypeField))
                            return false;
                        else
                        {
                            if (!string.Equals(this.associatedDataField, obj.associatedDataField))
                                return false;
                            else
                                return true;
                        }
                    }
                }
            }

            /// <summary>
            /// A foreign type or null becomes a null argument and gives false.
            /// </summary>
            public sealed override bool Equals(object obj) => this.Equals(obj as global::CoreClient.HostMsg.FlattenedError);
        }

        [global::System.Serializable]
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
        public sealed partial class FlattenedErrorResponse : global::System.IEquatable<global::CoreClient.HostMsg.FlattenedErrorResponse>, global::System.Collections.IStructuralEquatable, global::System.IComparable<global::CoreClient.HostMsg.FlattenedErrorResponse>, global::System.IComparable, global::System.Collections.IStructuralComparable
        {
            /// <summary>
            /// The wrapped error. Every comparison, equality check and hash below calls into it, so
            /// it is expected to be non-null.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly global::CoreClient.HostMsg.FlattenedError flattenedError;

            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
            public global::CoreClient.HostMsg.FlattenedError FlattenedError
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.flattenedError;
                }
            }

            /// <summary>
            /// Stores the error reference as given. A null here makes the members that dereference
            /// it throw NullReferenceException.
            /// </summary>
            [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::CoreClient.HostMsg.FlattenedErrorResponse))]
            public FlattenedErrorResponse(global::CoreClient.HostMsg.FlattenedError flattenedError)
            {
                this.flattenedError = flattenedError;
            }

            public override string ToString()
            {
                // Prints the response through the F# "%+A" record format.
                return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.HostMsg.FlattenedErrorResponse, string>>(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.HostMsg.FlattenedErrorResponse, string>, global::Microsoft.FSharp.Core.Unit, string, string, global::CoreClient.HostMsg.FlattenedErrorResponse>("%+A")).Invoke(this);
            }

            /// <summary>
            /// Delegates to FlattenedError's structural CompareTo with F#'s generic comparer, so
            /// responses sort exactly like the errors they wrap: by errorType, then associatedData.
            /// </summary>
            public int CompareTo(global::CoreClient.HostMsg.FlattenedErrorResponse obj)
            {
                if (this == null)
                    return obj == null ? 0 : -1;
                else
                {
                    if (obj == null)
                        return 1;
                    else
                        return this.flattenedError.CompareTo((object)obj.flattenedError, global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer);
                }
            }

            /// <summary>
            /// The cast throws InvalidCastException for an argument that is not a
            /// FlattenedErrorResponse.
            /// </summary>
            public int CompareTo(object obj)
            {
                return CompareTo((global::CoreClient.HostMsg.FlattenedErrorResponse)obj);
            }

            /// <summary>
            /// Passes the caller's comparer through. FlattenedError does not use it, so the result
            /// equals that of the typed overload.
            /// </summary>
            public int CompareTo(object obj, global::System.Collections.IComparer comp)
            {
                global::CoreClient.HostMsg.FlattenedErrorResponse obj2 = (global::CoreClient.HostMsg.FlattenedErrorResponse)obj;
                if (this == null)
                    return (obj2 == null) ? 0 : -1;
                else
                {
                    if ((global::CoreClient.HostMsg.FlattenedErrorResponse)obj2 == null)
                        return 1;
                    else
                        return flattenedError.CompareTo((object)obj2.flattenedError, comp);
                }
            }

            /// <summary>
            /// Uses the wrapped error's structural hash as the field hash. Because num starts at 0,
            /// the result is that hash plus -1640531527.
            /// </summary>
            public int GetHashCode(global::System.Collections.IEqualityComparer comp)
            {
                if (this == null)
                    return 0;
                else
                {
                    int num = 0;
                    num = -1640531527 + ((flattenedError.GetHashCode(comp) + ((num <<  6) + (num >> 2))));
                    return num;
                }
            }

            /// <summary>
            /// Uses F#'s generic equality comparer, which is then handed down to the wrapped
            /// error's hash.
            /// </summary>
            public sealed override int GetHashCode()
            {
                return GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// A null or foreign argument yields false without touching the wrapped error.
            /// </summary>
            public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)
            {
                global::CoreClient.HostMsg.FlattenedErrorResponse obj2 = obj as global::CoreClient.HostMsg.FlattenedErrorResponse;
                if (obj2 == null)
                    return false;
                else
                {
                    return this.Equals(obj2, comp);
                }
            }

            /// <summary>
            /// Delegates to FlattenedError's comparer-aware Equals, which compares both strings
            /// ordinally.
            /// </summary>
            public bool Equals(global::CoreClient.HostMsg.FlattenedErrorResponse obj, global::System.Collections.IEqualityComparer comp)
            {
                if (this == null)
                    return obj == null;
                else
                {
                    if (obj == null)
                        return false;
                    else
                        return flattenedError.Equals(obj.flattenedError, comp);
                }
            }

            /// <summary>
            /// Uses FlattenedError's typed Equals, so a null wrapped error on the argument side
            /// makes the result false.
            /// </summary>
            public bool Equals(global::CoreClient.HostMsg.FlattenedErrorResponse obj)
            {
                if (this == null)
                    return obj == null;
                else
                {
                    if (obj == null)
                        return false;
                    else
                        return flattenedError.Equals(obj.flattenedError);
                }
            }

            /// <summary>
            /// A non-matching argument becomes null and gives false.
            /// </summary>
            public sealed override bool Equals(object obj) => this.Equals(obj as global::CoreClient.HostMsg.FlattenedErrorResponse);
        }

        [global::System.Serializable]
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
        public sealed partial class ExportStartedRequest : global::System.IEquatable<global::CoreClient.HostMsg.ExportStartedRequest>, global::System.Collections.IStructuralEquatable, global::System.IComparable<global::CoreClient.HostMsg.ExportStartedRequest>, global::System.IComparable, global::System.Collections.IStructuralComparable
        {
            /// <summary>
            /// Backing field for ExportStarted. It is hidden in the debugger and set only by the
            /// constructor.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly string exportStarted;

            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
            public string ExportStarted
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.exportStarted;
                }
            }

            /// <summary>
            /// Keeps the record's members available for reflection under trimming. The text is
            /// stored as given, null allowed.
            /// </summary>
            [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::CoreClient.HostMsg.ExportStartedRequest))]
            public ExportStartedRequest(string exportStarted)
            {
                this.exportStarted = exportStarted;
            }

            public override string ToString()
            {
                // Prints through the F# "%+A" format, like the other single-field records.
                return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.HostMsg.ExportStartedRequest, string>>(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.HostMsg.ExportStartedRequest, string>, global::Microsoft.FSharp.Core.Unit, string, string, global::CoreClient.HostMsg.ExportStartedRequest>("%+A")).Invoke(this);
            }

            /// <summary>
            /// Compares ordinally, with null first: a null value sorts before "", and "" sorts
            /// before any non-empty string.
            /// </summary>
            public int CompareTo(global::CoreClient.HostMsg.ExportStartedRequest obj)
            {
                if (this == null)
                    return obj == null ? 0 : -1;
                else
                {
                    if (obj == null)
                        return 1;
                    else
                        return string.CompareOrdinal(this.exportStarted, obj.exportStarted);
                }
            }

            /// <summary>
            /// Throws InvalidCastException for an argument that is not an ExportStartedRequest.
            /// </summary>
            public int CompareTo(object obj)
            {
                return CompareTo((global::CoreClient.HostMsg.ExportStartedRequest)obj);
            }

            /// <summary>
            /// The comparer is ignored, so the ordering is always ordinal on exportStarted.
            /// </summary>
            public int CompareTo(object obj, global::System.Collections.IComparer comp)
            {
                global::CoreClient.HostMsg.ExportStartedRequest obj2 = (global::CoreClient.HostMsg.ExportStartedRequest)obj;
                if (this == null)
                    return (obj2 == null) ? 0 : -1;
                else
                {
                    if ((global::CoreClient.HostMsg.ExportStartedRequest)obj2 == null)
                        return 1;
                    else
                        return string.CompareOrdinal(this.exportStarted, obj2.exportStarted);
                }
            }

            /// <summary>
            /// The comparer is not used; the hash depends only on exportStarted.
            /// </summary>
            public int GetHashCode(global::System.Collections.IEqualityComparer comp)
            {
                if (this == null)
                    return 0;
                else
                {
                    int num = 0;
                    // With a single field, the result is exportStarted's hash plus -1640531527, or
                    // exactly -1640531527 when the field is null.
                    num = -1640531527 + (((exportStarted == null ? 0 : exportStarted.GetHashCode()) + ((num <<  6) + (num >> 2))));
                    return num;
                }
            }

            public sealed override int GetHashCode()
            {
                return GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// A null or foreign argument gives false.
            /// </summary>
            public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)
            {
                global::CoreClient.HostMsg.ExportStartedRequest obj2 = obj as global::CoreClient.HostMsg.ExportStartedRequest;
                if (obj2 == null)
                    return false;
                else
                {
                    return this.Equals(obj2, comp);
                }
            }

            /// <summary>
            /// Uses ordinal, case-sensitive equality, and two null values are equal.
            /// </summary>
            public bool Equals(global::CoreClient.HostMsg.ExportStartedRequest obj, global::System.Collections.IEqualityComparer comp)
            {
                if (this == null)
                    return obj == null;
                else
                {
                    if (obj == null)
                        return false;
                    else
                        return string.Equals(this.exportStarted, obj.exportStarted);
                }
            }

            public bool Equals(global::CoreClient.HostMsg.ExportStartedRequest obj)
            {
                if (this == null)
                    return obj == null;
                else
                {
                    if (obj == null)
                        return false;
                    else
                        return string.Equals(this.exportStarted, obj.exportStarted);
                }
            }

            /// <summary>
            /// A non-ExportStartedRequest argument gives false.
            /// </summary>
            public sealed override bool Equals(object obj) => this.Equals(obj as global::CoreClient.HostMsg.ExportStartedRequest);
        }

        [global::System.Serializable]
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
        public sealed partial class ExportTokenTimeoutRequest : global::System.IEquatable<global::CoreClient.HostMsg.ExportTokenTimeoutRequest>, global::System.Collections.IStructuralEquatable, global::System.IComparable<global::CoreClient.HostMsg.ExportTokenTimeoutRequest>, global::System.IComparable, global::System.Collections.IStructuralComparable
        {
            /// <summary>
            /// Backing field for ExportTokenTimeout. The value is kept as a string, so no parsing
            /// or range check happens in this record.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly string exportTokenTimeout;

            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
            public string ExportTokenTimeout
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.exportTokenTimeout;
                }
            }

            /// <summary>
            /// Stores the text unchanged, null allowed.
            /// </summary>
            [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::CoreClient.HostMsg.ExportTokenTimeoutRequest))]
            public ExportTokenTimeoutRequest(string exportTokenTimeout)
            {
                this.exportTokenTimeout = exportTokenTimeout;
            }

            public override string ToString()
            {
                // Prints through the F# "%+A" record format.
                return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.HostMsg.ExportTokenTimeoutRequest, string>>(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.HostMsg.ExportTokenTimeoutRequest, string>, global::Microsoft.FSharp.Core.Unit, string, string, global::CoreClient.HostMsg.ExportTokenTimeoutRequest>("%+A")).Invoke(this);
            }

            /// <summary>
            /// Ordering is textual, even when the strings hold numbers. With ordinal comparison,
            /// "10" sorts before "9" because '1' is 49 and '9' is 57.
            /// </summary>
            public int CompareTo(global::CoreClient.HostMsg.ExportTokenTimeoutRequest obj)
            {
                if (this == null)
                    return obj == null ? 0 : -1;
                else
                {
                    if (obj == null)
                        return 1;
                    else
                        return string.CompareOrdinal(this.exportTokenTimeout, obj.exportTokenTimeout);
                }
            }

            /// <summary>
            /// Throws InvalidCastException for an argument that is not an
            /// ExportTokenTimeoutRequest.
            /// </summary>
            public int CompareTo(object obj)
            {
                return CompareTo((global::CoreClient.HostMsg.ExportTokenTimeoutRequest)obj);
            }

            /// <summary>
            /// The comparer is ignored, and exportTokenTimeout is compared ordinally.
            /// </summary>
            public int CompareTo(object obj, global::System.Collections.IComparer comp)
            {
                global::CoreClient.HostMsg.ExportTokenTimeoutRequest obj2 = (global::CoreClient.HostMsg.ExportTokenTimeoutRequest)obj;
                if (this == null)
                    return (obj2 == null) ? 0 : -1;
                else
                {
                    if ((global::CoreClient.HostMsg.ExportTokenTimeoutRequest)obj2 == null)
                        return 1;
                    else
                        return string.CompareOrdinal(this.exportTokenTimeout, obj2.exportTokenTimeout);
                }
            }

            /// <summary>
            /// The comparer is not used; the hash depends only on the string field.
            /// </summary>
            public int GetHashCode(global::System.Collections.IEqualityComparer comp)
            {
                if (this == null)
                    return 0;
                else
                {
                    int num = 0;
                    // Uses the same single-field mixing: the field's hash plus -1640531527, or
                    // exactly -1640531527 when the field is null.
                    num = -1640531527 + (((exportTokenTimeout == null ? 0 : exportTokenTimeout.GetHashCode()) + ((num <<  6) + (num >> 2))));
                    return num;
                }
            }

            /// <summary>
            /// Routes through F#'s generic equality comparer so both hash paths agree.
            /// </summary>
            public sealed override int GetHashCode()
            {
                return GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// A null or foreign argument becomes null and gives false.
            /// </summary>
            public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)
            {
                global::CoreClient.HostMsg.ExportTokenTimeoutRequest obj2 = obj as global::CoreClient.HostMsg.ExportTokenTimeoutRequest;
                if (obj2 == null)
                    return false;
                else
                {
                    return this.Equals(obj2, comp);
                }
            }

            /// <summary>
            /// Uses ordinal, case-sensitive equality on exportTokenTimeout, and two null values are
            /// equal.
            /// </summary>
            public bool Equals(global::CoreClient.HostMsg.ExportTokenTimeoutRequest obj, global::System.Collections.IEqualityComparer comp)
            {
                if (this == null)
                    return obj == null;
                else
                {
                    if (obj == null)
                        return false;
                    else
                        return string.Equals(this.exportTokenTimeout, obj.exportTokenTimeout);
                }
            }

            /// <summary>
            /// Applies the same single-field rule for IEquatable callers, and a null argument gives
            /// false.
            /// </summary>
            public bool Equals(global::CoreClient.HostMsg.ExportTokenTimeoutRequest obj)
            {
                if (this == null)
                    return obj == null;
                else
                {
                    if (obj == null)
                        return false;
                    else
                        return string.Equals(this.exportTokenTimeout, obj.exportTokenTimeout);
                }
            }
        }
    }
}
