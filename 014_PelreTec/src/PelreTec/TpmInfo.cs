/*
 * Builds a serializable snapshot of TPM details from TPM.GetTPMInfo, or a mock filled with
 * placeholder text. Fields start as empty strings, so a new instance never holds null version
 * fields.
 */
using System;
using TelroRel;

namespace PelreTec
{
    [Serializable]
    public class TpmInfo
    {
        internal string _Version = "";
        internal string _Level = "";
        internal string _Revision = "";
        internal string _VendorId = "";
        internal string _Firmware = "";

        public static TpmInfo CollectInfo()
        {
            var result = TPM.GetTPMInfo().ToFSharp();
            // Any error from the TPM query returns null rather than a partly filled object, so
            // callers must check for null.
            if (result.IsError)
            {
                return null;
            }

            var info = result.ResultValue;
            var tpmInfo = new TpmInfo();
            // Version numbers are formatted as Major.Minor; for example, major 2 and minor 0 give
            // "2.0".
            tpmInfo._Version = $"{info.TPMVersion.Major}.{info.TPMVersion.Minor}";
            tpmInfo._Level = info.Level;
            tpmInfo._Revision = $"{info.Specification.Major}.{info.Specification.Minor}";
            tpmInfo._VendorId = info.VendorID;
            tpmInfo._Firmware = $"{info.FirmwareVersion.Major}.{info.FirmwareVersion.Minor}";
            return tpmInfo;
        }

        /// <summary>
        /// Every field is set to "mocked", so callers can use it without TPM hardware.
        /// </summary>
        public static TpmInfo Mock()
        {
            var tpmInfo = new TpmInfo();
            tpmInfo._Version = "mocked";
            tpmInfo._Level = "mocked";
            tpmInfo._Revision = "mocked";
            tpmInfo._VendorId = "mocked";
            tpmInfo._Firmware = "mocked";

            return tpmInfo;
        }
    }
}
