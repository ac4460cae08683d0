/*
 * A public opaque 8-byte native value, unlike the internal handle structs, with no readable
 * fields.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TelroRel {

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NCryptProviderHandle {
        private long _storage;
    }
}
