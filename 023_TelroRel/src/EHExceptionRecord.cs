/*
 * An opaque 64-byte native value: the Size attribute, not the lone long field, sets its footprint.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 64)]
[NativeCppClass]
internal struct EHExceptionRecord {
    private long _storage;
}
