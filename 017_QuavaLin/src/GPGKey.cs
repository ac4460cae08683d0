/*
 * Wraps one PGP key for display. The constructor splits the user ID into name, comment and email,
 * turns null text into empty strings, and turns a missing or MinValue expiry into null. The
 * Display properties combine these values into UI strings. Dates use a culture long-date pattern
 * with the weekday stripped, computed once and cached. PublicKeyRaw gives the armored key body
 * without newlines or armor lines, also computed on first use and cached.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Text.RegularExpressions;
using KmLocalization;

#nullable enable

namespace QuavaLin
{
    public class GPGKey : INotifyPropertyChanged
    {
        public string Handle { get; private set; }

        public string ManagedHandle { get; private set; }

        public string Username { get; private set; }

        public string Email { get; private set; }

        public string Comment { get; private set; }

        public bool HasComment { get { return !string.IsNullOrEmpty(Comment); } }

        public string Fingerprint { get; private set; }

        public string PublicKey { get; private set; }

        public DateTime Created { get; set; }

        public DateTime? Expiration { get; set; }

        private string _dateTimeFormat = string.Empty;

        private string _publicKeyRaw = string.Empty;

        private const string _publicKeyBeginBlock = "-----BEGIN PGP PUBLIC KEY BLOCK-----";

        private const string _publicKeyEndBlock = "-----END PGP PUBLIC KEY BLOCK-----";

        /// <summary>
        /// userId is the only text argument that is not null-coalesced; ParseUserId calls IndexOf
        /// on it directly, so it must be non-null.
        /// </summary>
        public GPGKey(string handle, string managedHandle, string userId, string fingerprint, string publicKey, DateTime created, DateTime? expires = null)
        {
            Handle = handle ?? string.Empty;
            ManagedHandle = managedHandle ?? string.Empty;
            ParseUserId(userId);
            Fingerprint = fingerprint ?? string.Empty;
            PublicKey = publicKey ?? string.Empty;
            Created = created;
            Expiration = expires is null || expires.Equals(DateTime.MinValue) ? null : expires;
        }

        /// <summary>
        /// A non-empty Comment takes priority over Username.
        /// </summary>
        public string DisplayKeyName
        {
            get
            {
                if (!string.IsNullOrEmpty(Comment))
                {
                    return Comment;
                }

                return Username;
            }
        }

        public string DisplayKeyInfo
        {
            get
            {
                if (!string.IsNullOrEmpty(Comment))
                {
                    // With Username "key" and Comment "work" this gives "key (work)".
                    return Username + " (" + Comment + ")";
                }

                return Username;
            }
        }

        public string DisplayFullKeyInfo
        {
            get
            {
                var name = DisplayKeyInfo;
                if (!string.IsNullOrEmpty(Email))
                {
                    // DisplayEmail is appended with no separator, e.g. "key (work)<mail>".
                    name += DisplayEmail;
                }

                return name;
            }
        }

        public string DisplayEmail
        {
            get
            {
                if (!string.IsNullOrEmpty(Email))
                {
                    return "<" + Email + ">";
                }

                return string.Empty;
            }
        }

        public string DisplayCreatedWithPrefix
        {
            get
            {
                return Localization.pgpKeysLabelCreated + " " + Created.ToString(DateTimeFormat);
            }
        }

        public string DisplayCreated
        {
            get { return Created.ToString(DateTimeFormat); }
        }

        public string DisplayExpirationWithPrefix
        {
            get
            {
                // The MinValue test repeats the constructor's normalization and matters only if
                // Expiration is later set to MinValue through its public setter.
                if (null == Expiration || Expiration.Equals(DateTime.MinValue))
                {
                    return Localization.pgpKeysLabelNever;
                }

                return Localization.pgpKeysLabelExpires + " " + Expiration?.ToString(DateTimeFormat);
            }
        }

        public string? DisplayExpiration
        {
            get
            {
                if (null == Expiration || Expiration.Equals(DateTime.MinValue))
                {
                    return Localization.pgpKeysLabelNever;
                }

                return Expiration?.ToString(DateTimeFormat);
            }
        }

        public string DateTimeFormat
        {
            get
            {
                // Cached after the first read, so a culture change made later is not picked up by
                // this instance.
                if (string.IsNullOrEmpty(_dateTimeFormat))
                {
                    // Built with user overrides enabled, so the pattern follows the user's
                    // regional settings. "dddd" plus an optional comma and space is then removed,
                    // and trailing commas or spaces are trimmed: "dddd, MMMM d, yyyy" becomes
                    // "MMMM d, yyyy".
                    _dateTimeFormat = new CultureInfo(CultureInfo.CurrentCulture.Name, true).DateTimeFormat.LongDatePattern;
                    _dateTimeFormat = Regex.Replace(_dateTimeFormat, @"dddd,? ?", string.Empty).TrimEnd(',', ' ');
                }

                return _dateTimeFormat;
            }
        }

        public string PublicKeyRaw
        {
            get
            {
                // Only "\n" is removed. After that, the begin marker is cut if it now sits at the
                // very start and the end marker if it sits at the very end, so a key whose lines
                // are marker, "ABC=", marker becomes "ABC=". An empty PublicKey leaves the result
                // empty.
                if (string.IsNullOrEmpty(_publicKeyRaw) && !string.IsNullOrEmpty(PublicKey))
                {
                    _publicKeyRaw = PublicKey.Replace("\n", string.Empty);
                    if (_publicKeyRaw.StartsWith(_publicKeyBeginBlock))
                    {
                        _publicKeyRaw = _publicKeyRaw.Substring(_publicKeyBeginBlock.Length);
                    }

                    if (_publicKeyRaw.EndsWith(_publicKeyEndBlock))
                    {
                        var len = _publicKeyRaw.Length - _publicKeyEndBlock.Length;
                        _publicKeyRaw = _publicKeyRaw.Substring(0, len);
                    }
                }

                return _publicKeyRaw;
            }
        }

        /// <summary>
        /// Splits a user ID of the form name (comment) &lt;email&gt;. Tracing "key (work)
        /// &lt;mail&gt;": '(' at 4 and ')' at 9 give Comment "work" and leave "key  &lt;mail&gt;".
        /// Then '&lt;' at 5 and '&gt;' at 10 give Email "mail" and leave "key  ", which trims to
        /// Username "key".
        /// </summary>
        private void ParseUserId(string userId)
        {
            Email = Comment = Username = string.Empty;

            var commentStart = userId.IndexOf('(');
            // The > 0 test means a '(' in the very first position is not taken as a comment start,
            // so that text stays in Username.
            if (commentStart > 0)
            {
                var commentEnd = userId.IndexOf(')');
                // Uses the first ')' in the string; when it comes before '(' the comment is left
                // unparsed.
                if (commentEnd > commentStart)
                {
                    Comment = userId.Substring(commentStart + 1, commentEnd - commentStart - 1);
                    userId = userId.Remove(commentStart, commentEnd - commentStart + 1);
                }
            }

            var emailStart = userId.IndexOf('<');
            // As with the comment, a '<' at position 0 or a '>' before '<' leaves the email inside
            // Username.
            if (emailStart > 0)
            {
                var emailEnd = userId.IndexOf('>');
                if (emailEnd > emailStart)
                {
                    Email = userId.Substring(emailStart + 1, emailEnd - emailStart - 1);
                    userId = userId.Remove(emailStart, emailEnd - emailStart + 1);
                }
            }

            Username = userId.Trim();
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        private void NotifyPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
