/*
 * An opaque 36-byte native value with int storage, flagged by UnsafeValueType for buffer-overrun
 * checks.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 36)]
[UnsafeValueType]
[NativeCppClass]
internal struct _s__CatchableType {
    private int _storage;
}
