using System;
using System.Collections;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;

namespace CoreClient
{
  public static partial class CoreMsg
  {
    public partial class CoreMsgRequest
    {
      public partial class ModernWDLEnroll
      {
        /// <summary>
        /// The field is readonly, so the payload is fixed once the case is built. It is hidden in
        /// debugger variable windows.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly ModernWDLEnrollRequest item;

        /// <summary>
        /// The constructor is internal, so code outside this assembly cannot build the case
        /// directly.
        /// </summary>
        [DebuggerNonUserCode]
        internal ModernWDLEnroll(ModernWDLEnrollRequest item) : base(31)
        {
          this.item = item;
        }
      }

      internal partial class DeleteCredentialDebugTypeProxy
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal DeleteCredential _obj;

        [DebuggerNonUserCode]
        public DeleteCredentialDebugTypeProxy(DeleteCredential obj)
        {
          _obj = obj;
        }
      }

      /// <summary>A request case, laid out like CreateProfile: the payload, its tag and its F# field mapping.</summary>
      [Serializable, SpecialName, DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class ExportV3 : CoreMsgRequest
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] internal readonly ExportV3Request item;
        /// <summary>
        /// base(30) sets the case tag. It must equal the 30 in CompilationMapping on Item below,
        /// because F# reflection reads the index from the attribute while the instance reports the
        /// tag it got from base. Each tag from 4 to 31 used here belongs to one case only.
        /// </summary>
        [DebuggerNonUserCode] internal ExportV3(ExportV3Request item) : base(30) { this.item = item; }
        [DebuggerNonUserCode, CompilationMapping(SourceConstructFlags.Field, 30, 0)] public ExportV3Request Item => item;
      }

      public partial class CredentialBind
      {
        /// <summary>
        /// Index 4 is this case's tag, so the constructor must pass the same number to base.
        /// </summary>
        [DebuggerNonUserCode]
        [CompilationMapping(SourceConstructFlags.Field, 4, 0)]
        public CredentialBindRequest Item => this.item;
      }

      /// <summary>
      /// The nq specifier shows the __DebugDisplay string in the debugger without surrounding
      /// quotes.
      /// </summary>
      [Serializable, SpecialName, DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class ExportV2 : CoreMsgRequest
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] internal readonly ExportRequest item;
        [DebuggerNonUserCode] internal ExportV2(ExportRequest item) : base(5) { this.item = item; }
        [DebuggerNonUserCode, CompilationMapping(SourceConstructFlags.Field, 5, 0)] public ExportRequest Item => item;
      }

      [Serializable, SpecialName, DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class HandleUrl : CoreMsgRequest
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] internal readonly HandleUrlRequest item;
        [DebuggerNonUserCode] internal HandleUrl(HandleUrlRequest item) : base(6) { this.item = item; }
        [DebuggerNonUserCode, CompilationMapping(SourceConstructFlags.Field, 6, 0)] public HandleUrlRequest Item => item;
      }

      [Serializable, SpecialName, DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class DlEnroll : CoreMsgRequest
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] internal readonly DlEnrollRequest item;
        [DebuggerNonUserCode] internal DlEnroll(DlEnrollRequest item) : base(9) { this.item = item; }
        [DebuggerNonUserCode, CompilationMapping(SourceConstructFlags.Field, 9, 0)] public DlEnrollRequest Item => item;
      }

      [Serializable, SpecialName, DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class DlUnenroll : CoreMsgRequest
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] internal readonly DlUnenrollRequest item;
        [DebuggerNonUserCode] internal DlUnenroll(DlUnenrollRequest item) : base(10) { this.item = item; }
        [DebuggerNonUserCode, CompilationMapping(SourceConstructFlags.Field, 10, 0)] public DlUnenrollRequest Item => item;
      }

      [Serializable, SpecialName, DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class DlSetRecoveryKeys : CoreMsgRequest
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] internal readonly DlSetRecoveryKeysRequest item;
        [DebuggerNonUserCode] internal DlSetRecoveryKeys(DlSetRecoveryKeysRequest item) : base(11) { this.item = item; }
        [DebuggerNonUserCode, CompilationMapping(SourceConstructFlags.Field, 11, 0)] public DlSetRecoveryKeysRequest Item => item;
      }

      [Serializable, SpecialName, DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class CreatePgpKeyV2 : CoreMsgRequest
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] internal readonly CreatePgpKeyRequest item;
        [DebuggerNonUserCode] internal CreatePgpKeyV2(CreatePgpKeyRequest item) : base(15) { this.item = item; }
        [DebuggerNonUserCode, CompilationMapping(SourceConstructFlags.Field, 15, 0)] public CreatePgpKeyRequest Item => item;
      }

      [Serializable, SpecialName, DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class DeletePgpKey : CoreMsgRequest
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] internal readonly DeletePgpKeyRequest item;
        [DebuggerNonUserCode] internal DeletePgpKey(DeletePgpKeyRequest item) : base(16) { this.item = item; }
        [DebuggerNonUserCode, CompilationMapping(SourceConstructFlags.Field, 16, 0)] public DeletePgpKeyRequest Item => item;
      }

      [Serializable, SpecialName, DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class ConfigureGit : CoreMsgRequest
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] internal readonly ConfigureGitRequest item;
        [DebuggerNonUserCode] internal ConfigureGit(ConfigureGitRequest item) : base(17) { this.item = item; }
        [DebuggerNonUserCode, CompilationMapping(SourceConstructFlags.Field, 17, 0)] public ConfigureGitRequest Item => item;
      }

      [Serializable, SpecialName, DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class Listen : CoreMsgRequest
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] internal readonly ListenRequest item;
        [DebuggerNonUserCode] internal Listen(ListenRequest item) : base(18) { this.item = item; }
        [DebuggerNonUserCode, CompilationMapping(SourceConstructFlags.Field, 18, 0)] public ListenRequest Item => item;
      }

      [Serializable, SpecialName, DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class AllEntitlementsV2 : CoreMsgRequest
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] internal readonly AllEntitlementsV2Request item;
        [DebuggerNonUserCode] internal AllEntitlementsV2(AllEntitlementsV2Request item) : base(19) { this.item = item; }
        [DebuggerNonUserCode, CompilationMapping(SourceConstructFlags.Field, 19, 0)] public AllEntitlementsV2Request Item => item;
      }

      [Serializable, SpecialName, DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class UpdateAllCredentialInfo : CoreMsgRequest
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] internal readonly UpdateAllCredentialInfoRequest item;
        [DebuggerNonUserCode] internal UpdateAllCredentialInfo(UpdateAllCredentialInfoRequest item) : base(20) { this.item = item; }
        [DebuggerNonUserCode, CompilationMapping(SourceConstructFlags.Field, 20, 0)] public UpdateAllCredentialInfoRequest Item => item;
      }

      [Serializable, SpecialName, DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class MigrateDatabase : CoreMsgRequest
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] internal readonly MigrateDatabaseRequest item;
        [DebuggerNonUserCode] internal MigrateDatabase(MigrateDatabaseRequest item) : base(21) { this.item = item; }
        [DebuggerNonUserCode, CompilationMapping(SourceConstructFlags.Field, 21, 0)] public MigrateDatabaseRequest Item => item;
      }

      [Serializable, SpecialName, DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class SecureFleetDeleteCredential : CoreMsgRequest
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] internal readonly SecureFleetDeleteCredentialRequest item;
        [DebuggerNonUserCode] internal SecureFleetDeleteCredential(SecureFleetDeleteCredentialRequest item) : base(24) { this.item = item; }
        [DebuggerNonUserCode, CompilationMapping(SourceConstructFlags.Field, 24, 0)] public SecureFleetDeleteCredentialRequest Item => item;
      }

      [Serializable, SpecialName, DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class DeleteCredential : CoreMsgRequest
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] internal readonly DeleteCredentialRequest item;
        [DebuggerNonUserCode] internal DeleteCredential(DeleteCredentialRequest item) : base(26) { this.item = item; }
        [DebuggerNonUserCode, CompilationMapping(SourceConstructFlags.Field, 26, 0)] public DeleteCredentialRequest Item => item;
      }

      [Serializable, SpecialName, DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class TestLayeredAuth : CoreMsgRequest
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] internal readonly TestLayeredAuthRequest item;
        [DebuggerNonUserCode] internal TestLayeredAuth(TestLayeredAuthRequest item) : base(27) { this.item = item; }
        [DebuggerNonUserCode, CompilationMapping(SourceConstructFlags.Field, 27, 0)] public TestLayeredAuthRequest Item => item;
      }

      [Serializable, SpecialName, DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class LayeredAuthReplyResponse : CoreMsgRequest
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] internal readonly LayeredAuthReplyRequest item;
        [DebuggerNonUserCode] internal LayeredAuthReplyResponse(LayeredAuthReplyRequest item) : base(28) { this.item = item; }
        [DebuggerNonUserCode, CompilationMapping(SourceConstructFlags.Field, 28, 0)] public LayeredAuthReplyRequest Item => item;
      }
    }

    /// <summary>ExportV2 payload: the id of the profile to export.</summary>
    [Serializable]
    public sealed record ExportRequest(string ExportV2) : IStructuralEquatable
    {
      /// <summary>
      /// Both comparer overloads ignore comp and fall back to the record's value equality, which
      /// compares ExportV2 with the default string comparer. That comparer is ordinal and
      /// null-safe, so equal values hash alike whichever comparer is passed.
      /// </summary>
      public bool Equals(object other, IEqualityComparer comp) => Equals(other);
      public int GetHashCode(IEqualityComparer comp) => GetHashCode();
    }

    /// <summary>CredentialBind payload: the short code shown by the relying party.</summary>
    [Serializable]
    public sealed record CredentialBind(string short_code) : IStructuralEquatable
    {
      public bool Equals(object other, IEqualityComparer comp) => Equals(other);
      public int GetHashCode(IEqualityComparer comp) => GetHashCode();
    }

    [Serializable]
    public sealed record CredentialBindRequest(CredentialBind CredentialBind) : IStructuralEquatable
    {
      /// <summary>
      /// Equality nests: two requests are equal when their CredentialBind records are equal, and
      /// those compare short_code ordinally.
      /// </summary>
      public bool Equals(object other, IEqualityComparer comp) => Equals(other);
      public int GetHashCode(IEqualityComparer comp) => GetHashCode();
    }

    /// <summary>Listen payload: start or stop listening for security-key events.</summary>
    public sealed partial class ListenRequest
    {
      public ListenAction Listen => yv;

      public ListenRequest(ListenAction listen)
      {
        // yv is stored unchecked and may be null. Equals and GetHashCode cope with that, but
        // CompareTo calls yv.CompareTo directly and throws when yv is null.
        this.yv = listen;
      }

      /// <summary>
      /// The static object.Equals counts two null yv values as equal and one null against a value
      /// as unequal.
      /// </summary>
      public bool Equals(ListenRequest obj) => obj != null && Equals(yv, obj.yv);
      public override bool Equals(object obj) => Equals(obj as ListenRequest);
      public bool Equals(object obj, IEqualityComparer comp) => Equals(obj);
      /// <summary>
      /// A null yv hashes to 0, which matches Equals treating two nulls as equal.
      /// </summary>
      public override int GetHashCode() => yv?.GetHashCode() ?? 0;
      public int GetHashCode(IEqualityComparer comp) => GetHashCode();
      /// <summary>
      /// A null argument sorts before any instance.
      /// </summary>
      public int CompareTo(ListenRequest obj) => obj == null ? 1 : yv.CompareTo(obj.yv);
      /// <summary>
      /// A different type throws InvalidCastException at the cast. Null passes through and gives 1.
      /// </summary>
      public int CompareTo(object obj) => CompareTo((ListenRequest)obj);
      public int CompareTo(object obj, IComparer comp) => CompareTo(obj);
    }

    /// <summary>Where the core's auth library keeps its secure store: a folder and a file name.</summary>
    [Serializable]
    public sealed record AuthLibStoreConfiguration(string path, string file_name) : IStructuralEquatable, IStructuralComparable, IComparable
    {
      public bool Equals(object other, IEqualityComparer comp) => Equals(other);
      public int GetHashCode(IEqualityComparer comp) => GetHashCode();
      /// <summary>
      /// Ordering is by the record's printed text, compared ordinally. That text lists path before
      /// file_name, so path decides first. For example, path "a" against "ab" compares ',' (44)
      /// with 'b' (98), so "a" sorts first. Swapping the two parameters would change every
      /// ordering. other may be of any type, since only its ToString is read, and a null other
      /// gives a positive result.
      /// </summary>
      public int CompareTo(object other) => string.CompareOrdinal(ToString(), other?.ToString());
      public int CompareTo(object other, IComparer comp) => CompareTo(other);
    }

    public sealed partial class AuthLibConfiguration
    {
      internal readonly AuthLibStoreConfiguration zb;

      public AuthLibStoreConfiguration store => zb;

      public AuthLibConfiguration(AuthLibStoreConfiguration store)
      {
        this.zb = store;
      }

      /// <summary>
      /// The store record ignores comp, so this is the store's plain hash. A null store throws
      /// here.
      /// </summary>
      public int GetHashCode(IEqualityComparer comp) => zb.GetHashCode(comp);
      /// <summary>
      /// Ordering is left entirely to the store's printed-text comparison.
      /// </summary>
      public int CompareTo(AuthLibConfiguration obj) => obj == null ? 1 : zb.CompareTo(obj.zb);
      public int CompareTo(object obj) => CompareTo((AuthLibConfiguration)obj);
      public int CompareTo(object obj, IComparer comp) => CompareTo(obj);
    }
  }
}
