/*
 * An opaque 24-byte native value in the std namespace that exposes no members to managed code.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace std {

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
    internal struct range_error {
        private long _storage;
    }
}
