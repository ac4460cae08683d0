using System;
using System.Runtime.InteropServices;

namespace KeyMaker
{
    public class Session
    {
        public enum WTS_CONNECTSTATE_CLASS
        {
            WTSActive,              // User logged on to WinStation
            WTSConnected,           // WinStation connected to client
            WTSConnectQuery,        // In the process of connecting to client
            WTSShadow,              // Shadowing another WinStation
            WTSDisconnected,        // WinStation logged on without client
            WTSIdle,                // Waiting for client to connect
            WTSListen,              // WinStation is listening for connection
            WTSReset,               // WinStation is being reset
            WTSDown,                // WinStation is down due to error
            WTSInit                 // WinStation in initialization
        }

        public enum WTS_INFO_CLASS
        {
            WTSInitialProgram,
            WTSApplicationName,
            WTSWorkingDirectory,
            WTSOEMId,
            WTSSessionId,
            WTSUserName,
            WTSWinStationName,
            WTSDomainName,
            WTSConnectState,
            WTSClientBuildNumber,
            WTSClientName,
            WTSClientDirectory,
            WTSClientProductId,
            WTSClientHardwareId,
            WTSClientAddress,
            WTSClientDisplay,
            WTSClientProtocolType
        }


        /// <summary>
        /// Field order and the LPStr marshalling must match the native ANSI WTS_SESSION_INFO
        /// layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct WTS_SESSION_INFO
        {
            public int SessionID;
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)]
            public string pWinStationName;
            public WTS_CONNECTSTATE_CLASS State;
        }

        [DllImport("wtsapi32.dll")]
        static extern IntPtr WTSOpenServer([MarshalAs(UnmanagedType.LPStr)] String pServerName);

        [DllImport("wtsapi32.dll")]
        static extern void WTSCloseServer(IntPtr hServer);

        [DllImport("wtsapi32.dll")]
        static extern int WTSEnumerateSessions
        (
            IntPtr hServer,
            [MarshalAs(UnmanagedType.U4)] int Reserved,
            [MarshalAs(UnmanagedType.U4)] int Version,
            ref IntPtr ppSessionInfo,
            [MarshalAs(UnmanagedType.U4)] ref int pCount
        );

        [DllImport("wtsapi32.dll")]
        static extern void WTSFreeMemory(IntPtr pMemory);

        [DllImport("Wtsapi32.dll")]
        private static extern bool WTSQuerySessionInformation(System.IntPtr hServer, int sessionId, WTS_INFO_CLASS wtsInfoClass, out System.IntPtr ppBuffer, out uint pBytesReturned);

        //-------------------------------------------------------------------------
        public static IntPtr OpenServer(String Name)
        {
            return WTSOpenServer(Name);
        }

        //-------------------------------------------------------------------------
        public static void CloseServer(IntPtr ServerHandle)
        {
            WTSCloseServer(ServerHandle);
        }

        //-------------------------------------------------------------------------
        // According to the declaration below, this seems to return an array but in fact
        // it is not since there is  no trailing Nul sentinal in the array, it is a pointer to
        // a memory buffer returned by the API call. The returned memory is freed afterwards.
        //-------------------------------------------------------------------------
        public static int[] QuerySessions()
        {
            // IntPtr.Zero means the local server, so the WTSCloseServer call below receives a zero
            // handle.
            IntPtr server = IntPtr.Zero;
            int[] ret = null;

            try
            {
                IntPtr ppSessionInfo = IntPtr.Zero;

                int Count = 0;
                // Reserved must be 0 and Version must be 1. A nonzero return means success.
                int retval = WTSEnumerateSessions(server, 0, 1, ref ppSessionInfo, ref Count);

                int dataSize = Marshal.SizeOf(typeof(WTS_SESSION_INFO));

                // The native buffer is a contiguous array of Count structs, walked by their
                // marshalled size.
                long current = (long)ppSessionInfo;

                if (retval != 0)
                {
                    if (Count > 0)
                    {
                        ret = new int[Count];

                        for (int i = 0; i < Count; i++)
                        {

                            WTS_SESSION_INFO si = (WTS_SESSION_INFO)Marshal.PtrToStructure((System.IntPtr)current, typeof(WTS_SESSION_INFO));
                            current += dataSize;

                            ret[i] = si.SessionID;
                        }
                    }

                    // The buffer is freed only when the call succeeded. Returns null on failure or
                    // when no sessions are found.
                    WTSFreeMemory(ppSessionInfo);
                }

            }
            catch
            {
                // ignore exceptions
            }
            finally
            {
                CloseServer(server);
            }

            return ret;
        }
    }
}
