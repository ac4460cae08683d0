using System;
using System.Runtime.InteropServices;

namespace KeyMaker
{
    /// <summary>
    /// WinVerifyTrust's request for one file: no UI, no revocation check, the file info copied to
    /// its own unmanaged block.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct WINTRUST_DATA
    {
        public UInt32 cbStruct;
        public IntPtr pPolicyCallbackData;
        public IntPtr pSIPClientData;
        public UiChoice dwUIChoice;
        public RevocationCheckFlags fdwRevocationChecks;
        public UnionChoice dwUnionChoice;
        public IntPtr pInfoStruct;
        public StateAction dwStateAction;
        public IntPtr hWVTStateData;
        public IntPtr pwszURLReference;
        public UInt32 dwProvFlags;
        public UIContext dwUIContext;

        public WINTRUST_DATA(WINTRUST_FILE_INFO fileInfo)
        {
            // cbStruct must be the marshalled size of this struct, because WinVerifyTrust reads it
            // to tell which layout it was given.
            cbStruct = (uint)Marshal.SizeOf(typeof(WINTRUST_DATA));
            // The file info is copied into memory from AllocHGlobal. The garbage collector never
            // frees this block; only Marshal.FreeHGlobal releases it.
            pInfoStruct = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(WINTRUST_FILE_INFO)));
            // fDeleteOld is false because the block is newly allocated and holds no earlier
            // structure to free.
            Marshal.StructureToPtr(fileInfo, pInfoStruct, false);
            pPolicyCallbackData = IntPtr.Zero;
            pSIPClientData = IntPtr.Zero;
            dwUIChoice = UiChoice.NoUI;
            fdwRevocationChecks = RevocationCheckFlags.None;
            // File tells WinVerifyTrust to read pInfoStruct as a WINTRUST_FILE_INFO, so these two
            // fields must change together.
            dwUnionChoice = UnionChoice.File;
            // With Ignore, no state is kept, so hWVTStateData stays zero and no closing call is
            // needed.
            dwStateAction = StateAction.Ignore;
            hWVTStateData = IntPtr.Zero;
            pwszURLReference = IntPtr.Zero;
            dwProvFlags = 0x100; // WTD_SAFER_FLAG
            dwUIContext = UIContext.Execute;
        }
    }
}
