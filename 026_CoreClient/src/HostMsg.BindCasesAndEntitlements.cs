/*
 * Defines structural equality and hashing for the CredentialBindResponse union, its four
 * payload-carrying case classes with their debugger proxies, the single-flag EntitlementsResponse
 * record, and the tag-based UrlResponse union base with its factories and case tests. Each union
 * value carries an integer tag. Equality checks the tags first and then compares only the payload
 * of the matching case. Hashing mixes the tag with the payload hash using the same shift-and-add
 * step the record uses. The parameterless GetHashCode overrides route through the comparer-taking
 * overloads with FSharp.Core's generic equality comparer, which keeps the two paths consistent.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Microsoft.FSharp.Core;
namespace CoreClient;

public static partial class HostMsg
{
    public partial class CredentialBindResponse : global::System.IEquatable<HostMsg.CredentialBindResponse>, global::System.Collections.IStructuralEquatable, global::System.IComparable<HostMsg.CredentialBindResponse>, global::System.IComparable, global::System.Collections.IStructuralComparable
    {
        /// <summary>
        /// Hashes by case. Tags 0, 1, 3 and 4 seed the mix with the tag and add the payload's hash
        /// under the given comparer. Any other tag returns the tag number itself, so values sharing
        /// such a tag hash alike, which matches Equals treating them as equal.
        /// </summary>
        public int GetHashCode(global::System.Collections.IEqualityComparer comp)
        {
            HostMsg.CredentialBindResponse _ = this;
            // A null receiver falls through to the final return and hashes to 0.
            if (_ != null)
            {
                // The running hash value. Each case sets it to its own tag before mixing, so two
                // cases with equal payload hashes still differ.
                int num = 0;
                switch (_.Tag)
                {
                    case 0:
                        HostMsg.CredentialBindResponse.ImportDeviceResponse ImportDeviceResponse = (HostMsg.CredentialBindResponse.ImportDeviceResponse)(object)_;
                        num = 0;
                        // Mix step with num = 0: (0 << 6) + (0 >> 2) = 0, so the result is the
                        // constant plus the payload hash. For a payload hash of 10, that gives
                        // -1640531517. Sums wrap on overflow in C#'s default unchecked context.
                        num = -1640531527 + (ImportDeviceResponse.item.GetHashCode(comp) + ((num << 6) + (num >> 2)));
                        return num;
                    case 1:
                        HostMsg.CredentialBindResponse.RegistrationDeviceResponse RegistrationDeviceResponse = (HostMsg.CredentialBindResponse.RegistrationDeviceResponse)(object)_;
                        num = 1;
                        // With num = 1: (1 << 6) + (1 >> 2) = 64 + 0 = 64, so this case adds 64 on
                        // top of what case 0 would give for the same payload hash.
                        num = -1640531527 + (RegistrationDeviceResponse.item.GetHashCode(comp) + ((num << 6) + (num >> 2)));
                        return num;
                    case 3:
                        HostMsg.CredentialBindResponse.DelegateBindResponse DelegateBindResponse = (HostMsg.CredentialBindResponse.DelegateBindResponse)(object)_;
                        num = 3;
                        // With num = 3: (3 << 6) + (3 >> 2) = 192 + 0 = 192 is added to the
                        // constant and the payload hash.
                        num = -1640531527 + (DelegateBindResponse.item.GetHashCode(comp) + ((num << 6) + (num >> 2)));
                        return num;
                    case 4:
                        HostMsg.CredentialBindResponse.ExportV3BindResponse ExportV3BindResponse = (HostMsg.CredentialBindResponse.ExportV3BindResponse)(object)_;
                        num = 4;
                        // With num = 4: (4 << 6) + (4 >> 2) = 256 + 1 = 257 is added to the
                        // constant and the payload hash.
                        num = -1640531527 + (ExportV3BindResponse.item.GetHashCode(comp) + ((num << 6) + (num >> 2)));
                        return num;
                    // Tags without a payload case here hash to the bare tag value, without the
                    // constant.
                    default:
                        return _.Tag;
                }
            }
            return 0;
        }

        /// <summary>
        /// Routes through the comparer overload with FSharp.Core's generic equality comparer, so
        /// that both hash paths give the same number for the same value.
        /// </summary>
        public sealed override int GetHashCode()
        {
            return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>
        /// Structural equality that passes the caller's comparer down to the payload's own
        /// comparer-aware Equals. Null equals only null, and different tags are never equal.
        /// </summary>
        public bool Equals(HostMsg.CredentialBindResponse obj, global::System.Collections.IEqualityComparer comp)
        {
            HostMsg.CredentialBindResponse _ = this;
            object obj2 = obj;
            if (_ == null) return obj2 == null;
            if(obj2 == null) return false;
            // Reads the raw tag fields of both sides. Only after they match is it valid to cast
            // both to the same case class below.
            int tag = _._tag;
            int tag2 = obj._tag;
            if (tag != tag2)
            {
                return false;
            }
            switch (_.Tag)
            {
                // Tags 0 and 1 both carry a CredentialBind, so both cases reuse the item and item2
                // locals.
                case 0:
                    HostMsg.CredentialBindResponse.ImportDeviceResponse ImportDeviceResponse = (HostMsg.CredentialBindResponse.ImportDeviceResponse)(object)_;
                    HostMsg.CredentialBindResponse.ImportDeviceResponse ImportDeviceResponse2 = (HostMsg.CredentialBindResponse.ImportDeviceResponse)(object)obj;
                    HostMsg.CredentialBind item = ImportDeviceResponse.item;
                    HostMsg.CredentialBind item2 = ImportDeviceResponse2.item;
                    return item.Equals(item2, comp);
                case 1:
                    HostMsg.CredentialBindResponse.RegistrationDeviceResponse RegistrationDeviceResponse = (HostMsg.CredentialBindResponse.RegistrationDeviceResponse)(object)_;
                    HostMsg.CredentialBindResponse.RegistrationDeviceResponse RegistrationDeviceResponse2 = (HostMsg.CredentialBindResponse.RegistrationDeviceResponse)(object)obj;
                    item = RegistrationDeviceResponse.item;
                    item2 = RegistrationDeviceResponse2.item;
                    return item.Equals(item2, comp);
                case 3:
                    HostMsg.CredentialBindResponse.DelegateBindResponse DelegateBindResponse = (HostMsg.CredentialBindResponse.DelegateBindResponse)(object)_;
                    HostMsg.CredentialBindResponse.DelegateBindResponse DelegateBindResponse2 = (HostMsg.CredentialBindResponse.DelegateBindResponse)(object)obj;
                    HostMsg.DelegateURL item3 = DelegateBindResponse.item;
                    HostMsg.DelegateURL item4 = DelegateBindResponse2.item;
                    return item3.Equals(item4, comp);
                case 4:
                    HostMsg.CredentialBindResponse.ExportV3BindResponse ExportV3BindResponse = (HostMsg.CredentialBindResponse.ExportV3BindResponse)(object)_;
                    HostMsg.CredentialBindResponse.ExportV3BindResponse ExportV3BindResponse2 = (HostMsg.CredentialBindResponse.ExportV3BindResponse)(object)obj;
                    HostMsg.ExportV3Response item5 = ExportV3BindResponse.item;
                    HostMsg.ExportV3Response item6 = ExportV3BindResponse2.item;
                    return item5.Equals(item6, comp);
                // Any other matching tag counts as equal without comparing payloads. No payload is
                // read for such tags.
                default:
                    return true;
            }
        }

        /// <summary>
        /// A non-null obj of another type makes the pattern test fail, and the method returns
        /// false. It never throws on a type mismatch.
        /// </summary>
        public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)
        {
            return obj is HostMsg.CredentialBindResponse other && this.Equals(other, comp);
        }

        /// <summary>
        /// Same tag-then-payload logic as the comparer overload, but it calls the payload's plain
        /// Equals. The two overloads can therefore differ only where a payload's two Equals methods
        /// differ.
        /// </summary>
        public bool Equals(HostMsg.CredentialBindResponse obj)
        {
            HostMsg.CredentialBindResponse _ = this;
            object obj2 = obj;
            if (_ == null) return obj2 == null;
            if(obj2 == null) return false;
            int tag = _._tag;
            int tag2 = obj._tag;
            if (tag != tag2)
            {
                return false;
            }
            switch (_.Tag)
            {
                case 0:
                    HostMsg.CredentialBindResponse.ImportDeviceResponse ImportDeviceResponse = (HostMsg.CredentialBindResponse.ImportDeviceResponse)(object)_;
                    HostMsg.CredentialBindResponse.ImportDeviceResponse ImportDeviceResponse2 = (HostMsg.CredentialBindResponse.ImportDeviceResponse)(object)obj;
                    return ImportDeviceResponse.item.Equals(ImportDeviceResponse2.item);
                case 1:
                    HostMsg.CredentialBindResponse.RegistrationDeviceResponse RegistrationDeviceResponse = (HostMsg.CredentialBindResponse.RegistrationDeviceResponse)(object)_;
                    HostMsg.CredentialBindResponse.RegistrationDeviceResponse RegistrationDeviceResponse2 = (HostMsg.CredentialBindResponse.RegistrationDeviceResponse)(object)obj;
                    return RegistrationDeviceResponse.item.Equals(RegistrationDeviceResponse2.item);
                case 3:
                    HostMsg.CredentialBindResponse.DelegateBindResponse DelegateBindResponse = (HostMsg.CredentialBindResponse.DelegateBindResponse)(object)_;
                    HostMsg.CredentialBindResponse.DelegateBindResponse DelegateBindResponse2 = (HostMsg.CredentialBindResponse.DelegateBindResponse)(object)obj;
                    return DelegateBindResponse.item.Equals(DelegateBindResponse2.item);
                case 4:
                    HostMsg.CredentialBindResponse.ExportV3BindResponse ExportV3BindResponse = (HostMsg.CredentialBindResponse.ExportV3BindResponse)(object)_;
                    HostMsg.CredentialBindResponse.ExportV3BindResponse ExportV3BindResponse2 = (HostMsg.CredentialBindResponse.ExportV3BindResponse)(object)obj;
                    return ExportV3BindResponse.item.Equals(ExportV3BindResponse2.item);
                // As in the comparer overload, equal tags outside 0, 1, 3 and 4 are equal without
                // a payload check.
                default:
                    return true;
            }
        }

        /// <summary>
        /// Returns false for null or non-CredentialBindResponse arguments, and otherwise uses the
        /// typed Equals rather than the comparer-based one.
        /// </summary>
        public sealed override bool Equals(object obj)
        {
            return obj is HostMsg.CredentialBindResponse other && this.Equals(other);
        }
        /// <summary>
        /// Case with tag 0, holding a CredentialBind. Its hash adds nothing for the tag beyond the
        /// constant, as traced in GetHashCode.
        /// </summary>
        [global::System.Serializable]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Diagnostics.DebuggerDisplayAttribute("{__DebugDisplay(),nq}")]
        [global::System.Diagnostics.DebuggerTypeProxy(typeof(ImportDeviceResponseDebugTypeProxy))]
        public class ImportDeviceResponse : CredentialBindResponse
        {
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly HostMsg.CredentialBind item;

            [global::System.Diagnostics.DebuggerNonUserCode]
            [global::System.Diagnostics.CodeAnalysis.DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(HostMsg.CredentialBindResponse))]
            internal ImportDeviceResponse(HostMsg.CredentialBind item)
                : base(0)
            {
                this.item = item;
            }
            /// <summary>
            /// Read-only access to the payload. The field is readonly and is assigned only in the
            /// constructor.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode]
            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 0, 0)]
            public HostMsg.CredentialBind Item
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.item;
                }
            }
        }
        /// <summary>
        /// Case with tag 1. It carries the same CredentialBind payload type as tag 0, so only the
        /// tag tells the two apart in Equals and GetHashCode.
        /// </summary>
        [global::System.Serializable]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Diagnostics.DebuggerDisplayAttribute("{__DebugDisplay(),nq}")]
        [global::System.Diagnostics.DebuggerTypeProxy(typeof(RegistrationDeviceResponseDebugTypeProxy))]
        public class RegistrationDeviceResponse : CredentialBindResponse
        {
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly HostMsg.CredentialBind item;

            [global::System.Diagnostics.DebuggerNonUserCode]
            [global::System.Diagnostics.CodeAnalysis.DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(HostMsg.CredentialBindResponse))]
            internal RegistrationDeviceResponse(HostMsg.CredentialBind item)
                : base(1)
            {
                this.item = item;
            }
            [global::System.Diagnostics.DebuggerNonUserCode]
            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 1, 0)]
            public HostMsg.CredentialBind Item
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.item;
                }
            }
        }
        /// <summary>
        /// Case with tag 3, holding a DelegateURL. Tag 2 has no class among these cases, so it
        /// lands in the default branches of Equals and GetHashCode.
        /// </summary>
        [global::System.Serializable]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Diagnostics.DebuggerDisplayAttribute("{__DebugDisplay(),nq}")]
        [global::System.Diagnostics.DebuggerTypeProxy(typeof(DelegateBindResponseDebugTypeProxy))]
        public class DelegateBindResponse : CredentialBindResponse
        {
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly HostMsg.DelegateURL item;

            [global::System.Diagnostics.DebuggerNonUserCode]
            [global::System.Diagnostics.CodeAnalysis.DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(HostMsg.CredentialBindResponse))]
            internal DelegateBindResponse(HostMsg.DelegateURL item)
                : base(3)
            {
                this.item = item;
            }
            [global::System.Diagnostics.DebuggerNonUserCode]
            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 3, 0)]
            public HostMsg.DelegateURL Item
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.item;
                }
            }
        }
        /// <summary>
        /// Case with tag 4, holding an ExportV3Response. Its hash offset is 257.
        /// </summary>
        [global::System.Serializable]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Diagnostics.DebuggerDisplayAttribute("{__DebugDisplay(),nq}")]
        [global::System.Diagnostics.DebuggerTypeProxy(typeof(ExportV3BindResponseDebugTypeProxy))]
        public class ExportV3BindResponse : CredentialBindResponse
        {
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly HostMsg.ExportV3Response item;

            [global::System.Diagnostics.DebuggerNonUserCode]
            [global::System.Diagnostics.CodeAnalysis.DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(HostMsg.CredentialBindResponse))]
            internal ExportV3BindResponse(HostMsg.ExportV3Response item)
                : base(4)
            {
                this.item = item;
            }
            [global::System.Diagnostics.DebuggerNonUserCode]
            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 4, 0)]
            public HostMsg.ExportV3Response Item
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.item;
                }
            }
        }
        /// <summary>
        /// The debugger shows this in place of an ImportDeviceResponse, through the
        /// DebuggerTypeProxy attribute on that class, so the payload appears as a single Item.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        internal class ImportDeviceResponseDebugTypeProxy
        {
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal ImportDeviceResponse _obj;

            [global::System.Diagnostics.DebuggerNonUserCode]
            [global::System.Diagnostics.CodeAnalysis.DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(HostMsg.CredentialBindResponse))]
            public ImportDeviceResponseDebugTypeProxy(ImportDeviceResponse obj)
            {
                this._obj = obj;
            }
            [global::System.Diagnostics.DebuggerNonUserCode]
            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 0, 0)]
            public HostMsg.CredentialBind Item
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    // Reads the case's internal field directly, the same value the case's own Item
                    // returns.
                    return this._obj.item;
                }
            }
        }
        /// <summary>
        /// Debugger view for RegistrationDeviceResponse, exposing its CredentialBind payload as
        /// Item.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        internal class RegistrationDeviceResponseDebugTypeProxy
        {
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal RegistrationDeviceResponse _obj;

            [global::System.Diagnostics.DebuggerNonUserCode]
            [global::System.Diagnostics.CodeAnalysis.DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(HostMsg.CredentialBindResponse))]
            public RegistrationDeviceResponseDebugTypeProxy(RegistrationDeviceResponse obj)
            {
                this._obj = obj;
            }
            [global::System.Diagnostics.DebuggerNonUserCode]
            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 1, 0)]
            public HostMsg.CredentialBind Item
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this._obj.item;
                }
            }
        }
        /// <summary>
        /// Debugger view for DelegateBindResponse, exposing its DelegateURL payload as Item.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        internal class DelegateBindResponseDebugTypeProxy
        {
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal DelegateBindResponse _obj;

            [global::System.Diagnostics.DebuggerNonUserCode]
            [global::System.Diagnostics.CodeAnalysis.DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(HostMsg.CredentialBindResponse))]
            public DelegateBindResponseDebugTypeProxy(DelegateBindResponse obj)
            {
                this._obj = obj;
            }
            [global::System.Diagnostics.DebuggerNonUserCode]
            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 3, 0)]
            public HostMsg.DelegateURL Item
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this._obj.item;
                }
            }
        }
        /// <summary>
        /// Debugger view for ExportV3BindResponse, exposing its ExportV3Response payload as Item.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        internal class ExportV3BindResponseDebugTypeProxy
        {
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal ExportV3BindResponse _obj;

            [global::System.Diagnostics.DebuggerNonUserCode]
            [global::System.Diagnostics.CodeAnalysis.DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(HostMsg.CredentialBindResponse))]
            public ExportV3BindResponseDebugTypeProxy(ExportV3BindResponse obj)
            {
                this._obj = obj;
            }
            [global::System.Diagnostics.DebuggerNonUserCode]
            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 4, 0)]
            public HostMsg.ExportV3Response Item
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this._obj.item;
                }
            }
        }
    }
    /// <summary>
    /// Record holding one flag. Equality, ordering and hashing all depend on that flag alone, so
    /// there are only two distinct values.
    /// </summary>
    [global::System.Serializable]
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
    public sealed class  EntitlementsResponse : global::System.IEquatable<HostMsg.EntitlementsResponse>, global::System.Collections.IStructuralEquatable, global::System.IComparable<HostMsg.EntitlementsResponse>, global::System.IComparable, global::System.Collections.IStructuralComparable
    {
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal bool gpgKeys;

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
        public bool gpg_keys
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return this.gpgKeys;
            }
        }

        [global::System.Diagnostics.CodeAnalysis.DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(HostMsg.EntitlementsResponse))]
        public EntitlementsResponse(bool gpg_keys)
        {
            this.gpgKeys = gpg_keys;
        }

        /// <summary>
        /// Formats the record with FSharp.Core's %+A printf pattern, which prints the record's
        /// fields by name.
        /// </summary>
        public override string ToString()
        {
            return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<HostMsg.EntitlementsResponse, string>>(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<HostMsg.EntitlementsResponse, string>, global::Microsoft.FSharp.Core.Unit, string, string, HostMsg.EntitlementsResponse>("%+A")).Invoke(this);
        }

        /// <summary>
        /// Orders false before true. The subtraction yields -1, 0 or 1; for example, this = true
        /// and obj = false gives 1 - 0 = 1. A null obj sorts before any instance, so the result is
        /// 1.
        /// </summary>
        public int CompareTo(HostMsg.EntitlementsResponse obj)
        {
            if (this == null)
            {
                return (obj == null) ? 0 : (-1);
            }
            if (obj == null) return 1;
            bool gpgKeys = this.gpgKeys;
            bool gpgKeys2 = obj.gpgKeys;
            return (gpgKeys ? 1 : 0) - (gpgKeys2 ? 1 : 0);
        }

        /// <summary>
        /// Casts without a type test, so a non-null argument of another type throws
        /// InvalidCastException. A null argument casts cleanly and compares as 1.
        /// </summary>
        public int CompareTo(object obj)
        {
            return this.CompareTo((HostMsg.EntitlementsResponse)obj);
        }

        /// <summary>
        /// Ignores the comparer and gives the same ordering as the typed CompareTo, because a bool
        /// needs no custom comparison.
        /// </summary>
        public int CompareTo(object obj, global::System.Collections.IComparer comp)
        {
            HostMsg.EntitlementsResponse thatBranchValue = (HostMsg.EntitlementsResponse)obj;
            if (this == null) return (thatBranchValue == null) ? 0 : (-1);
            if(thatBranchValue == null) return 1;
            bool gpgKeys = this.gpgKeys;
            bool anon = thatBranchValue.gpgKeys;
            return (gpgKeys ? 1 : 0) - (anon ? 1 : 0);
        }

        /// <summary>
        /// Ignores the comparer. Since num starts at 0, the shift terms vanish, and the hash is the
        /// constant plus 0 or 1: false gives -1640531527 and true gives -1640531526.
        /// </summary>
        public int GetHashCode(global::System.Collections.IEqualityComparer comp)
        {
            HostMsg.EntitlementsResponse _ = this;
            if (_ == null) return 0;
            int num = 0;
            bool gpgKeys = _.gpgKeys;
            num = -1640531527 + ((gpgKeys ? 1 : 0) + ((num << 6) + (num >> 2)));
            return num;
        }

        /// <summary>
        /// Delegates to the comparer overload, so both hash paths give the same two values.
        /// </summary>
        public sealed override int GetHashCode()
        {
            return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>
        /// The comparer is unused. Two non-null records are equal exactly when their flags match,
        /// and a null receiver equals only a null argument.
        /// </summary>
        public bool Equals(HostMsg.EntitlementsResponse obj, global::System.Collections.IEqualityComparer comp)
        {
            HostMsg.EntitlementsResponse _ = this;
            object obj2 = obj;
            if (_ == null) return obj2 == null;
            if(obj2 == null) return false;
            return _.gpgKeys == obj.gpgKeys;
        }

        /// <summary>
        /// Non-record arguments, null included, fail the pattern test and yield false.
        /// </summary>
        public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)
        {
            return obj is HostMsg.EntitlementsResponse other && this.Equals(other, comp);
        }

        /// <summary>
        /// Same flag comparison as the comparer overload, so both Equals paths always agree for
        /// this record.
        /// </summary>
        public bool Equals(HostMsg.EntitlementsResponse obj)
        {
            HostMsg.EntitlementsResponse _ = this;
            object obj2 = obj;
            if (_ == null) return obj2 == null;
            if(obj2 == null) return false;
            return _.gpgKeys == obj.gpgKeys;
        }

        /// <summary>
        /// Returns false for null or any other type, and otherwise compares the flags.
        /// </summary>
        public sealed override bool Equals(object obj)
        {
            return obj is HostMsg.EntitlementsResponse other && this.Equals(other);
        }
    }
    [global::System.Diagnostics.DebuggerDisplayAttribute("{__DebugDisplay(),nq}")]
    [global::System.Serializable]
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet=global::System.Runtime.InteropServices.CharSet.Auto)]
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
    public abstract partial class UrlResponse : global::System.IEquatable<HostMsg.UrlResponse>, global::System.Collections.IStructuralEquatable, global::System.IComparable<HostMsg.UrlResponse>, global::System.IComparable, global::System.Collections.IStructuralComparable
    {
        /// <summary>
        /// Holds the case number, 0 to 4, fixed at construction and read through Tag by the Is...
        /// properties.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly int _tag;

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Diagnostics.CodeAnalysis.DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicNestedTypes | DynamicallyAccessedMemberTypes.NonPublicNestedTypes | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(HostMsg.UrlResponse))]
        internal UrlResponse(int _tag)
        {
            this._tag = _tag;
        }
        /// <summary>
        /// Factory for case 0, which wraps a SelfIssue payload in its case class.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
        public static HostMsg.UrlResponse NewSelfIssueUrlResponse(HostMsg.SelfIssue item)
        {
            return new HostMsg.UrlResponse.SelfIssueUrlResponse(item);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public bool IsSelfIssueUrlResponse
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            get
            {
                // True only for values built as case 0, such as those from
                // NewSelfIssueUrlResponse.
                return this.Tag == 0;
            }
        }
        /// <summary>
        /// Factory for case 1, which wraps a Registration payload.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 1)]
        public static HostMsg.UrlResponse NewRegistrationResponse(HostMsg.Registration item)
        {
            return new HostMsg.UrlResponse.RegistrationResponse(item);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public bool IsRegistrationResponse
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            get
            {
                // True for case 1 values, those built through NewRegistrationResponse.
                return this.Tag == 1;
            }
        }
        /// <summary>
        /// Factory for case 2, which wraps a BiAuthenticate payload.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 2)]
        public static HostMsg.UrlResponse NewBiAuthenticateResponse(HostMsg.BiAuthenticate item)
        {
            return new HostMsg.UrlResponse.BiAuthenticateResponse(item);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public bool IsBiAuthenticateResponse
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            get
            {
                // True for case 2 values from NewBiAuthenticateResponse.
                return this.Tag == 2;
            }
        }
        /// <summary>
        /// Factory for case 3, which wraps a CredentialBindV1 payload.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 3)]
        public static HostMsg.UrlResponse NewCredentialBindV1Response(HostMsg.CredentialBindV1 item)
        {
            return new HostMsg.UrlResponse.CredentialBindV1Response(item);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public bool IsCredentialBindV1Response
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            get
            {
                // True for case 3 values from NewCredentialBindV1Response.
                return this.Tag == 3;
            }
        }
        /// <summary>
        /// Factory for case 4, which wraps a DelegateURL, the same payload type as
        /// CredentialBindResponse's tag 3 case.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 4)]
        public static HostMsg.UrlResponse NewDelegateResponse(HostMsg.DelegateURL item)
        {
            return new HostMsg.UrlResponse.DelegateResponse(item);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public bool IsDelegateResponse
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            get
            {
                // True for case 4 values from NewDelegateResponse. Exactly one Is... property is
                // true for any given tag from 0 to 4.
                return this.Tag == 4;
            }
        }
    }
}
