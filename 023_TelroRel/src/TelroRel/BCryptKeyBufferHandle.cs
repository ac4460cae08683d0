/*
 * An opaque 40-byte native value: the StructLayout Size pads well past the single 8-byte field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TelroRel {

    [StructLayout(LayoutKind.Sequential, Size = 40)]
    [NativeCppClass]
    internal struct BCryptKeyBufferHandle {
        private long _storage;
    }
}
