internal partial class Module1 {
    /// <summary>
    /// The pointer must reference null-terminated characters, which are copied into a managed
    /// string before logging.
    /// </summary>
    internal static unsafe void WriteLog(char* msg) {
        BILogging.Log.Write(new string(msg));
    }
    internal static unsafe void LogNativeString(std.br* message) {
        BILogging.Log.Write(new string(CStr((std.dv*)message)));
    }
    /// <summary>
    /// Each dot-separated field is an unsigned 32-bit number packing two 16-bit version parts, so
    /// each field yields two components.
    /// </summary>
    internal static CaltaBex.Result<System.Version, System.String> ParseFirmwareVersion(System.String strValue) {
        System.Collections.Generic.List<System.Int32> parts = new System.Collections.Generic.List<System.Int32>();
        System.String[] fields = strValue.Split('.', System.StringSplitOptions.None);
        foreach (System.String field in fields) {
            System.UInt32 value;
            // Empty, negative, non-numeric or oversized fields fail the whole parse, and so does
            // an empty input.
            if (!System.UInt32.TryParse(field, out value)) {
                return CaltaBex.Result<System.Version, System.String>.NewError(string.Concat(string.Concat("invalid firmware version '", strValue), "'"));
            }
            // For "65538.3", 65538 gives 1 and 2, and 3 gives 0 and 3, so the result is 1.2.0.3.
            parts.Add((System.Int32)(value >> 16));
            parts.Add((System.Int32)(value & 65535));
        }
        // With three or more fields, only the first four parts are kept; a single field yields
        // major.minor.
        if (parts.Count >= 4) {
            return CaltaBex.Result<System.Version, System.String>.NewResult(new System.Version(parts[0], parts[1], parts[2], parts[3]));
        }
        if (parts.Count >= 2) {
            return CaltaBex.Result<System.Version, System.String>.NewResult(new System.Version(parts[0], parts[1]));
        }
        return CaltaBex.Result<System.Version, System.String>.NewError(string.Concat(string.Concat("invalid firmware version '", strValue), "'"));
    }
    internal static System.String StripQuotes(System.String strValue) {
        System.String result = strValue;
        // Strings of two characters or fewer, such as "''", are returned unchanged.
        if (strValue.Length > 2) {
            // Each end quote is stripped on its own, so "'ab" becomes "ab".
            if (strValue[0] == '\'') {
                result = strValue.Substring(1);
            }
            if (result.EndsWith("'")) {
                result = result.Substring(0, result.Length - 1);
            }
        }
        return result;
    }
    internal static unsafe void WriteLogMessage(char* logMsg) {
        BILogging.Log.Write(new string(logMsg));
    }
}
