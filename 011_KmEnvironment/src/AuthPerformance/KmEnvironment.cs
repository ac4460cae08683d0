namespace AuthPerformance
{
    /// <summary>
    /// Holds one DirectoryUser for each of three join types (domain, hybrid, Azure), plus the
    /// separate parts of the hybrid and Azure setups. The static constructor sets all of them once,
    /// before any member is first read. Every field carries DebuggerBrowsable Never, so none of
    /// them shows in debugger variable windows.
    /// </summary>
    internal static class DirectoryFixtures
    {
        /// <summary>
        /// Domain-joined user, with no tenant id and no Azure token.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::KmEnvironment.User.DirectoryUser DomainJoinedUser;
        /// <summary>
        /// Hybrid user; its values come from members of KmEnvironment.User, not from the Hybrid
        /// fields below.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::KmEnvironment.User.DirectoryUser HybridJoinedUser;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::KmEnvironment.User.DirectoryUserJoinType HybridJoinType;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Microsoft.FSharp.Core.FSharpOption<string> HybridDistinguishedName;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Microsoft.FSharp.Core.FSharpOption<string> HybridNetBiosName;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Microsoft.FSharp.Core.FSharpOption<string> HybridDnsName;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Microsoft.FSharp.Core.FSharpOption<string> HybridTenantId;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::KmEnvironment.User.AzureToken HybridAzureToken;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::KmEnvironment.User.DirectoryUser AzureJoinedUser;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::KmEnvironment.User.DirectoryUserJoinType AzureJoinType;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Microsoft.FSharp.Core.FSharpOption<string> AzureDistinguishedName;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Microsoft.FSharp.Core.FSharpOption<string> AzureNetBiosName;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Microsoft.FSharp.Core.FSharpOption<string> AzureDnsName;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Microsoft.FSharp.Core.FSharpOption<string> AzureTenantId;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::KmEnvironment.User.AzureToken AzureJoinedToken;
        /// <summary>
        /// Not readonly and not set by the static constructor, so it starts at zero and any code
        /// with internal access can change it.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static int SeedCounter;

        /// <summary>
        /// Runs once, before the first access to any static member of the class. Assignments run
        /// top to bottom, so each field is set before anything later in this body reads it.
        /// </summary>
        static DirectoryFixtures()
        {

            // The last two arguments are null, which is how FSharpOption represents None, so this
            // user has no tenant id and no Azure token. Name, mail, SID and GUID strings here are
            // the same as for the other two users.
            DomainJoinedUser = new global::KmEnvironment.User.DirectoryUser(global::KmEnvironment.User.DirectoryUserJoinType.DomainJoined, "User Test", "user.test@company.com", global::Microsoft.FSharp.Core.FSharpOption<string>.Some("CN=User Test,  CN=company, CN=com"), "S-1-5-21-715032160-621450170-1879136477-1001", global::Microsoft.FSharp.Core.FSharpOption<string>.Some("COMPANY"), global::Microsoft.FSharp.Core.FSharpOption<string>.Some("COMPANY"), "{484C12CC-F73D-47D1-9979-B9C4AC927C29}", null, null);
            // Hybrid parts: join type HybridADJoined, with distinguished name, NetBIOS name, DNS
            // name and tenant id all present as Some values.
            HybridJoinType = global::KmEnvironment.User.DirectoryUserJoinType.HybridADJoined;
            HybridDistinguishedName = global::Microsoft.FSharp.Core.FSharpOption<string>.Some("CN=User Test,  CN=company, CN=com");
            HybridNetBiosName = global::Microsoft.FSharp.Core.FSharpOption<string>.Some("COMPANY");
            HybridDnsName = global::Microsoft.FSharp.Core.FSharpOption<string>.Some("COMPANY.COM");
            HybridTenantId = global::Microsoft.FSharp.Core.FSharpOption<string>.Some("AzureTenantId");
            // The third argument is false here and true for the Azure token below; that flag is
            // the only difference between the two tokens.
            HybridAzureToken = new global::KmEnvironment.User.AzureToken("AzureUserAccessToken", "AzureUserRefreshToken", false);
            // Built from KmEnvironment.User members (MockJoinType, MockDName and the rest) rather
            // than from the Hybrid fields set just above, so changing those fields does not change
            // this user. The token is wrapped in Some.
            HybridJoinedUser = new global::KmEnvironment.User.DirectoryUser(global::KmEnvironment.User.MockJoinType, "User Test", "user.test@company.com", global::KmEnvironment.User.MockDName, "S-1-5-21-715032160-621450170-1879136477-1001", global::KmEnvironment.User.MockDomain, global::KmEnvironment.User.MockHostDomain, "{484C12CC-F73D-47D1-9979-B9C4AC927C29}", global::KmEnvironment.User.MockTenantId, global::Microsoft.FSharp.Core.FSharpOption<global::KmEnvironment.User.AzureToken>.Some(global::KmEnvironment.User.MockAzureToken));
            AzureJoinType = global::KmEnvironment.User.DirectoryUserJoinType.AzureADJoined;
            // These three nulls are FSharpOption None values: the Azure setup has no distinguished
            // name, NetBIOS name or DNS name, only a tenant id.
            AzureDistinguishedName = null;
            AzureNetBiosName = null;
            AzureDnsName = null;
            AzureTenantId = global::Microsoft.FSharp.Core.FSharpOption<string>.Some("AzureTenantId");
            AzureJoinedToken = new global::KmEnvironment.User.AzureToken("AzureUserAccessToken", "AzureUserRefreshToken", true);
            // Like the hybrid user, this takes its values from the AzureMock members of
            // KmEnvironment.User rather than from the Azure fields above.
            AzureJoinedUser = new global::KmEnvironment.User.DirectoryUser(global::KmEnvironment.User.AzureMockJoinType, "User Test", "user.test@company.com", global::KmEnvironment.User.AzureMockDName, "S-1-5-21-715032160-621450170-1879136477-1001", global::KmEnvironment.User.AzureMockDomain, global::KmEnvironment.User.AzureMockHostDomain, "{484C12CC-F73D-47D1-9979-B9C4AC927C29}", global::KmEnvironment.User.AzureMockTenantId, global::Microsoft.FSharp.Core.FSharpOption<global::KmEnvironment.User.AzureToken>.Some(global::KmEnvironment.User.AzureMockAzureToken));
        }
    }
}
namespace KmEnvironment
{
    /// <summary>
    /// Shape of a message box call: message text, button set and icon go in, and the button the
    /// user chose comes out. Code that takes this delegate can be given any matching function
    /// instead of showing a real dialog.
    /// </summary>
    [global::System.Serializable, global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
    public delegate global::System.Windows.MessageBoxResult MessageBoxDelegate(string p0, global::System.Windows.MessageBoxButton p1, global::System.Windows.MessageBoxImage p2);
}
