/*
 * Defines a fixed 72-byte sequential struct holding one declared field.
 */
using System.Runtime.InteropServices;

namespace BINativeOps;

#pragma warning disable CA1069
#pragma warning disable IDE1006

// 此结构体用于存储系统SMBIOS信息
[StructLayout(LayoutKind.Sequential, Size = 72)]
internal struct SMBIOSSystemInfo {
  /// <summary>
  /// Names only the first eight bytes; Size = 72 reserves the rest.
  /// </summary>
  private long data;
}
