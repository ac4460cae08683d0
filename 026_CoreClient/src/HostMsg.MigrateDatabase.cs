/*
 * Wraps one app_instance_id string in a record with value semantics, so two instances are equal,
 * ordered and hashed only by that string. Every comparison and equality overload comes down to an
 * ordinal, case-sensitive string operation. The IComparer and IEqualityComparer arguments are
 * accepted but do not affect any result.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Core;

namespace CoreClient
{
    public static partial class HostMsg
    {
        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class MigrateDatabase : IEquatable<MigrateDatabase>, IStructuralEquatable, IComparable<MigrateDatabase>, IComparable, IStructuralComparable
        {
            internal string _appInstanceId;

            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public string app_instance_id => _appInstanceId;

            public MigrateDatabase(string app_instance_id)
            {
                _appInstanceId = app_instance_id;
            }

            public override string ToString()
            {
                var format = new PrintfFormat<FSharpFunc<MigrateDatabase, string>, Unit, string, string, MigrateDatabase>("%+A");
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<MigrateDatabase, string>>(format).Invoke(this);
            }

            public int CompareTo(MigrateDatabase obj)
            {
                // A null argument sorts before any instance. Between instances, a null id sorts
                // before any non-null id.
                if (obj == null) return 1;
                return string.CompareOrdinal(_appInstanceId, obj._appInstanceId);
            }

            public int CompareTo(object obj)
            {
                // A wrong type throws InvalidCastException. A null obj passes the cast and yields
                // 1.
                return CompareTo((MigrateDatabase)obj);
            }

            public int CompareTo(object obj, IComparer comp)
            {
                var other = (MigrateDatabase)obj;
                if (other == null) return 1;
                return string.CompareOrdinal(_appInstanceId, other._appInstanceId);
            }

            public int GetHashCode(IEqualityComparer comp)
            {
                int hash = 0;
                // Because hash starts at 0, both shift terms are 0, so the result is the fixed
                // constant plus the string's hash. A null id therefore hashes to the constant
                // itself, -1640531527.
                hash = -1640531527 + ((_appInstanceId?.GetHashCode() ?? 0) + ((hash << 6) + (hash >> 2)));
                return hash;
            }

            public override int GetHashCode()
            {
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            public bool Equals(MigrateDatabase obj, IEqualityComparer comp)
            {
                if (obj == null) return false;
                // Ids that differ only in case are unequal, and two null ids are equal.
                return string.Equals(_appInstanceId, obj._appInstanceId);
            }

            public bool Equals(object obj, IEqualityComparer comp)
            {
                return obj is MigrateDatabase other && Equals(other, comp);
            }

            public bool Equals(MigrateDatabase obj)
            {
                if (obj == null) return false;
                return string.Equals(_appInstanceId, obj._appInstanceId);
            }

            public override bool Equals(object obj)
            {
                return obj is MigrateDatabase other && Equals(other);
            }
        }
    }
}
