using System;

namespace SyroFen
{
    /// <summary>
    /// Flags makes these values combinable bits, e.g. own process plus interactive gives 0x110.
    /// </summary>
    [Flags]
    public enum SERVICE_TYPE : uint
    {
        SERVICE_KERNEL_DRIVER = 0x00000001,
        SERVICE_FILE_SYSTEM_DRIVER = 0x00000002,
        SERVICE_WIN32_OWN_PROCESS = 0x00000010,
        SERVICE_WIN32_SHARE_PROCESS = 0x00000020,
        SERVICE_INTERACTIVE_PROCESS = 0x00000100
    }
}
