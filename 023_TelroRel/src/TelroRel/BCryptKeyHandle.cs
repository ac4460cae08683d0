/*
 * An opaque 16-byte native value: the declared Size doubles the room its one long field takes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TelroRel {

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    internal struct BCryptKeyHandle {
        private long _storage;
    }
}
