/*
 * Reads identity and join details for the local device and user. It gets device and tenant IDs
 * from the Azure AD join record, the user's UPN through a chain of fallbacks, the domain part of
 * that UPN, and the classic domain or workgroup join state. Each public query reports status
 * through a ReturnCode or AdJoinReturnCode and hands its value back through an out parameter.
 * Native join buffers are released on the exit paths. UPN helpers that throw are absorbed by the
 * callers that chain them.
 */
using System;
using System.Diagnostics;
using System.DirectoryServices.AccountManagement;
using System.Text;
using System.Text.RegularExpressions;

namespace CaltaBex
{
  /// <summary>
  /// Utilities class w/ Win32 functions that assist w/ obtaining AzureAD info.
  /// </summary>
  public static class AzureADUtils
  {
    /// <summary>
    /// Calls NetGetAadJoinInformation with no tenant filter and copies the result into a
    /// DSREG_JOIN_INFO struct. DeviceId is then normalized by parsing it as a Guid and formatting
    /// it back with ToString, which gives lowercase hyphenated text. deviceId is left empty on each
    /// failure path.
    /// </summary>
    public static ReturnCode GetDeviceId(out string deviceId)
    {
      deviceId = "";

      IntPtr pDsregInfo;
      var uiResult = Win32.NetGetAadJoinInformation(
        null /*pcszTenantId*/ ,
        out pDsregInfo);

      // A nonzero status and a null buffer both count as failure, and the buffer goes to
      // NetFreeAadJoinInformation before returning.
      if (uiResult != 0 || pDsregInfo == IntPtr.Zero)
      {
        Win32.NetFreeAadJoinInformation(pDsregInfo);
        return ReturnCode.RC_NetApiFailure;
      }

      Win32.DSREG_JOIN_INFO joinInfo;

      try
      {
        joinInfo = (Win32.DSREG_JOIN_INFO)System.Runtime.InteropServices.Marshal.PtrToStructure(
          pDsregInfo,
          typeof(Win32.DSREG_JOIN_INFO));
      }
      catch
      {
        Win32.NetFreeAadJoinInformation(pDsregInfo);
        return ReturnCode.RC_MarshalingFailure;
      }

      Guid parsedDeviceId;

      try
      {
        Guid.TryParse(
          joinInfo.DeviceId,
          out parsedDeviceId);
      }
      catch
      {
        Win32.NetFreeAadJoinInformation(pDsregInfo);
        return ReturnCode.RC_GuidParsingFailure;
      }

      deviceId = parsedDeviceId.ToString();

      Win32.NetFreeAadJoinInformation(pDsregInfo);

      return ReturnCode.RC_Ok;
    }

    /// <summary>
    /// Since UPN lookups are very unpredictable, this wrapper returns false if inner function returns
    /// an unexpected result such as null, empty string, or throws etc.
    /// </summary>
    /// <param name="getString">User supplied method for getting string value, such as UPN.</param>
    /// <param name="result">Processed string result, string.Empty if incorrect attempt or throw etc.</param>
    /// <returns>If the result is Ok and not empty string, true. False on any incorrect result.</returns>
    private static bool TryGetNonEmptyString(Func<string> getString, out string result)
    {
      // Any exception from getString is folded into a false return, just like a null or empty
      // value, so chained callers can simply move on to the next source.
      try
      {
        result = getString();
      }
      catch
      {
        result = string.Empty;
      }
      return !string.IsNullOrEmpty(result);
    }

    /// <summary>
    /// User Principal Name (UPN) is an Internet-style login name for an access token holder based on  
    /// the Internet standard RFC 822. The UPN is shorter than the distinguished name and easier to remember.
    /// It is created only when Active Directory is installed.
    /// </summary>
    /// <param name="upn"></param>
    /// <returns></returns>
    public static ReturnCode GetUpnForDeviceInfo(out string upn)
    {
      // The || short-circuits, so whoami.exe is started only when GetUserNameEx gives nothing
      // usable, and the second attempt overwrites upn. Unlike GetUpn, this method does not try
      // UserPrincipal.Current. On failure, upn may be null or empty.
      return (TryGetNonEmptyString(() => GetUPNFromUserNameEx(), out upn)
          || TryGetNonEmptyString(() => GetUPNFromWhoami(), out upn))
          ? ReturnCode.RC_Ok
          : ReturnCode.RC_NetApiFailure;
    }

    /// <summary>
    /// Tries UserPrincipal.Current, then GetUserNameEx, then whoami /upn, and stops at the first
    /// non-empty result. Each source's exceptions are swallowed, so RC_NetApiFailure comes back
    /// only when all three give null or empty.
    /// </summary>
    public static ReturnCode GetUpn(out string upn)
    {
      upn = "";
      try
      {
        upn = GetUPN();
      }
      catch
      {
        // NOP
      }
      // DirectoryServices failed, try something else.
      if (string.IsNullOrEmpty(upn))
      {
        try
        {
          upn = GetUPNFromUserNameEx();
        }
        catch
        {
          // NOP
        }
        if (string.IsNullOrEmpty(upn))
        {
          try
          {
            upn = GetUPNFromWhoami();
          }
          catch
          {
            // NOP
          }
          if (string.IsNullOrEmpty(upn))
            return ReturnCode.RC_NetApiFailure;
        }
      }
      return ReturnCode.RC_Ok;
    }

    public static string GetUPNFromUserNameEx()
    {
      var sb = new StringBuilder(1024);

      var size = sb.Capacity;

      // A zero return means failure. The last Win32 error is turned into an HRESULT and thrown,
      // and the callers above catch it.
      if (Win32.GetUserNameEx(8, sb, ref size) == 0)
      {
        System.Runtime
        .InteropServices
        .Marshal
        .ThrowExceptionForHR(System.Runtime.InteropServices.Marshal.GetHRForLastWin32Error());
      }

      return sb.ToString();
    }

    public static string GetUPNFromWhoami()
    {
      // Starts whoami.exe directly rather than through the shell, so that both output streams can
      // be redirected and read here.
      var p = new Process()
      {
        StartInfo =
        {
          FileName = "whoami.exe",
          Arguments = "/upn",
          UseShellExecute = false,
          RedirectStandardOutput = true,
          RedirectStandardError = true,
        }
      };

      p.Start();
      string stdOut = p.StandardOutput.ReadToEnd().Trim();
      string stdErr = p.StandardError.ReadToEnd().Trim();
      // Called after both ReadToEnd calls, which return only once the process has closed its
      // output streams.
      p.WaitForExit();

      Regex upnRegex = new Regex(@"^(?!\.)[a-zA-Z0-9_.+-]{1,63}[^.]@[a-zA-Z0-9-]+(\.[a-zA-Z0-9-]+){1,}$");
      if (upnRegex.IsMatch(stdOut))
      {
        return stdOut;
      }
      else
      {
        // Throwing rather than returning lets the chaining callers treat malformed or empty output
        // as a failed source.
        throw new Exception(stdErr ?? "Could not get UPN");
      }

    }

    public static string GetUPN()
    {
      return UserPrincipal.Current.UserPrincipalName;
    }

    public static string GetAzureDomain()
    {
      string upn;
      if (GetUpnForDeviceInfo(out upn) == ReturnCode.RC_Ok)
      {
        // Extract the domain part from the UPN
        var atIndex = upn.IndexOf('@');
        if (atIndex >= 0 && upn.Length > atIndex + 1)
        {
          return upn.Substring(atIndex + 1);
        }
      }
      return string.Empty;
    }

    /// <summary>
    /// Follows the same steps and cleanup as GetDeviceId but reads TenantId; tenantId is left empty
    /// on failure.
    /// </summary>
    public static ReturnCode GetTenantId(out string tenantId)
    {
      tenantId = "";

      IntPtr pDsregInfo;
      var uiResult = Win32.NetGetAadJoinInformation(
        null /*pcszTenantId*/ ,
        out pDsregInfo);

      if (uiResult != 0 || pDsregInfo == IntPtr.Zero)
      {
        Win32.NetFreeAadJoinInformation(pDsregInfo);
        return ReturnCode.RC_NetApiFailure;
      }

      Win32.DSREG_JOIN_INFO joinInfo;

      try
      {
        joinInfo = (Win32.DSREG_JOIN_INFO)System.Runtime.InteropServices.Marshal.PtrToStructure(
          pDsregInfo,
          typeof(Win32.DSREG_JOIN_INFO));
      }
      catch
      {
        Win32.NetFreeAadJoinInformation(pDsregInfo);
        return ReturnCode.RC_MarshalingFailure;
      }

      Guid parsedTenantId;

      try
      {
        Guid.TryParse(joinInfo.TenantId, out parsedTenantId);
      }
      catch
      {
        Win32.NetFreeAadJoinInformation(pDsregInfo);
        return ReturnCode.RC_GuidParsingFailure;
      }

      tenantId = parsedTenantId.ToString();

      Win32.NetFreeAadJoinInformation(pDsregInfo);

      return ReturnCode.RC_Ok;
    }

    /// <summary>
    /// Values are explicit. Within this class only RC_Ok, RC_NetApiFailure, RC_MarshalingFailure
    /// and RC_GuidParsingFailure are returned.
    /// </summary>
    public enum ReturnCode
    {
      RC_Ok = 0,
      RC_InvalidArg = 1,
      RC_ArgParsingFailure = 2,
      RC_NetApiFailure = 3,
      RC_MarshalingFailure = 4,
      RC_GuidParsingFailure = 5,
      RC_NotDomainJoined = 6,
      RC_DomainNotReachable = 7,
      RC_CreationOfPublicClientFailure = 8,
      RC_CreationOfPublicClientRequestFailure = 9,
      RC_AuthenticationTimeout = 10,
      RC_AuthenticationCancelledByUser = 11,
      RC_AuthenticationAborted = 12,
      RC_AuthenticationFailure = 13,
      RC_PrtSSONonceRequestCreationFailure = 14,
      RC_PrtSSONonceRequestResponseFailure = 15,
      RC_PrtSSONonceRequestFailure = 16,
      RC_PrtSSONonceRequestEmptyOrNoLocation = 17,
      RC_PrtSSONonceRequestEmptyOrNoQuery = 18,
      RC_PrtSSONonceRequestEmptyOrNoSSONonce = 19,
      RC_PrtSSONonceRequestResponseReadingFailure = 20,
      RC_PrtSSONonceRequestEmptyOrNoConfig = 21,
      RC_PrtSSONonceRequestConfigParsingFailure = 22,
      RC_PrtSSONonceRequestConfigNoBSSO = 23,
      RC_PrtSSONonceRequestConfigEmptyBSSO = 24,
      RC_PrtSSONonceRequestConfigBSSOInvalidType = 25,
      RC_PrtSSONonceRequestConfigNoSSONonce = 26,
      RC_PrtSSONonceRequestConfigEmptySSONonce = 27,
      RC_PrtSSONonceRequestConfigSSONonceInvalidType = 28,
      RC_PrtBrowserCoreNotFound = 29,
      RC_PrtBrowserCoreNoOutput = 30,
      RC_PrtBrowserCoreInvalidOutput = 31,
      RC_PrtBrowserCoreOutputParsingFailure = 32,
      RC_PrtBrowserCoreOutputNoResponse = 33,
      RC_PrtBrowserCoreOutputResponseInvalidType = 34,
      RC_PrtBrowserCoreOutputEmptyResponse = 35,
      RC_PrtBrowserCoreOutputFirstResponseInvalidType = 36,
      RC_PrtBrowserCoreOutputFirstResponseNoChildren = 37,
      RC_PrtBrowserCoreCookieNoData = 38,
      RC_PrtBrowserCoreCookieDataInvalidType = 39,
      RC_PrtBrowserCoreCookieEmptyOrNullData = 40,
      RC_PrtBrowserCoreCookieParsingFailure = 41,
      RC_PrtBrowserCoreCookieNoNonce = 42,
      RC_PrtAuthRequestCreationFailure = 43,
      RC_PrtAuthRequestResponseFailure = 44,
      RC_PrtAuthRequestRedirectionFailure = 45,
      RC_PrtAuthRequestEmptyOrNoLocation = 46,
      RC_PrtAuthRequestEmptyOrNoQuery = 47,
      RC_PrtAuthRequestQueryParsingFailure = 48,
      RC_PrtAuthRequestEmptyOrNoCode = 49,
      RC_PrtAuthTradeRequestFailure = 50,
      RC_PrtAuthTradeRequestReadingFailure = 51,
      RC_PrtAuthTradeRequestParsingFailure = 52,
      RC_PrtAuthTradeRequestNoAccessToken = 53,
      RC_PrtAuthTradeRequestAccessTokenInvalidType = 54,
      RC_PrtAuthTradeRequestEmptyAccessToken = 55,
      RC_AzureAdGraphUserRequestCreationFailure = 56,
      RC_AzureAdGraphUserRequestResponseFailure = 57,
      RC_AzureAdGraphUserRequestFailure = 58,
      RC_AzureAdGraphUserRequestResponseReadingFailure = 59,
      RC_AzureAdGraphUserRequestResponseParsingFailure = 60,
      RC_AzureAdGraphUserRequestNoSearchableDeviceKey = 61,
      RC_AzureAdGraphUserRequestSearchableDeviceKeyConvertionFailure = 62,
      RC_AzureAdGraphUserRequestNoSearchableDeviceKeys = 63,
      RC_InvalidSearchableDeviceKey = 64,
      RC_AzureAdGraphUserRequestSearchableDeviceKeysSerializationFailure = 65,
      RC_AzureAdGraphPatchRequestCreationFailure = 66,
      RC_AzureAdGraphPatchRequestWriteContentFailure = 67,
      RC_AzureAdGraphPatchRequestResponseFailure = 68,
      RC_AzureAdGraphPatchRequestFailure = 69,
      RC_AzureAdGraphRevokeSSORequestCreationFailure = 70,
      RC_AzureAdGraphRevokeSSORequestResponseFailure = 71,
      RC_AzureAdGraphRevokeSSORequestFailure = 72,
      RC_MSGraphRevokeSSOFailure = 73,
      RC_KerberosRevokeFailure = 74,
      RC_NGCKeyNotFound = 75,
      RC_DeviceNotEnrolled = 76,
      RC_UserFederationRequestCreationFailure = 77,
      RC_UserFederationRequestResponseFailure = 78,
      RC_UserFederationRequestFailure = 79,
      RC_UserFederationRequestResponseReadingFailure = 80,
      RC_UserFederationRequestResponseParsingFailure = 81,
      RC_UserNotFederated = 82
    };

    public class AdJoinInformation
    {
      public Win32.NetJoinStatus NetJoinStatus { get; set; }
      public string DomainOrWorkgroupNetBiosName { get; set; }
    }

    public enum AdJoinReturnCode
    {
      RC_Ok = 0,
      RC_NetApiFailure = 1,
      RC_NetbiosNameMarshalingFailure = 2,
    };

    /// <summary>
    /// Queries the local computer's domain or workgroup join state with NetGetJoinInformation.
    /// result is set only on full success; after an API failure or a failed name conversion it
    /// stays null and the matching code is returned.
    /// </summary>
    public static AdJoinReturnCode GetAdJoinInformation(out AdJoinInformation result)
    {
      AdJoinInformation adJoinInfo = null;
      Win32.NetJoinStatus joinStatus = Win32.NetJoinStatus.NetSetupUnknownStatus;
      IntPtr pDomainNetbiosName = IntPtr.Zero;
      AdJoinReturnCode returnValue = AdJoinReturnCode.RC_Ok;

      result = null;
      // For local computer
      uint resultNetGetJoinInformationOp = Win32.NetGetJoinInformation(null, out pDomainNetbiosName, out joinStatus);

      if (resultNetGetJoinInformationOp != 0)
      {
        returnValue = AdJoinReturnCode.RC_NetApiFailure;
      }
      else
      {
        adJoinInfo = new AdJoinInformation();
        adJoinInfo.NetJoinStatus = joinStatus;

        try
        {
          adJoinInfo.DomainOrWorkgroupNetBiosName = System.Runtime.InteropServices.Marshal.PtrToStringUni(pDomainNetbiosName);
          result = adJoinInfo;
        }
        catch
        {
          returnValue = AdJoinReturnCode.RC_NetbiosNameMarshalingFailure;
        }
      }

      // Freed whenever the API handed back a buffer, including after a marshaling failure. By
      // then, on success, PtrToStringUni has already copied the name into a managed string.
      if (pDomainNetbiosName != IntPtr.Zero)
        Win32.NetApiBufferFree(pDomainNetbiosName);

      return returnValue;
    }
  }
}
