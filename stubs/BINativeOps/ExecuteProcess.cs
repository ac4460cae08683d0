// Stand-in for BINativeOps' native ExecuteProcessAsUser (WTSQueryUserToken, then CreateProcessAsUser
// on that session's desktop): this host has no WTS sessions, so there is no user token to start a
// process with, and the call fails as for a session that does not exist.
namespace BINativeOps;

public static class ExecuteProcess
{
    /// <summary>The started process's id and null, or 0 and why it could not be started.</summary>
    public static (uint, string) ExecuteProcessAsUser(uint sessionId, string commandLine, string commandArgs, string workingDirectory,
        uint timeoutMs, BI_SHOW_CMD show, BI_PROCESS_WAIT wait, BI_PROCESS_RUN_AS runAs)
    {
        return (0u, $"WTSQueryUserToken: no WTS session {sessionId} to start '{commandLine}' in");
    }
}
