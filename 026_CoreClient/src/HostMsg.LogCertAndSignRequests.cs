using System;
using System.Collections;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Microsoft.FSharp.Core;
using static EltaRio.CustomJsonConverter;
using Newtonsoft.Json;

namespace CoreClient
{
  public static partial class HostMsg
  {
    public sealed partial class DeleteKeyRequest : IEquatable<DeleteKeyRequest>, IComparable<DeleteKeyRequest>, IComparable, IStructuralEquatable, IStructuralComparable
    {
      /// <summary>Provides a string representation of the object</summary>
      public override string ToString()
      {
        // F# %+A structured formatting prints the record with its field names; the text is for
        // reading, not for parsing back.
        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<HostMsg.DeleteKeyRequest, string>>(new PrintfFormat<FSharpFunc<HostMsg.DeleteKeyRequest, string>, Unit, string, string, HostMsg.DeleteKeyRequest>("%+A")).Invoke(this);
      }

      /// <summary>Proves a CompareTo method that calls CompareTo on all fields of the object</summary>
      public int CompareTo(HostMsg.DeleteKeyRequest obj)
      {
        if (this != null)
        {
          if (obj != null)
          {
            IComparer genericComparer = LanguagePrimitives.GenericComparer;
            // Ordinal comparison orders by UTF-16 code units, regardless of culture, so a result
            // of 0 means the strings are equal, matching Equals. A null field sorts before any
            // non-null one.
            return string.CompareOrdinal(this.aej, obj.aej);
          }
          // Any record sorts after null, and two nulls compare as 0.
          return 1;
        }
        else if (obj != null)
          return -1;
        return 0;
      }

      /// <summary>Proves a CompareTo method that calls CompareTo on all fields of the object</summary>
      public int CompareTo(object obj)
      {
        // A non-null argument of another type makes this cast throw InvalidCastException; a null
        // argument yields 1.
        return this.CompareTo((HostMsg.DeleteKeyRequest) obj);
      }

      /// <summary>Proves a CompareTo method that calls CompareTo on all fields of the object</summary>
      public int CompareTo(object obj, IComparer comp)
      {
        // comp is not used for the string field: the order is always ordinal.
        var obj2 = (HostMsg.DeleteKeyRequest) obj;
        if (this != null)
        {
          if ((HostMsg.DeleteKeyRequest) obj != null)
            return string.CompareOrdinal(this.aej, obj2.aej);
          return 1;
        }
        else if ((HostMsg.DeleteKeyRequest) obj != null)
          return -1;
        return 0;
      }

      /// <summary>Proves a GetHashCode method that calls GetHashCode on all fields of the object</summary>
      public int GetHashCode(IEqualityComparer comp)
      {
        if (this != null)
        {
          int num1 = 0;
          int num2 = -1640531527;
          string aej = this.aej;
          // string.GetHashCode is randomized per process on .NET 8, so this hash holds only within
          // one run and must not be stored or sent to the host.
          int num3 = aej != null ? aej.GetHashCode() : 0;
          // num1 is still 0 here, so both shift terms are 0 and the result is -1640531527 plus the
          // field hash, wrapping on overflow. Example: a field hash of 5 gives -1640531522, and a
          // null field gives -1640531527.
          num1 = num2 + (num3 + ((num1 << 6) + (num1 >> 2)));
          return num1;
        }
        return 0;
      }

      /// <summary>Proves a GetHashCode method that calls GetHashCode on all fields of the object</summary>
      public sealed override int GetHashCode()
      {
        // Routes through the structural overload, so both hashing paths give the same value for
        // equal records.
        return ((IStructuralEquatable) this).GetHashCode(LanguagePrimitives.GenericEqualityComparer);
      }

      /// <summary>Proves a Equals method that calls Equals on all fields of the object</summary>
      public bool Equals(HostMsg.DeleteKeyRequest obj, IEqualityComparer comp)
      {
        if (this != null)
        {
          if (obj != null)
            return string.Equals(this.aej, obj.aej);
          return false;
        }
        return !(obj != null);
      }

      /// <summary>Proves a Equals method that calls Equals on all fields of the object</summary>
      public bool Equals(object obj, IEqualityComparer comp)
      {
        // A null or differently typed argument is simply not equal; no exception is thrown.
        HostMsg.DeleteKeyRequest other = obj as HostMsg.DeleteKeyRequest;
        if (other != null)
          return this.Equals(other, comp);
        return false;
      }

      /// <summary>Proves a Equals method that calls Equals on all fields of the object</summary>
      public bool Equals(HostMsg.DeleteKeyRequest obj)
      {
        if (this != null)
        {
          if (obj != null)
            return string.Equals(this.aej, obj.aej);
          return false;
        }
        return !(obj != null);
      }

      /// <summary>Proves a Equals method that calls Equals on all fields of the object</summary>
      public sealed override bool Equals(object obj)
      {
        // Reference equality returns early; otherwise the typed overload checks the field.
        if (this == obj)
          return true;
        else
          return (obj as HostMsg.DeleteKeyRequest) != null && Equals(obj as HostMsg.DeleteKeyRequest);
      }
    }

    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed partial class LogRequest : IEquatable<HostMsg.LogRequest>, IComparable<HostMsg.LogRequest>, IComparable, IStructuralEquatable, IStructuralComparable
    {
      /// <summary>
      /// The backing field is hidden in debugger views so only the Log property shows.
      /// </summary>
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      internal string aek;

      /// <summary>
      /// Marks this property as field 0 of the F# record, which F# reflection and %A printing use
      /// to find the record's fields.
      /// </summary>
      [CompilationMapping(SourceConstructFlags.Field, 0)]
      public string Log
      {
        [DebuggerNonUserCode]
        get
        {
          return this.aek;
        }
      }

      /// <summary>
      /// Keeps this type's fields and properties when the app is trimmed, since serialization and
      /// printing reach them by reflection.
      /// </summary>
      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof (HostMsg.LogRequest))]
      public LogRequest(string log)
      {
        this.aek = log;
      }

      /// <summary>Provides a string representation of the object</summary>
      public override string ToString()
      {
        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<HostMsg.LogRequest, string>>(new PrintfFormat<FSharpFunc<HostMsg.LogRequest, string>, Unit, string, string, HostMsg.LogRequest>("%+A")).Invoke(this);
      }

      /// <summary>Proves a CompareTo method that calls CompareTo on all fields of the object</summary>
      public int CompareTo(HostMsg.LogRequest obj)
      {
        if (this != null)
        {
          if (obj != null)
          {
            IComparer genericComparer = LanguagePrimitives.GenericComparer;
            // Same ordinal rule as DeleteKeyRequest: null sorts first and 0 means equal strings.
            return string.CompareOrdinal(this.aek, obj.aek);
          }
          return 1;
        }
        else if (obj != null)
          return -1;
        return 0;
      }

      /// <summary>Proves a CompareTo method that calls CompareTo on all fields of the object</summary>
      public int CompareTo(object obj)
      {
        // A record of another type throws InvalidCastException here; null yields 1.
        return this.CompareTo((HostMsg.LogRequest) obj);
      }

      /// <summary>Proves a CompareTo method that calls CompareTo on all fields of the object</summary>
      public int CompareTo(object obj, IComparer comp)
      {
        var obj2 = (HostMsg.LogRequest) obj;
        if (this != null)
        {
          if ((HostMsg.LogRequest) obj != null)
            return string.CompareOrdinal(this.aek, obj2.aek);
          return 1;
        }
        else if ((HostMsg.LogRequest) obj != null)
          return -1;
        return 0;
      }

      /// <summary>Proves a GetHashCode method that calls GetHashCode on all fields of the object</summary>
      public int GetHashCode(IEqualityComparer comp)
      {
        if (this != null)
        {
          int num1 = 0;
          int num2 = -1640531527;
          string aek = this.aek;
          int num3 = aek != null ? aek.GetHashCode() : 0;
          // Same formula as DeleteKeyRequest: -1640531527 plus the field hash, which differs
          // between processes.
          num1 = num2 + (num3 + ((num1 << 6) + (num1 >> 2)));
          return num1;
        }
        return 0;
      }

      /// <summary>Proves a GetHashCode method that calls GetHashCode on all fields of the object</summary>
      public sealed override int GetHashCode()
      {
        return ((IStructuralEquatable) this).GetHashCode(LanguagePrimitives.GenericEqualityComparer);
      }

      /// <summary>Proves a Equals method that calls Equals on all fields of the object</summary>
      public bool Equals(HostMsg.LogRequest obj, IEqualityComparer comp)
      {
        if (this != null)
        {
          if (obj != null)
            return string.Equals(this.aek, obj.aek);
          return false;
        }
        return !(obj != null);
      }

      /// <summary>Proves a Equals method that calls Equals on all fields of the object</summary>
      public bool Equals(object obj, IEqualityComparer comp)
      {
        // A null or foreign argument is unequal, without throwing.
        HostMsg.LogRequest other = obj as HostMsg.LogRequest;
        if (other != null)
          return this.Equals(other, comp);
        return false;
      }

      /// <summary>Proves a Equals method that calls Equals on all fields of the object</summary>
      public bool Equals(HostMsg.LogRequest obj)
      {
        if (this != null)
        {
          if (obj != null)
            return string.Equals(this.aek, obj.aek);
          return false;
        }
        return !(obj != null);
      }

      /// <summary>Proves a Equals method that calls Equals on all fields of the object</summary>
      public sealed override bool Equals(object obj)
      {
        if (this == obj)
          return true;
        else
          return (obj as HostMsg.LogRequest) != null && Equals(obj as HostMsg.LogRequest);
      }
    }

    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed partial class DuplicateCredentialBehaviorRequest : IEquatable<HostMsg.DuplicateCredentialBehaviorRequest>, IComparable<HostMsg.DuplicateCredentialBehaviorRequest>, IComparable, IStructuralEquatable, IStructuralComparable
    {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      internal string ael;

      [CompilationMapping(SourceConstructFlags.Field, 0)]
      public string DuplicateCredentialBehavior
      {
        [DebuggerNonUserCode]
        get
        {
          return this.ael;
        }
      }

      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof (HostMsg.DuplicateCredentialBehaviorRequest))]
      public DuplicateCredentialBehaviorRequest(string duplicateCredentialBehavior)
      {
        this.ael = duplicateCredentialBehavior;
      }

      /// <summary>Provides a string representation of the object</summary>
      public override string ToString()
      {
        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<HostMsg.DuplicateCredentialBehaviorRequest, string>>(new PrintfFormat<FSharpFunc<HostMsg.DuplicateCredentialBehaviorRequest, string>, Unit, string, string, HostMsg.DuplicateCredentialBehaviorRequest>("%+A")).Invoke(this);
      }

      /// <summary>Proves a CompareTo method that calls CompareTo on all fields of the object</summary>
      public int CompareTo(HostMsg.DuplicateCredentialBehaviorRequest obj)
      {
        if (this != null)
        {
          if (obj != null)
          {
            IComparer genericComparer = LanguagePrimitives.GenericComparer;
            // Ordinal and culture-independent; null sorts before any non-null value.
            return string.CompareOrdinal(this.ael, obj.ael);
          }
          return 1;
        }
        else if (obj != null)
          return -1;
        return 0;
      }

      /// <summary>Proves a CompareTo method that calls CompareTo on all fields of the object</summary>
      public int CompareTo(object obj)
      {
        // A record of another type throws InvalidCastException here; null yields 1.
        return this.CompareTo((HostMsg.DuplicateCredentialBehaviorRequest) obj);
      }

      /// <summary>Proves a CompareTo method that calls CompareTo on all fields of the object</summary>
      public int CompareTo(object obj, IComparer comp)
      {
        var obj2 = (HostMsg.DuplicateCredentialBehaviorRequest) obj;
        if (this != null)
        {
          if ((HostMsg.DuplicateCredentialBehaviorRequest) obj != null)
            return string.CompareOrdinal(this.ael, obj2.ael);
          return 1;
        }
        else if ((HostMsg.DuplicateCredentialBehaviorRequest) obj != null)
          return -1;
        return 0;
      }

      /// <summary>Proves a GetHashCode method that calls GetHashCode on all fields of the object</summary>
      public int GetHashCode(IEqualityComparer comp)
      {
        if (this != null)
        {
          int num1 = 0;
          int num2 = -1640531527;
          string ael = this.ael;
          int num3 = ael != null ? ael.GetHashCode() : 0;
          // -1640531527 plus the field hash; the result is not stable across processes.
          num1 = num2 + (num3 + ((num1 << 6) + (num1 >> 2)));
          return num1;
        }
        return 0;
      }

      /// <summary>Proves a GetHashCode method that calls GetHashCode on all fields of the object</summary>
      public sealed override int GetHashCode()
      {
        return ((IStructuralEquatable) this).GetHashCode(LanguagePrimitives.GenericEqualityComparer);
      }

      /// <summary>Proves a Equals method that calls Equals on all fields of the object</summary>
      public bool Equals(HostMsg.DuplicateCredentialBehaviorRequest obj, IEqualityComparer comp)
      {
        if (this != null)
        {
          if (obj != null)
            return string.Equals(this.ael, obj.ael);
          return false;
        }
        return !(obj != null);
      }

      /// <summary>Proves a Equals method that calls Equals on all fields of the object</summary>
      public bool Equals(object obj, IEqualityComparer comp)
      {
        HostMsg.DuplicateCredentialBehaviorRequest other = obj as HostMsg.DuplicateCredentialBehaviorRequest;
        if (other != null)
          return this.Equals(other, comp);
        return false;
      }

      /// <summary>Proves a Equals method that calls Equals on all fields of the object</summary>
      public bool Equals(HostMsg.DuplicateCredentialBehaviorRequest obj)
      {
        if (this != null)
        {
          if (obj != null)
            return string.Equals(this.ael, obj.ael);
          return false;
        }
        return !(obj != null);
      }

      /// <summary>Proves a Equals method that calls Equals on all fields of the object</summary>
      public sealed override bool Equals(object obj)
      {
        if (this == obj)
          return true;
        else
          return (obj as HostMsg.DuplicateCredentialBehaviorRequest) != null && Equals(obj as HostMsg.DuplicateCredentialBehaviorRequest);
      }
    }

    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class GetCertRequest : IEquatable<HostMsg.GetCertRequest>, IComparable<HostMsg.GetCertRequest>, IComparable, IStructuralEquatable, IStructuralComparable
    {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      internal string aem;

      [CompilationMapping(SourceConstructFlags.Field, 0)]
      public string GetCert
      {
        [DebuggerNonUserCode]
        get
        {
          return this.aem;
        }
      }

      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof (HostMsg.GetCertRequest))]
      public GetCertRequest(string getCert)
      {
        this.aem = getCert;
      }

      /// <summary>Provides a string representation of the object</summary>
      public override string ToString()
      {
        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<HostMsg.GetCertRequest, string>>(new PrintfFormat<FSharpFunc<HostMsg.GetCertRequest, string>, Unit, string, string, HostMsg.GetCertRequest>("%+A")).Invoke(this);
      }

      /// <summary>Proves a CompareTo method that calls CompareTo on all fields of the object</summary>
      public int CompareTo(HostMsg.GetCertRequest obj)
      {
        if (this != null)
        {
          if (obj != null)
          {
            IComparer genericComparer = LanguagePrimitives.GenericComparer;
            // Ordinal and culture-independent; null sorts before any non-null value.
            return string.CompareOrdinal(this.aem, obj.aem);
          }
          return 1;
        }
        else if (obj != null)
          return -1;
        return 0;
      }

      /// <summary>Proves a CompareTo method that calls CompareTo on all fields of the object</summary>
      public int CompareTo(object obj)
      {
        // A record of another type throws InvalidCastException here; null yields 1.
        return this.CompareTo((HostMsg.GetCertRequest) obj);
      }

      /// <summary>Proves a CompareTo method that calls CompareTo on all fields of the object</summary>
      public int CompareTo(object obj, IComparer comp)
      {
        var obj2 = (HostMsg.GetCertRequest) obj;
        if (this != null)
        {
          if ((HostMsg.GetCertRequest) obj != null)
            return string.CompareOrdinal(this.aem, obj2.aem);
          return 1;
        }
        else if ((HostMsg.GetCertRequest) obj != null)
          return -1;
        return 0;
      }

      /// <summary>Proves a GetHashCode method that calls GetHashCode on all fields of the object</summary>
      public int GetHashCode(IEqualityComparer comp)
      {
        if (this != null)
        {
          int num1 = 0;
          int num2 = -1640531527;
          string aem = this.aem;
          int num3 = aem != null ? aem.GetHashCode() : 0;
          // -1640531527 plus the field hash; the result is not stable across processes.
          num1 = num2 + (num3 + ((num1 << 6) + (num1 >> 2)));
          return num1;
        }
        return 0;
      }

      /// <summary>Proves a GetHashCode method that calls GetHashCode on all fields of the object</summary>
      public sealed override int GetHashCode()
      {
        return ((IStructuralEquatable) this).GetHashCode(LanguagePrimitives.GenericEqualityComparer);
      }

      /// <summary>Proves a Equals method that calls Equals on all fields of the object</summary>
      public bool Equals(HostMsg.GetCertRequest obj, IEqualityComparer comp)
      {
        if (this != null)
        {
          if (obj != null)
            return string.Equals(this.aem, obj.aem);
          return false;
        }
        return !(obj != null);
      }

      /// <summary>Proves a Equals method that calls Equals on all fields of the object</summary>
      public bool Equals(object obj, IEqualityComparer comp)
      {
        HostMsg.GetCertRequest other = obj as HostMsg.GetCertRequest;
        if (other != null)
          return this.Equals(other, comp);
        return false;
      }

      /// <summary>Proves a Equals method that calls Equals on all fields of the object</summary>
      public bool Equals(HostMsg.GetCertRequest obj)
      {
        if (this != null)
        {
          if (obj != null)
            return string.Equals(this.aem, obj.aem);
          return false;
        }
        return !(obj != null);
      }

      /// <summary>Proves a Equals method that calls Equals on all fields of the object</summary>
      public sealed override bool Equals(object obj)
      {
        if (this == obj)
          return true;
        else
          return (obj as HostMsg.GetCertRequest) != null && Equals(obj as HostMsg.GetCertRequest);
      }
    }

    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class PutCertRequest : IEquatable<HostMsg.PutCertRequest>, IComparable<HostMsg.PutCertRequest>, IComparable, IStructuralEquatable, IStructuralComparable
    {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      internal byte[] aen;

      [CompilationMapping(SourceConstructFlags.Field, 0)]
      public byte[] PutCert
      {
        [DebuggerNonUserCode]
        get
        {
          return this.aen;
        }
      }

      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof (HostMsg.PutCertRequest))]
      public PutCertRequest(byte[] putCert)
      {
        // The array is stored as given, not copied; changing its contents afterwards changes this
        // record's equality, ordering and hash.
        this.aen = putCert;
      }

      /// <summary>Provides a string representation of the object</summary>
      public override string ToString()
      {
        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<HostMsg.PutCertRequest, string>>(new PrintfFormat<FSharpFunc<HostMsg.PutCertRequest, string>, Unit, string, string, HostMsg.PutCertRequest>("%+A")).Invoke(this);
      }

      /// <summary>Proves a CompareTo method that calls CompareTo on all fields of the object</summary>
      public int CompareTo(HostMsg.PutCertRequest obj)
      {
        if (this != null)
        {
          if (obj != null)
            return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(LanguagePrimitives.GenericComparer, this.aen, obj.aen);
          return 1;
        }
        else if (obj != null)
          return -1;
        return 0;
      }

      /// <summary>Proves a CompareTo method that calls CompareTo on all fields of the object</summary>
      public int CompareTo(object obj)
      {
        // A record of another type throws InvalidCastException here; null yields 1.
        return this.CompareTo((HostMsg.PutCertRequest) obj);
      }

      /// <summary>Proves a CompareTo method that calls CompareTo on all fields of the object</summary>
      public int CompareTo(object obj, IComparer comp)
      {
        var obj2 = (HostMsg.PutCertRequest) obj;
        if (this != null)
        {
          if ((HostMsg.PutCertRequest) obj != null)
            return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, this.aen, obj2.aen);
          return 1;
        }
        else if ((HostMsg.PutCertRequest) obj != null)
          return -1;
        return 0;
      }

      /// <summary>Proves a GetHashCode method that calls GetHashCode on all fields of the object</summary>
      public int GetHashCode(IEqualityComparer comp)
      {
        if (this != null)
        {
          int num1 = 0;
          int num2 = -1640531527;
          // The array hash goes through comp, so two arrays with equal contents hash alike when
          // equality is structural.
          int num3 = LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, this.aen);
          num1 = num2 + (num3 + ((num1 << 6) + (num1 >> 2)));
          return num1;
        }
        return 0;
      }

      /// <summary>Proves a GetHashCode method that calls GetHashCode on all fields of the object</summary>
      public sealed override int GetHashCode()
      {
        return ((IStructuralEquatable) this).GetHashCode(LanguagePrimitives.GenericEqualityComparer);
      }

      /// <summary>Proves a Equals method that calls Equals on all fields of the object</summary>
      public bool Equals(HostMsg.PutCertRequest obj, IEqualityComparer comp)
      {
        if (this != null)
        {
          if (obj != null)
            return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, this.aen, obj.aen);
          return false;
        }
        return !(obj != null);
      }

      /// <summary>Proves a Equals method that calls Equals on all fields of the object</summary>
      public bool Equals(object obj, IEqualityComparer comp)
      {
        HostMsg.PutCertRequest other = obj as HostMsg.PutCertRequest;
        if (other != null)
          return this.Equals(other, comp);
        return false;
      }

      /// <summary>Proves a Equals method that calls Equals on all fields of the object</summary>
      public bool Equals(HostMsg.PutCertRequest obj)
      {
        if (this != null)
        {
          if (obj != null)
            return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(this.aen, obj.aen);
          return false;
        }
        return !(obj != null);
      }

      /// <summary>Proves a Equals method that calls Equals on all fields of the object</summary>
      public sealed override bool Equals(object obj)
      {
        if (this == obj)
          return true;
        else
          return (obj as HostMsg.PutCertRequest) != null && Equals(obj as HostMsg.PutCertRequest);
      }
    }

    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed partial class SignRequest : IEquatable<HostMsg.SignRequest>, IComparable<HostMsg.SignRequest>, IComparable, IStructuralEquatable, IStructuralComparable
    {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      internal Tuple<string, byte[]> aeo;

      /// <summary>
      /// The tuple is serialized through TupleTypeConverter rather than Newtonsoft.Json's default
      /// handling of Tuple.
      /// </summary>
      [JsonConverter(typeof (TupleTypeConverter))]
      [CompilationMapping(SourceConstructFlags.Field, 0)]
      public Tuple<string, byte[]> Sign
      {
        [DebuggerNonUserCode]
        get
        {
          return this.aeo;
        }
      }

      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof (HostMsg.SignRequest))]
      public SignRequest(Tuple<string, byte[]> sign)
      {
        // The tuple and its array are kept by reference; changing the array's contents later
        // changes equality, ordering and hash.
        this.aeo = sign;
      }

      /// <summary>Provides a string representation of the object</summary>
      public override string ToString()
      {
        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<HostMsg.SignRequest, string>>(new PrintfFormat<FSharpFunc<HostMsg.SignRequest, string>, Unit, string, string, HostMsg.SignRequest>("%+A")).Invoke(this);
      }

      /// <summary>Proves a CompareTo method that calls CompareTo on all fields of the object</summary>
      public int CompareTo(HostMsg.SignRequest obj)
      {
        if (this != null)
        {
          if (obj != null)
          {
            IComparer genericComparer = LanguagePrimitives.GenericComparer;
            // Both tuples are read without a null check, so the Sign tuple must be non-null on
            // both records or this throws NullReferenceException.
            string str1 = this.aeo.Item1;
            byte[] bytes1 = this.aeo.Item2;
            Tuple<string, byte[]> tuple = obj.aeo;
            string str2 = tuple.Item1;
            byte[] bytes2 = tuple.Item2;
            int num;
            // The key name decides the order by ordinal comparison; the byte arrays break the tie
            // only when the names are equal.
            return (num = string.CompareOrdinal(str1, str2)) != 0 ? num : LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(genericComparer, bytes1, bytes2);
          }
          return 1;
        }
        else if (obj != null)
          return -1;
        return 0;
      }

      /// <summary>Proves a CompareTo method that calls CompareTo on all fields of the object</summary>
      public int CompareTo(object obj)
      {
        // A record of another type throws InvalidCastException here; null yields 1.
        return this.CompareTo((HostMsg.SignRequest) obj);
      }

      /// <summary>Proves a CompareTo method that calls CompareTo on all fields of the object</summary>
      public int CompareTo(object obj, IComparer comp)
      {
        var obj2 = (HostMsg.SignRequest) obj;
        if (this != null)
        {
          if ((HostMsg.SignRequest) obj != null)
          {
            string str1 = this.aeo.Item1;
            byte[] bytes1 = this.aeo.Item2;
            Tuple<string, byte[]> tuple = obj2.aeo;
            string str2 = tuple.Item1;
            byte[] bytes2 = tuple.Item2;
            int num;
            // Same order as the typed overload, but the byte arrays are compared through the
            // supplied comp.
            return (num = string.CompareOrdinal(str1, str2)) != 0 ? num : LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, bytes1, bytes2);
          }
          return 1;
        }
        else if ((HostMsg.SignRequest) obj != null)
          return -1;
        return 0;
      }

      /// <summary>Proves a GetHashCode method that calls GetHashCode on all fields of the object</summary>
      public int GetHashCode(IEqualityComparer comp)
      {
        if (this != null)
        {
          int num1 = 0;
          int num2 = -1640531527;
          // A null name adds 0 instead of throwing, but a null Sign tuple still throws on this
          // read.
          string str = this.aeo.Item1;
          int num3;
          if (str == null)
            num3 = 0;
          else
            num3 = ((object) str).GetHashCode();
          // The array hash goes through comp, so it follows the same structural rule as the
          // comp-based equality below.
          int HashCode = LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, this.aeo.Item2);
          // The two item hashes combine as ((num3 << 5) + num3) ^ HashCode, i.e. num3 * 33 XOR the
          // array hash, because + binds tighter than ^. Example: num3 = 2 and HashCode = 1 give 66
          // ^ 1 = 67, and the next line adds -1640531527 for -1640531460.
          int num4 = (num3 << 5) + num3 ^ HashCode;
          num1 = num2 + (num4 + ((num1 << 6) + (num1 >> 2)));
          return num1;
        }
        return 0;
      }

      /// <summary>Proves a GetHashCode method that calls GetHashCode on all fields of the object</summary>
      public sealed override int GetHashCode()
      {
        // Routes through the structural overload so equal records give the same hash on both
        // paths.
        return ((IStructuralEquatable) this).GetHashCode(LanguagePrimitives.GenericEqualityComparer);
      }

      /// <summary>Proves a Equals method that calls Equals on all fields of the object</summary>
      public bool Equals(HostMsg.SignRequest obj, IEqualityComparer comp)
      {
        if (this != null)
        {
          if (obj != null)
          {
            Tuple<string, byte[]> tuple = this.aeo;
            string str1 = tuple.Item1;
            byte[] bytes1 = tuple.Item2;
            Tuple<string, byte[]> sign = obj.aeo;
            string str2 = sign.Item1;
            byte[] bytes2 = sign.Item2;
            // Names are matched ordinally first; the arrays are compared through comp only when
            // the names agree.
            if (string.Equals(str1, str2))
              return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, bytes1, bytes2);
            return false;
          }
          return false;
        }
        return !(obj != null);
      }
    }
  }
}
