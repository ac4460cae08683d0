/*
 * Holds one stored key's handle, device, creation time and raw AES bytes as a value type, and
 * gives it structural equality, hashing and ordering through F# LanguagePrimitives helpers. The
 * object and generic overloads all route into CompareWith, the comparer-taking GetHashCode, or
 * field-by-field equality over the same four fields. Key bytes are compared and hashed by content,
 * not by array reference.
 */
using System;
using System.Collections;
using TelroRel;
using Microsoft.FSharp.Core;

namespace QuaveVan {
  [Serializable]
  public struct KeyInfo : IEquatable<KeyInfo>, IStructuralEquatable, IComparable<KeyInfo>, IComparable, IStructuralComparable
  { internal string KeyHandle;
    internal SecureStoreDevice StoreDevice;
    internal DateTime CreationTime;
    internal byte[] KeyBytes;

    public KeyInfo(string handle, SecureStoreDevice device, DateTime time, byte[] aes)
    { KeyHandle = handle;
      StoreDevice = device;
      CreationTime = time;
      KeyBytes = aes; }

    public string Handle { get { return KeyHandle; } }
    public SecureStoreDevice Device { get { return StoreDevice; } }
    public DateTime Created { get { return CreationTime; } }
    /// <summary>
    /// Returns the stored array itself, so a caller that changes it also changes what this value
    /// compares and hashes by.
    /// </summary>
    public byte[] AESKey { get { return KeyBytes; } }

    /// <summary>
    /// Compares field by field: handle by ordinal order first, then device by its underlying value,
    /// then creation time. Only when all three tie are the key bytes compared through comp, so keys
    /// with handles "a" and "b" are ordered before any later field is read.
    /// </summary>
    private int CompareWith(KeyInfo other, IComparer comp)
    { int result = string.CompareOrdinal(KeyHandle, other.KeyHandle);
      if (result != 0) return result;
      result = StoreDevice < other.StoreDevice ? -1 : (StoreDevice > other.StoreDevice ? 1 : 0);
      if (result != 0) return result;
      result = DateTime.Compare(CreationTime, other.CreationTime);
      if (result != 0) return result;
      return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<byte[]>(comp, KeyBytes, other.KeyBytes); }

    public int CompareTo(KeyInfo obj)
    { return CompareWith(obj, LanguagePrimitives.GenericComparer); }

    /// <summary>
    /// A non-KeyInfo argument, including null, fails the unboxing cast and throws instead of
    /// returning an order.
    /// </summary>
    public int CompareTo(object obj)
    { return CompareTo((KeyInfo)obj); }

    public int CompareTo(object obj, IComparer comp)
    { return CompareWith((KeyInfo)obj, comp); }

    /// <summary>
    /// Mixes value into acc using shifts of acc and a fixed constant; unchecked lets the constant
    /// wrap into an int.
    /// </summary>
    private static int CombineHash(int acc, int value)
    { return unchecked((int)0x9E3779B9) + (value + ((acc << 6) + (acc >> 2))); }

    /// <summary>
    /// Folds the fields in reverse declaration order, starting from 0. A null handle contributes 0,
    /// and values that Equals treats as equal get the same hash.
    /// </summary>
    public int GetHashCode(IEqualityComparer comp)
    { int hash = 0;
      hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<byte[]>(comp, KeyBytes));
      hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<DateTime>(comp, CreationTime));
      hash = CombineHash(hash, (int)StoreDevice);
      hash = CombineHash(hash, KeyHandle != null ? KeyHandle.GetHashCode() : 0);
      return hash; }

    public override int GetHashCode()
    { return GetHashCode(LanguagePrimitives.GenericEqualityComparer); }

    public bool Equals(object obj, IEqualityComparer comp)
    { if (!(obj is KeyInfo)) return false;
      KeyInfo other = (KeyInfo)obj;
      return string.Equals(KeyHandle, other.KeyHandle)
        && StoreDevice == other.StoreDevice
        && DateTime.Equals(CreationTime, other.CreationTime)
        && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<byte[]>(comp, KeyBytes, other.KeyBytes); }

    /// <summary>
    /// Checks the same fields as the comparer overload, but compares the bytes with F#'s
    /// equivalence-relation equality instead of a supplied comparer.
    /// </summary>
    public bool Equals(KeyInfo obj)
    { return string.Equals(KeyHandle, obj.KeyHandle)
        && StoreDevice == obj.StoreDevice
        && DateTime.Equals(CreationTime, obj.CreationTime)
        && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<byte[]>(KeyBytes, obj.KeyBytes); }

    public override bool Equals(object obj)
    { if (!(obj is KeyInfo)) return false;
      return Equals((KeyInfo)obj); } }
}
