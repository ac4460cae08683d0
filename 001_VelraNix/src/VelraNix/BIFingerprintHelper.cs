/*
 * Wraps a native fingerprint helper pointer in a disposable managed class. Enumerating enrollments
 * copies the managed struct into unmanaged memory, passes it to a native call, and copies it back
 * only when that call succeeds. Disposal picks one of two cleanup routines depending on whether it
 * was explicit.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace VelraNix
{
    public partial class BIFingerprintHelper : IDisposable {
        // Fields
        private unsafe FingerprintHelper* m_Impl;
        private GCHandle m_EnrollmentCallbackRef;
        private GCHandle m_DeletionCallbackRef;

        // Methods
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool EnumEnrollments(ref BIEnrolledFingers enrolledFingers) {
            bool result;
            // The buffer is sized to the marshaled layout of the struct, and the finally block
            // frees it on every path.
            IntPtr ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf<BIEnrolledFingers>(enrolledFingers));
            try {
                Marshal.StructureToPtr<BIEnrolledFingers>(enrolledFingers, ptr, false);
                EnrolledFingers* RESERVED;
                RESERVED = ((EnrolledFingers*)ptr.ToPointer());
                // When this returns false, nothing is copied back and the method returns false.
                if (Module1.wb(this.m_Impl, RESERVED)) {
                    Marshal.PtrToStructure<BIEnrolledFingers>(ptr, enrolledFingers);
                    result = true;
                }
                else
                    result = false;
            }
            finally {
                Marshal.FreeCoTaskMem(ptr);
            }
            return result;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0) {
            // Dispose() passes true, which runs agc; any other caller passing false runs agd.
            if (A_0)
                this.agc();
            else
                this.agd();
        }

        public void Dispose() {
            this.Dispose(true);
            // Called after explicit cleanup so the runtime skips any finalizer for this object.
            GC.SuppressFinalize(this);
        }

    }
}
