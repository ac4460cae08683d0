using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Microsoft.FSharp.Core;
using Newtonsoft.Json;
using CoreClient;
namespace CoreClient
{
  public static partial class HostMsg
  {
    public sealed partial class SignRequest : IEquatable<HostMsg.SignRequest>, IStructuralEquatable, IComparable<HostMsg.SignRequest>, IComparable
    {
      public bool Equals(object obj, IEqualityComparer comp)
      {
        HostMsg.SignRequest signRequest = obj as HostMsg.SignRequest;
        
        return signRequest != null && this.Equals(signRequest, comp);
      }
      public bool Equals(HostMsg.SignRequest obj)
      {
        return this != null ? obj != null && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Tuple<string, byte[]>>(this.aeo, obj.aeo) : (obj == null ? 1 : 0) != 0;
      }
      public sealed override bool Equals(object obj)
      {
        HostMsg.SignRequest signRequest = obj as HostMsg.SignRequest;
        
        return signRequest != null && this.Equals(signRequest);
      }
    }
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed partial class EncryptRequest : IEquatable<HostMsg.EncryptRequest>, 
    IStructuralEquatable, 
    IComparable<HostMsg.EncryptRequest>, 
    IComparable, 
    IStructuralComparable
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal Tuple<string, byte[]> encrypt;
      [JsonConverter(typeof (EltaRio.CustomJsonConverter.TupleTypeConverter))]
      [CompilationMapping(SourceConstructFlags.Field, 0)]
      public Tuple<string, byte[]> Encrypt
      {
        [DebuggerNonUserCode] get
        {
          return this.encrypt;
        }
      }
      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof (HostMsg.EncryptRequest))]
      public EncryptRequest(Tuple<string, byte[]> encrypt)
      {
        this.encrypt = encrypt;
      }
      public override string ToString()
      {
        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<HostMsg.EncryptRequest, string>>(new PrintfFormat<FSharpFunc<HostMsg.EncryptRequest, string>, Unit, string, string, HostMsg.EncryptRequest>("%+A")).Invoke(this);
      }
      public int CompareTo(HostMsg.EncryptRequest obj)
      {
        
        if (this == null)
          return !(obj == null) ? -1 : 0;
        if (obj == null)
          return 1;
        Tuple<string, byte[]> tuple1 = this.encrypt;
        Tuple<string, byte[]> tuple2 = obj.encrypt;
        string item1_1 = tuple1.Item1;
        byte[] item2_1 = tuple1.Item2;
        string item1_2 = tuple2.Item1;
        byte[] item2_2 = tuple2.Item2;
        int num = string.CompareOrdinal(item1_1, item1_2);
        return num != 0 ? num : LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<byte[]>(LanguagePrimitives.GenericComparer, item2_1, item2_2);
      }
      public int CompareTo(object obj)
      {
        return this.CompareTo((HostMsg.EncryptRequest) obj);
      }
      public int CompareTo(object obj, IComparer comp)
      {
        HostMsg.EncryptRequest obj1 = (HostMsg.EncryptRequest) obj;
        
        if (this == null)
          return !(obj is HostMsg.EncryptRequest) ? 0 : -1;
        if (!(obj is HostMsg.EncryptRequest))
          return 1;
        Tuple<string, byte[]> tuple1 = this.encrypt;
        Tuple<string, byte[]> tuple2 = obj1.encrypt;
        string item1_1 = tuple1.Item1;
        byte[] item2_1 = tuple1.Item2;
        string item1_2 = tuple2.Item1;
        byte[] item2_2 = tuple2.Item2;
        int num = string.CompareOrdinal(item1_1, item1_2);
        return num != 0 ? num : LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<byte[]>(comp, item2_1, item2_2);
      }
      public int GetHashCode(IEqualityComparer comp)
      {
        
        if (this == null)
          return 0;
        int num1 = 0;
        int num2 = -1640531527;
        Tuple<string, byte[]> tuple = this.encrypt;
        string item1 = tuple.Item1;
        byte[] item2 = tuple.Item2;
        int num3 = item1 != null ? ((object) item1).GetHashCode() : 0;
        int hashCode = LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<byte[]>(comp, item2);
        return num2 + (((num3 << 5) + num3 ^ hashCode) + ((num1 << 6) + (num1 >> 2)));
      }
      public sealed override int GetHashCode()
      {
        return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
      }
      public bool Equals(HostMsg.EncryptRequest obj, IEqualityComparer comp)
      {
        if (this == null)
          return obj == null;
        if (obj == null)
          return false;
        Tuple<string, byte[]> tuple1 = this.encrypt;
        Tuple<string, byte[]> tuple2 = obj.encrypt;
        return string.Equals(tuple1.Item1, tuple2.Item1) && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<byte[]>(comp, tuple1.Item2, tuple2.Item2);
      }
      public bool Equals(object obj, IEqualityComparer comp)
      {
        HostMsg.EncryptRequest encryptRequest = obj as HostMsg.EncryptRequest;
        
        return encryptRequest != null && this.Equals(encryptRequest, comp);
      }
      public bool Equals(HostMsg.EncryptRequest obj)
      {
        return this != null ? obj != null && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Tuple<string, byte[]>>(this.encrypt, obj.encrypt) : (obj == null ? 1 : 0) != 0;
      }
      public sealed override bool Equals(object obj)
      {
        HostMsg.EncryptRequest encryptRequest = obj as HostMsg.EncryptRequest;
        
        return encryptRequest != null && this.Equals(encryptRequest);
      }
    }
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed partial class DecryptRequest : IEquatable<HostMsg.DecryptRequest>, 
    IStructuralEquatable, 
    IComparable<HostMsg.DecryptRequest>, 
    IComparable, 
    IStructuralComparable
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal Tuple<string, byte[]> decrypt;
      [JsonConverter(typeof (EltaRio.CustomJsonConverter.TupleTypeConverter))]
      [CompilationMapping(SourceConstructFlags.Field, 0)]
      public Tuple<string, byte[]> Decrypt
      {
        [DebuggerNonUserCode] get
        {
          return this.decrypt;
        }
      }
      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof (HostMsg.DecryptRequest))]
      public DecryptRequest(Tuple<string, byte[]> decrypt)
      {
        this.decrypt = decrypt;
      }
      public override string ToString()
      {
        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<HostMsg.DecryptRequest, string>>(new PrintfFormat<FSharpFunc<HostMsg.DecryptRequest, string>, Unit, string, string, HostMsg.DecryptRequest>("%+A")).Invoke(this);
      }
      public int CompareTo(HostMsg.DecryptRequest obj)
      {
        
        if (this == null)
          return !(obj == null) ? -1 : 0;
        if (obj == null)
          return 1;
        Tuple<string, byte[]> tuple1 = this.decrypt;
        Tuple<string, byte[]> tuple2 = obj.decrypt;
        string item1_1 = tuple1.Item1;
        byte[] item2_1 = tuple1.Item2;
        string item1_2 = tuple2.Item1;
        byte[] item2_2 = tuple2.Item2;
        int num = string.CompareOrdinal(item1_1, item1_2);
        return num != 0 ? num : LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<byte[]>(LanguagePrimitives.GenericComparer, item2_1, item2_2);
      }
      public int CompareTo(object obj)
      {
        return this.CompareTo((HostMsg.DecryptRequest) obj);
      }
      public int CompareTo(object obj, IComparer comp)
      {
        HostMsg.DecryptRequest obj1 = (HostMsg.DecryptRequest) obj;
        
        if (this == null)
          return !(obj is HostMsg.DecryptRequest) ? 0 : -1;
        if (!(obj is HostMsg.DecryptRequest))
          return 1;
        Tuple<string, byte[]> tuple1 = this.decrypt;
        Tuple<string, byte[]> tuple2 = obj1.decrypt;
        string item1_1 = tuple1.Item1;
        byte[] item2_1 = tuple1.Item2;
        string item1_2 = tuple2.Item1;
        byte[] item2_2 = tuple2.Item2;
        int num = string.CompareOrdinal(item1_1, item1_2);
        return num != 0 ? num : LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<byte[]>(comp, item2_1, item2_2);
      }
      public int GetHashCode(IEqualityComparer comp)
      {
        
        if (this == null)
          return 0;
        int num1 = 0;
        int num2 = -1640531527;
        Tuple<string, byte[]> tuple = this.decrypt;
        string item1 = tuple.Item1;
        byte[] item2 = tuple.Item2;
        int num3 = item1 != null ? ((object) item1).GetHashCode() : 0;
        int hashCode = LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<byte[]>(comp, item2);
        return num2 + (((num3 << 5) + num3 ^ hashCode) + ((num1 << 6) + (num1 >> 2)));
      }
      public sealed override int GetHashCode()
      {
        return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
      }
      public bool Equals(HostMsg.DecryptRequest obj, IEqualityComparer comp)
      {
        if (this == null)
          return obj == null;
        if (obj == null)
          return false;
        Tuple<string, byte[]> tuple1 = this.decrypt;
        Tuple<string, byte[]> tuple2 = obj.decrypt;
        return string.Equals(tuple1.Item1, tuple2.Item1) && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<byte[]>(comp, tuple1.Item2, tuple2.Item2);
      }
      public bool Equals(object obj, IEqualityComparer comp)
      {
        HostMsg.DecryptRequest decryptRequest = obj as HostMsg.DecryptRequest;
        
        return decryptRequest != null && this.Equals(decryptRequest, comp);
      }
      public bool Equals(HostMsg.DecryptRequest obj)
      {
        return this != null ? obj != null && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Tuple<string, byte[]>>(this.decrypt, obj.decrypt) : (obj == null ? 1 : 0) != 0;
      }
      public sealed override bool Equals(object obj)
      {
        HostMsg.DecryptRequest decryptRequest = obj as HostMsg.DecryptRequest;
        
        return decryptRequest != null && this.Equals(decryptRequest);
      }
    }
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed partial class PublicKeyRequest : IEquatable<HostMsg.PublicKeyRequest>, 
    IStructuralEquatable, 
    IComparable<HostMsg.PublicKeyRequest>, 
    IComparable, 
    IStructuralComparable
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal string publicKey;
      [CompilationMapping(SourceConstructFlags.Field, 0)]
      public string PublicKey
      {
        [DebuggerNonUserCode] get
        {
          return this.publicKey;
        }
      }
      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof (HostMsg.PublicKeyRequest))]
      public PublicKeyRequest(string publicKey)
      {
        this.publicKey = publicKey;
      }
      public override string ToString()
      {
        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<HostMsg.PublicKeyRequest, string>>(new PrintfFormat<FSharpFunc<HostMsg.PublicKeyRequest, string>, Unit, string, string, HostMsg.PublicKeyRequest>("%+A")).Invoke(this);
      }
      public int CompareTo(HostMsg.PublicKeyRequest obj)
      {
        
        if (this == null)
          return !(obj == null) ? -1 : 0;
        return obj == null ? 1 : string.CompareOrdinal(this.publicKey, obj.publicKey);
      }
      public int CompareTo(object obj)
      {
        return this.CompareTo((HostMsg.PublicKeyRequest) obj);
      }
      public int CompareTo(object obj, IComparer comp)
      {
        HostMsg.PublicKeyRequest publicKeyRequest = (HostMsg.PublicKeyRequest) obj;
        
        return this != null ? ((HostMsg.PublicKeyRequest) obj != null ? string.CompareOrdinal(this.publicKey, publicKeyRequest.publicKey) : 1) : ((HostMsg.PublicKeyRequest) obj != null ? -1 : 0);
      }
      public int GetHashCode(IEqualityComparer comp)
      {
        
        if (this == null)
          return 0;
        int num1 = 0;
        int num2 = -1640531527;
        string str = this.publicKey;
        int num3 = str != null ? ((object) str).GetHashCode() : 0;
        return num2 + (num3 + (num1 << 6) + (num1 >> 2));
      }
      public sealed override int GetHashCode()
      {
        return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
      }
      public bool Equals(HostMsg.PublicKeyRequest obj, IEqualityComparer comp)
      {
        return this != null ? obj != null && string.Equals(this.publicKey, obj.publicKey) : obj == null;
      }
      public bool Equals(object obj, IEqualityComparer comp)
      {
        HostMsg.PublicKeyRequest publicKeyRequest = obj as HostMsg.PublicKeyRequest;
        
        return publicKeyRequest != null && this.Equals(publicKeyRequest, comp);
      }
      public bool Equals(HostMsg.PublicKeyRequest obj)
      {
        return this != null ? obj != null && string.Equals(this.publicKey, obj.publicKey) : (obj == null ? 1 : 0) != 0;
      }
      public sealed override bool Equals(object obj)
      {
        HostMsg.PublicKeyRequest publicKeyRequest = obj as HostMsg.PublicKeyRequest;
        
        return publicKeyRequest != null && this.Equals(publicKeyRequest);
      }
    }
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed partial class NewKeyRequest : IEquatable<HostMsg.NewKeyRequest>, 
    IStructuralEquatable, 
    IComparable<HostMsg.NewKeyRequest>, 
    IComparable, 
    IStructuralComparable
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal string newKey;
      [CompilationMapping(SourceConstructFlags.Field, 0)]
      public string NewKey
      {
        [DebuggerNonUserCode] get
        {
          return this.newKey;
        }
      }
      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof (HostMsg.NewKeyRequest))]
      public NewKeyRequest(string newKey)
      {
        this.newKey = newKey;
      }
      public override string ToString()
      {
        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<HostMsg.NewKeyRequest, string>>(new PrintfFormat<FSharpFunc<HostMsg.NewKeyRequest, string>, Unit, string, string, HostMsg.NewKeyRequest>("%+A")).Invoke(this);
      }
      public int CompareTo(HostMsg.NewKeyRequest obj)
      {
        
        if (this == null)
          return !(obj == null) ? -1 : 0;
        return obj == null ? 1 : string.CompareOrdinal(this.newKey, obj.newKey);
      }
      public int CompareTo(object obj)
      {
        return this.CompareTo((HostMsg.NewKeyRequest) obj);
      }
      public int CompareTo(object obj, IComparer comp)
      {
        HostMsg.NewKeyRequest newKeyRequest = (HostMsg.NewKeyRequest) obj;
        
        return this != null ? ((HostMsg.NewKeyRequest) obj != null ? string.CompareOrdinal(this.newKey, newKeyRequest.newKey) : 1) : ((HostMsg.NewKeyRequest) obj != null ? -1 : 0);
      }
      public int GetHashCode(IEqualityComparer comp)
      {
        
        if (this == null)
          return 0;
        int num1 = 0;
        int num2 = -1640531527;
        string str = this.newKey;
        int num3 = str != null ? ((object) str).GetHashCode() : 0;
        return num2 + (num3 + (num1 << 6) + (num1 >> 2));
      }
      public sealed override int GetHashCode()
      {
        return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
      }
      public bool Equals(HostMsg.NewKeyRequest obj, IEqualityComparer comp)
      {
        return this != null ? obj != null && string.Equals(this.newKey, obj.newKey) : obj == null;
      }
      public bool Equals(object obj, IEqualityComparer comp)
      {
        HostMsg.NewKeyRequest newKeyRequest = obj as HostMsg.NewKeyRequest;
        
        return newKeyRequest != null && this.Equals(newKeyRequest, comp);
      }
      public bool Equals(HostMsg.NewKeyRequest obj)
      {
        return this != null ? obj != null && string.Equals(this.newKey, obj.newKey) : (obj == null ? 1 : 0) != 0;
      }
      public sealed override bool Equals(object obj)
      {
        HostMsg.NewKeyRequest newKeyRequest = obj as HostMsg.NewKeyRequest;
        
        return newKeyRequest != null && this.Equals(newKeyRequest);
      }
    }
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed partial class HostError : IEquatable<HostMsg.HostError>, IStructuralEquatable, IComparable<HostMsg.HostError>, IComparable, IStructuralComparable
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal string host;
      [CompilationMapping(SourceConstructFlags.Field, 0)]
      public string Host
      {
        [DebuggerNonUserCode] get
        {
          return this.host;
        }
      }
      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof (HostMsg.HostError))]
      public HostError(string host)
      {
        this.host = host;
      }
      public override string ToString()
      {
        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<HostMsg.HostError, string>>(new PrintfFormat<FSharpFunc<HostMsg.HostError, string>, Unit, string, string, HostMsg.HostError>("%+A")).Invoke(this);
      }
      public int CompareTo(HostMsg.HostError obj)
      {
        
        if (this == null)
          return !(obj == null) ? -1 : 0;
        return obj == null ? 1 : string.CompareOrdinal(this.host, obj.host);
      }
      public int CompareTo(object obj)
      {
        return this.CompareTo((HostMsg.HostError) obj);
      }
      public int CompareTo(object obj, IComparer comp)
      {
        HostMsg.HostError hostError = (HostMsg.HostError) obj;
        
        return this != null ? ((HostMsg.HostError) obj != null ? string.CompareOrdinal(this.host, hostError.host) : 1) : ((HostMsg.HostError) obj != null ? -1 : 0);
      }
      public int GetHashCode(IEqualityComparer comp)
      {
        
        if (this == null)
          return 0;
        int num1 = 0;
        int num2 = -1640531527;
        string str = this.host;
        int num3 = str != null ? ((object) str).GetHashCode() : 0;
        return num2 + (num3 + (num1 << 6) + (num1 >> 2));
      }
      public sealed override int GetHashCode()
      {
        return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
      }
      public bool Equals(HostMsg.HostError obj, IEqualityComparer comp)
      {
        return this != null ? obj != null && string.Equals(this.host, obj.host) : obj == null;
      }
      public bool Equals(object obj, IEqualityComparer comp)
      {
        HostMsg.HostError hostError = obj as HostMsg.HostError;
        
        return hostError != null && this.Equals(hostError, comp);
      }
      public bool Equals(HostMsg.HostError obj)
      {
        return this != null ? obj != null && string.Equals(this.host, obj.host) : (obj == null ? 1 : 0) != 0;
      }
      public sealed override bool Equals(object obj)
      {
        HostMsg.HostError hostError = obj as HostMsg.HostError;
        
        return hostError != null && this.Equals(hostError);
      }
    }
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed partial class ServiceError : IEquatable<HostMsg.ServiceError>, IStructuralEquatable, IComparable<HostMsg.ServiceError>, IComparable, IStructuralComparable
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal string service;
      [CompilationMapping(SourceConstructFlags.Field, 0)]
      public string Service
      {
        [DebuggerNonUserCode] get
        {
          return this.service;
        }
      }
    }
  }
}
