namespace KmEnvironment
{
    using Microsoft.FSharp.Core;

    public static partial class User
    {
        /// <summary>How this device is joined, as the service store reports it; Unknown when it can't tell.</summary>
        public static DirectoryUserJoinType GetDirectoryUserJoinType<a>(a unit)
        {
            var result = TelroRel.VSC.GetDeviceJoinType().ToFSharp();
            if (result.IsError)
            {
                log("Unable to obtain the device join type: " + result.ErrorValue);
                return DirectoryUserJoinType.Unknown;
            }
            return JoinResultToJoinType(result.ResultValue);
        }

        /// <summary>A directory logon: Kerberos or Negotiate (domain) or CloudAP (Azure AD); a local NTLM logon is not.</summary>
        public static bool ValidAuthenticationType(string authType) =>
            authType is not null && (authType.Equals("Kerberos", System.StringComparison.OrdinalIgnoreCase)
                || authType.Equals("Negotiate", System.StringComparison.OrdinalIgnoreCase)
                || authType.Equals("CloudAP", System.StringComparison.OrdinalIgnoreCase));

        /// <summary>
        /// An Azure AD token needs an interactive Microsoft sign-in, which this build has no client
        /// for; the caller gets the error to show.
        /// </summary>
        public static FSharpResult<AzureToken, AzureTokenError> GetAzureAccessTokenInteractively(string tenantId, string upn) =>
            FSharpResult<AzureToken, AzureTokenError>.NewError(AzureTokenError.NewErrorMsg("Azure sign-in is not available for " + upn + " in tenant " + tenantId));
    }
}
