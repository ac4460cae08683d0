/*
 * Provides structural equality for the response union and defines two immutable F#-style records,
 * HandleUrl and its wrapper HandleUrlRequest, with value equality, hashing and ordering. The two
 * response helpers switch on the left value's Tag and compare the payloads of the matching case,
 * one through a supplied IEqualityComparer and one through plain Equals. HandleUrl holds five
 * fields that are set in its constructor and exposed read-only. Its equality and hash cover all
 * five fields, while its ordering starts with an ordinal comparison of url and passes the rest to
 * vq or vr. HandleUrlRequest holds one HandleUrl and forwards its equality, hashing and comparison
 * to it.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Core;
using static EltaRio.Basic;

namespace CoreClient
{
    public static partial class CoreMsg
    {
        internal static bool CoreMsgResponseEqualsWithComparer(CoreMsgResponse @this, CoreMsgResponse obj, IEqualityComparer comp, Unit unitVar)
        {
            // Tags 1 to 15 select named cases, and any other tag, 0 included, falls through to the
            // Unit case in default.
            switch (@this.Tag)
            {
                case 1:
                    return ((CoreMsgResponse.DeviceInfo)@this).item.Equals((object)((CoreMsgResponse.DeviceInfo)obj).item, comp);
                case 2:
                    return ((CoreMsgResponse.Bytes)@this).item.Equals((object)((CoreMsgResponse.Bytes)obj).item, comp);
                case 3:
                    return ((CoreMsgResponse.Error)@this).item.Equals((object)((CoreMsgResponse.Error)obj).item, comp);
                case 4:
                    return ((CoreMsgResponse.Bool)@this).item.Equals((object)((CoreMsgResponse.Bool)obj).item, comp);
                case 5:
                    return ((CoreMsgResponse.FeatureFlagResponse)@this).item.Equals((object)((CoreMsgResponse.FeatureFlagResponse)obj).item, comp);
                case 6:
                    return ((CoreMsgResponse.DeviceGatewayUrl)@this).item.Equals((object)((CoreMsgResponse.DeviceGatewayUrl)obj).item, comp);
                case 7:
                    return ((CoreMsgResponse.FilePath)@this).item.Equals((object)((CoreMsgResponse.FilePath)obj).item, comp);
                case 8:
                    return ((CoreMsgResponse.ClientEnvironment)@this).item.Equals((object)((CoreMsgResponse.ClientEnvironment)obj).item, comp);
                case 9:
                    return ((CoreMsgResponse.SelectedCredentialId)@this).item.Equals((object)((CoreMsgResponse.SelectedCredentialId)obj).item, comp);
                case 10:
                    return ((CoreMsgResponse.DuplicateCredentialBehavior)@this).item.Equals((object)((CoreMsgResponse.DuplicateCredentialBehavior)obj).item, comp);
                case 11:
                    return ((CoreMsgResponse.VerifyUser)@this).item.Equals((object)((CoreMsgResponse.VerifyUser)obj).item, comp);
                case 12:
                    return ((CoreMsgResponse.VerifyPivPin)@this).item.Equals((object)((CoreMsgResponse.VerifyPivPin)obj).item, comp);
                case 13:
                    return ((CoreMsgResponse.VerifyUserError)@this).item.Equals((object)((CoreMsgResponse.VerifyUserError)obj).item, comp);
                case 14:
                    return ((CoreMsgResponse.VerifyUserErrorString)@this).item.Equals((object)((CoreMsgResponse.VerifyUserErrorString)obj).item, comp);
                case 15:
                    return ((CoreMsgResponse.LayeredAuthUrl)@this).item.Equals((object)((CoreMsgResponse.LayeredAuthUrl)obj).item, comp);
                default:
                    return ((CoreMsgResponse.Unit)@this).item.Equals((object)((CoreMsgResponse.Unit)obj).item, comp);
            }
        }

        internal static bool CoreMsgResponseEquals(CoreMsgResponse @this, CoreMsgResponse obj, Unit unitVar)
        {
            switch (@this.Tag)
            {
                case 1:
                    return ((CoreMsgResponse.DeviceInfo)@this).item.Equals(((CoreMsgResponse.DeviceInfo)obj).item);
                case 2:
                    return ((CoreMsgResponse.Bytes)@this).item.Equals(((CoreMsgResponse.Bytes)obj).item);
                case 3:
                    return ((CoreMsgResponse.Error)@this).item.Equals(((CoreMsgResponse.Error)obj).item);
                case 4:
                    return ((CoreMsgResponse.Bool)@this).item.Equals(((CoreMsgResponse.Bool)obj).item);
                case 5:
                    return ((CoreMsgResponse.FeatureFlagResponse)@this).item.Equals(((CoreMsgResponse.FeatureFlagResponse)obj).item);
                case 6:
                    return ((CoreMsgResponse.DeviceGatewayUrl)@this).item.Equals(((CoreMsgResponse.DeviceGatewayUrl)obj).item);
                case 7:
                    return ((CoreMsgResponse.FilePath)@this).item.Equals(((CoreMsgResponse.FilePath)obj).item);
                case 8:
                    return ((CoreMsgResponse.ClientEnvironment)@this).item.Equals(((CoreMsgResponse.ClientEnvironment)obj).item);
                case 9:
                    return ((CoreMsgResponse.SelectedCredentialId)@this).item.Equals(((CoreMsgResponse.SelectedCredentialId)obj).item);
                case 10:
                    return ((CoreMsgResponse.DuplicateCredentialBehavior)@this).item.Equals(((CoreMsgResponse.DuplicateCredentialBehavior)obj).item);
                case 11:
                    return ((CoreMsgResponse.VerifyUser)@this).item.Equals(((CoreMsgResponse.VerifyUser)obj).item);
                case 12:
                    return ((CoreMsgResponse.VerifyPivPin)@this).item.Equals(((CoreMsgResponse.VerifyPivPin)obj).item);
                case 13:
                    return ((CoreMsgResponse.VerifyUserError)@this).item.Equals(((CoreMsgResponse.VerifyUserError)obj).item);
                case 14:
                    return ((CoreMsgResponse.VerifyUserErrorString)@this).item.Equals(((CoreMsgResponse.VerifyUserErrorString)obj).item);
                case 15:
                    return ((CoreMsgResponse.LayeredAuthUrl)@this).item.Equals(((CoreMsgResponse.LayeredAuthUrl)obj).item);
                default:
                    return ((CoreMsgResponse.Unit)@this).item.Equals(((CoreMsgResponse.Unit)obj).item);
            }
        }

        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed partial class HandleUrl : IEquatable<HandleUrl>, IStructuralEquatable, IComparable<HandleUrl>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// Nothing here writes these backing fields after the constructor, and the public
            /// properties only read them.
            /// </summary>
            internal string _url;
            internal string _allowedDomains;
            internal TrustedSource _trusted;
            internal FlowType _flowType;
            internal bool _returnCredentialType;

            /// <summary>
            /// Stores the arguments as given with no checks. Null strings are allowed, and the
            /// equality, hash and ordering code below all accept a null url or allowed_domains.
            /// </summary>
            public HandleUrl(string url, string allowed_domains, TrustedSource trusted, FlowType flow_type, bool return_credential_type)
            {
                _url = url;
                _allowedDomains = allowed_domains;
                _trusted = trusted;
                _flowType = flow_type;
                _returnCredentialType = return_credential_type;
            }

            /// <summary>
            /// The Field index records the F# field order, 0 to 4, which reflection-based tools
            /// such as the %+A printer follow.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public string url { get { return this._url; } }
            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public string allowed_domains { get { return this._allowedDomains; } }
            [CompilationMapping(SourceConstructFlags.Field, 2)]
            public TrustedSource trusted { get { return this._trusted; } }
            [CompilationMapping(SourceConstructFlags.Field, 3)]
            public FlowType flow_type { get { return this._flowType; } }
            [CompilationMapping(SourceConstructFlags.Field, 4)]
            public bool return_credential_type { get { return this._returnCredentialType; } }

            /// <summary>
            /// Formats the record with F#'s %+A structured printing, which lists the fields by
            /// name.
            /// </summary>
            public override string ToString()
            {
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<CoreMsg.HandleUrl, string>>(new PrintfFormat<FSharpFunc<CoreMsg.HandleUrl, string>, Unit, string, string, CoreMsg.HandleUrl>("%+A")).Invoke(this);
            }

            /// <summary>
            /// Orders first by url with an ordinal comparison, in which a null url sorts before any
            /// non-null one. Only a negative result returns at once; a zero or positive result is
            /// passed to vq together with both records. A null argument sorts after this instance
            /// and gives 1.
            /// </summary>
            public int CompareTo(CoreMsg.HandleUrl obj)
            {
                if (obj != null)
                {
                    int result = string.CompareOrdinal(_url, obj._url);
                    if (result < 0)
                    {
                        return result;
                    }
                    return CoreMsg.vq(this, obj, result, null);
                }
                else
                {
                    return 1;
                }
            }

            public int CompareTo(object obj)
            {
                // The direct cast throws InvalidCastException for an argument of another type,
                // while a null argument passes the cast and reaches the null branch, returning 1.
                return this.CompareTo((CoreMsg.HandleUrl)obj);
            }

            /// <summary>
            /// Hands the whole comparison to vr with the supplied comparer. As in the overload
            /// above, an argument of the wrong type throws on the cast and null returns 1.
            /// </summary>
            public int CompareTo(object obj, IComparer comp)
            {
                CoreMsg.HandleUrl other = (CoreMsg.HandleUrl)obj;
                if (other != null)
                {
                    return CoreMsg.vr(comp, this, other, null);
                }
                else
                {
                    return 1;
                }
            }

            /// <summary>
            /// Folds the five fields into one hash in reverse declaration order, each step adding
            /// the field's hash and a fixed constant to a shifted mix of the running value.
            /// Example: starting from 0 with return_credential_type true, the first step gives
            /// -1640531527 + (1 + 0) = -1640531526. trusted and flow_type hash through comp, the
            /// two strings use their own GetHashCode, and a null string counts as 0.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                int hash = 0;
                // (hash << 6) + (hash >> 2) spreads earlier bits into the next step; >> on an int
                // is arithmetic, so a negative running value keeps its sign.
                hash = -1640531527 + ((_returnCredentialType ? 1 : 0) + ((hash << 6) + (hash >> 2)));
                hash = -1640531527 + (_flowType.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
                hash = -1640531527 + (_trusted.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
                hash = -1640531527 + ((_allowedDomains == null ? 0 : _allowedDomains.GetHashCode()) + ((hash << 6) + (hash >> 2)));
                hash = -1640531527 + ((_url == null ? 0 : _url.GetHashCode()) + ((hash << 6) + (hash >> 2)));
                return hash;
            }

            /// <summary>
            /// Passes F#'s generic equality comparer, so plain hashing takes the same path as
            /// structural hashing.
            /// </summary>
            public sealed override int GetHashCode()
            {
                return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// The strings compare ordinally and treat two nulls as equal through string.Equals,
            /// trusted and flow_type compare through comp, and the bool compares directly. The
            /// &amp;&amp; chain stops at the first unequal field, checking url first.
            /// </summary>
            public bool Equals(CoreMsg.HandleUrl obj, IEqualityComparer comp)
            {
                if (obj != null)
                {
                    return string.Equals(_url, obj._url)
                        && string.Equals(_allowedDomains, obj._allowedDomains)
                        && _trusted.Equals((object)obj._trusted, comp)
                        && _flowType.Equals((object)obj._flowType, comp)
                        && _returnCredentialType == obj._returnCredentialType;
                }
                else
                {
                    return false;
                }
            }

            public bool Equals(object obj, IEqualityComparer comp)
            {
                // Uses as, so null or an object of another type gives false instead of throwing,
                // unlike the CompareTo overloads.
                CoreMsg.HandleUrl other = obj as CoreMsg.HandleUrl;
                if (other != null)
                {
                    return this.Equals(other, comp);
                }
                else
                {
                    return false;
                }
            }

            /// <summary>
            /// Checks the same fields in the same order as the comparer overload, but trusted and
            /// flow_type use their own Equals instead of a supplied comparer.
            /// </summary>
            public bool Equals(CoreMsg.HandleUrl obj)
            {
                if (obj != null)
                {
                    return string.Equals(_url, obj._url)
                        && string.Equals(_allowedDomains, obj._allowedDomains)
                        && _trusted.Equals(obj._trusted)
                        && _flowType.Equals(obj._flowType)
                        && _returnCredentialType == obj._returnCredentialType;
                }
                else
                {
                    return false;
                }
            }

            public sealed override bool Equals(object obj)
            {
                // Routes a HandleUrl argument to the typed Equals; null or any other type gives
                // false.
                CoreMsg.HandleUrl other = obj as CoreMsg.HandleUrl;
                if (other != null)
                {
                    return this.Equals(other);
                }
                else
                {
                    return false;
                }
            }
        }

        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class HandleUrlRequest : IEquatable<HandleUrlRequest>, IStructuralEquatable, IComparable<HandleUrlRequest>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// The single wrapped record. Comparison, hashing and equality below all delegate to
            /// it.
            /// </summary>
            internal CoreMsg.HandleUrl _handleUrl;

            public HandleUrlRequest(CoreMsg.HandleUrl handleUrl)
            {
                _handleUrl = handleUrl;
            }

            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public CoreMsg.HandleUrl HandleUrl { get { return this._handleUrl; } }

            public override string ToString()
            {
                // Formats the wrapper and its nested record with F#'s %+A structured printing.
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<CoreMsg.HandleUrlRequest, string>>(new PrintfFormat<FSharpFunc<CoreMsg.HandleUrlRequest, string>, Unit, string, string, CoreMsg.HandleUrlRequest>("%+A")).Invoke(this);
            }

            /// <summary>
            /// Compares the wrapped records through their structural CompareTo, using F#'s
            /// GenericComparer. A null argument sorts after this instance.
            /// </summary>
            public int CompareTo(CoreMsg.HandleUrlRequest obj)
            {
                if (obj != null)
                {
                    return _handleUrl.CompareTo((object)obj._handleUrl, LanguagePrimitives.GenericComparer);
                }
                else
                {
                    return 1;
                }
            }

            public int CompareTo(object obj)
            {
                // Same cast behavior as in HandleUrl: another type throws InvalidCastException,
                // and null reaches the null branch and gives 1.
                return this.CompareTo((CoreMsg.HandleUrlRequest)obj);
            }

            /// <summary>
            /// Forwards the supplied comparer to the wrapped record's structural CompareTo, so the
            /// order of the wrappers is the order of their HandleUrl values.
            /// </summary>
            public int CompareTo(object obj, IComparer comp)
            {
                CoreMsg.HandleUrlRequest other = (CoreMsg.HandleUrlRequest)obj;
                if (other != null)
                {
                    return _handleUrl.CompareTo((object)other._handleUrl, comp);
                }
                else
                {
                    return 1;
                }
            }

            /// <summary>
            /// Applies one step of the same mixing that HandleUrl uses. Example: if the inner hash
            /// is 10, the result is -1640531527 + (10 + ((0 &lt;&lt; 6) + (0 &gt;&gt; 2))) =
            /// -1640531517.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                int hash = 0;
                hash = -1640531527 + (_handleUrl.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
                return hash;
            }

            public sealed override int GetHashCode()
            {
                // Uses F#'s generic equality comparer, matching the default hashing of the wrapped
                // record.
                return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Two wrappers are equal exactly when their wrapped records are equal under comp.
            /// </summary>
            public bool Equals(CoreMsg.HandleUrlRequest obj, IEqualityComparer comp)
            {
                if (obj != null)
                {
                    return _handleUrl.Equals(obj._handleUrl, comp);
                }
                else
                {
                    return false;
                }
            }

            public bool Equals(object obj, IEqualityComparer comp)
            {
                // Uses as, so null or another type gives false rather than an exception.
                CoreMsg.HandleUrlRequest other = obj as CoreMsg.HandleUrlRequest;
                if (other != null)
                {
                    return this.Equals(other, comp);
                }
                else
                {
                    return false;
                }
            }

            /// <summary>
            /// Delegates to the wrapped record's typed Equals, which compares all five of its
            /// fields.
            /// </summary>
            public bool Equals(CoreMsg.HandleUrlRequest obj)
            {
                if (obj != null)
                {
                    return _handleUrl.Equals(obj._handleUrl);
                }
                else
                {
                    return false;
                }
            }

            public sealed override bool Equals(object obj)
            {
                // Routes a HandleUrlRequest argument to the typed Equals; null or any other type
                // gives false.
                CoreMsg.HandleUrlRequest other = obj as CoreMsg.HandleUrlRequest;
                if (other != null)
                {
                    return this.Equals(other);
                }
                else
                {
                    return false;
                }
            }
        }
    }
}
