/*
 * An opaque 24-byte native value with sequential layout and one private long as placeholder
 * storage.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
internal struct _SECURITY_ATTRIBUTES {
    private long _storage;
}
