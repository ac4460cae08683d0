/*
 * Holds the data types for asking for a database migration and for deleting a credential, plus a
 * two-case option for what to do when a credential already exists. Each type gets value semantics
 * from F# Core's equality, comparison and printing helpers. A MigrateDatabaseRequest wraps one
 * MigrateDatabase, which holds a SQLite path, an AuthLibConfiguration and a URL. Equality,
 * ordering and hashing on the request pass straight through to that record, and from there into
 * the AuthLibConfiguration value. Fields are set in constructors and read through getter-only
 * properties. Orderings compare fields in declaration order using ordinal string comparison, while
 * hashes fold the fields in reverse order.
 */
namespace CoreClient;

public static partial class CoreMsg {
    /// <summary>
    /// Defines the behavior when trying to add a credential that already exists
    /// </summary>
    [System.Serializable]
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto,
        CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    [System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
    public sealed partial class DuplicateCredentialBehavior : System.IEquatable<DuplicateCredentialBehavior>,
        System.Collections.IStructuralEquatable, System.IComparable<DuplicateCredentialBehavior>, System.IComparable,
        System.Collections.IStructuralComparable {
        /// <summary>
        /// Case number: 0 for Overwrite and 1 for Fail. Every comparison, hash and Is test in this
        /// class reads only this value, so two instances with the same tag are equal and sort the
        /// same.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly int _tag;
        
        /// <summary>
        /// Internal, so code outside the assembly gets instances only through the Overwrite and
        /// Fail properties. DynamicDependency tells the trimmer to keep this type's fields,
        /// properties and nested types.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.DynamicDependency(
            System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields |
            System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields |
            System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicNestedTypes |
            System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicNestedTypes |
            System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties |
            System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties,
            typeof(DuplicateCredentialBehavior))]
        [System.Diagnostics.DebuggerNonUserCode]
        internal DuplicateCredentialBehavior(int _tag) {
            this._tag = _tag;
        }

        /// <summary>
        /// Returns the single shared Overwrite instance instead of allocating one, so two reads
        /// give the same reference and ReferenceEquals holds between them.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public static DuplicateCredentialBehavior Overwrite {
            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
            [System.Diagnostics.DebuggerNonUserCode]
            get { return _unique_Overwrite; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCode]
        public bool IsOverwrite {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return _tag == 0; }
        }

        /// <summary>
        /// Created when the type initializes. Tag 0 makes Overwrite sort before Fail and hash to 0.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly DuplicateCredentialBehavior _unique_Overwrite = new DuplicateCredentialBehavior(0);

        /// <summary>
        /// Returns the single shared Fail instance, the same reference on every read.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public static DuplicateCredentialBehavior Fail {
            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 1)]
            [System.Diagnostics.DebuggerNonUserCode]
            get { return _unique_Fail; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCode]
        public bool IsFail {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return _tag == 1; }
        }

        /// <summary>
        /// Tag 1 makes Fail sort after Overwrite and hash to 1.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly DuplicateCredentialBehavior _unique_Fail = new DuplicateCredentialBehavior(1);
        /// <summary>
        /// Exposes the raw case number that CompareTo and GetHashCode use: 0 for Overwrite and 1
        /// for Fail.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public int Tag {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return _tag; }
        }

        /// <summary>
        /// Backs the class's DebuggerDisplay string through F# structured %A printing, so the
        /// debugger shows the case rather than the type name. A new format object is built on each
        /// call.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        [System.Diagnostics.DebuggerNonUserCode]
        internal object __DebugDisplay() {
            return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<
                   Microsoft.FSharp.Core.FSharpFunc<DuplicateCredentialBehavior, string>>(
                       new Microsoft.FSharp.Core.PrintfFormat<
                           Microsoft.FSharp.Core.FSharpFunc<DuplicateCredentialBehavior, string>,
                           Microsoft.FSharp.Core.Unit, string, string>("%+0.8A")).Invoke(this);
        }

        /// <summary>
        /// Prints the case name, for example Overwrite, through F# printf %+A formatting.
        /// </summary>
        public override string ToString() {
            return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<
                   Microsoft.FSharp.Core.FSharpFunc<DuplicateCredentialBehavior, string>>(
                       new Microsoft.FSharp.Core.PrintfFormat<
                           Microsoft.FSharp.Core.FSharpFunc<DuplicateCredentialBehavior, string>,
                           Microsoft.FSharp.Core.Unit, string, string, DuplicateCredentialBehavior>("%+A"))
                   .Invoke(this);
        }

        /// <summary>
        /// Orders by tag alone. Overwrite.CompareTo(Fail) compares 0 with 1 and gives -1;
        /// Fail.CompareTo(Overwrite) gives 1. A null argument sorts first, so any instance compared
        /// with null returns 1.
        /// </summary>
        public int CompareTo(DuplicateCredentialBehavior obj) {
            if (ReferenceEquals(this, obj)) return 0;
            if (null == (object)this) return -1;
            if (null == (object)obj) return 1;
            int tag1 = _tag;
            int tag2 = obj._tag;
            return tag1 == tag2 ? 0 : tag1 < tag2 ? -1 : 1;
        }

        /// <summary>
        /// An argument of another type makes the cast throw InvalidCastException. A null argument
        /// passes the cast and compares as 1.
        /// </summary>
        public int CompareTo(object obj) {
            return CompareTo((DuplicateCredentialBehavior)obj);
        }

        /// <summary>
        /// Uses the same tag ordering as the typed overload. comp is not consulted, because the tag
        /// is a plain int.
        /// </summary>
        public int CompareTo(object obj, System.Collections.IComparer comp) {
            var identity = this;
            var duplicateCredentialBehavior = identity;
            var obj1 = (DuplicateCredentialBehavior)obj;
            identity = obj1;
            var duplicateCredentialBehavior2 = identity;
            if (ReferenceEquals(duplicateCredentialBehavior, duplicateCredentialBehavior2)) return 0;
            if (null == (object)duplicateCredentialBehavior) return -1;
            if (null == (object)obj1) return 1;
            var tag1 = duplicateCredentialBehavior._tag;
            var tag2 = duplicateCredentialBehavior2._tag;
            return tag1 == tag2 ? 0 : tag1 < tag2 ? -1 : 1;
        }

        /// <summary>
        /// The hash is the tag itself, so Overwrite hashes to 0 and Fail to 1. This matches Equals,
        /// which also compares only tags; comp is unused.
        /// </summary>
        public int GetHashCode(System.Collections.IEqualityComparer comp) {
            return null == (object)this ? 0 : _tag;
        }

        /// <summary>
        /// Passes F# Core's GenericEqualityComparer into the overload above, which ignores it, so
        /// the result is still the tag.
        /// </summary>
        public sealed override int GetHashCode() {
            return GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>
        /// True for the same reference or an equal tag, and false for a null argument. comp plays
        /// no part.
        /// </summary>
        public bool Equals(DuplicateCredentialBehavior obj, System.Collections.IEqualityComparer comp) {
            if (ReferenceEquals(this, obj)) return true;
            if (null == (object)this) return false;
            if (null == (object)obj) return false;
            int tag1 = _tag;
            int tag2 = obj._tag;

            return tag1 == tag2;
        }

        /// <summary>
        /// The as-cast turns null or another type into null, which returns false before the typed
        /// overload runs.
        /// </summary>
        public bool Equals(object obj, System.Collections.IEqualityComparer comp) {
            var identity = this;
            var duplicateCredentialBehavior = identity;
            var wrapper = obj as DuplicateCredentialBehavior;
            identity = wrapper;
            var duplicateCredentialBehavior1 = identity;
            return null != duplicateCredentialBehavior1 && duplicateCredentialBehavior.Equals(
                (duplicateCredentialBehavior1), comp);
        }

        /// <summary>
        /// Same tag test as the comparer overload; this is the one IEquatable callers reach.
        /// </summary>
        public bool Equals(DuplicateCredentialBehavior obj) {
            if (ReferenceEquals(this, obj)) return true;
            if (null == (object)this) return false;
            if (null == (object)obj) return false;
            int tag1 = _tag;
            int tag2 = obj._tag;

            return tag1 == tag2;
        }
    }

    /// <summary>
    /// Used to configure CoreClient.AuthLib
    /// </summary>
    public sealed partial class AuthLibConfiguration : System.IEquatable<AuthLibConfiguration>, System.Collections.IStructuralEquatable,
        System.IComparable<AuthLibConfiguration>, System.IComparable, System.Collections.IStructuralComparable {
        /// <summary>
        /// Passes F# Core's GenericEqualityComparer into GetHashCode(IEqualityComparer), so both
        /// hash entry points give the same value.
        /// </summary>
        public sealed override int GetHashCode() {
            return GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>
        /// Equality rests only on the zb value of the two instances, compared by zb's own Equals
        /// under comp. Reference-equal instances return true at once, and a null argument gives
        /// false.
        /// </summary>
        public bool Equals(AuthLibConfiguration obj, System.Collections.IEqualityComparer comp) {
            if (ReferenceEquals(this, obj)) return true;
            if (null == (object)this) return false;
            if (null == (object)obj) return false;
            var local = this;
            var compRecord = local;
            var local1 = obj;
            var compRecord1 = local1;
            var localObj = compRecord.zb;
            var objObj = compRecord1.zb;
            return localObj.Equals(objObj, comp);
        }

        /// <summary>
        /// Null or another type yields false; otherwise the call goes to the comparer overload
        /// above.
        /// </summary>
        public bool Equals(object obj, System.Collections.IEqualityComparer comp) {
            var identity = this;
            var compRecord = identity;
            var wrapper = obj as AuthLibConfiguration;
            identity = wrapper;
            var compRecord1 = identity;
            return null != compRecord1 && compRecord.Equals((compRecord1), comp);
        }

        /// <summary>
        /// Same zb test without a comparer. It calls Equals on this instance's zb, passing the
        /// argument's zb.
        /// </summary>
        public bool Equals(AuthLibConfiguration obj) {
            if (ReferenceEquals(this, obj)) return true;
            if (null == (object)this) return false;
            if (null == (object)obj) return false;
            var localObj = obj;
            var anyObj = localObj.zb;
            var localObjObjB = zb;
            return localObjObjB.Equals(anyObj);
        }

        /// <summary>
        /// The object override used by hash-based collections and object.Equals. It routes to the
        /// typed overload after the as-cast, so null or another type gives false.
        /// </summary>
        public sealed override bool Equals(object obj) {
            var wrapper = obj as AuthLibConfiguration;
            return null != wrapper && Equals(wrapper);
        }
    }

    /// <summary>
    /// Used to  configure database migrations
    /// </summary>
    [System.Serializable]
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
    public sealed class MigrateDatabase : System.IEquatable<MigrateDatabase>, System.Collections.IStructuralEquatable,
        System.IComparable<MigrateDatabase>, System.IComparable, System.Collections.IStructuralComparable {
        /// <summary>
        /// Assigned in the constructor. Compared first, by ordinal order, in CompareTo and mixed
        /// last into the hash.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal string _sqlitePath;
        /// <summary>
        /// Compared second. Its own CompareTo, GetHashCode and Equals are called on it directly, so
        /// it must be non-null for this record's ordering, hashing and equality to succeed.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal AuthLibConfiguration _authlib;
        /// <summary>
        /// Compared last. A null value is accepted by equality and hashing, where it hashes as 0.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal string _unattestedUrl;

        /// <summary>
        /// Read-only view of the path. The index in CompilationMapping (0, 1, 2 across the three
        /// properties) records the declared field order.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
        public string sqlite_path {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return _sqlitePath; }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 1)]
        public AuthLibConfiguration authlib {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return _authlib; }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 2)]
        public string unattested_url {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return _unattestedUrl; }
        }

        /// <summary>
        /// Stores the three values as given, with no null or format checks. DynamicDependency tells
        /// the trimmer to keep this type's fields and properties.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.DynamicDependency(
            System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields |
            System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields |
            System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties |
            System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(MigrateDatabase))]
        public MigrateDatabase(string sqlite_path, AuthLibConfiguration authlib, string unattested_url) {
            this._sqlitePath = sqlite_path;
            this._authlib = authlib;
            this._unattestedUrl = unattested_url;
        }

        /// <summary>
        /// Prints the record with its field names through F# printf %+A formatting; each call
        /// builds a new format object.
        /// </summary>
        public override string ToString() {
            return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<
                   Microsoft.FSharp.Core.FSharpFunc<MigrateDatabase, string>>(
                       new Microsoft.FSharp.Core.PrintfFormat<
                           Microsoft.FSharp.Core.FSharpFunc<MigrateDatabase, string>, Microsoft.FSharp.Core.Unit,
                           string, string, MigrateDatabase>("%+A")).Invoke(this);
        }

        /// <summary>
        /// Lexicographic order: path, then authlib, then URL. For example, paths "a.db" and "b.db"
        /// decide the result at the first step as -1, without looking at authlib or the URL. A null
        /// argument sorts first, so it returns 1.
        /// </summary>
        public int CompareTo(MigrateDatabase obj) {
            if (ReferenceEquals(this, obj)) return 0;
            if (null == (object)this) return -1;
            if (null == (object)obj) return 1;
            // CompareOrdinal compares UTF-16 code units, so "B.db" sorts before "a.db", and a null
            // path sorts before any string.
            int num = string.CompareOrdinal(_sqlitePath, obj._sqlitePath);
            if (num < 0) return -1;
            if (num > 0) return 1;
            // A tie on the path falls through to authlib, compared structurally with F# Core's
            // GenericComparer.
            int num2 = _authlib.CompareTo(obj._authlib, Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer);
            if (num2 < 0) return -1;
            // When both earlier fields tie, the CompareOrdinal value is returned as is, not
            // clamped to -1 or 1, so callers should test only its sign.
            return num2 > 0 ? 1 : string.CompareOrdinal(_unattestedUrl, obj._unattestedUrl);
        }

        /// <summary>
        /// Casts and delegates. Another type throws InvalidCastException; null compares as 1.
        /// </summary>
        public int CompareTo(object obj) {
            return CompareTo((MigrateDatabase)obj);
        }

        /// <summary>
        /// Same three-step order as the typed overload, except that the caller's comp, not
        /// GenericComparer, is passed on to authlib's comparison.
        /// </summary>
        public int CompareTo(object obj, System.Collections.IComparer comp) {
            var identity = this;
            var migrateDatabase = identity;
            var migrateDatabase1 = (MigrateDatabase)obj;
            identity = migrateDatabase1;
            var migrateDatabase2 = identity;
            if (ReferenceEquals(migrateDatabase, migrateDatabase2)) return 0;
            if (null == (object)migrateDatabase) return -1;
            if (null == (object)migrateDatabase1) return 1;
            int num = string.CompareOrdinal(migrateDatabase._sqlitePath, migrateDatabase2._sqlitePath);
            if (num < 0) return -1;
            if (num > 0) return 1;
            int num2 = migrateDatabase._authlib.CompareTo(migrateDatabase2._authlib, comp);
            if (num2 < 0) return -1;
            return num2 > 0 ? 1 : string.CompareOrdinal(migrateDatabase._unattestedUrl, migrateDatabase2._unattestedUrl);
        }

        /// <summary>
        /// Folds the fields in reverse declaration order, each step computing num = -1640531527 +
        /// (fieldHash + (num &lt;&lt; 6) + (num &gt;&gt; 2)). With a null URL the first step gives
        /// -1640531527 + 0 = -1640531527, and the next two steps mix in authlib and the path the
        /// same way. String hashes come from string.GetHashCode rather than comp, so on modern .NET
        /// they can differ between processes and should not be persisted.
        /// </summary>
        public int GetHashCode(System.Collections.IEqualityComparer comp) {
            if (null != (object)this) {
                int num = 0;
                // The first step starts from num = 0, so both shift terms are 0 and only the
                // constant and the URL hash (0 when null) remain.
                num = -1640531527 + ((null == (object)_unattestedUrl ? 0 : _unattestedUrl.GetHashCode()) +
                                     ((num << 6) + (num >> 2)));
                // authlib is hashed with the caller's comp, keeping structural hashing in line
                // with Equals(MigrateDatabase, IEqualityComparer).
                num = -1640531527 + (_authlib.GetHashCode(comp) + ((num << 6) + (num >> 2)));
                num = -1640531527 + ((null == (object)_sqlitePath ? 0 : _sqlitePath.GetHashCode()) +
                                     ((num << 6) + (num >> 2)));
                return num;
            }

            // Reached only when this is null, matching the 0 that the other hash methods in this
            // file give for null.
            return 0;
        }

        /// <summary>
        /// Uses F# Core's GenericEqualityComparer, so authlib is hashed structurally even through
        /// the plain override.
        /// </summary>
        public sealed override int GetHashCode() {
            return GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>
        /// Short-circuits field by field in declaration order, and the first mismatch returns
        /// false. The path uses ordinal string.Equals, authlib uses its Equals under comp, and the
        /// URL uses ordinal string.Equals. Two null strings count as equal.
        /// </summary>
        public bool Equals(MigrateDatabase obj, System.Collections.IEqualityComparer comp) {
            if (ReferenceEquals(this, obj)) return true;
            if (null == (object)this) return false;
            if (null == (object)obj) return false;
            var migrateDatabase = this;
            var migrateDatabase1 = obj;
            var migrateDatabaseSqlitePath = migrateDatabase._sqlitePath;
            var migrateDatabase1SqlitePath = migrateDatabase1._sqlitePath;
            if (string.Equals(migrateDatabaseSqlitePath, migrateDatabase1SqlitePath)) {
                var migrateDatabaseAuthlib = migrateDatabase._authlib;
                var migrateDatabase1Authlib = migrateDatabase1._authlib;
                if (migrateDatabaseAuthlib.Equals(migrateDatabase1Authlib, comp)) {
                    var migrateDatabaseUnattestedUrl = migrateDatabase._unattestedUrl;
                    var migrateDatabase1UnattestedUrl = migrateDatabase1._unattestedUrl;
                    return string.Equals(migrateDatabaseUnattestedUrl, migrateDatabase1UnattestedUrl);
                }

                return false;
            }

            return false;
        }

        /// <summary>
        /// Null or another type gives false; otherwise the call goes to the comparer overload.
        /// </summary>
        public bool Equals(object obj, System.Collections.IEqualityComparer comp) {
            var identity = this;
            var migrateDatabase = identity;
            var wrapper = obj as MigrateDatabase;
            identity = wrapper;
            var migrateDatabase1 = identity;
            return null != migrateDatabase1 && migrateDatabase.Equals(
                (migrateDatabase1), comp);
        }

        /// <summary>
        /// Same field order without a comparer. Here authlib's Equals is called on the argument's
        /// authlib with this instance's authlib as the parameter, so the argument's authlib must be
        /// non-null.
        /// </summary>
        public bool Equals(MigrateDatabase obj) {
            if (ReferenceEquals(this, obj)) return true;
            if (null == (object)this) return false;
            if (null == (object)obj) return false;
            var migrateDatabase = obj;
            var migrateDatabaseSqlitePath = migrateDatabase._sqlitePath;
            var localSqlitePath = _sqlitePath;
            if (string.Equals(migrateDatabaseSqlitePath, localSqlitePath)) {
                var migrateDatabaseAuthlib = migrateDatabase._authlib;
                var localAuthlib = _authlib;
                if (migrateDatabaseAuthlib.Equals(localAuthlib)) {
                    var migrateDatabaseUnattestedUrl = migrateDatabase._unattestedUrl;
                    var localUnattestedUrl = _unattestedUrl;
                    return string.Equals(migrateDatabaseUnattestedUrl, localUnattestedUrl);
                }

                return false;
            }

            return false;
        }

        /// <summary>
        /// The object override: the as-cast filters out null and other types, then the typed
        /// overload runs.
        /// </summary>
        public sealed override bool Equals(object obj) {
            var wrapper = obj as MigrateDatabase;
            return null != wrapper && Equals(wrapper);
        }
    }

    /// <summary>
    /// Used to trigger a database migration
    /// </summary>
    [System.Serializable]
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
    public sealed class MigrateDatabaseRequest : System.IEquatable<MigrateDatabaseRequest>,
        System.Collections.IStructuralEquatable, System.IComparable<MigrateDatabaseRequest>, System.IComparable,
        System.Collections.IStructuralComparable {
        /// <summary>
        /// The wrapped migration record. The request's comparison, hashing and equality are exactly
        /// those of this record.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal MigrateDatabase _migrateDatabase;

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
        public MigrateDatabase MigrateDatabase {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return _migrateDatabase; }
        }

        /// <summary>
        /// Wraps the given record with no copy and no null check.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.DynamicDependency(
            System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields |
            System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields |
            System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties |
            System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties,
            typeof(MigrateDatabaseRequest))]
        public MigrateDatabaseRequest(MigrateDatabase migrateDatabase) {
            this._migrateDatabase = migrateDatabase;
        }

        /// <summary>
        /// Prints the request and its nested record through F# printf %+A formatting.
        /// </summary>
        public override string ToString() {
            return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<
                   Microsoft.FSharp.Core.FSharpFunc<MigrateDatabaseRequest, string>>(
                       new Microsoft.FSharp.Core.PrintfFormat<
                           Microsoft.FSharp.Core.FSharpFunc<MigrateDatabaseRequest, string>, Microsoft.FSharp.Core.Unit,
                           string, string, MigrateDatabaseRequest>("%+A")).Invoke(this);
        }

        /// <summary>
        /// Delegates to MigrateDatabase's comparer overload with GenericComparer, so requests sort
        /// by path, then authlib, then URL. A null argument returns 1.
        /// </summary>
        public int CompareTo(MigrateDatabaseRequest obj) {
            if (ReferenceEquals(this, obj)) return 0;
            if (null == (object)this) return -1;
            if (null == (object)obj) return 1;
            return _migrateDatabase.CompareTo(obj._migrateDatabase, Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer);
        }

        /// <summary>
        /// Casts and delegates. Another type throws InvalidCastException; null compares as 1.
        /// </summary>
        public int CompareTo(object obj) {
            return CompareTo((MigrateDatabaseRequest)obj);
        }

        /// <summary>
        /// Same as the typed overload, but forwards the caller's comp into the nested record's
        /// comparison.
        /// </summary>
        public int CompareTo(object obj, System.Collections.IComparer comp) {
            var identity = this;
            var migrateDatabaseRequest = identity;
            var migrateDatabaseRequest1 = (MigrateDatabaseRequest)obj;
            identity = migrateDatabaseRequest1;
            var migrateDatabaseRequest2 = identity;
            if (ReferenceEquals(migrateDatabaseRequest, migrateDatabaseRequest2)) return 0;
            if (null == (object)migrateDatabaseRequest) return -1;
            if (null == (object)migrateDatabaseRequest1) return 1;

            return migrateDatabaseRequest._migrateDatabase.CompareTo(migrateDatabaseRequest2._migrateDatabase, comp);
        }

        /// <summary>
        /// With a seed of 0 both shift terms are 0, so the result is -1640531527 plus the record's
        /// hash; a record hash of 10 gives -1640531517. The wrapped record must be non-null here.
        /// </summary>
        public int GetHashCode(System.Collections.IEqualityComparer comp) {
            return -1640531527 + (_migrateDatabase.GetHashCode(comp) + ((0 << 6) + (0 >> 2)));
        }

        /// <summary>
        /// Passes F# Core's GenericEqualityComparer so the nested record hashes structurally.
        /// </summary>
        public sealed override int GetHashCode() {
            return GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>
        /// After the reference and null checks, equality is just the nested records' equality under
        /// comp.
        /// </summary>
        public bool Equals(MigrateDatabaseRequest obj, System.Collections.IEqualityComparer comp) {
            if (ReferenceEquals(this, obj)) return true;
            if (null == (object)this) return false;
            if (null == (object)obj) return false;
            var self = this;
            var migrateDatabaseRequest = self;
            var compRecord = obj;

            var other = compRecord;
            var compRecord1 = other;
            var migrateDatabase = migrateDatabaseRequest._migrateDatabase;
            var migrateDatabase1 = compRecord1._migrateDatabase;
            return migrateDatabase.Equals(migrateDatabase1, comp);
        }

        /// <summary>
        /// Null or another type gives false before the nested comparison.
        /// </summary>
        public bool Equals(object obj, System.Collections.IEqualityComparer comp) {
            var identity = this;
            var migrateDatabaseRequest = identity;
            var wrapper = obj as MigrateDatabaseRequest;
            identity = wrapper;
            var migrateDatabaseRequest1 = identity;
            return null != migrateDatabaseRequest1 && migrateDatabaseRequest.Equals(
                (migrateDatabaseRequest1), comp);
        }

        /// <summary>
        /// Calls Equals on this request's record, passing the argument's record, so this request's
        /// record must be non-null.
        /// </summary>
        public bool Equals(MigrateDatabaseRequest obj) {
            if (ReferenceEquals(this, obj)) return true;
            if (null == (object)this) return false;
            if (null == (object)obj) return false;

            var other = obj;

            var compRecordObj = other;
            var ownMigrateDatabase = _migrateDatabase;
            var otherMigrateDatabase = compRecordObj._migrateDatabase;
            return ownMigrateDatabase.Equals(otherMigrateDatabase);
        }

        /// <summary>
        /// The object override: the as-cast turns null and other types into false.
        /// </summary>
        public sealed override bool Equals(object obj) {
            var wrapper = obj as MigrateDatabaseRequest;
            return null != wrapper && Equals(wrapper);
        }
    }

    /// <summary>
    /// Used to trigger removal of SecureFleet credentials
    /// </summary>
    [System.Serializable]
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
    public sealed class SecureFleetDeleteCredentialRequest : System.IEquatable<SecureFleetDeleteCredentialRequest>,
        System.Collections.IStructuralEquatable, System.IComparable<SecureFleetDeleteCredentialRequest>,
        System.IComparable, System.Collections.IStructuralComparable {
        /// <summary>
        /// The single string value of the request. Ordering and equality on it are ordinal, and
        /// null is allowed in both.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal string _secureFleetDeleteCredential;

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
        public string SecureFleetDeleteCredential {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return _secureFleetDeleteCredential; }
        }

        /// <summary>
        /// Stores the string as given, with no null or format check. DynamicDependency tells the
        /// trimmer to keep this type's fields and properties.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.DynamicDependency(
            System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields |
            System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields |
            System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties |
            System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties,
            typeof(SecureFleetDeleteCredentialRequest))]
        public SecureFleetDeleteCredentialRequest(string secureFleetDeleteCredential) {
            this._secureFleetDeleteCredential = secureFleetDeleteCredential;
        }

        /// <summary>
        /// Prints the record and its one field through F# printf %+A formatting.
        /// </summary>
        public override string ToString() {
            return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<
                   Microsoft.FSharp.Core.FSharpFunc<SecureFleetDeleteCredentialRequest, string>>(
                       new Microsoft.FSharp.Core.PrintfFormat<
                           Microsoft.FSharp.Core.FSharpFunc<SecureFleetDeleteCredentialRequest, string>,
                           Microsoft.FSharp.Core.Unit, string, string,
                           SecureFleetDeleteCredentialRequest>("%+A")).Invoke(this);
        }

        /// <summary>
        /// A null argument returns 1. Otherwise the CompareOrdinal result is returned unclamped:
        /// "a" against "b" gives some negative number, not necessarily -1.
        /// </summary>
        public int CompareTo(SecureFleetDeleteCredentialRequest obj) {
            if (ReferenceEquals(this, obj)) return 0;
            if (null == (object)this) return -1;
            return null == (object)obj ? 1 : string.CompareOrdinal(_secureFleetDeleteCredential, obj._secureFleetDeleteCredential);
        }

        /// <summary>
        /// Casts and delegates. Another type throws InvalidCastException; null compares as 1.
        /// </summary>
        public int CompareTo(object obj) {
            return CompareTo((SecureFleetDeleteCredentialRequest)obj);
        }

        /// <summary>
        /// Same ordinal ordering as the typed overload; comp is not used.
        /// </summary>
        public int CompareTo(object obj, System.Collections.IComparer comp) {
            var identity = this;
            var secureFleetDeleteCredentialRequest = identity;
            var secureFleetDeleteCredentialRequest1 = (SecureFleetDeleteCredentialRequest)obj;
            identity = secureFleetDeleteCredentialRequest1;
            var secureFleetDeleteCredentialRequest2 = identity;
            if (ReferenceEquals(secureFleetDeleteCredentialRequest, secureFleetDeleteCredentialRequest2)) return 0;
            if (null == (object)secureFleetDeleteCredentialRequest) return -1;
            return null == (object)secureFleetDeleteCredentialRequest1
                ? 1
                : string.CompareOrdinal(secureFleetDeleteCredentialRequest._secureFleetDeleteCredential,
                    secureFleetDeleteCredentialRequest2._secureFleetDeleteCredential);
        }

        /// <summary>
        /// A null value hashes as 0 before the constant is added, so a null string yields
        /// -1640531527. Otherwise the result is -1640531527 plus string.GetHashCode(); comp is not
        /// used.
        /// </summary>
        public int GetHashCode(System.Collections.IEqualityComparer comp) {
            return null != (object)this
                ? -1640531527 + ((null == (object)_secureFleetDeleteCredential ? 0 : _secureFleetDeleteCredential.GetHashCode()) +
                                 ((0 << 6) + (0 >> 2)))
                : 0;
        }

        public sealed override int GetHashCode() {
            return GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>
        /// comp is not used: equality is ordinal string.Equals on the single field, with two nulls
        /// counting as equal.
        /// </summary>
        public bool Equals(SecureFleetDeleteCredentialRequest obj, System.Collections.IEqualityComparer comp) {
            if (ReferenceEquals(this, obj)) return true;
            if (null == (object)this) return false;
            if (null == (object)obj) return false;
            var local = this;
            var compRecord = local;
            var local1 = obj;
            var compRecord1 = local1;
            var localObj = compRecord._secureFleetDeleteCredential;
            var localObjObjB = compRecord1._secureFleetDeleteCredential;
            return string.Equals(localObj, localObjObjB);
        }

        /// <summary>
        /// Null or another type gives false; otherwise the call goes to the comparer overload.
        /// </summary>
        public bool Equals(object obj, System.Collections.IEqualityComparer comp) {
            var identity = this;
            var secureFleetDeleteCredentialRequest = identity;
            var wrapper = obj as SecureFleetDeleteCredentialRequest;
            identity = wrapper;
            var secureFleetDeleteCredentialRequest1 = identity;
            return null != secureFleetDeleteCredentialRequest1 && secureFleetDeleteCredentialRequest.Equals(
                (secureFleetDeleteCredentialRequest1), comp);
        }

        /// <summary>
        /// Same ordinal test as the comparer overload; this is the one IEquatable callers reach.
        /// </summary>
        public bool Equals(SecureFleetDeleteCredentialRequest obj) {
            if (ReferenceEquals(this, obj)) return true;
            if (null == (object)this) return false;
            if (null == (object)obj) return false;

            var local1 = obj;
            var localObj = local1;
            var otherCredential = localObj._secureFleetDeleteCredential;
            var ownCredential = _secureFleetDeleteCredential;
            return string.Equals(ownCredential, otherCredential);
        }

        /// <summary>
        /// The object override: the as-cast filters out null and other types before the typed
        /// overload runs.
        /// </summary>
        public sealed override bool Equals(object obj) {
            var wrapper = obj as SecureFleetDeleteCredentialRequest;
            return null != wrapper && Equals(wrapper);
        }
    }
}
