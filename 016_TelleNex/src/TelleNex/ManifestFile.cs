/*
 * Holds one immutable manifest entry of five strings and gives it value semantics. Equality,
 * ordering and hashing all use the same five fields, compared ordinally, so two entries that
 * compare equal also hash alike. Ordering goes field by field in declaration order, and a null
 * entry sorts before any instance.
 */
using System;
using System.Collections;
using System.Text;

namespace TelleNex
{
    /// <summary>Represents a manifest file entry</summary>
    [Serializable]
    public sealed class ManifestFile : IEquatable<ManifestFile>, IStructuralEquatable, IComparable<ManifestFile>, IComparable, IStructuralComparable
    {
        /// <summary>
        /// Stores the arguments as given, without validation, so any of the five values may be
        /// null; the other members handle null fields explicitly.
        /// </summary>
        public ManifestFile(string type, string uRL, string sHA256, string commandLine, string commandArgs)
        {
            Type = type;
            URL = uRL;
            SHA256 = sHA256;
            CommandLine = commandLine;
            CommandArgs = commandArgs;
        }

        /// <summary>File type</summary>
        public string Type { get; }

        /// <summary>URL to download the file from</summary>
        public string URL { get; }

        /// <summary>SHA256 hash of the file for verification</summary>
        public string SHA256 { get; }

        /// <summary>Command to execute</summary>
        public string CommandLine { get; }

        /// <summary>Arguments for the command line</summary>
        public string CommandArgs { get; }

        /// <summary>
        /// Each of these returns the same value as the public property it reads.
        /// </summary>
        internal string ba => Type; internal string bb => URL; internal string bc => SHA256; internal string bd => CommandLine; internal string be => CommandArgs;

        /// <summary>
        /// Puts each field on its own line, for example { Type = "x"\n  URL = null ... }.
        /// </summary>
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append("{ Type = ").Append(Quote(Type)).Append('\n');
            builder.Append("  URL = ").Append(Quote(URL)).Append('\n');
            builder.Append("  SHA256 = ").Append(Quote(SHA256)).Append('\n');
            builder.Append("  CommandLine = ").Append(Quote(CommandLine)).Append('\n');
            builder.Append("  CommandArgs = ").Append(Quote(CommandArgs)).Append(" }");
            return builder.ToString();
        }

        private static string Quote(string value)
        {
            // Prints an unquoted null for a missing value, which keeps it distinct from the
            // literal text "null", shown as "null" in quotes.
            return value == null ? "null" : "\"" + value + "\"";
        }

        public int CompareTo(ManifestFile obj)
        {
            if (obj != null)
            {
                return CompareFields(obj);
            }
            // A null other entry sorts before this one.
            return 1;
        }

        public int CompareTo(object obj)
        {
            // A null argument casts to a null ManifestFile and yields 1; an object of another type
            // throws InvalidCastException.
            return CompareTo((ManifestFile)obj);
        }

        public int CompareTo(object obj, IComparer comp)
        {
            ManifestFile other = (ManifestFile)obj;
            if (other != null)
            {
                return CompareFields(other);
            }
            return 1;
        }

        /// <summary>
        /// The first field that differs decides the order, so Type dominates and CommandArgs only
        /// breaks full ties. CompareOrdinal ranks a null field below any string.
        /// </summary>
        private int CompareFields(ManifestFile other)
        {
            int result = string.CompareOrdinal(Type, other.Type);
            if (result != 0)
            {
                return result;
            }
            result = string.CompareOrdinal(URL, other.URL);
            if (result != 0)
            {
                return result;
            }
            result = string.CompareOrdinal(SHA256, other.SHA256);
            if (result != 0)
            {
                return result;
            }
            result = string.CompareOrdinal(CommandLine, other.CommandLine);
            if (result != 0)
            {
                return result;
            }
            return string.CompareOrdinal(CommandArgs, other.CommandArgs);
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            int hash = 0;
            // Folds the fields in reverse order, from CommandArgs to Type, each time adding the
            // field hash to the shifted running value. With every field null, HashOf gives 0, so
            // the first step leaves hash at -1640531527.
            hash = -1640531527 + (HashOf(CommandArgs) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (HashOf(CommandLine) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (HashOf(SHA256) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (HashOf(URL) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (HashOf(Type) + ((hash << 6) + (hash >> 2)));
            return hash;
        }

        private static int HashOf(string value)
        {
            return value == null ? 0 : value.GetHashCode();
        }

        public override int GetHashCode()
        {
            return GetHashCode(null);
        }

        public bool Equals(ManifestFile obj, IEqualityComparer comp)
        {
            // Uses the same ordinal, field-by-field test as the single-argument overload.
            return Equals(obj);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            ManifestFile other = obj as ManifestFile;
            if (other != null)
            {
                return Equals(other, comp);
            }
            return false;
        }

        public bool Equals(ManifestFile obj)
        {
            if (obj != null)
            {
                // string.Equals is ordinal and case-sensitive and treats two nulls as equal, which
                // matches CompareFields returning 0.
                return string.Equals(Type, obj.Type)
                    && string.Equals(URL, obj.URL)
                    && string.Equals(SHA256, obj.SHA256)
                    && string.Equals(CommandLine, obj.CommandLine)
                    && string.Equals(CommandArgs, obj.CommandArgs);
            }
            return false;
        }

        public override bool Equals(object obj)
        {
            ManifestFile other = obj as ManifestFile;
            if (other != null)
            {
                return Equals(other);
            }
            return false;
        }
    }
}
