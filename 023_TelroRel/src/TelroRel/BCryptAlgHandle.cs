/*
 * An opaque 8-byte native value whose one private long fills the whole declared size.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TelroRel {

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct BCryptAlgHandle {
        private long _storage;
    }
}
