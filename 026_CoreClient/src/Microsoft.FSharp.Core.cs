/*
 * Gives Newtonsoft.Json a way to read JSON into F# union and option values, defines two
 * single-value wrapper types, and declares the delegate signatures the client exposes for
 * callbacks. OkResponse and ErrResponse each hold one payload and route equality, ordering and
 * hashing through the F# generic comparison helpers on that payload. UnionTypeConverter.ReadJson
 * loads an object into a JObject and flattens it into a token array with Seq.unfold, driven by
 * TokenUnfolder. It then picks a case name and payload token by position, resolves the case
 * through discoverCase, and builds the result with FSharpValue.MakeUnion. A bare JSON string
 * becomes a case with no fields.
 */
using System;
using Microsoft.FSharp.Core;


namespace CoreClient
{
  [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
  public static partial class CustomJsonConverter
  { 
    /// <summary>
    /// Wraps a single payload of type T. Two instances are equal, ordered and hashed only by that
    /// payload, so OkResponse(1) equals another OkResponse(1) even though they are distinct
    /// objects.
    /// </summary>
    [global::System.Serializable]
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase)]
    public sealed class OkResponse<T> : global::System.IEquatable<OkResponse<T>>, 
                                 global::System.Collections.IStructuralEquatable, 
                                 global::System.IComparable<OkResponse<T>>, 
                                 global::System.IComparable, 
                                 global::System.Collections.IStructuralComparable
    {
      /// <summary>
      /// Hidden from the debugger; the read-only Ok property is the public view of the same value.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal readonly T okValue;
      [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
      public T Ok {
        get {
          return this.okValue;
        }
      }
      public OkResponse(T ok) {
        this.okValue = ok;
      }
      /// <summary>
      /// Formats with the F# "%+A" pattern, so the output shows the structure of the payload rather
      /// than the type name alone.
      /// </summary>
      public override string ToString() {
        return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<OkResponse<T>, string>>(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<OkResponse<T>, string>, global::Microsoft.FSharp.Core.Unit, string, string, OkResponse<T>>("%+A")).Invoke(this);
      }
      /// <summary>
      /// A non-null argument is ordered by comparing the payloads with the F# generic comparer. A
      /// null argument sorts before this instance, so the result is 1.
      /// </summary>
      public int CompareTo(OkResponse<T> obj) {
        if(this == null){
          return obj == null? 0 : -1;
        }else
        if(obj != null){
          global::System.Collections.IComparer gencomp = LanguagePrimitives.GenericComparer;
          T x = this.okValue;
          T y = obj.okValue;
          return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<T>(gencomp, x, y);
        }else{
          return 1;
        }
      }
      /// <summary>
      /// A plain cast, so an argument of any other type throws InvalidCastException instead of
      /// returning an ordering. A null argument reaches the typed overload and yields 1.
      /// </summary>
      public int CompareTo(object obj) {
        return this.CompareTo((CustomJsonConverter.OkResponse<T>)obj);
      }
      /// <summary>
      /// Same ordering as the typed CompareTo, but the payloads are compared with the caller's
      /// comparer instead of the generic one. This lets structural comparison of an enclosing value
      /// pass its comparer down.
      /// </summary>
      public int CompareTo(object obj, global::System.Collections.IComparer comp) {
        OkResponse<T> y = (OkResponse<T>)obj;
        if(this == null){
          return (OkResponse<T>)obj == null? 0 : -1;
        }else
        if((OkResponse<T>)obj != null){
          T x = this.okValue;
          T y_ = y.okValue;
          return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<T>(comp, x, y_);
        }else{
          return 1;
        }
      }
      /// <summary>
      /// Starts from a zero partial hash, so both shift terms are 0 and the result is the constant
      /// plus the payload hash. For example, a payload hash of 10 gives -1640531517. The addition
      /// wraps on overflow because C# arithmetic is unchecked by default.
      /// </summary>
      public int GetHashCode(global::System.Collections.IEqualityComparer comp) {
        if(this == null){
          return 0;
        }else{
          int hashPartial_x_1 = 0;
          int hash_arg1_ = -1640531527;
          T x = this.okValue;
          hashPartial_x_1 = hash_arg1_ + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<T>(comp, x) + ((hashPartial_x_1 <<6) + (hashPartial_x_1 >>2)));
          return hashPartial_x_1;
        }
      }
      /// <summary>
      /// Uses the F# generic equality comparer so that values equal under Equals also produce the
      /// same hash.
      /// </summary>
      public sealed override int GetHashCode() {
        return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
      }
      /// <summary>
      /// Returns false for null or any object that is not an OkResponse&lt;T&gt;. Otherwise the
      /// payloads are compared with the supplied comparer.
      /// </summary>
      public bool Equals(object obj, global::System.Collections.IEqualityComparer comp) {
        if(this == null){
          return !(obj != null);
        } else {
          CustomJsonConverter.OkResponse<T> y = obj as CustomJsonConverter.OkResponse<T>;
          if(y == null){
            return false;
          }else{
            T x = this.okValue;
            T y_ = y.okValue;
            return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<T>(comp, x, y_);
          }
        }
      }
      /// <summary>
      /// Payloads are compared with F# equivalence-relation equality, under which a floating-point
      /// NaN payload equals itself, so the result stays consistent with the hash.
      /// </summary>
      public bool Equals(OkResponse<T> obj) {
        if(this == null){
          return !(obj != null);
        } else 
        if(obj == null){
          return false;
        }else{
          T x = this.okValue;
          T y = obj.okValue;
          return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<T>(x, y);
        }
      }
      /// <summary>
      /// Filters by type with "as", so a foreign type or null gives false rather than an exception,
      /// then defers to the typed Equals.
      /// </summary>
      public sealed override bool Equals(object obj) {
        CustomJsonConverter.OkResponse<T> y = obj as CustomJsonConverter.OkResponse<T>;
        if(y == null){
          return false;
        }else{
          return this.Equals(y);
        }
      }
    }
    /// <summary>
    /// Mirrors OkResponse but carries an error payload exposed as Err. Equality, ordering and
    /// hashing follow the same rules, so ErrResponse(x) and OkResponse(x) are never equal to each
    /// other.
    /// </summary>
    [global::System.Serializable]
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase)]
    public sealed class ErrResponse<T> : global::System.IEquatable<ErrResponse<T>>, 
                                 global::System.Collections.IStructuralEquatable, 
                                 global::System.IComparable<ErrResponse<T>>, 
                                 global::System.IComparable, 
                                 global::System.Collections.IStructuralComparable
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal readonly T errValue;
      [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
      public T Err {
        get {
          return this.errValue;
        }
      }
      public ErrResponse(T err) {
        this.errValue = err;
      }
      public override string ToString() {
        return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<ErrResponse<T>, string>>(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<ErrResponse<T>, string>, global::Microsoft.FSharp.Core.Unit, string, string, ErrResponse<T>>("%+A")).Invoke(this);
      }
      public int CompareTo(ErrResponse<T> obj) {
        if(this == null){
          return obj == null? 0 : -1;
        }else
        if(obj != null){
          global::System.Collections.IComparer gencomp = LanguagePrimitives.GenericComparer;
          T x = this.errValue;
          T y = obj.errValue;
          return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<T>(gencomp, x, y);
        }else{
          return 1;
        }
      }
      public int CompareTo(object obj) {
        return this.CompareTo((CustomJsonConverter.ErrResponse<T>)obj);
      }
      /// <summary>
      /// Unlike Equals(object), this casts directly, so passing a non-ErrResponse object throws
      /// InvalidCastException.
      /// </summary>
      public int CompareTo(object obj, global::System.Collections.IComparer comp) {
        ErrResponse<T> y = (ErrResponse<T>)obj;
        if(this == null){
          return (ErrResponse<T>)obj == null? 0 : -1;
        }else{
          if((ErrResponse<T>)obj != null){
            T x = this.errValue;
            T y_ = y.errValue;
            return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<T>(comp, x, y_);
          }
          return 1;
        }
      }
      /// <summary>
      /// Same hashing as OkResponse: the constant plus the payload hash under the supplied
      /// comparer, wrapping on overflow.
      /// </summary>
      public int GetHashCode(global::System.Collections.IEqualityComparer comp) {
        if(this == null){
          return 0;
        }else{
          int hashPartial_x_1 = 0;
          int hash_arg1_ = -1640531527;
          T x = this.errValue;
          hashPartial_x_1 = hash_arg1_ + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<T>(comp, x) + ((hashPartial_x_1 <<6) + (hashPartial_x_1 >>2)));
          return hashPartial_x_1;
        }
      }
      public sealed override int GetHashCode() {
        return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
      }
      public bool Equals(object obj, global::System.Collections.IEqualityComparer comp) {
        if(this == null){
          return !(obj != null);
        }else{
          CustomJsonConverter.ErrResponse<T> y = obj as CustomJsonConverter.ErrResponse<T>;
          if(y == null){
            return false;
          }else{
            T x = this.errValue;
            T y_ = y.errValue;
            return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<T>(comp, x, y_);
          }
        }
      }
      public bool Equals(ErrResponse<T> obj) {
        if(this == null){
          return !(obj != null);
        }else 
        if(obj == null){
            return false;
        }else{
            T x = this.errValue;
            T y = obj.errValue;
            return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<T>(x, y);
        }
      }
      public sealed override bool Equals(object obj) {
        ErrResponse<T> y = obj as CustomJsonConverter.ErrResponse<T>;
        if(y == null){
          return false;
        }else{
          return this.Equals(y);
        }
      }
    }
    [global::System.Serializable]
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
    public partial class UnionTypeConverter : global::Newtonsoft.Json.JsonConverter{
      /// <summary>
      /// Accepts only constructed FSharpOption types. For example, FSharpOption&lt;int&gt; matches,
      /// while List&lt;int&gt; (a different generic definition) and string (not generic) are
      /// rejected.
      /// </summary>
      public override bool CanConvert(global::System.Type _arg4) {
        if(_arg4.IsGenericType){
          global::System.Type gendef_a = _arg4.GetGenericTypeDefinition();
          // Taking the generic definition of FSharpOption<object> yields FSharpOption<>, so the
          // type argument used here has no effect on the match.
          global::System.Type arg20_ = typeof(global::Microsoft.FSharp.Core.FSharpOption<object>);
          global::System.Type gendef_b;
          if(arg20_.IsGenericType){
            gendef_b = arg20_.GetGenericTypeDefinition();
          }else{
            gendef_b = arg20_;
          }
          return LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<global::System.Type>(gendef_a, gendef_b);
        }else{
          return false;
        }
      }
      /// <summary>
      /// Accepts a JSON object or a string token. The object form is flattened into (token type,
      /// value) pairs so that the case name can be read by position before any payload is
      /// converted.
      /// </summary>
      public override object ReadJson(global::Newtonsoft.Json.JsonReader reader, 
                                      global::System.Type unionType, 
                                      object _arg1, 
                                      global::Newtonsoft.Json.JsonSerializer _arg2) {
        CustomJsonConverter.UnionTypeConverter thrc = this;
        global::Newtonsoft.Json.JsonToken mtch = reader.TokenType;
        string matchValue;
        global::Microsoft.FSharp.Reflection.UnionCaseInfo case_;
        switch(mtch){
          case global::Newtonsoft.Json.JsonToken.StartObject: {
            // Consumes the whole object from the reader, so the reader ends after this value and
            // later converters see the next token.
            global::Newtonsoft.Json.Linq.JObject jObject = global::Newtonsoft.Json.Linq.JObject.Load(reader);
            // Seq.unfold reuses one JsonReader as its state, so ToArray is needed to read
            // everything once into an indexable array. For {"Ok":"Foo"}, the array is StartObject,
            // PropertyName "Ok", String "Foo", EndObject.
            global::System.Tuple<global::Newtonsoft.Json.JsonToken, object>[] json_token_array = global::Microsoft.FSharp.Collections.SeqModule.ToArray<global::System.Tuple<global::Newtonsoft.Json.JsonToken, object>>(global::Microsoft.FSharp.Collections.SeqModule.Unfold<global::Newtonsoft.Json.JsonReader, global::System.Tuple<global::Newtonsoft.Json.JsonToken, object>>(CustomJsonConverter.TokenUnfolder.Instance, jObject.CreateReader()));
            global::System.Tuple<global::Newtonsoft.Json.Linq.JToken, string> ub;
            global::Newtonsoft.Json.JsonToken tmp_3;
            global::Newtonsoft.Json.JsonToken tmp_4;
            // Index 1 is the first property name. "Ok" and "Err" are treated as wrappers whose
            // inner content names the case.
            if(json_token_array[1].Item2.ToString().Equals("Ok")){
              tmp_3 = json_token_array[2].Item1;
              if(tmp_3.Equals(global::Newtonsoft.Json.JsonToken.StartObject)){
                // Nested shape such as {"Ok":{"UrlResponse":{"X":...}}} gives tokens StartObject,
                // "Ok", StartObject, "UrlResponse", StartObject, "X". The case name is "X" at
                // index 5, and the payload is the UrlResponse object.
                if(json_token_array[3].Item2.ToString().Equals("UrlResponse")){
                  global::Newtonsoft.Json.Linq.JToken jObject_1 = jObject.SelectToken("Ok");
                  global::Newtonsoft.Json.Linq.JToken jObject_2 = jObject_1.SelectToken("UrlResponse");
                  ub = new global::System.Tuple<global::Newtonsoft.Json.Linq.JToken, string>(jObject_2, json_token_array[5].Item2.ToString());
                }else{
                  // For {"Ok":{"Bar":5}}, the case name is "Bar" at index 3 and the payload token
                  // is the whole Ok object.
                  ub = new global::System.Tuple<global::Newtonsoft.Json.Linq.JToken, string>(jObject.SelectToken("Ok"), json_token_array[3].Item2.ToString());
                }
              }else{
                // A scalar under Ok, as in {"Ok":"Foo"}, supplies the case name "Foo" from index
                // 2, with the JValue "Foo" as the payload token.
                ub = new global::System.Tuple<global::Newtonsoft.Json.Linq.JToken, string>(jObject.SelectToken("Ok"), json_token_array[2].Item2.ToString());
              }
            }else
            if(json_token_array[1].Item2.ToString().Equals("Err")){
              // An Err object takes its case name from its first inner property at index 3, while
              // a scalar Err value is itself the case name.
              tmp_4 = json_token_array[2].Item1;
              if(tmp_4.Equals(global::Newtonsoft.Json.JsonToken.StartObject)){
                global::Newtonsoft.Json.Linq.JToken jObject_3 = jObject.SelectToken("Err");
                ub = new global::System.Tuple<global::Newtonsoft.Json.Linq.JToken, string>(jObject_3, json_token_array[3].Item2.ToString());
              }else{
                global::Newtonsoft.Json.Linq.JToken jObject_4 = jObject.SelectToken("Err");
                ub = new global::System.Tuple<global::Newtonsoft.Json.Linq.JToken, string>(jObject_4, json_token_array[2].Item2.ToString());
              }
            }else{
              // No wrapper, so the first property name is the case name and the payload token
              // comes from selecting an empty path on the object.
              global::Newtonsoft.Json.Linq.JToken jObject_5 = jObject.SelectToken("");
              ub = new global::System.Tuple<global::Newtonsoft.Json.Linq.JToken, string>(jObject_5, json_token_array[1].Item2.ToString());
            }
            matchValue = ub.Item2;
            // Resolves the case name against the target union type through discoverCase. The
            // returned UnionCaseInfo decides how many arguments MakeUnion needs.
            case_ = thrc.discoverCase(unionType, matchValue);
            global::System.Reflection.PropertyInfo[] fields = case_.GetFields();
            // A case without fields is built from an empty argument array, so any payload token is
            // ignored.
            if(fields.Length == 0){
              object[] Item = new object[0];
              return global::Microsoft.FSharp.Reflection.FSharpValue.MakeUnion(case_, Item, null);
            }else{
              // Seq.exactlyOne throws ArgumentException when the case has more than one field, so
              // only single-field cases can carry a payload. The payload token is converted to
              // that field's declared type.
              object[] Item = new object[]{ub.Item1.ToObject(global::Microsoft.FSharp.Collections.SeqModule.ExactlyOne<global::System.Reflection.PropertyInfo>(fields).PropertyType)};
              return global::Microsoft.FSharp.Reflection.FSharpValue.MakeUnion(case_, Item, null);
            }
          }
          // A plain string such as "Foo" is taken as the name of a case with no fields.
          case global::Newtonsoft.Json.JsonToken.String: {
            matchValue = reader.Value.ToString();
            case_ = thrc.discoverCase(unionType, matchValue);
            return global::Microsoft.FSharp.Reflection.FSharpValue.MakeUnion(case_, new object[0], null);
          }
          // Arrays, numbers, null and other token types are rejected with NotSupportedException.
          default:
            throw new global::System.NotSupportedException();
        }
      }
    }
    /// <summary>
    /// The step function for Seq.unfold: each call advances the shared reader and emits the current
    /// token type and value, with the same reader as the next state.
    /// </summary>
    [global::System.Serializable]
    internal sealed class TokenUnfolder : global::Microsoft.FSharp.Core.FSharpFunc<global::Newtonsoft.Json.JsonReader, global::Microsoft.FSharp.Core.FSharpOption<global::System.Tuple<global::System.Tuple<global::Newtonsoft.Json.JsonToken, object>, global::Newtonsoft.Json.JsonReader>>> {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal TokenUnfolder() {
      }
      public override global::Microsoft.FSharp.Core.FSharpOption<global::System.Tuple<global::System.Tuple<global::Newtonsoft.Json.JsonToken, object>, global::Newtonsoft.Json.JsonReader>> Invoke(global::Newtonsoft.Json.JsonReader reader) {
        // Values are read right after Read(), so each pair describes the token just reached.
        // Property names arrive as values of PropertyName tokens.
        if(reader.Read()){
          return global::Microsoft.FSharp.Core.FSharpOption<global::System.Tuple<global::System.Tuple<global::Newtonsoft.Json.JsonToken, object>, global::Newtonsoft.Json.JsonReader>>.Some(new global::System.Tuple<global::System.Tuple<global::Newtonsoft.Json.JsonToken, object>, global::Newtonsoft.Json.JsonReader>(new global::System.Tuple<global::Newtonsoft.Json.JsonToken, object>(reader.TokenType, reader.Value), reader));
        }else{
          // A null FSharpOption is None, which ends the unfolded sequence once the reader is
          // exhausted.
          return null;
        }
      }
      /// <summary>
      /// Holds no state, so one shared instance serves every ReadJson call.
      /// </summary>
      internal static readonly TokenUnfolder Instance = new TokenUnfolder();
    }
    [global::System.Serializable]
    internal sealed partial class CaseNameMatcher : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Reflection.UnionCaseInfo, bool> {
      /// <summary>
      /// Public and mutable, set once by the constructor to the case name this matcher was created
      /// with.
      /// </summary>
      public string caseIdentifier;
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal CaseNameMatcher(string caseIdentifier) {
        this.caseIdentifier = caseIdentifier;
      }
    }
    [global::System.Serializable]
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
    public partial class TupleTypeConverter : global::Newtonsoft.Json.JsonConverter{
      /// <summary>
      /// Uses the same test as UnionTypeConverter: it accepts FSharpOption&lt;T&gt; for any T and
      /// nothing else.
      /// </summary>
      public override bool CanConvert(global::System.Type _arg3) {
        if(_arg3.IsGenericType){
          global::System.Type gendef_a = _arg3.GetGenericTypeDefinition();
          global::System.Type arg20_ = typeof(global::Microsoft.FSharp.Core.FSharpOption<object>);
          global::System.Type gendef_b;
          if(arg20_.IsGenericType){
            gendef_b = arg20_.GetGenericTypeDefinition();
          }else{
            gendef_b = arg20_;
          }
          return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<global::System.Type>(gendef_a, gendef_b);
        }else{
          return false;
        }
      }
    }
    /// <summary>
    /// Converts a (JToken, Type) pair by calling ToObject with that type. Because it holds no
    /// state, it is exposed as a single shared Instance.
    /// </summary>
    [global::System.Serializable]
    internal sealed class TokenToObject : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Newtonsoft.Json.Linq.JToken, global::System.Type>, object> {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal TokenToObject() {
      }
      public override object Invoke(global::System.Tuple<global::Newtonsoft.Json.Linq.JToken, global::System.Type> x) {
        return x.Item1.ToObject(x.Item2);
      }
      internal static readonly TokenToObject Instance = new TokenToObject();
    }
  }
  /// <summary>
  /// The delegates below carry the signatures of callbacks the client receives, such as returning a
  /// window handle or reporting an exception.
  /// </summary>
  [global::System.Serializable]
  [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
  public delegate global::System.IntPtr MainWindowHandleDelegate();
  [global::System.Serializable]
  [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
  public delegate bool AuthenticationPromptDelegate(string p0, global::Basic.PromptDetails[] p1);
 [global::System.Serializable]
  [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
  public delegate void LogExceptionDelegate(global::System.Exception p0);
 [global::System.Serializable]
  [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
  public delegate void HandleURLDelegate(global::Basic.WebServerRequest p0,
                                         global::Basic.TrustedSource p1);
 [global::System.Serializable]
  [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
  public delegate string DLEnrollDelegate(string p0, string p1, string p2, string p3, string p4);
 [global::System.Serializable]
  [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
  public delegate global::System.Tuple<string, byte[]> ImportProfilesDelegate(string p0);
 [global::System.Serializable]
  [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
  public delegate void HandleRetirement(global::DalriLio.RetirementResponse.RetirementResponse p0);
 /// <summary>
 /// Returns either a RetirementResponse or an error string through the F# Result type, rather than
 /// throwing.
 /// </summary>
 [global::System.Serializable]
  [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
  public delegate FSharpResult<global::DalriLio.RetirementResponse.RetirementResponse, string> CheckRetirement();
}
