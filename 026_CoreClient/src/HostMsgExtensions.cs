/*
 * Defines immutable response and binding records for host messages, each holding one or two
 * fields: a profile, an array of profiles, a credential, an array of credentials, or a credential
 * with a match message. Every record builds its equality, ordering and hashing from its fields,
 * either through the fields' own structural members or through FSharp.Core generic helpers, and
 * always with the same null rules. Typed overloads do the real work, and the object-typed
 * overloads cast and delegate to them. Text output goes through F# "%+A" printing, which reads the
 * fields by reflection. Disabling warning 1591 silences missing-XML-comment warnings on the public
 * members.
 */
#pragma warning disable 1591

namespace CoreClient;

public static partial class HostMsg {
    public sealed partial class MigrateDatabaseResponse : global::System.IEquatable<MigrateDatabaseResponse>, global::System.Collections.IStructuralEquatable, global::System.IComparable<MigrateDatabaseResponse>, global::System.IComparable, global::System.Collections.IStructuralComparable {
      /// <summary>
      /// Uses an "as" cast, so a null argument or an object of another type gives false rather than
      /// throwing; only a matching instance reaches the typed Equals overload.
      /// </summary>
      public sealed override bool Equals(object obj) {
          var other = obj as global::CoreClient.HostMsg.MigrateDatabaseResponse;
          if (other != null) {
            return this.Equals(other);
          }
          else {
            return false;
          };
        }
    }
    /// <summary>
    /// Record wrapping a single Profile; equality, ordering and hashing all come from that one
    /// field.
    /// </summary>
    [global::System.SerializableAttribute()]
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
    public sealed class ProfileResponse : global::System.IEquatable<ProfileResponse>, global::System.Collections.IStructuralEquatable, global::System.IComparable<ProfileResponse>, global::System.IComparable, global::System.Collections.IStructuralComparable {
      /// <summary>
      /// Backing store for Profile, hidden from debugger views; it is set only in the constructor,
      /// and no member here writes it again.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal global::CoreClient.HostMsg.Profile _Profile;

      /// <summary>
      /// Marks Profile as field index 0 of the record, which FSharp.Core reflection and "%A"
      /// printing use to find and order the fields.
      /// </summary>
      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
      public global::CoreClient.HostMsg.Profile Profile {
        [global::System.Diagnostics.DebuggerNonUserCode]
        get { return _Profile; }
      }

      /// <summary>
      /// Keeps the public and non-public fields and properties of this type from being trimmed, so
      /// reflection-based printing and comparison still find them.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields, typeof(global::CoreClient.HostMsg.ProfileResponse))]
      public ProfileResponse(global::CoreClient.HostMsg.Profile profile) {
        this._Profile = profile;
      }

      /// <summary>
      /// Formats the whole record with F# "%+A" structured printing, so the text depends on how
      /// FSharp.Core renders the nested Profile.
      /// </summary>
      public override string ToString() {
        return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.HostMsg.ProfileResponse,string>>(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.HostMsg.ProfileResponse,string>,global::Microsoft.FSharp.Core.Unit,string,string,global::CoreClient.HostMsg.ProfileResponse>("%+A")).Invoke(this);
      }

      /// <summary>
      /// Orders by Profile alone, using FSharp.Core's generic comparer, so two responses compare
      /// exactly as their profiles do.
      /// </summary>
      public int CompareTo(ProfileResponse obj) {
        if (this is null) {
          return (obj is null) ? 0 : -1;
        } else {
          // A null argument makes this instance greater, returning 1, so null sorts ahead of any
          // instance.
          if (obj is null)
            return 1;
          else {
            // The typed overload takes no comparer, so it picks the default generic comparer
            // rather than a caller-supplied one.
            global::System.Collections.IComparer comp = global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
            return this._Profile.CompareTo(obj._Profile, comp);
          }
        }
      }

      /// <summary>
      /// Casts directly, so a null argument reaches the typed overload and yields 1, but an object
      /// of another type throws InvalidCastException instead of returning a result.
      /// </summary>
      public int CompareTo(object obj) {
        return this.CompareTo((global::CoreClient.HostMsg.ProfileResponse)obj);
      }

      /// <summary>
      /// Structural form used by FSharp.Core comparisons: the caller's comparer is passed down to
      /// the profile instead of the default one.
      /// </summary>
      public int CompareTo(object obj, global::System.Collections.IComparer comp) {
        var other = (global::CoreClient.HostMsg.ProfileResponse)obj;
        if (this is null) {
          return (other is null) ? 0 : -1;
        } else {
          if (other is null)
            return 1;
          else {
            return this._Profile.CompareTo(other._Profile, comp);
          };
        };
      }

      /// <summary>
      /// Starts from 0 and folds in the profile's hash using the given comparer. Because hash is 0
      /// at that point, the shift terms add nothing, and a profile hash of 10 gives -1640531527 +
      /// 10 = -1640531517.
      /// </summary>
      public int GetHashCode(System.Collections.IEqualityComparer comp) {
        if (this is null) {
          return 0;
        } else {
          var hash = 0;
          // The shift terms only matter when more than one field is mixed in; with one field they
          // stay 0, but keeping the form matches the multi-field records below.
          hash = -1640531527 + (this._Profile.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
          return hash;
        };
      }

      /// <summary>
      /// Uses FSharp.Core's generic equality comparer, so this hash agrees with structural Equals
      /// on the profile.
      /// </summary>
      public sealed override int GetHashCode() {
        return this.GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
      }

      /// <summary>
      /// Compares only the profile, through the supplied comparer; a null argument gives false.
      /// </summary>
      public bool Equals(ProfileResponse obj, System.Collections.IEqualityComparer comp) {
        if (this is null) {
          return obj is null;
        } else {
          if (obj is null) {
            return false;
          } else {
            return this._Profile.Equals(obj._Profile, comp);
          };
        };
      }

      /// <summary>
      /// Object form: a null or wrongly typed argument gives false, and anything else goes to the
      /// comparer-taking typed overload with the same comparer.
      /// </summary>
      public bool Equals(object obj, System.Collections.IEqualityComparer comp) {
        var self = this;
        var other = obj as global::CoreClient.HostMsg.ProfileResponse;
        if (other != null) {
          return self.Equals(other, comp);
        }
        else {
          return false;
        };
      }

      /// <summary>
      /// Plain typed equality calls the profile's own Equals without a comparer, so it can differ
      /// from the comparer overload when a custom comparer is passed there.
      /// </summary>
      public bool Equals(ProfileResponse obj) {
        if (this is null) {
          return obj is null;
        } else {
          if (obj is null) {
            return false;
          } else {
            return this._Profile.Equals(obj._Profile);
          };
        };
      }

      /// <summary>
      /// Object Equals used by collections and default equality; a non-matching type or null gives
      /// false, otherwise it defers to the typed overload.
      /// </summary>
      public sealed override bool Equals(object obj) {
          var other = obj as global::CoreClient.HostMsg.ProfileResponse;
          if (other != null) {
            return this.Equals(other);
          }
          else {
            return false;
          };
        }
    }
    /// <summary>
    /// Record wrapping an array of profiles; because arrays have no structural members of their
    /// own, every comparison and hash goes through FSharp.Core generic helpers that look at
    /// contents.
    /// </summary>
    [global::System.SerializableAttribute()]
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
    public sealed class ProfilesResponse : global::System.IEquatable<ProfilesResponse>, global::System.Collections.IStructuralEquatable, global::System.IComparable<ProfilesResponse>, global::System.IComparable, global::System.Collections.IStructuralComparable {
      /// <summary>
      /// Holds the array reference given to the constructor; the getter hands out that same
      /// reference, so later changes to its elements are seen by Equals, CompareTo and GetHashCode.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal global::CoreClient.HostMsg.Profile[] _Profiles;

      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
      public global::CoreClient.HostMsg.Profile[] Profiles {
        [global::System.Diagnostics.DebuggerNonUserCode]
        get { return _Profiles; }
      }

      [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields, typeof(global::CoreClient.HostMsg.ProfilesResponse))]
      public ProfilesResponse(global::CoreClient.HostMsg.Profile[] profiles) {
        // Stores the reference as given, without copying, so a null or empty array is kept exactly
        // as passed.
        this._Profiles = profiles;
      }

      public override string ToString() {
        return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.HostMsg.ProfilesResponse,string>>(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.HostMsg.ProfilesResponse,string>,global::Microsoft.FSharp.Core.Unit,string,string,global::CoreClient.HostMsg.ProfilesResponse>("%+A")).Invoke(this);
      }

      /// <summary>
      /// A null argument gives 1, as in the single-profile record; otherwise the two arrays go to
      /// FSharp.Core generic comparison.
      /// </summary>
      public int CompareTo(ProfilesResponse obj) {
        if (this is null) {
          return (obj is null) ? 0 : -1;
        } else {
          if (obj is null)
            return 1;
          else {
            // Uses FSharp.Core generic comparison with the default comparer, so two arrays holding
            // equal profiles compare as 0 even when they are distinct array objects.
            return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer, this._Profiles, obj._Profiles);
          }
        }
      }

      public int CompareTo(object obj) {
        return this.CompareTo((global::CoreClient.HostMsg.ProfilesResponse)obj);
      }

      /// <summary>
      /// Like the typed CompareTo, but the caller's comparer is the one passed into FSharp.Core's
      /// array comparison.
      /// </summary>
      public int CompareTo(object obj, global::System.Collections.IComparer comp) {
        var other = (global::CoreClient.HostMsg.ProfilesResponse)obj;
        if (this is null) {
          return (other is null) ? 0 : -1;
        } else {
          if (other is null)
            return 1;
          else {
            // The supplied comparer goes into the generic array comparison, which applies it to
            // the elements as FSharp.Core defines.
            return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, this._Profiles, other._Profiles);
          };
        };
      }

      /// <summary>
      /// Hashes the array's contents rather than its reference, so two arrays with equal elements
      /// give the same hash.
      /// </summary>
      public int GetHashCode(System.Collections.IEqualityComparer comp) {
        if (this is null) {
          return 0;
        } else {
          var hash = 0;
          // With hash starting at 0, the result is -1640531527 plus the FSharp.Core content hash
          // of the array under the given comparer.
          hash = -1640531527 + (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, this._Profiles) + ((hash << 6) + (hash >> 2)));
          return hash;
        };
      }

      /// <summary>
      /// Uses the generic equality comparer so the default hash matches content-based Equals.
      /// </summary>
      public sealed override int GetHashCode() {
        return this.GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
      }

      /// <summary>
      /// Content equality of the two arrays under the supplied comparer; a null argument gives
      /// false.
      /// </summary>
      public bool Equals(ProfilesResponse obj, System.Collections.IEqualityComparer comp) {
        if (this is null) {
          return obj is null;
        } else {
          if (obj is null) {
            return false;
          } else {
            // GenericEqualityWithComparerIntrinsic receives the caller's comparer, so element
            // equality follows that comparer.
            return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, this._Profiles, obj._Profiles);
          };
        };
      }

      /// <summary>
      /// A null or wrongly typed object gives false; a matching instance goes to the comparer
      /// overload.
      /// </summary>
      public bool Equals(object obj, System.Collections.IEqualityComparer comp) {
        var self = this;
        var other = obj as global::CoreClient.HostMsg.ProfilesResponse;
        if (other != null) {
          return self.Equals(other, comp);
        }
        else {
          return false;
        };
      }

      /// <summary>
      /// Typed equality without a comparer; it still compares array contents, not references.
      /// </summary>
      public bool Equals(ProfilesResponse obj) {
        if (this is null) {
          return obj is null;
        } else {
          if (obj is null) {
            return false;
          } else {
            // Relies on GenericEqualityERIntrinsic, which takes no comparer argument, so results
            // can differ from the comparer overload when a custom comparer is supplied there.
            return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(this._Profiles, obj._Profiles);
          };
        };
      }

      /// <summary>
      /// Entry point for default equality: casts with "as", returns false for null or other types,
      /// and otherwise calls the typed Equals.
      /// </summary>
      public sealed override bool Equals(object obj) {
          var other = obj as global::CoreClient.HostMsg.ProfilesResponse;
          if (other != null) {
            return this.Equals(other);
          }
          else {
            return false;
          };
        }
    }
    /// <summary>
    /// Record wrapping a single CoreCredentialV0; ordering, equality and hashing come from the
    /// credential's own structural members.
    /// </summary>
    [global::System.SerializableAttribute()]
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
    public sealed class CredentialResponse : global::System.IEquatable<CredentialResponse>, global::System.Collections.IStructuralEquatable, global::System.IComparable<CredentialResponse>, global::System.IComparable, global::System.Collections.IStructuralComparable {
      /// <summary>
      /// Backing store for the credential, assigned once in the constructor.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal global::CoreClient.HostMsg.CoreCredentialV0 _Credential;

      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
      public global::CoreClient.HostMsg.CoreCredentialV0 Credential {
        [global::System.Diagnostics.DebuggerNonUserCode]
        get { return _Credential; }
      }

      [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields, typeof(global::CoreClient.HostMsg.CredentialResponse))]
      public CredentialResponse(global::CoreClient.HostMsg.CoreCredentialV0 credential) {
        this._Credential = credential;
      }

      public override string ToString() {
        return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.HostMsg.CredentialResponse,string>>(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.HostMsg.CredentialResponse,string>,global::Microsoft.FSharp.Core.Unit,string,string,global::CoreClient.HostMsg.CredentialResponse>("%+A")).Invoke(this);
      }

      /// <summary>
      /// Orders by credential only, with the default generic comparer; a null argument returns 1,
      /// so null sorts first.
      /// </summary>
      public int CompareTo(CredentialResponse obj) {
        if (this is null) {
          return (obj is null) ? 0 : -1;
        } else {
          if (obj is null)
            return 1;
          else {
            global::System.Collections.IComparer comp = global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
            return this._Credential.CompareTo(obj._Credential, comp);
          }
        }
      }

      public int CompareTo(object obj) {
        return this.CompareTo((global::CoreClient.HostMsg.CredentialResponse)obj);
      }

      /// <summary>
      /// Passes the caller's comparer to the credential's CompareTo; a cast failure throws rather
      /// than returning a result.
      /// </summary>
      public int CompareTo(object obj, global::System.Collections.IComparer comp) {
        var other = (global::CoreClient.HostMsg.CredentialResponse)obj;
        if (this is null) {
          return (other is null) ? 0 : -1;
        } else {
          if (other is null)
            return 1;
          else {
            return this._Credential.CompareTo(other._Credential, comp);
          };
        };
      }

      /// <summary>
      /// Single-field hash: hash starts at 0, so the shift terms vanish and the result is
      /// -1640531527 plus the credential's comparer-based hash.
      /// </summary>
      public int GetHashCode(System.Collections.IEqualityComparer comp) {
        if (this is null) {
          return 0;
        } else {
          var hash = 0;
          hash = -1640531527 + (this._Credential.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
          return hash;
        };
      }

      public sealed override int GetHashCode() {
        return this.GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
      }

      /// <summary>
      /// Equal exactly when the credentials are equal under the supplied comparer; a null argument
      /// is unequal.
      /// </summary>
      public bool Equals(CredentialResponse obj, System.Collections.IEqualityComparer comp) {
        if (this is null) {
          return obj is null;
        } else {
          if (obj is null) {
            return false;
          } else {
            return this._Credential.Equals(obj._Credential, comp);
          };
        };
      }

      public bool Equals(object obj, System.Collections.IEqualityComparer comp) {
        var self = this;
        var other = obj as global::CoreClient.HostMsg.CredentialResponse;
        if (other != null) {
          return self.Equals(other, comp);
        }
        else {
          return false;
        };
      }

      /// <summary>
      /// Uses the credential's own Equals with no comparer, so it follows that type's default
      /// equality.
      /// </summary>
      public bool Equals(CredentialResponse obj) {
        if (this is null) {
          return obj is null;
        } else {
          if (obj is null) {
            return false;
          } else {
            return this._Credential.Equals(obj._Credential);
          };
        };
      }

      /// <summary>
      /// Object Equals: null or another type gives false, never an exception.
      /// </summary>
      public sealed override bool Equals(object obj) {
          var other = obj as global::CoreClient.HostMsg.CredentialResponse;
          if (other != null) {
            return this.Equals(other);
          }
          else {
            return false;
          };
        }
    }
    /// <summary>
    /// Record wrapping an array of credentials; it works like the profile-array record, with
    /// FSharp.Core helpers comparing and hashing contents.
    /// </summary>
    [global::System.SerializableAttribute()]
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
    public sealed class CredentialsResponse : global::System.IEquatable<CredentialsResponse>, global::System.Collections.IStructuralEquatable, global::System.IComparable<CredentialsResponse>, global::System.IComparable, global::System.Collections.IStructuralComparable {
      /// <summary>
      /// The array reference passed to the constructor, returned unchanged by the Credentials
      /// getter.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal global::CoreClient.HostMsg.CoreCredentialV0[] _Credentials;

      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
      public global::CoreClient.HostMsg.CoreCredentialV0[] Credentials {
        [global::System.Diagnostics.DebuggerNonUserCode]
        get { return _Credentials; }
      }

      [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields, typeof(global::CoreClient.HostMsg.CredentialsResponse))]
      public CredentialsResponse(global::CoreClient.HostMsg.CoreCredentialV0[] credentials) {
        // No copy is taken, so the caller and this record share one array.
        this._Credentials = credentials;
      }

      public override string ToString() {
        return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.HostMsg.CredentialsResponse,string>>(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.HostMsg.CredentialsResponse,string>,global::Microsoft.FSharp.Core.Unit,string,string,global::CoreClient.HostMsg.CredentialsResponse>("%+A")).Invoke(this);
      }

      /// <summary>
      /// A null argument gives 1; otherwise the arrays go to FSharp.Core generic comparison under
      /// the default comparer.
      /// </summary>
      public int CompareTo(CredentialsResponse obj) {
        if (this is null) {
          return (obj is null) ? 0 : -1;
        } else {
          if (obj is null)
            return 1;
          else {
            // Content comparison means two distinct arrays with equal credentials compare as 0.
            return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer, this._Credentials, obj._Credentials);
          }
        }
      }

      public int CompareTo(object obj) {
        return this.CompareTo((global::CoreClient.HostMsg.CredentialsResponse)obj);
      }

      /// <summary>
      /// Comparer-taking form; a wrong type throws InvalidCastException from the cast before any
      /// comparison.
      /// </summary>
      public int CompareTo(object obj, global::System.Collections.IComparer comp) {
        var other = (global::CoreClient.HostMsg.CredentialsResponse)obj;
        if (this is null) {
          return (other is null) ? 0 : -1;
        } else {
          if (other is null)
            return 1;
          else {
            return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, this._Credentials, other._Credentials);
          };
        };
      }

      /// <summary>
      /// Content hash of the credential array under the given comparer, folded once from a starting
      /// hash of 0.
      /// </summary>
      public int GetHashCode(System.Collections.IEqualityComparer comp) {
        if (this is null) {
          return 0;
        } else {
          var hash = 0;
          // With one field the result is -1640531527 plus the array hash, since the shift terms of
          // 0 are 0.
          hash = -1640531527 + (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, this._Credentials) + ((hash << 6) + (hash >> 2)));
          return hash;
        };
      }

      public sealed override int GetHashCode() {
        return this.GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
      }

      /// <summary>
      /// Content equality of both arrays under the caller's comparer; a null argument gives false.
      /// </summary>
      public bool Equals(CredentialsResponse obj, System.Collections.IEqualityComparer comp) {
        if (this is null) {
          return obj is null;
        } else {
          if (obj is null) {
            return false;
          } else {
            return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, this._Credentials, obj._Credentials);
          };
        };
      }

      public bool Equals(object obj, System.Collections.IEqualityComparer comp) {
        var self = this;
        var other = obj as global::CoreClient.HostMsg.CredentialsResponse;
        if (other != null) {
          return self.Equals(other, comp);
        }
        else {
          return false;
        };
      }

      /// <summary>
      /// Default typed equality of the arrays through GenericEqualityERIntrinsic, with no comparer
      /// argument.
      /// </summary>
      public bool Equals(CredentialsResponse obj) {
        if (this is null) {
          return obj is null;
        } else {
          if (obj is null) {
            return false;
          } else {
            return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(this._Credentials, obj._Credentials);
          };
        };
      }

      /// <summary>
      /// Returns false for null or a different type; otherwise it uses the typed Equals above.
      /// </summary>
      public sealed override bool Equals(object obj) {
          var other = obj as global::CoreClient.HostMsg.CredentialsResponse;
          if (other != null) {
            return this.Equals(other);
          }
          else {
            return false;
          };
        }
    }
    /// <summary>
    /// Record pairing a credential with a match message string; the credential is the primary key
    /// for ordering and equality, and the message is compared only after it.
    /// </summary>
    [global::System.SerializableAttribute()]
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
    public sealed class CredentialBind : global::System.IEquatable<CredentialBind>, global::System.Collections.IStructuralEquatable, global::System.IComparable<CredentialBind>, global::System.IComparable, global::System.Collections.IStructuralComparable {
      /// <summary>
      /// The credential half of the pair; it decides ordering before the message is looked at.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal global::CoreClient.HostMsg.CoreCredentialV0 _credential;
    
      /// <summary>
      /// The match message; it may be null, which the hash and ordinal string helpers below accept.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal string _custom_match_msg;

      /// <summary>
      /// Field index 0 puts the credential first in the record's field order.
      /// </summary>
      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
      public global::CoreClient.HostMsg.CoreCredentialV0 credential {
        [global::System.Diagnostics.DebuggerNonUserCode]
        get { return _credential; }
      }

      /// <summary>
      /// Field index 1 puts the message second, after the credential.
      /// </summary>
      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 1)]
      public string custom_match_msg {
        [global::System.Diagnostics.DebuggerNonUserCode]
        get { return _custom_match_msg; }
      }

      /// <summary>
      /// Preserves all fields and properties from trimming so "%+A" printing can reflect over both
      /// fields.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields, typeof(global::CoreClient.HostMsg.CredentialBind))]
      public CredentialBind(global::CoreClient.HostMsg.CoreCredentialV0 credential, string custom_match_msg) {
        this._credential = credential;
        this._custom_match_msg = custom_match_msg;
      }

      public override string ToString() {
        return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.HostMsg.CredentialBind,string>>(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.HostMsg.CredentialBind,string>,global::Microsoft.FSharp.Core.Unit,string,string,global::CoreClient.HostMsg.CredentialBind>("%+A")).Invoke(this);
      }

      /// <summary>
      /// Compares credentials first and returns any non-zero result at once; only when the
      /// credentials tie does the message decide.
      /// </summary>
      public int CompareTo(CredentialBind obj) {
        if (this is null) {
          return (obj is null) ? 0 : -1;
        } else {
          if (obj is null)
            return 1;
          else {
            global::System.Collections.IComparer comp = global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
            // Uses the default generic comparer for the credential, because this overload takes
            // none.
            var result = this._credential.CompareTo(obj._credential, comp);
            if (result < 0) {
              return result;
            } else {
              if (result > 0)
                return result;
              else {
                // Ordinal string comparison breaks the tie, so "B" sorts before "a" because
                // ordinal order compares character codes, and a null message sorts before any
                // non-null one.
                return global::System.String.CompareOrdinal(this._custom_match_msg, obj._custom_match_msg);
              }
            }
          }
        }
      }

      /// <summary>
      /// Direct cast: null reaches the typed overload and gives 1, while another type throws.
      /// </summary>
      public int CompareTo(object obj) {
        return this.CompareTo((global::CoreClient.HostMsg.CredentialBind)obj);
      }

      /// <summary>
      /// Same two-step order as the typed CompareTo, but the caller's comparer applies to the
      /// credential.
      /// </summary>
      public int CompareTo(object obj, global::System.Collections.IComparer comp) {
        var other = (global::CoreClient.HostMsg.CredentialBind)obj;
        if (this is null) {
          return (other is null) ? 0 : -1;
        } else {
          if (other is null)
            return 1;
          else {
            var result = this._credential.CompareTo(other._credential, comp);
            if (result < 0) {
              return result;
            } else {
              if (result > 0)
                return result;
              else {
                // The message comparison stays ordinal whatever comparer was passed; the comparer
                // applies only to the credential.
                return global::System.String.CompareOrdinal(this._custom_match_msg, other._custom_match_msg);
              }
            }
          };
        };
      }

      /// <summary>
      /// Mixes two fields in sequence, message first, then credential, each step feeding the
      /// previous hash through the shift terms.
      /// </summary>
      public int GetHashCode(System.Collections.IEqualityComparer comp) {
        if (this is null) {
          return 0;
        } else {
          var hash = 0;
          // First step: hash is 0, so this yields -1640531527 plus the message's string hash, or
          // -1640531527 exactly when the message is null.
          hash = -1640531527 + ((((object)this._custom_match_msg)?.GetHashCode() ?? 0) + ((hash << 6) + (hash >> 2)));
          // Second step: adds the credential's comparer-based hash plus the previous hash shifted
          // left by 6 and right by 2, so swapping which field carries which value changes the
          // result.
          hash = -1640531527 + (this._credential.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
          return hash;
        };
      }

      /// <summary>
      /// Default hash using the generic equality comparer, consistent with the typed Equals on both
      /// fields.
      /// </summary>
      public sealed override int GetHashCode() {
        return this.GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
      }

      /// <summary>
      /// Equal only if both fields match; the credential uses the supplied comparer, and the
      /// message uses plain string equality.
      /// </summary>
      public bool Equals(CredentialBind obj, System.Collections.IEqualityComparer comp) {
        if (this is null) {
          return obj is null;
        } else {
          if (obj is null) {
            return false;
          } else {
            // The credential check runs first, and an inequality there returns false without
            // comparing the messages.
            if (this._credential.Equals(obj._credential, comp))
              return global::System.String.Equals(this._custom_match_msg, obj._custom_match_msg);
            else {
              return false;
            }
          };
        };
      }

      /// <summary>
      /// A null or wrongly typed object gives false; anything else goes to the comparer-taking
      /// typed Equals.
      /// </summary>
      public bool Equals(object obj, System.Collections.IEqualityComparer comp) {
        var self = this;
        var other = obj as global::CoreClient.HostMsg.CredentialBind;
        if (other != null) {
          return self.Equals(other, comp);
        }
        else {
          return false;
        };
      }

      /// <summary>
      /// Typed equality with both fields at their default equality: credential Equals, then static
      /// String.Equals, which treats two null messages as equal.
      /// </summary>
      public bool Equals(CredentialBind obj) {
        if (this is null) {
          return obj is null;
        } else {
          if (obj is null) {
            return false;
          } else {
            // Credential first, then the message; both must match for true.
            if (this._credential.Equals(obj._credential))
              return global::System.String.Equals(this._custom_match_msg, obj._custom_match_msg);
            else {
              return false;
            }
          };
        };
      }

      /// <summary>
      /// Object Equals returns false for null or foreign types and otherwise calls the typed
      /// Equals.
      /// </summary>
      public sealed override bool Equals(object obj) {
          var other = obj as global::CoreClient.HostMsg.CredentialBind;
          if (other != null) {
            return this.Equals(other);
          }
          else {
            return false;
          };
        }
    }
    [global::System.SerializableAttribute()]
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
    public sealed partial class CredentialBindImport : global::System.IEquatable<CredentialBindImport>, global::System.Collections.IStructuralEquatable, global::System.IComparable<CredentialBindImport>, global::System.IComparable, global::System.Collections.IStructuralComparable {
      /// <summary>
      /// Holds the one CredentialBind that this record wraps, hidden from debugger views and set
      /// only in the constructor.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal global::CoreClient.HostMsg.CredentialBind _Import;

      /// <summary>
      /// Field index 0 exposes the wrapped binding as the record's only field.
      /// </summary>
      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
      public global::CoreClient.HostMsg.CredentialBind Import {
        [global::System.Diagnostics.DebuggerNonUserCode]
        get { return _Import; }
      }

      /// <summary>
      /// Keeps this type's fields and properties from being trimmed, so reflection can still reach
      /// the wrapped binding.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields, typeof(global::CoreClient.HostMsg.CredentialBindImport))]
      public CredentialBindImport(global::CoreClient.HostMsg.CredentialBind import) {
        // Stores the binding reference unchanged, without copying it and without a null check.
        this._Import = import;
      }
    }
  }
