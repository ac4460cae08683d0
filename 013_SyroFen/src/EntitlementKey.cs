namespace SyroFen
{
    /// <summary>
    /// DesktopLogin is the only entitlement key defined here.
    /// </summary>
    public enum EntitlementKey
    {
        DesktopLogin,
    }

}
