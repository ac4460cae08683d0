/*
 * An opaque 16-byte native value with sequential layout, whose contents are not exposed as fields.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct _CRYPTOAPI_BLOB {
    private long _storage;
}
