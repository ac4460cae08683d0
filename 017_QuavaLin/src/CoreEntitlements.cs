/*
 * Keeps a set of entitlement names, each mapped to a string value, and answers feature questions
 * by checking which names are present; only the enrollment-type getter reads a value. Callers fill
 * it with Add and may Clear or Delete. Add uses Dictionary.Add, so adding a name that is already
 * present throws, and a refresh needs Clear first or Delete before Add.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuavaLin
{
    public class CoreEntitlements
    {
        private Dictionary<string, string> _entitlements;

        // Supported entitlement names
        public const string DESKTOP_LOGIN_NAME = "desktop_login";
        public const string DESKTOP_LOGIN_MODERN = "desktop_login_modern";

        public const string WDL_ENROLLMENT_TYPE = "wdl_enrollment_type";
        public const string WDL_USER_ENROLLMENT_ENABLED = "wdl_user_enrollment_enabled";

        public const string GPG_KEYS_NAME = "gpg_keys";
        public const string GPG_KEYS_BIOMETRIC_NAME = "gpg_keys_biometric";

        /// <summary>
        /// A new array is built on every read, so changing the returned array does not affect later
        /// reads.
        /// </summary>
        public static string[] SupportedEntitlements => new string[] {
            GPG_KEYS_NAME,
            GPG_KEYS_BIOMETRIC_NAME,
            DESKTOP_LOGIN_NAME,
            DESKTOP_LOGIN_MODERN,
        };

        public CoreEntitlements()
        {
            _entitlements = new Dictionary<string, string>();
        }

        public void Clear()
        {
            _entitlements.Clear();
        }

        public void Add(string name, string value)
        {
            _entitlements.Add(name, value);
        }

        public void Delete(string name)
        {
            // A missing name is ignored, so deleting the same name twice does nothing the second
            // time.
            if (_entitlements.ContainsKey(name))
            {
                _entitlements.Remove(name);
            }
        }

        public bool DesktopLoginLegacyEnabled
        {
            get
            {
                return _entitlements.ContainsKey(DESKTOP_LOGIN_NAME);
            }
        }

        public bool DesktopLoginModernEnabled
        {
            get
            {
                return _entitlements.ContainsKey(DESKTOP_LOGIN_MODERN);
            }
        }

        public WDLEnrollmentType DesktopLoginEnrollmentType
        {
            get
            {
                if (_entitlements.ContainsKey(WDL_ENROLLMENT_TYPE))
                {
                    string value = _entitlements[WDL_ENROLLMENT_TYPE];
                    // The comparison ignores case, so "modern" or "MODERN" give Modern. Any other
                    // non-empty value, e.g. "x", gives Legacy, and both a present but empty value
                    // and a missing key give NotSpecified.
                    if (value.Equals("Modern", StringComparison.OrdinalIgnoreCase))
                    {
                        return WDLEnrollmentType.Modern;
                    }
                    if (!string.IsNullOrEmpty(value))
                    {
                        return WDLEnrollmentType.Legacy;
                    }
                }
                return WDLEnrollmentType.NotSpecified;
            }
        }

        public bool DesktopLoginUserEnrollmentEnabled
        {
            get
            {
                return _entitlements.ContainsKey(WDL_USER_ENROLLMENT_ENABLED);
            }
        }

        public bool GPGKeysEnabled
        {
            get
            {
                return _entitlements.ContainsKey(GPG_KEYS_NAME);
            }
        }

        public bool GPGKeysBiometricEnabled
        {
            get
            {
                return _entitlements.ContainsKey(GPG_KEYS_BIOMETRIC_NAME);
            }
        }


        public override string ToString()
        {
            // string.Join formats each KeyValuePair as "[name, value]", so two entries come out as
            // [[a, 1],[b, 2]].
            string s = string.Join(",", _entitlements);
            return "[" + s + "]";
        }
    }
}
