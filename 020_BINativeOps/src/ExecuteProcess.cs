namespace BINativeOps;

/// <summary>How the started process's window is shown (the SW_* values of ShowWindow).</summary>
public enum BI_SHOW_CMD : int
{
    SW_HIDE = 0,
    SW_SHOWNORMAL = 1,
    SW_SHOWMINIMIZED = 2,
    SW_SHOWMAXIMIZED = 3
}

/// <summary>What the caller waits for after starting the process.</summary>
public enum BI_PROCESS_WAIT : int
{
    WAIT_NONE = 0,
    WAIT_EXIT = 1,
    WAIT_INSTALL = 2
}

/// <summary>The token the process runs under: the session user's, or its elevated (linked) token.</summary>
public enum BI_PROCESS_RUN_AS : int
{
    RUNAS_USER = 0,
    RUNAS_ADMIN = 1
}
