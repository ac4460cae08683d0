/*
 * Holds a verification prompt as immutable values: a struct with caption, message and a
 * close-on-timeout flag, and a sealed class that pairs that struct with a 64-bit context id. Both
 * types define equality, ordering and hashing field by field. The class defers to the struct for
 * its first field and falls back to the id only when the requests tie. Both hash methods fold
 * fields into a running integer with the same shift-and-add step.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Core;

namespace JalriTro {
  [Serializable]
  public readonly struct UserVerificationRequest :
    IEquatable<UserVerificationRequest>, IStructuralEquatable,
    IComparable<UserVerificationRequest>, IComparable, IStructuralComparable {

    internal readonly string caption;
    internal readonly string message;
    internal readonly bool closeOnTimeout;

    public UserVerificationRequest(string c, string m, bool close) {
      caption = c;
      message = m;
      closeOnTimeout = close;
    }

    public string Caption => caption;
    public string Message => message;
    public bool CloseOnTimeout => closeOnTimeout;
    internal string agk => caption;
    internal string agl => message;
    internal bool agm => closeOnTimeout;

    /// <summary>
    /// Orders by caption, then message, then flag, using ordinal string comparison, so a null
    /// string sorts before any non-null one.
    /// </summary>
    public int CompareTo(UserVerificationRequest obj) {
      int result = string.CompareOrdinal(caption, obj.caption);
      if (result != 0) {
        return result;
      }
      result = string.CompareOrdinal(message, obj.message);
      if (result != 0) {
        return result;
      }
      // Bool comparison puts false before true, so a request that stays open on timeout sorts
      // first among otherwise equal ones.
      return closeOnTimeout.CompareTo(obj.closeOnTimeout);
    }

    public int CompareTo(object obj) => CompareTo((UserVerificationRequest)obj);

    public int CompareTo(object obj, IComparer comp) => CompareTo((UserVerificationRequest)obj);

    public int GetHashCode(IEqualityComparer comp) {
      int hash = 0;
      // Each field is folded in as constant + value + (hash << 6) + (hash >> 2), and the int
      // arithmetic wraps on overflow; starting from 0 with the flag true, the first step yields
      // -1640531527 + 1 = -1640531526.
      hash = -1640531527 + ((closeOnTimeout ? 1 : 0) + ((hash << 6) + (hash >> 2)));
      hash = -1640531527 + ((message == null ? 0 : message.GetHashCode()) + ((hash << 6) + (hash >> 2)));
      hash = -1640531527 + ((caption == null ? 0 : caption.GetHashCode()) + ((hash << 6) + (hash >> 2)));
      return hash;
    }

    public override int GetHashCode() => GetHashCode(LanguagePrimitives.GenericEqualityComparer);

    public bool Equals(UserVerificationRequest obj, IEqualityComparer comp) => Equals(obj);

    public bool Equals(object obj, IEqualityComparer comp) =>
      obj is UserVerificationRequest other && Equals(other, comp);

    /// <summary>
    /// Static string.Equals compares ordinally and treats two null strings as equal, which matches
    /// the null handling in the hash.
    /// </summary>
    public bool Equals(UserVerificationRequest obj) =>
      string.Equals(caption, obj.caption)
      && string.Equals(message, obj.message)
      && closeOnTimeout == obj.closeOnTimeout;

    public override bool Equals(object obj) =>
      obj is UserVerificationRequest other && Equals(other);
  }

  [Serializable]
  [CompilationMapping(SourceConstructFlags.RecordType)]
  public sealed class UserVerificationInternalRequest :
    IEquatable<UserVerificationInternalRequest>, IStructuralEquatable,
    IComparable<UserVerificationInternalRequest>, IComparable, IStructuralComparable {

    internal readonly UserVerificationRequest wrappedRequest;
    internal readonly UInt64 contextId;

    public UserVerificationInternalRequest(UserVerificationRequest request, UInt64 ctx) {
      wrappedRequest = request;
      contextId = ctx;
    }

    [CompilationMapping(SourceConstructFlags.Field, 0)]
    public UserVerificationRequest request => wrappedRequest;
    [CompilationMapping(SourceConstructFlags.Field, 1)]
    public UInt64 ctx => contextId;

    public override string ToString() =>
      ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<UserVerificationInternalRequest, string>>(
        new PrintfFormat<FSharpFunc<UserVerificationInternalRequest, string>, Unit, string, string, UserVerificationInternalRequest>("%+A"))
        .Invoke(this);

    public int CompareTo(UserVerificationInternalRequest obj) =>
      CompareTo(obj, LanguagePrimitives.GenericComparer);

    public int CompareTo(object obj) => CompareTo((UserVerificationInternalRequest)obj);

    /// <summary>
    /// A null other makes this instance compare greater, so null entries sort first.
    /// </summary>
    public int CompareTo(object obj, IComparer comp) {
      var other = (UserVerificationInternalRequest)obj;
      if (other == null) {
        return 1;
      }
      // The request decides the order first, and the context id is compared only when the two
      // requests tie.
      int result = wrappedRequest.CompareTo(other.wrappedRequest, comp);
      if (result != 0) {
        return result;
      }
      return contextId.CompareTo(other.contextId);
    }

    public int GetHashCode(IEqualityComparer comp) {
      int hash = 0;
      // The 64-bit id is folded to 32 bits by XORing its low and high halves; for example,
      // 0x1_00000002 gives 2 ^ 1 = 3.
      hash = -1640531527 + (((int)contextId ^ (int)(contextId >> 32)) + ((hash << 6) + (hash >> 2)));
      hash = -1640531527 + (wrappedRequest.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
      return hash;
    }

    public override int GetHashCode() => GetHashCode(LanguagePrimitives.GenericEqualityComparer);

    /// <summary>
    /// A null argument yields false instead of throwing, and the two fields are compared in the
    /// same order used for ordering.
    /// </summary>
    public bool Equals(UserVerificationInternalRequest obj, IEqualityComparer comp) =>
      obj != null && wrappedRequest.Equals(obj.wrappedRequest, comp) && contextId == obj.contextId;

    public bool Equals(object obj, IEqualityComparer comp) =>
      obj is UserVerificationInternalRequest other && Equals(other, comp);

    public bool Equals(UserVerificationInternalRequest obj) =>
      obj != null && wrappedRequest.Equals(obj.wrappedRequest) && contextId == obj.contextId;

    public override bool Equals(object obj) =>
      obj is UserVerificationInternalRequest other && Equals(other);
  }
}
