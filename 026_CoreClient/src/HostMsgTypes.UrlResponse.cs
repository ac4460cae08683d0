/*
 * Gives a six-case tagged response type its value semantics. Each instance carries an integer tag
 * from 0 to 5, set by its nested case class's constructor, and each case wraps one readonly
 * payload. Ordering, equality and hashing all read the tag first. They then cast both operands to
 * the case class that tag names and hand off to the payload's own structural method, so a tag must
 * always match its concrete subclass. ToString and the debugger text go through F# printf
 * formatting, and two small proxy classes shape what the debugger lists for the tag-0 and tag-1
 * cases.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;

namespace CoreClient
{
  public static partial class HostMsg
  {
    public abstract partial class UrlResponse: IEquatable<UrlResponse>, IStructuralEquatable, IComparable<UrlResponse>, IComparable, IStructuralComparable
    {
      /// <summary>
      /// Wraps the payload in the tag-5 case. That case's constructor is internal, so this public
      /// static method is how callers outside the assembly get one.
      /// </summary>
      public static UrlResponse NewDLEnrollResponse(DLEnroll item)
      {
        return new UrlResponse.DLEnrollResponse(item);
      }

      /// <summary>
      /// True exactly when the tag is 5, which among the shown cases only the DLEnrollResponse
      /// constructor passes to the base.
      /// </summary>
      public bool IsDLEnrollResponse => this._tag == 5;
      /// <summary>
      /// Every switch below branches on this value. Tags 0 through 5 map, in order, to the
      /// SelfIssue, Registration, BiAuthenticate, CredentialBindV1, Delegate and DLEnroll cases.
      /// </summary>
      public int Tag => this._tag;

      /// <summary>
      /// The DebuggerDisplay attribute on each case class calls this method, so the debugger shows
      /// the printf rendering instead of the type name. The "nq" option drops the surrounding
      /// quotes.
      /// </summary>
      [SpecialName]
      internal object __DebugDisplay()
      {
        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<UrlResponse, string>>(new PrintfFormat<FSharpFunc<UrlResponse, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
      }

      public override string ToString()
      {
        // The %+A format prints the case name with its payload structurally, using F#'s formatting
        // rather than the default type-name output.
        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<UrlResponse, string>>(new PrintfFormat<FSharpFunc<UrlResponse, string>, Unit, string, string, UrlResponse>("%+A")).Invoke(this);
      }

      /// <summary>
      /// Orders by tag first, then by payload through F#'s generic comparer. Example: a
      /// RegistrationResponse (tag 1) against a DelegateResponse (tag 4) returns 1 - 4 = -3 without
      /// touching either payload. Two tag-2 values return whatever their BiAuthenticate payloads'
      /// comparison returns.
      /// </summary>
      public int CompareTo(UrlResponse obj)
      {
        // The else branch returns 0 when both sides are null and -1 when only the receiver is, so
        // null orders as the smallest value.
        if (this != null)
        {
          // A null argument sorts before any instance, so a non-null receiver returns 1 here.
          if (obj == null)
            return 1;
          int num1 = this._tag;
          int tag = obj._tag;
          // Tags stay within 0..5, so the subtraction cannot overflow, and only its sign matters
          // to callers.
          if (num1 != tag)
            return num1 - tag;
          // The casts in each branch succeed only because the tags were just found equal. The
          // branch picks the subclass from the tag instead of testing the runtime type.
          switch (this.Tag)
          {
            case 0:
              UrlResponse.SelfIssueUrlResponse issueUrlResponse1 = (UrlResponse.SelfIssueUrlResponse)this;
              UrlResponse.SelfIssueUrlResponse issueUrlResponse2 = (UrlResponse.SelfIssueUrlResponse)obj;
              return issueUrlResponse1.item.CompareTo((object)issueUrlResponse2.item, LanguagePrimitives.GenericComparer);
            case 1:
              UrlResponse.RegistrationResponse registrationResponse1 = (UrlResponse.RegistrationResponse)this;
              UrlResponse.RegistrationResponse registrationResponse2 = (UrlResponse.RegistrationResponse)obj;
              return registrationResponse1.item.CompareTo((object)registrationResponse2.item, LanguagePrimitives.GenericComparer);
            case 2:
              UrlResponse.BiAuthenticateResponse authenticateResponse1 = (UrlResponse.BiAuthenticateResponse)this;
              UrlResponse.BiAuthenticateResponse authenticateResponse2 = (UrlResponse.BiAuthenticateResponse)obj;
              return authenticateResponse1.item.CompareTo((object)authenticateResponse2.item, LanguagePrimitives.GenericComparer);
            case 3:
              UrlResponse.CredentialBindV1Response credentialBindV1Response1 = (UrlResponse.CredentialBindV1Response)this;
              UrlResponse.CredentialBindV1Response credentialBindV1Response2 = (UrlResponse.CredentialBindV1Response)obj;
              return credentialBindV1Response1.item.CompareTo((object)credentialBindV1Response2.item, LanguagePrimitives.GenericComparer);
            case 4:
              UrlResponse.DelegateResponse delegateResponse1 = (UrlResponse.DelegateResponse)this;
              UrlResponse.DelegateResponse delegateResponse2 = (UrlResponse.DelegateResponse)obj;
              return delegateResponse1.item.CompareTo((object)delegateResponse2.item, LanguagePrimitives.GenericComparer);
            case 5:
              UrlResponse.DLEnrollResponse dlEnrollResponse1 = (UrlResponse.DLEnrollResponse)this;
              UrlResponse.DLEnrollResponse dlEnrollResponse2 = (UrlResponse.DLEnrollResponse)obj;
              return dlEnrollResponse1.item.CompareTo((object)dlEnrollResponse2.item, LanguagePrimitives.GenericComparer);
            // Any other tag is handled as the tag-0 case. Both casts here assume
            // SelfIssueUrlResponse and throw for any other subclass.
            default:
              UrlResponse.SelfIssueUrlResponse issueUrlResponse = (UrlResponse.SelfIssueUrlResponse)this;
              UrlResponse.SelfIssueUrlResponse issueUrlResponse3 = (UrlResponse.SelfIssueUrlResponse)obj;
              return issueUrlResponse.item.CompareTo((object)issueUrlResponse3.item, LanguagePrimitives.GenericComparer);
          }
        }
        else
          return obj == null ? 0 : -1;
      }

      /// <summary>
      /// Non-generic IComparable entry point. An argument that is not a UrlResponse makes the cast
      /// throw InvalidCastException. A null argument passes the cast and yields 1.
      /// </summary>
      public int CompareTo(object obj)
      {
        return this.CompareTo((UrlResponse)obj);
      }

      /// <summary>
      /// Uses the same tag-then-payload ordering as the typed overload, but passes the caller's
      /// comparer down to the payload. Nested fields are therefore ordered by that comparer instead
      /// of the generic one.
      /// </summary>
      public int CompareTo(object obj, IComparer comp)
      {
        // A direct cast: null stays null and returns 1 below, while any other non-UrlResponse type
        // throws.
        UrlResponse urlResponse = (UrlResponse)obj;
        if (this != null)
        {
          if (urlResponse == null)
            return 1;
          int num1 = this._tag;
          int tag = urlResponse._tag;
          if (num1 != tag)
            return num1 - tag;
          switch (this.Tag)
          {
            case 0:
              UrlResponse.SelfIssueUrlResponse issueUrlResponse1 = (UrlResponse.SelfIssueUrlResponse)this;
              UrlResponse.SelfIssueUrlResponse issueUrlResponse2 = (UrlResponse.SelfIssueUrlResponse)urlResponse;
              return issueUrlResponse1.item.CompareTo((object)issueUrlResponse2.item, comp);
            case 1:
              UrlResponse.RegistrationResponse registrationResponse1 = (UrlResponse.RegistrationResponse)this;
              UrlResponse.RegistrationResponse registrationResponse2 = (UrlResponse.RegistrationResponse)urlResponse;
              return registrationResponse1.item.CompareTo((object)registrationResponse2.item, comp);
            case 2:
              UrlResponse.BiAuthenticateResponse authenticateResponse1 = (UrlResponse.BiAuthenticateResponse)this;
              UrlResponse.BiAuthenticateResponse authenticateResponse2 = (UrlResponse.BiAuthenticateResponse)urlResponse;
              return authenticateResponse1.item.CompareTo((object)authenticateResponse2.item, comp);
            case 3:
              UrlResponse.CredentialBindV1Response credentialBindV1Response1 = (UrlResponse.CredentialBindV1Response)this;
              UrlResponse.CredentialBindV1Response credentialBindV1Response2 = (UrlResponse.CredentialBindV1Response)urlResponse;
              return credentialBindV1Response1.item.CompareTo((object)credentialBindV1Response2.item, comp);
            case 4:
              UrlResponse.DelegateResponse delegateResponse1 = (UrlResponse.DelegateResponse)this;
              UrlResponse.DelegateResponse delegateResponse2 = (UrlResponse.DelegateResponse)urlResponse;
              return delegateResponse1.item.CompareTo((object)delegateResponse2.item, comp);
            case 5:
              UrlResponse.DLEnrollResponse dlEnrollResponse1 = (UrlResponse.DLEnrollResponse)this;
              UrlResponse.DLEnrollResponse dlEnrollResponse2 = (UrlResponse.DLEnrollResponse)urlResponse;
              return dlEnrollResponse1.item.CompareTo((object)dlEnrollResponse2.item, comp);
            default:
              UrlResponse.SelfIssueUrlResponse issueUrlResponse = (UrlResponse.SelfIssueUrlResponse)this;
              UrlResponse.SelfIssueUrlResponse issueUrlResponse3 = (UrlResponse.SelfIssueUrlResponse)urlResponse;
              return issueUrlResponse.item.CompareTo((object)issueUrlResponse3.item, comp);
          }
        }
        else
          return urlResponse == null ? 0 : -1;
      }

      /// <summary>
      /// Each branch computes -1640531527 + (payloadHash + ((tag &lt;&lt; 6) + (tag &gt;&gt; 2))).
      /// Example for tag 5: (5 &lt;&lt; 6) + (5 &gt;&gt; 2) = 320 + 1 = 321, so the result is
      /// -1640531527 + payloadHash + 321. Equal values share a tag and equal payloads, so they hash
      /// alike when the payload hash agrees with its equality.
      /// </summary>
      public int GetHashCode(IEqualityComparer comp)
      {
        if (this != null)
        {
          int num;
          switch (this.Tag)
          {
            case 0:
              UrlResponse.SelfIssueUrlResponse issueUrlResponse = (UrlResponse.SelfIssueUrlResponse)this;
              num = 0;
              // For tag 0, (0 << 6) + (0 >> 2) = 0, so a tag-0 hash depends only on the payload.
              // For tag 1 the tag adds 64 + 0 = 64.
              return -1640531527 + (issueUrlResponse.item.GetHashCode(comp) + ((num << 6) + (num >> 2)));
            case 1:
              UrlResponse.RegistrationResponse registrationResponse = (UrlResponse.RegistrationResponse)this;
              num = 1;
              return -1640531527 + (registrationResponse.item.GetHashCode(comp) + ((num << 6) + (num >> 2)));
            case 2:
              UrlResponse.BiAuthenticateResponse authenticateResponse = (UrlResponse.BiAuthenticateResponse)this;
              num = 2;
              return -1640531527 + (authenticateResponse.item.GetHashCode(comp) + ((num << 6) + (num >> 2)));
            case 3:
              UrlResponse.CredentialBindV1Response credentialBindV1Response = (UrlResponse.CredentialBindV1Response)this;
              num = 3;
              return -1640531527 + (credentialBindV1Response.item.GetHashCode(comp) + ((num << 6) + (num >> 2)));
            case 4:
              UrlResponse.DelegateResponse delegateResponse = (UrlResponse.DelegateResponse)this;
              num = 4;
              return -1640531527 + (delegateResponse.item.GetHashCode(comp) + ((num << 6) + (num >> 2)));
            case 5:
              UrlResponse.DLEnrollResponse dlEnrollResponse = (UrlResponse.DLEnrollResponse)this;
              num = 5;
              return -1640531527 + (dlEnrollResponse.item.GetHashCode(comp) + ((num << 6) + (num >> 2)));
            // Mirrors case 0 with a tag contribution of 0, matching the way the CompareTo and
            // Equals fallbacks also treat an unknown tag as tag 0.
            default:
              UrlResponse.SelfIssueUrlResponse fallbackResponse = (UrlResponse.SelfIssueUrlResponse)this;
              num = 0;
              return -1640531527 + (fallbackResponse.item.GetHashCode(comp) + ((num << 6) + (num >> 2)));
          }
        }
        else
          return 0;
      }

      /// <summary>
      /// Sealed, so every case class inherits this hash. It hashes the payload through F#'s generic
      /// equality comparer.
      /// </summary>
      public sealed override int GetHashCode()
      {
        return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
      }

      /// <summary>
      /// Structural equality under a caller-supplied comparer. Values with different tags are never
      /// equal. Otherwise the payloads decide, using the same comparer.
      /// </summary>
      public bool Equals(UrlResponse obj, IEqualityComparer comp)
      {
        if (this != null)
        {
          if (obj == null)
            return false;
          // The tag check must come before the switch. Without it, the casts would throw when the
          // two values are different cases.
          int num = this._tag;
          int tag = obj._tag;
          if (num != tag)
            return false;
          switch (this.Tag)
          {
            case 0:
              UrlResponse.SelfIssueUrlResponse issueUrlResponse1 = (UrlResponse.SelfIssueUrlResponse)this;
              UrlResponse.SelfIssueUrlResponse issueUrlResponse2 = (UrlResponse.SelfIssueUrlResponse)obj;
              return issueUrlResponse1.item.Equals((object)issueUrlResponse2.item, comp);
            case 1:
              UrlResponse.RegistrationResponse registrationResponse1 = (UrlResponse.RegistrationResponse)this;
              UrlResponse.RegistrationResponse registrationResponse2 = (UrlResponse.RegistrationResponse)obj;
              return registrationResponse1.item.Equals((object)registrationResponse2.item, comp);
            case 2:
              UrlResponse.BiAuthenticateResponse authenticateResponse1 = (UrlResponse.BiAuthenticateResponse)this;
              UrlResponse.BiAuthenticateResponse authenticateResponse2 = (UrlResponse.BiAuthenticateResponse)obj;
              return authenticateResponse1.item.Equals((object)authenticateResponse2.item, comp);
            case 3:
              UrlResponse.CredentialBindV1Response credentialBindV1Response1 = (UrlResponse.CredentialBindV1Response)this;
              UrlResponse.CredentialBindV1Response credentialBindV1Response2 = (UrlResponse.CredentialBindV1Response)obj;
              return credentialBindV1Response1.item.Equals((object)credentialBindV1Response2.item, comp);
            case 4:
              UrlResponse.DelegateResponse delegateResponse1 = (UrlResponse.DelegateResponse)this;
              UrlResponse.DelegateResponse delegateResponse2 = (UrlResponse.DelegateResponse)obj;
              return delegateResponse1.item.Equals((object)delegateResponse2.item, comp);
            case 5:
              UrlResponse.DLEnrollResponse dlEnrollResponse1 = (UrlResponse.DLEnrollResponse)this;
              UrlResponse.DLEnrollResponse dlEnrollResponse2 = (UrlResponse.DLEnrollResponse)obj;
              return dlEnrollResponse1.item.Equals((object)dlEnrollResponse2.item, comp);
            default:
              UrlResponse.SelfIssueUrlResponse issueUrlResponse = (UrlResponse.SelfIssueUrlResponse)this;
              UrlResponse.SelfIssueUrlResponse issueUrlResponse3 = (UrlResponse.SelfIssueUrlResponse)obj;
              return issueUrlResponse.item.Equals((object)issueUrlResponse3.item, comp);
          }
        }
        else
          return obj == null;
      }

      /// <summary>
      /// The as cast turns a null or non-UrlResponse argument into false, never an exception,
      /// unlike CompareTo(object).
      /// </summary>
      public bool Equals(object obj, IEqualityComparer comp)
      {
        UrlResponse urlResponse = obj as UrlResponse;
        return (object)urlResponse != null && this.Equals(urlResponse, comp);
      }

      /// <summary>
      /// Uses the same null and tag gate as the comparer overload, but compares payloads with their
      /// own typed Equals and passes no comparer.
      /// </summary>
      public bool Equals(UrlResponse obj)
      {
        if (this != null)
        {
          if (obj == null)
            return false;
          int num = this._tag;
          int tag = obj._tag;
          if (num != tag)
            return false;
          switch (this.Tag)
          {
            case 0:
              UrlResponse.SelfIssueUrlResponse issueUrlResponse1 = (UrlResponse.SelfIssueUrlResponse)this;
              UrlResponse.SelfIssueUrlResponse issueUrlResponse2 = (UrlResponse.SelfIssueUrlResponse)obj;
              return issueUrlResponse1.item.Equals(issueUrlResponse2.item);
            case 1:
              UrlResponse.RegistrationResponse registrationResponse1 = (UrlResponse.RegistrationResponse)this;
              UrlResponse.RegistrationResponse registrationResponse2 = (UrlResponse.RegistrationResponse)obj;
              return registrationResponse1.item.Equals(registrationResponse2.item);
            case 2:
              UrlResponse.BiAuthenticateResponse authenticateResponse1 = (UrlResponse.BiAuthenticateResponse)this;
              UrlResponse.BiAuthenticateResponse authenticateResponse2 = (UrlResponse.BiAuthenticateResponse)obj;
              return authenticateResponse1.item.Equals(authenticateResponse2.item);
            case 3:
              UrlResponse.CredentialBindV1Response credentialBindV1Response1 = (UrlResponse.CredentialBindV1Response)this;
              UrlResponse.CredentialBindV1Response credentialBindV1Response2 = (UrlResponse.CredentialBindV1Response)obj;
              return credentialBindV1Response1.item.Equals(credentialBindV1Response2.item);
            case 4:
              UrlResponse.DelegateResponse delegateResponse1 = (UrlResponse.DelegateResponse)this;
              UrlResponse.DelegateResponse delegateResponse2 = (UrlResponse.DelegateResponse)obj;
              return delegateResponse1.item.Equals(delegateResponse2.item);
            case 5:
              UrlResponse.DLEnrollResponse dlEnrollResponse1 = (UrlResponse.DLEnrollResponse)this;
              UrlResponse.DLEnrollResponse dlEnrollResponse2 = (UrlResponse.DLEnrollResponse)obj;
              return dlEnrollResponse1.item.Equals(dlEnrollResponse2.item);
            // As in the other methods, an unexpected tag is treated as tag 0 and cast to
            // SelfIssueUrlResponse.
            default:
              UrlResponse.SelfIssueUrlResponse issueUrlResponse = (UrlResponse.SelfIssueUrlResponse)this;
              UrlResponse.SelfIssueUrlResponse issueUrlResponse3 = (UrlResponse.SelfIssueUrlResponse)obj;
              return issueUrlResponse.item.Equals(issueUrlResponse3.item);
          }
        }
        else
          return obj == null;
      }

      /// <summary>
      /// Sealed override used by hash-based collections together with the parameterless
      /// GetHashCode. A null or foreign argument returns false.
      /// </summary>
      public sealed override bool Equals(object obj)
      {
        UrlResponse urlResponse = obj as UrlResponse;
        return (object)urlResponse != null && this.Equals(urlResponse);
      }

      /// <summary>
      /// The tag-0 case. Its DebuggerTypeProxy makes the debugger list the payload through the ml
      /// class instead of the raw fields.
      /// </summary>
      [Serializable]
      [SpecialName]
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      [DebuggerTypeProxy(typeof (UrlResponse.ml))]
      public class SelfIssueUrlResponse: UrlResponse
      {
        /// <summary>
        /// Hidden from the debugger, so the payload shows up once, through Item or the proxy,
        /// instead of twice.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly SelfIssue item;

        /// <summary>
        /// Read-only access to the payload. The backing field is readonly and is assigned only in
        /// the constructor.
        /// </summary>
        public new SelfIssue Item => this.item;
        /// <summary>
        /// Passes tag 0 to the base constructor. Every switch recognizes this case by that tag.
        /// </summary>
        internal SelfIssueUrlResponse(SelfIssue item)
          : base(0)
        {
          this.item = item;
        }
      }

      /// <summary>
      /// The tag-1 case, shown in the debugger through the mm proxy.
      /// </summary>
      [Serializable]
      [SpecialName]
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      [DebuggerTypeProxy(typeof (UrlResponse.mm))]
      public class RegistrationResponse: UrlResponse
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly Registration item;

        public new Registration Item => this.item;
        internal RegistrationResponse(Registration item)
          : base(1)
        {
          this.item = item;
        }
      }

      [Serializable]
      [SpecialName]
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class BiAuthenticateResponse: UrlResponse
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly BiAuthenticate item;

        public new BiAuthenticate Item => this.item;
        /// <summary>
        /// Passes tag 2, which the switches map back to this BiAuthenticate case.
        /// </summary>
        internal BiAuthenticateResponse(BiAuthenticate item)
          : base(2)
        {
          this.item = item;
        }
      }

      [Serializable]
      [SpecialName]
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class CredentialBindV1Response: UrlResponse
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly CredentialBindV1 item;

        public new CredentialBindV1 Item => this.item;
        /// <summary>
        /// Passes tag 3, the CredentialBindV1 case in every switch.
        /// </summary>
        internal CredentialBindV1Response(CredentialBindV1 item)
          : base(3)
        {
          this.item = item;
        }
      }

      [Serializable]
      [SpecialName]
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class DelegateResponse: UrlResponse
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly DelegateURL item;

        public new DelegateURL Item => this.item;
        /// <summary>
        /// Passes tag 4, so the switches cast to this class and read its DelegateURL payload.
        /// </summary>
        internal DelegateResponse(DelegateURL item)
          : base(4)
        {
          this.item = item;
        }
      }

      [Serializable]
      [SpecialName]
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class DLEnrollResponse: UrlResponse
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly DLEnroll item;

        public new DLEnroll Item => this.item;
        /// <summary>
        /// Passes tag 5, the case that NewDLEnrollResponse builds and that IsDLEnrollResponse tests
        /// for.
        /// </summary>
        internal DLEnrollResponse(DLEnroll item)
          : base(5)
        {
          this.item = item;
        }
      }

      /// <summary>
      /// Debugger proxy for SelfIssueUrlResponse. The debugger builds it with the object being
      /// inspected and lists its public Item property.
      /// </summary>
      [SpecialName]
      internal class ml
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal UrlResponse.SelfIssueUrlResponse _obj;

        public ml(UrlResponse.SelfIssueUrlResponse obj)
        {
          this._obj = obj;
        }

        /// <summary>
        /// Reads the case's internal field directly, so the payload shows without the hidden
        /// field's attribute getting in the way.
        /// </summary>
        public SelfIssue Item => this._obj.item;
      }

      [SpecialName]
      internal partial class mm
      {
        /// <summary>
        /// Holds the RegistrationResponse being displayed. The Never attribute keeps this wrapper
        /// reference out of the debugger view.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal UrlResponse.RegistrationResponse _obj;
      }
    }
  }
}
