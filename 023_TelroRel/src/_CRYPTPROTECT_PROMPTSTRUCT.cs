/*
 * An opaque 24-byte native value: the declared size reaches well beyond its single 8-byte field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
internal struct _CRYPTPROTECT_PROMPTSTRUCT {
    private long _storage;
}
