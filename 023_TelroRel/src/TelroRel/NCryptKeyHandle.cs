/*
 * An opaque 8-byte native value with sequential layout and no members visible to managed code.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TelroRel {

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct NCryptKeyHandle {
        private long _storage;
    }
}
