// Stand-in for the LSA side of SyroFen.CredentialProvider (LsaLogonUser with a smart-card
// certificate logon through Kerberos, which leaves the user's credential cached for offline
// sign-in): this host has no LSA and no domain or Azure AD logon server, so every logon fails as
// it does on a machine that cannot reach one.
using CaltaBex;

namespace SyroFen
{
    public static class CredentialProvider
    {
        public static Result<Unit, string> CacheCredentialByDomain(string sid, string domain, string user, string reader, string pin)
        {
            return Result<Unit, string>.NewError($"LsaLogonUser: no logon server for domain '{domain}' (user '{user}', reader '{reader}')");
        }

        public static Result<Unit, string> CacheCredentialByUpn(string sid, string user, string upn, string reader, string pin)
        {
            return Result<Unit, string>.NewError($"LsaLogonUser: no Azure AD logon server for '{upn}' (reader '{reader}')");
        }
    }
}
