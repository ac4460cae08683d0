/*
 * An opaque 16-byte native value: the Size attribute gives twice what its long field covers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct _BCryptBufferDesc {
    private long _storage;
}
