/*
 * Checks a file's Authenticode signature with WinVerifyTrust and the generic verify action GUID.
 * It builds the file info and trust data structures, then copies them and the GUID into HGlobal
 * memory held by UnmanagedPointer. UnmanagedPointer frees that memory when disposed or finalized.
 * IsTrusted reports true only when the call returns zero.
 */
#nullable enable
using System;
using System.Runtime.InteropServices;

namespace KeyMaker
{
    internal static class AuthenticodeTools
    {
        [DllImport("Wintrust.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern UInt32 WinVerifyTrust(
            IntPtr hWnd, IntPtr pgActionID, IntPtr pWinTrustData);


        /// <summary>
        /// Returns the raw status. The using blocks free the GUID and trust data memory, and the
        /// file info, after the call returns.
        /// </summary>
        private static uint WinVerifyTrust(String fileName)
        {
            Guid WINTRUST_ACTION_GENERIC_VERIFY_V2 = new Guid("{00AAC56B-CD44-11d0-8CC2-00C04FC295EE}");
            uint result = 0;
            using (WINTRUST_FILE_INFO fileInfo = new WINTRUST_FILE_INFO(fileName, Guid.Empty))
            using (UnmanagedPointer guidPtr = new UnmanagedPointer(Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Guid))),
                       AllocMethod.HGlobal))
            using (UnmanagedPointer wvtDataPtr =
                   new UnmanagedPointer(Marshal.AllocHGlobal(Marshal.SizeOf(typeof(WINTRUST_DATA))),
                       AllocMethod.HGlobal))
            {
                WINTRUST_DATA wvtData = new WINTRUST_DATA(fileInfo);
                IntPtr pGuid = guidPtr;
                IntPtr pWvtData = wvtDataPtr;
                Marshal.StructureToPtr(WINTRUST_ACTION_GENERIC_VERIFY_V2, pGuid, true);
                Marshal.StructureToPtr(wvtData, pWvtData, true);
                result = WinVerifyTrust(IntPtr.Zero, pGuid, pWvtData);
            }

            return result;
        }

        public static bool IsTrusted(string fileName)
        {
            // Any nonzero status counts as untrusted.
            return WinVerifyTrust(fileName) == 0;
        }
    }

    internal struct WINTRUST_FILE_INFO : IDisposable
    {
        public UInt32 cbStruct;
        [MarshalAs(UnmanagedType.LPTStr)] public String pcwszFilePath;
        public IntPtr hFile;
        public IntPtr pgKnownSubject;

        /// <summary>
        /// The file path is marshalled as a string field. The subject GUID is copied to native
        /// memory only when it is not empty, and this class always passes Guid.Empty.
        /// </summary>
        public WINTRUST_FILE_INFO(String fileName, Guid subject)
        {
            this.cbStruct = (uint)Marshal.SizeOf(typeof(WINTRUST_FILE_INFO));
            this.pcwszFilePath = fileName;
            if (subject != Guid.Empty)
            {
                this.pgKnownSubject = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Guid)));
                Marshal.StructureToPtr(subject, this.pgKnownSubject, true);
            }
            else
            {
                this.pgKnownSubject = IntPtr.Zero;
            }

            this.hFile = IntPtr.Zero;
        }

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Frees only memory the constructor allocated; an empty subject left the pointer zero.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (pgKnownSubject != IntPtr.Zero)
            {
                Marshal.DestroyStructure(this.pgKnownSubject, typeof(Guid));
                Marshal.FreeHGlobal(this.pgKnownSubject);
            }
        }
    }


    /// <summary>
    /// Owns one native pointer and frees it with the routine that matches how it was allocated. The
    /// pointer is zeroed after freeing so a second dispose does nothing, and the finalizer frees it
    /// if Dispose was never called.
    /// </summary>
    internal sealed class UnmanagedPointer : IDisposable
    {
        private IntPtr m_ptr;
        private AllocMethod m_meth;

        internal UnmanagedPointer(IntPtr ptr, AllocMethod method)
        {
            m_meth = method;
            m_ptr = ptr;
        }


        ~UnmanagedPointer()
        {
            Dispose(false);
        }

        private void Dispose(bool disposing)
        {
            if (m_ptr != IntPtr.Zero)
            {
                if (m_meth == AllocMethod.HGlobal)
                {
                    Marshal.FreeHGlobal(m_ptr);
                }
                else if (m_meth == AllocMethod.CoTaskMem)
                {
                    Marshal.FreeCoTaskMem(m_ptr);
                }

                m_ptr = IntPtr.Zero;
            }

            if (disposing) GC.SuppressFinalize(this);
        }


        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Hands out the raw pointer without passing ownership; the value is no longer valid once
        /// the wrapper is disposed.
        /// </summary>
        public static implicit operator IntPtr(UnmanagedPointer ptr)
        {
            return ptr.m_ptr;
        }
    }
}
