#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace DorviVan {

  /// <summary>Holder for reflection information generated from device/device.proto</summary>
  public static class DeviceReflection {

    #region Descriptor
    /// <summary>File descriptor for device/device.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The explicit static constructor runs before the first access to any static member, so the
      // field is already set when this getter runs. If that constructor throws, for example on a
      // malformed base64 string or a mismatched type tree, every access here raises
      // TypeInitializationException instead of returning null.
      get { return descriptor; }
    }
    /// <summary>
    /// The static constructor is the only code that writes this field, and there is no setter. Once
    /// type initialization finishes, every caller receives the same FileDescriptor instance for the
    /// rest of the application domain's life.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The CLR runs this constructor at most once, guards it against concurrent first access, and
    /// triggers it on the first touch of any static member. Because the constructor is explicit,
    /// the type is not marked beforefieldinit, so the work happens exactly at first use rather than
    /// earlier. The order inside is fixed: the bytes must be decoded before FromGeneratedCode can
    /// parse them.
    /// </summary>
    static DeviceReflection() {
      // The chunks are joined with string.Concat and decoded with Convert.FromBase64String into
      // the serialized descriptor that protobuf generated code embeds. The split into short chunks
      // only keeps source lines short. The joined text must reproduce the exact byte sequence, so
      // editing any chunk changes or corrupts the descriptor. A length or character error throws
      // FormatException, which surfaces as a type initialization failure.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChNkZXZpY2UvZGV2aWNlLnByb3RvEgZkZXZpY2UiOQoGQW5zd2VyEiAKBHR5",
            "cGUYASABKA4yEi5kZXZpY2UuQW5zd2VyVHlwZRINCgVlcnJvchgCIAEoCSI8",
            "CgtTdHJpbmdNYXliZRIeCgZhbnN3ZXIYASABKAsyDi5kZXZpY2UuQW5zd2Vy",
            "Eg0KBXZhbHVlGAIgASgJIjsKCkludDMyTWF5YmUSHgoGYW5zd2VyGAEgASgL",
            "Mg4uZGV2aWNlLkFuc3dlchINCgV2YWx1ZRgCIAEoBSI7CgpJbnQ2NE1heWJl",
            "Eh4KBmFuc3dlchgBIAEoCzIOLmRldmljZS5BbnN3ZXISDQoFdmFsdWUYAiAB",
            "KAMiOgoJQm9vbE1heWJlEh4KBmFuc3dlchgBIAEoCzIOLmRldmljZS5BbnN3",
            "ZXISDQoFdmFsdWUYAiABKAgitDoKCkRldmljZUluZm8SHgoGYW5zd2VyGAEg",
            "ASgLMg4uZGV2aWNlLkFuc3dlchIiCghwbGF0Zm9ybRgCIAEoDjIQLmRldmlj",
            "ZS5QbGF0Zm9ybRIoCgthcHBfdmVyc2lvbhgDIAEoCzITLmRldmljZS5TdHJp",
            "bmdNYXliZRIaCgRjb3JlGA0gASgOMgwuZGV2aWNlLkNvcmUSMAoKb3NfdmVy",
            "c2lvbhgEIAEoCzIcLmRldmljZS5EZXZpY2VJbmZvLk9TVmVyc2lvbhIyCgtk",
            "ZXZpY2VfdHlwZRgFIAEoCzIdLmRldmljZS5EZXZpY2VJbmZvLkRldmljZVR5",
            "cGUSOQoOYXV0aGVudGljYXRpb24YBiABKAsyIS5kZXZpY2UuRGV2aWNlSW5m",
            "by5BdXRoZW50aWNhdGlvbhIrCgd2b2x1bWVzGAcgASgLMhouZGV2aWNlLkRl",
            "dmljZUluZm8uVm9sdW1lcxI+ChFzZWN1cml0eV9zb2Z0d2FyZRgIIAEoCzIj",
            "LmRldmljZS5EZXZpY2VJbmZvLlNlY3VyaXR5U29mdHdhcmUSSAoWYXV0aG9y",
            "aXphdGlvbl9zZXR0aW5ncxgJIAEoCzIoLmRldmljZS5EZXZpY2VJbmZvLkF1",
            "dGhvcml6YXRpb25TZXR0aW5ncxI1CgxhcHBsaWNhdGlvbnMYCiABKAsyHy5k",
            "ZXZpY2UuRGV2aWNlSW5mby5BcHBsaWNhdGlvbnMSLAoPYXBwX2luc3RhbmNl",
            "X2lkGAsgASgLMhMuZGV2aWNlLlN0cmluZ01heWJlEioKDWhhcmR3YXJlX3V1",
            "aWQYDCABKAsyEy5kZXZpY2UuU3RyaW5nTWF5YmUSNQoYaW50dW5lX21hbmFn",
            "ZWRfZGV2aWNlX2lkGA4gASgLMhMuZGV2aWNlLlN0cmluZ01heWJlEisKDm9z",
            "X2RvbWFpbl9uYW1lGA8gASgLMhMuZGV2aWNlLlN0cmluZ01heWJlEiUKCGhv",
            "c3RuYW1lGBAgASgLMhMuZGV2aWNlLlN0cmluZ01heWJlEjAKE2hhcmR3YXJl",
            "X3NlcmlhbF9udW0YESABKAsyEy5kZXZpY2UuU3RyaW5nTWF5YmUSLAoIdHBt",
            "X2luZm8YEiABKAsyGi5kZXZpY2UuRGV2aWNlSW5mby5UUE1JbmZvEjEKFGNy",
            "b3dkc3RyaWtlX2FnZW50X2lkGBMgASgLMhMuZGV2aWNlLlN0cmluZ01heWJl",
            "EjEKC2JpX3Nka19pbmZvGBQgASgLMhwuZGV2aWNlLkRldmljZUluZm8uQmlT",
            "ZGtJbmZvEjoKD2tleV9wcm92ZW5hbmNlcxgVIAEoCzIhLmRldmljZS5EZXZp",
            "Y2VJbmZvLktleVByb3ZlbmFuY2VzEikKDmlzX2hhbF9lbmFibGVkGBYgASgL",
            "MhEuZGV2aWNlLkJvb2xNYXliZRIpCgZsb2NhbGUYFyABKAsyGS5kZXZpY2Uu",
            "RGV2aWNlSW5mby5Mb2NhbGUSNwoaaW50dW5lX21hbmFnZWRfZGV2aWNlX25h",
            "bWUYGCABKAsyEy5kZXZpY2UuU3RyaW5nTWF5YmUSLQoQaW50dW5lX2Rldmlj",
            "ZV9pZBgZIAEoCzITLmRldmljZS5TdHJpbmdNYXliZRIoCgtqYW1mX3Byb19p",
            "ZBgaIAEoCzITLmRldmljZS5TdHJpbmdNYXliZRI7Ch5nb29nbGVfd29ya3Nw",
            "YWNlX21hbmFnZW1lbnRfaWQYGyABKAsyEy5kZXZpY2UuU3RyaW5nTWF5YmUa",
            "5wUKDEFwcGxpY2F0aW9ucxIeCgZhbnN3ZXIYASABKAsyDi5kZXZpY2UuQW5z",
            "d2VyEjoKCHNvZnR3YXJlGAIgAygLMiguZGV2aWNlLkRldmljZUluZm8uQXBw",
            "bGljYXRpb25zLlNvZnR3YXJlGsgDCghTb2Z0d2FyZRIeCgZhbnN3ZXIYASAB",
            "KAsyDi5kZXZpY2UuQW5zd2VyEjoKDGFyY2hpdGVjdHVyZRgCIAEoDjIkLmRl",
            "dmljZS5EZXZpY2VJbmZvLkFwcGxpY2F0aW9ucy5BcmNoEkUKDmluc3RhbGxf",
            "ZG9tYWluGAMgASgOMi0uZGV2aWNlLkRldmljZUluZm8uQXBwbGljYXRpb25z",
            "Lkluc3RhbGxEb21haW4SJwoKaWRlbnRpZmllchgEIAEoCzITLmRldmljZS5T",
            "dHJpbmdNYXliZRIhCgRuYW1lGAUgASgLMhMuZGV2aWNlLlN0cmluZ01heWJl",
            "EiQKB3ZlcnNpb24YBiABKAsyEy5kZXZpY2UuU3RyaW5nTWF5YmUSJgoJcHVi",
            "bGlzaGVyGAcgASgLMhMuZGV2aWNlLlN0cmluZ01heWJlEi0KEGluc3RhbGxf",
            "bG9jYXRpb24YCCABKAsyEy5kZXZpY2UuU3RyaW5nTWF5YmUSKQoMaW5zdGFs",
            "bF9kYXRlGAkgASgLMhMuZGV2aWNlLlN0cmluZ01heWJlEiUKCGxhbmd1YWdl",
            "GAogASgLMhMuZGV2aWNlLlN0cmluZ01heWJlImAKDUluc3RhbGxEb21haW4S",
            "FgoSRE9NQUlOX1VOU1VQUE9SVEVEEAASEgoORE9NQUlOX1VOS05PV04QARIP",
            "CgtET01BSU5fVVNFUhACEhIKDkRPTUFJTl9NQUNISU5FEAMiTgoEQXJjaBIU",
            "ChBBUkNIX1VOU1VQUE9SVEVEEAASEAoMQVJDSF9VTktOT1dOEAESDgoKQVJD",
            "SF9CSVQzMhACEg4KCkFSQ0hfQklUNjQQAxqqDwoJT1NWZXJzaW9uEh4KBmFu",
            "c3dlchgBIAEoCzIOLmRldmljZS5BbnN3ZXISIQoFbWFqb3IYAiABKAsyEi5k",
            "ZXZpY2UuSW50MzJNYXliZRIhCgVtaW5vchgDIAEoCzISLmRldmljZS5JbnQz",
            "Mk1heWJlEiIKBWJ1aWxkGAQgASgLMhMuZGV2aWNlLlN0cmluZ01heWJlEiEK",
            "BXBhdGNoGAUgASgLMhIuZGV2aWNlLkludDMyTWF5YmUSJgoJcnNyX3BhdGNo",
            "GA8gASgLMhMuZGV2aWNlLlN0cmluZ01heWJlEioKDXZlcnNpb25fZXh0cmEY",
            "ECABKAsyEy5kZXZpY2UuU3RyaW5nTWF5YmUSJAoIcmV2aXNpb24YBiABKAsy",
            "Ei5kZXZpY2UuSW50MzJNYXliZRIpCgxzZXJ2aWNlX3BhY2sYByABKAsyEy5k",
            "ZXZpY2UuU3RyaW5nTWF5YmUSJAoJaXNfc2VydmVyGAggASgLMhEuZGV2aWNl",
            "LkJvb2xNYXliZRIfCgNzZGsYCSABKAsyEi5kZXZpY2UuSW50MzJNYXliZRIn",
            "CgtwcmV2aWV3X3NkaxgKIAEoCzISLmRldmljZS5JbnQzMk1heWJlEigKC2lu",
            "Y3JlbWVudGFsGAsgASgLMhMuZGV2aWNlLlN0cmluZ01heWJlEisKDnNlY3Vy",
            "aXR5X3BhdGNoGAwgASgLMhMuZGV2aWNlLlN0cmluZ01heWJlEiQKB3JlbGVh",
            "c2UYESABKAsyEy5kZXZpY2UuU3RyaW5nTWF5YmUSJwoKdXNlcl9hZ2VudBgN",
            "IAEoCzITLmRldmljZS5TdHJpbmdNYXliZRJDCg91c2VyX2FnZW50X2RhdGEY",
            "DiABKAsyKi5kZXZpY2UuRGV2aWNlSW5mby5PU1ZlcnNpb24uVXNlckFnZW50",
            "RGF0YRrvCQoNVXNlckFnZW50RGF0YRIeCgZhbnN3ZXIYASABKAsyDi5kZXZp",
            "Y2UuQW5zd2VyEkMKB2Jyb3dzZXIYAiABKAsyMi5kZXZpY2UuRGV2aWNlSW5m",
            "by5PU1ZlcnNpb24uVXNlckFnZW50RGF0YS5Ccm93c2VyEkkKCHBsYXRmb3Jt",
            "GAMgASgLMjcuZGV2aWNlLkRldmljZUluZm8uT1NWZXJzaW9uLlVzZXJBZ2Vu",
            "dERhdGEuSG9zdFBsYXRmb3JtEk4KDWhvc3RfcGxhdGZvcm0YBiABKAsyNy5k",
            "ZXZpY2UuRGV2aWNlSW5mby5PU1ZlcnNpb24uVXNlckFnZW50RGF0YS5Ib3N0",
            "UGxhdGZvcm0SQQoGZGV2aWNlGAQgASgLMjEuZGV2aWNlLkRldmljZUluZm8u",
            "T1NWZXJzaW9uLlVzZXJBZ2VudERhdGEuRGV2aWNlEkoKC2NsaWVudF9kYXRh",
            "GAUgASgLMjUuZGV2aWNlLkRldmljZUluZm8uT1NWZXJzaW9uLlVzZXJBZ2Vu",
            "dERhdGEuQ2xpZW50RGF0YRrJAQoHQnJvd3NlchIeCgZhbnN3ZXIYASABKAsy",
            "Di5kZXZpY2UuQW5zd2VyEiEKBG5hbWUYAiABKAsyEy5kZXZpY2UuU3RyaW5n",
            "TWF5YmUSJAoHdmVyc2lvbhgDIAEoCzITLmRldmljZS5TdHJpbmdNYXliZRIo",
            "CgtlbmdpbmVfbmFtZRgEIAEoCzITLmRldmljZS5TdHJpbmdNYXliZRIrCg5l",
            "bmdpbmVfdmVyc2lvbhgFIAEoCzITLmRldmljZS5TdHJpbmdNYXliZRp3CgxI",
            "b3N0UGxhdGZvcm0SHgoGYW5zd2VyGAEgASgLMg4uZGV2aWNlLkFuc3dlchIh",
            "CgRuYW1lGAIgASgLMhMuZGV2aWNlLlN0cmluZ01heWJlEiQKB3ZlcnNpb24Y",
            "AyABKAsyEy5kZXZpY2UuU3RyaW5nTWF5YmUavwEKBkRldmljZRIeCgZhbnN3",
            "ZXIYASABKAsyDi5kZXZpY2UuQW5zd2VyEikKDGFyY2hpdGVjdHVyZRgCIAEo",
            "CzITLmRldmljZS5TdHJpbmdNYXliZRIiCgVtb2RlbBgDIAEoCzITLmRldmlj",
            "ZS5TdHJpbmdNYXliZRIhCgR0eXBlGAQgASgLMhMuZGV2aWNlLlN0cmluZ01h",
            "eWJlEiMKBnZlbmRvchgFIAEoCzITLmRldmljZS5TdHJpbmdNYXliZRrHAgoK",
            "Q2xpZW50RGF0YRIeCgZhbnN3ZXIYASABKAsyDi5kZXZpY2UuQW5zd2VyEiUK",
            "CHBsYXRmb3JtGAIgASgLMhMuZGV2aWNlLlN0cmluZ01heWJlEiEKBm1vYmls",
            "ZRgDIAEoCzIRLmRldmljZS5Cb29sTWF5YmUSKQoMYXJjaGl0ZWN0dXJlGAQg",
            "ASgLMhMuZGV2aWNlLlN0cmluZ01heWJlEiQKB2JpdG5lc3MYBSABKAsyEy5k",
            "ZXZpY2UuU3RyaW5nTWF5YmUSIgoFbW9kZWwYBiABKAsyEy5kZXZpY2UuU3Ry",
            "aW5nTWF5YmUSLQoQcGxhdGZvcm1fdmVyc2lvbhgHIAEoCzITLmRldmljZS5T",
            "dHJpbmdNYXliZRIrCg51YV9mdWxsX3ZlcnNvbhgIIAEoCzITLmRldmljZS5T",
            "dHJpbmdNYXliZRqnAQoJQmlTZGtJbmZvEh4KBmFuc3dlchgBIAEoCzIOLmRl",
            "dmljZS5BbnN3ZXISKAoLc2RrX3ZlcnNpb24YAiABKAsyEy5kZXZpY2UuU3Ry",
            "aW5nTWF5YmUSKAoLYXBwX3ZlcnNpb24YAyABKAsyEy5kZXZpY2UuU3RyaW5n",
            "TWF5YmUSJgoJY2xpZW50X2lkGAQgASgLMhMuZGV2aWNlLlN0cmluZ01heWJl",
            "GssBCgpEZXZpY2VUeXBlEh4KBmFuc3dlchgBIAEoCzIOLmRldmljZS5BbnN3",
            "ZXISIgoFbW9kZWwYAiABKAsyEy5kZXZpY2UuU3RyaW5nTWF5YmUSKAoNaXNf",
            "amFpbGJyb2tlbhgDIAEoCzIRLmRldmljZS5Cb29sTWF5YmUSKQoMbWFudWZh",
            "Y3R1cmVyGAQgASgLMhMuZGV2aWNlLlN0cmluZ01heWJlEiQKCWlzX3Jvb3Rl",
            "ZBgFIAEoCzIRLmRldmljZS5Cb29sTWF5YmUaygUKDkF1dGhlbnRpY2F0aW9u",
            "Eh4KBmFuc3dlchgBIAEoCzIOLmRldmljZS5BbnN3ZXISMAoTbG9naW5fcHJv",
            "dmlkZXJfbmFtZRgCIAEoCzITLmRldmljZS5TdHJpbmdNYXliZRIwChNsb2dp",
            "bl9wcm92aWRlcl9ndWlkGAMgASgLMhMuZGV2aWNlLlN0cmluZ01heWJlEisK",
            "EGlzX3RwbV9hdmFpbGFibGUYBCABKAsyES5kZXZpY2UuQm9vbE1heWJlEioK",
            "D2lzX3Bhc3N3b3JkX3NldBgFIAEoCzIRLmRldmljZS5Cb29sTWF5YmUSLAoR",
            "aXNfYmlvbWV0cmljc19zZXQYBiABKAsyES5kZXZpY2UuQm9vbE1heWJlEjoK",
            "H2lzX3dhdGNoX2F1dGhlbnRpY2F0aW9uX2VuYWJsZWQYByABKAsyES5kZXZp",
            "Y2UuQm9vbE1heWJlEkgKEndhdGNoX2RldmljZV9zdGF0ZRgLIAEoDjIsLmRl",
            "dmljZS5EZXZpY2VJbmZvLkF1dGhlbnRpY2F0aW9uLldhdGNoU3RhdGUSNgob",
            "aXNfc2VjdXJlX2VuY2xhdmVfYXZhaWxhYmxlGAggASgLMhEuZGV2aWNlLkJv",
            "b2xNYXliZRIwChVpc193ZWJhdXRobl9hdmFpbGFibGUYCSABKAsyES5kZXZp",
            "Y2UuQm9vbE1heWJlEj4KI2lzX3BsYXRmb3JtX2F1dGhlbnRpY2F0b3JfYXZh",
            "aWxhYmxlGAogASgLMhEuZGV2aWNlLkJvb2xNYXliZSJ9CgpXYXRjaFN0YXRl",
            "EgsKB1VOS05PV04QABINCglBVkFJTEFCTEUQARIPCgtVTlNVUFBPUlRFRBAC",
            "Eg8KC05PVEVOUk9MTEVEEAMSEAoMTk9UQVZBSUxBQkxFEAQSDQoJTk9UUEFJ",
            "UkVEEAUSEAoMRElTQ09OTkVDVEVEEAYapgYKEFNlY3VyaXR5U29mdHdhcmUS",
            "HgoGYW5zd2VyGAEgASgLMg4uZGV2aWNlLkFuc3dlchJCCghzb2Z0d2FyZRgC",
            "IAMoCzIwLmRldmljZS5EZXZpY2VJbmZvLlNlY3VyaXR5U29mdHdhcmUuU29m",
            "dHdhcmVJbmZvGq0FCgxTb2Z0d2FyZUluZm8SHgoGYW5zd2VyGAEgASgLMg4u",
            "ZGV2aWNlLkFuc3dlchJQCghjYXRlZ29yeRgCIAEoCzI+LmRldmljZS5EZXZp",
            "Y2VJbmZvLlNlY3VyaXR5U29mdHdhcmUuU29mdHdhcmVJbmZvLkNhdGVnb3J5",
            "TWF5YmUSIQoEbmFtZRgDIAEoCzITLmRldmljZS5TdHJpbmdNYXliZRIkCgd2",
            "ZXJzaW9uGAQgASgLMhMuZGV2aWNlLlN0cmluZ01heWJlEiIKB2VuYWJsZWQY",
            "BSABKAsyES5kZXZpY2UuQm9vbE1heWJlEkwKBnN0YXR1cxgGIAEoCzI8LmRl",
            "dmljZS5EZXZpY2VJbmZvLlNlY3VyaXR5U29mdHdhcmUuU29mdHdhcmVJbmZv",
            "LlN0YXR1c01heWJlGnkKDUNhdGVnb3J5TWF5YmUSHgoGYW5zd2VyGAEgASgL",
            "Mg4uZGV2aWNlLkFuc3dlchJICgV2YWx1ZRgCIAEoDjI5LmRldmljZS5EZXZp",
            "Y2VJbmZvLlNlY3VyaXR5U29mdHdhcmUuU29mdHdhcmVJbmZvLkNhdGVnb3J5",
            "GnUKC1N0YXR1c01heWJlEh4KBmFuc3dlchgBIAEoCzIOLmRldmljZS5BbnN3",
            "ZXISRgoFdmFsdWUYAiABKA4yNy5kZXZpY2UuRGV2aWNlSW5mby5TZWN1cml0",
            "eVNvZnR3YXJlLlNvZnR3YXJlSW5mby5TdGF0dXMiSQoIQ2F0ZWdvcnkSDAoI",
            "RklSRVdBTEwQABIPCgtBTlRJTUFMV0FSRRABEg8KC0FOVElTUFlXQVJFEAIS",
            "DQoJQU5USVZJUlVTEAMiMwoGU3RhdHVzEgcKA09GRhAAEgYKAk9OEAESCwoH",
            "U05PT1pFRBACEgsKB0VYUElSRUQQAxrTBAoHVm9sdW1lcxIeCgZhbnN3ZXIY",
            "ASABKAsyDi5kZXZpY2UuQW5zd2VyEjYKB3ZvbHVtZXMYAiADKAsyJS5kZXZp",
            "Y2UuRGV2aWNlSW5mby5Wb2x1bWVzLlZvbHVtZUluZm8SQgoJZmlsZXZhdWx0",
            "GAMgASgLMi8uZGV2aWNlLkRldmljZUluZm8uVm9sdW1lcy5GaWxlVmF1bHRT",
            "dGF0dXNNYXliZRr+AQoKVm9sdW1lSW5mbxIeCgZhbnN3ZXIYASABKAsyDi5k",
            "ZXZpY2UuQW5zd2VyEiEKBG5hbWUYAiABKAsyEy5kZXZpY2UuU3RyaW5nTWF5",
            "YmUSLwoUaXNfYml0bG9ja2VyX2VuYWJsZWQYAyABKAsyES5kZXZpY2UuQm9v",
            "bE1heWJlEioKD2lzX3N5c3RlbV9kcml2ZRgEIAEoCzIRLmRldmljZS5Cb29s",
            "TWF5YmUSJwoMaXNfZW5jcnlwdGVkGAUgASgLMhEuZGV2aWNlLkJvb2xNYXli",
            "ZRInCgxpc19yZW1vdmFibGUYBiABKAsyES5kZXZpY2UuQm9vbE1heWJlGnEK",
            "FEZpbGVWYXVsdFN0YXR1c01heWJlEh4KBmFuc3dlchgBIAEoCzIOLmRldmlj",
            "ZS5BbnN3ZXISOQoFdmFsdWUYAiABKA4yKi5kZXZpY2UuRGV2aWNlSW5mby5W",
            "b2x1bWVzLkZpbGVWYXVsdFN0YXR1cyI4Cg9GaWxlVmF1bHRTdGF0dXMSEQoN",
            "RklMRV9WQVVMVF9PThAAEhIKDkZJTEVfVkFVTFRfT0ZGEAEarQEKFUF1dGhv",
            "cml6YXRpb25TZXR0aW5ncxIeCgZhbnN3ZXIYASABKAsyDi5kZXZpY2UuQW5z",
            "d2VyEjcKHGlzX2xvY2FsaG9zdF9zZXJ2aWNlX2VuYWJsZWQYAiABKAsyES5k",
            "ZXZpY2UuQm9vbE1heWJlEjsKIGlzX2FjY2Vzc2liaWxpdHlfc2VydmljZV9l",
            "bmFibGVkGAMgASgLMhEuZGV2aWNlLkJvb2xNYXliZRroAQoHVFBNSW5mbxIe",
            "CgZhbnN3ZXIYASABKAsyDi5kZXZpY2UuQW5zd2VyEiQKB1ZlcnNpb24YAiAB",
            "KAsyEy5kZXZpY2UuU3RyaW5nTWF5YmUSIgoFTGV2ZWwYAyABKAsyEy5kZXZp",
            "Y2UuU3RyaW5nTWF5YmUSJQoIUmV2aXNpb24YBCABKAsyEy5kZXZpY2UuU3Ry",
            "aW5nTWF5YmUSJQoIVmVuZG9ySUQYBSABKAsyEy5kZXZpY2UuU3RyaW5nTWF5",
            "YmUSJQoIRmlybXdhcmUYBiABKAsyEy5kZXZpY2UuU3RyaW5nTWF5YmUaugMK",
            "DktleVByb3ZlbmFuY2VzEh4KBmFuc3dlchgBIAEoCzIOLmRldmljZS5BbnN3",
            "ZXISNAoEaW5mbxgCIAMoCzImLmRldmljZS5EZXZpY2VJbmZvLktleVByb3Zl",
            "bmFuY2VzLkluZm8adAoSS2V5UHJvdmVuYW5jZU1heWJlEh4KBmFuc3dlchgB",
            "IAEoCzIOLmRldmljZS5BbnN3ZXISPgoFdmFsdWUYAiABKA4yLy5kZXZpY2Uu",
            "RGV2aWNlSW5mby5LZXlQcm92ZW5hbmNlcy5LZXlQcm92ZW5hbmNlGqoBCgRJ",
            "bmZvEisKDnByb2ZpbGVfaGFuZGxlGAEgASgLMhMuZGV2aWNlLlN0cmluZ01h",
            "eWJlEicKCmtleV9oYW5kbGUYAiABKAsyEy5kZXZpY2UuU3RyaW5nTWF5YmUS",
            "TAoOa2V5X3Byb3ZlbmFuY2UYAyABKAsyNC5kZXZpY2UuRGV2aWNlSW5mby5L",
            "ZXlQcm92ZW5hbmNlcy5LZXlQcm92ZW5hbmNlTWF5YmUiLwoNS2V5UHJvdmVu",
            "YW5jZRILCgdVTktOT1dOEAASBwoDVEVFEAESCAoERklMRRACGk4KBkxvY2Fs",
            "ZRIeCgZhbnN3ZXIYASABKAsyDi5kZXZpY2UuQW5zd2VyEiQKB2N1cnJlbnQY",
            "AiABKAsyEy5kZXZpY2UuU3RyaW5nTWF5YmUqfAoIUGxhdGZvcm0SDwoLVU5T",
            "UEVDSUZJRUQQABIJCgVNQUNPUxABEgcKA0lPUxACEgsKB0FORFJPSUQQAxIL",
            "CgdXSU5ET1dTEAQSCQoFTElOVVgQBRIHCgNXRUIQBhIMCghDSFJPTUVPUxAH",
            "Eg8KC0NIUk9NRU9TV0VCEAgqGAoEQ29yZRIGCgJHTxAAEggKBFJVU1QQASpA",
            "CgpBbnN3ZXJUeXBlEg8KC1VOU1VQUE9SVEVEEAASCwoHVU5LTk9XThABEgkK",
            "BUVSUk9SEAISCQoFVkFMVUUQA0J3Ci1jb20uYmV5b25kaWRlbnRpdHkuZW5k",
            "cG9pbnQuYW5kcm9pZC5saWIucHJvdG9aJ2dpdGxhYi5jb20vemVyb3B3L3pl",
            "cm8vcGtnL2NvbW1zL2RldmljZaoCFkJleW9uZElkZW50aXR5UHJvdG9jb2y6",
            "AgNaY19iBnByb3RvMw=="));
      // The arguments are the descriptor bytes, an empty dependency array (no imported files), and
      // one root record. The root lists the top-level enums Platform, Core and AnswerType, null
      // for extensions, then the top-level messages in order. Each message record gives its CLR
      // type, its parser, property names in field order, null oneof names, its nested enums, null
      // extensions, and its nested message records. For example, Answer maps fields to Type and
      // Error. Authentication adds the nested enum WatchState. Volumes has the property
      // "Volumes_", suffixed because it cannot share its type's name, then nests VolumeInfo and
      // FileVaultStatusMaybe. Records are matched to descriptor entries by position, so order and
      // counts must agree with the bytes.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::DorviVan.Platform), typeof(global::DorviVan.Core), typeof(global::DorviVan.AnswerType), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::DorviVan.Answer), global::DorviVan.Answer.Parser, new[]{ "Type", "Error" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::DorviVan.StringMaybe), global::DorviVan.StringMaybe.Parser, new[]{ "Answer", "Value" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::DorviVan.Int32Maybe), global::DorviVan.Int32Maybe.Parser, new[]{ "Answer", "Value" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::DorviVan.Int64Maybe), global::DorviVan.Int64Maybe.Parser, new[]{ "Answer", "Value" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::DorviVan.BoolMaybe), global::DorviVan.BoolMaybe.Parser, new[]{ "Answer", "Value" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::DorviVan.DeviceInfo), global::DorviVan.DeviceInfo.Parser, new[]{ "Answer", "Platform", "AppVersion", "Core", "OsVersion", "DeviceType", "Authentication", "Volumes", "SecuritySoftware", "AuthorizationSettings", "Applications", "AppInstanceId", "HardwareUuid", "IntuneManagedDeviceId", "OsDomainName", "Hostname", "HardwareSerialNum", "TpmInfo", "CrowdstrikeAgentId", "BiSdkInfo", "KeyProvenances", "IsHalEnabled", "Locale", "IntuneManagedDeviceName", "IntuneDeviceId", "JamfProId", "GoogleWorkspaceManagementId" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::DorviVan.DeviceInfo.Types.Applications), global::DorviVan.DeviceInfo.Types.Applications.Parser, new[]{ "Answer", "Software" }, null, new[]{ typeof(global::DorviVan.DeviceInfo.Types.Applications.Types.InstallDomain), typeof(global::DorviVan.DeviceInfo.Types.Applications.Types.Arch) }, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::DorviVan.DeviceInfo.Types.Applications.Types.Software), global::DorviVan.DeviceInfo.Types.Applications.Types.Software.Parser, new[]{ "Answer", "Architecture", "InstallDomain", "Identifier", "Name", "Version", "Publisher", "InstallLocation", "InstallDate", "Language" }, null, null, null, null)}),
            new pbr::GeneratedClrTypeInfo(typeof(global::DorviVan.DeviceInfo.Types.OSVersion), global::DorviVan.DeviceInfo.Types.OSVersion.Parser, new[]{ "Answer", "Major", "Minor", "Build", "Patch", "RsrPatch", "VersionExtra", "Revision", "ServicePack", "IsServer", "Sdk", "PreviewSdk", "Incremental", "SecurityPatch", "Release", "UserAgent", "UserAgentData" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::DorviVan.DeviceInfo.Types.OSVersion.Types.UserAgentData), global::DorviVan.DeviceInfo.Types.OSVersion.Types.UserAgentData.Parser, new[]{ "Answer", "Browser", "Platform", "HostPlatform", "Device", "ClientData" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::DorviVan.DeviceInfo.Types.OSVersion.Types.UserAgentData.Types.Browser), global::DorviVan.DeviceInfo.Types.OSVersion.Types.UserAgentData.Types.Browser.Parser, new[]{ "Answer", "Name", "Version", "EngineName", "EngineVersion" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::DorviVan.DeviceInfo.Types.OSVersion.Types.UserAgentData.Types.HostPlatform), global::DorviVan.DeviceInfo.Types.OSVersion.Types.UserAgentData.Types.HostPlatform.Parser, new[]{ "Answer", "Name", "Version" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::DorviVan.DeviceInfo.Types.OSVersion.Types.UserAgentData.Types.Device), global::DorviVan.DeviceInfo.Types.OSVersion.Types.UserAgentData.Types.Device.Parser, new[]{ "Answer", "Architecture", "Model", "Type", "Vendor" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::DorviVan.DeviceInfo.Types.OSVersion.Types.UserAgentData.Types.ClientData), global::DorviVan.DeviceInfo.Types.OSVersion.Types.UserAgentData.Types.ClientData.Parser, new[]{ "Answer", "Platform", "Mobile", "Architecture", "Bitness", "Model", "PlatformVersion", "UaFullVerson" }, null, null, null, null)})}),
            new pbr::GeneratedClrTypeInfo(typeof(global::DorviVan.DeviceInfo.Types.BiSdkInfo), global::DorviVan.DeviceInfo.Types.BiSdkInfo.Parser, new[]{ "Answer", "SdkVersion", "AppVersion", "ClientId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::DorviVan.DeviceInfo.Types.DeviceType), global::DorviVan.DeviceInfo.Types.DeviceType.Parser, new[]{ "Answer", "Model", "IsJailbroken", "Manufacturer", "IsRooted" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::DorviVan.DeviceInfo.Types.Authentication), global::DorviVan.DeviceInfo.Types.Authentication.Parser, new[]{ "Answer", "LoginProviderName", "LoginProviderGuid", "IsTpmAvailable", "IsPasswordSet", "IsBiometricsSet", "IsWatchAuthenticationEnabled", "WatchDeviceState", "IsSecureEnclaveAvailable", "IsWebauthnAvailable", "IsPlatformAuthenticatorAvailable" }, null, new[]{ typeof(global::DorviVan.DeviceInfo.Types.Authentication.Types.WatchState) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::DorviVan.DeviceInfo.Types.SecuritySoftware), global::DorviVan.DeviceInfo.Types.SecuritySoftware.Parser, new[]{ "Answer", "Software" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::DorviVan.DeviceInfo.Types.SecuritySoftware.Types.SoftwareInfo), global::DorviVan.DeviceInfo.Types.SecuritySoftware.Types.SoftwareInfo.Parser, new[]{ "Answer", "Category", "Name", "Version", "Enabled", "Status" }, null, new[]{ typeof(global::DorviVan.DeviceInfo.Types.SecuritySoftware.Types.SoftwareInfo.Types.Category), typeof(global::DorviVan.DeviceInfo.Types.SecuritySoftware.Types.SoftwareInfo.Types.Status) }, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::DorviVan.DeviceInfo.Types.SecuritySoftware.Types.SoftwareInfo.Types.CategoryMaybe), global::DorviVan.DeviceInfo.Types.SecuritySoftware.Types.SoftwareInfo.Types.CategoryMaybe.Parser, new[]{ "Answer", "Value" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::DorviVan.DeviceInfo.Types.SecuritySoftware.Types.SoftwareInfo.Types.StatusMaybe), global::DorviVan.DeviceInfo.Types.SecuritySoftware.Types.SoftwareInfo.Types.StatusMaybe.Parser, new[]{ "Answer", "Value" }, null, null, null, null)})}),
            new pbr::GeneratedClrTypeInfo(typeof(global::DorviVan.DeviceInfo.Types.Volumes), global::DorviVan.DeviceInfo.Types.Volumes.Parser, new[]{ "Answer", "Volumes_", "Filevault" }, null, new[]{ typeof(global::DorviVan.DeviceInfo.Types.Volumes.Types.FileVaultStatus) }, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::DorviVan.DeviceInfo.Types.Volumes.Types.VolumeInfo), global::DorviVan.DeviceInfo.Types.Volumes.Types.VolumeInfo.Parser, new[]{ "Answer", "Name", "IsBitlockerEnabled", "IsSystemDrive", "IsEncrypted", "IsRemovable" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::DorviVan.DeviceInfo.Types.Volumes.Types.FileVaultStatusMaybe), global::DorviVan.DeviceInfo.Types.Volumes.Types.FileVaultStatusMaybe.Parser, new[]{ "Answer", "Value" }, null, null, null, null)}),
            new pbr::GeneratedClrTypeInfo(typeof(global::DorviVan.DeviceInfo.Types.AuthorizationSettings), global::DorviVan.DeviceInfo.Types.AuthorizationSettings.Parser, new[]{ "Answer", "IsLocalhostServiceEnabled", "IsAccessibilityServiceEnabled" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::DorviVan.DeviceInfo.Types.TPMInfo), global::DorviVan.DeviceInfo.Types.TPMInfo.Parser, new[]{ "Answer", "Version", "Level", "Revision", "VendorID", "Firmware" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::DorviVan.DeviceInfo.Types.KeyProvenances), global::DorviVan.DeviceInfo.Types.KeyProvenances.Parser, new[]{ "Answer", "Info" }, null, new[]{ typeof(global::DorviVan.DeviceInfo.Types.KeyProvenances.Types.KeyProvenance) }, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::DorviVan.DeviceInfo.Types.KeyProvenances.Types.KeyProvenanceMaybe), global::DorviVan.DeviceInfo.Types.KeyProvenances.Types.KeyProvenanceMaybe.Parser, new[]{ "Answer", "Value" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::DorviVan.DeviceInfo.Types.KeyProvenances.Types.Info), global::DorviVan.DeviceInfo.Types.KeyProvenances.Types.Info.Parser, new[]{ "ProfileHandle", "KeyHandle", "KeyProvenance" }, null, null, null, null)}),
            new pbr::GeneratedClrTypeInfo(typeof(global::DorviVan.DeviceInfo.Types.Locale), global::DorviVan.DeviceInfo.Types.Locale.Parser, new[]{ "Answer", "Current" }, null, null, null, null)})
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
