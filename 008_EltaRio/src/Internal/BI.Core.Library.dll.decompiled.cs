/*
 * Converts identifiers between a leading-capital form and snake_case, wraps single payloads in
 * Ok/Err records, and reads F# union values from JSON with Newtonsoft.Json. The union converters
 * flatten a JSON object into a token array by unfolding over a JsonReader. They pick a case name
 * and payload from fixed token positions around Ok, Err and UrlResponse wrappers, then build the
 * value through F# reflection. The snake-case converter passes the name through camelCase before
 * lookup, so the two string helpers act as inverses for names such as HelloWorld. OptionEx and
 * StringEx turn blank strings and path joins into F# options, where null stands for None.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Reflection;
using System.Text;
using static EltaRio.Basic;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace EltaRio.Internal
{
	/// <summary>
	/// Holds a shared CoreConfig that the static constructor creates once, before the class is
	/// first used.
	/// </summary>
	internal static class CoreDefaults
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static readonly CoreConfig Config;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static int State;

		static CoreDefaults()
		{
			Config = new CoreConfig("", "", "", "", "", "", "");
		}
	}
}
namespace EltaRio
{
	[CompilationMapping(SourceConstructFlags.Module)]
	public static partial class CustomJsonConverter
	{
		/// <summary>
		/// Walks str from index i up to n. It lowercases each character and puts an underscore
		/// before each uppercase one except at index 0, so HelloWorld gives h, ello, _w, orld,
		/// which is hello_world. Consecutive capitals each get their own underscore, so ABC becomes
		/// a_b_c. Digits and other non-letters are copied unchanged.
		/// </summary>
		internal static string snakeCaseFrom(string str, int n, StringBuilder builder, int i)
		{
			for (; i != n; i++)
			{
				// The first character is lowercased without an underscore, so a leading capital
				// never produces a leading _.
				if (i == 0)
				{
					builder.Append(char.ToLower(str[i]));
				}
				else if (char.IsUpper(str[i]))
				{
					builder.Append('_');
					builder.Append(char.ToLower(str[i]));
				}
				else
				{
					builder.Append(str[i]);
				}
			}
			return builder.ToString();
		}

		public static string snakeCase(string str)
		{
			// Null or empty input is returned as is, which keeps the helper from reading str[0] on
			// a zero-length string.
			if (string.IsNullOrEmpty(str))
			{
				return str;
			}
			return snakeCaseFrom(str, str.Length, new StringBuilder(), 0);
		}

		/// <summary>
		/// Builds a name with a leading capital. The first character is uppercased, and each
		/// underscore that has a character after it is dropped while that next character is
		/// uppercased, so hello_world becomes HelloWorld. Other characters, including later
		/// capitals, are copied as they are.
		/// </summary>
		internal static string camelCaseFrom(string str, int n, StringBuilder builder, int i)
		{
			while (i != n)
			{
				int step;
				if (i == 0)
				{
					builder.Append(char.ToUpper(str[i]));
					step = 1;
				}
				else if (str[i] == '_' && i + 1 < n)
				{
					builder.Append(char.ToUpper(str[i + 1]));
					// Step 2 skips both the underscore and the character already appended.
					step = 2;
				}
				else
				{
					builder.Append(str[i]);
					step = 1;
				}
				i += step;
			}
			return builder.ToString();
		}

		/// <summary>
		/// Reverses snakeCase for names it produced: snakeCase turns HelloWorld into hello_world,
		/// and camelCase turns hello_world back into HelloWorld.
		/// </summary>
		public static string camelCase(string str)
		{
			if (string.IsNullOrEmpty(str))
			{
				return str;
			}
			return camelCaseFrom(str, str.Length, new StringBuilder(), 0);
		}

		/// <summary>
		/// Immutable record with one payload exposed as Ok. Equality, ordering and hashing all
		/// defer to F# generic structural operations on that payload, so two instances are equal
		/// when their payloads are.
		/// </summary>
		[Serializable]
		[CompilationMapping(SourceConstructFlags.RecordType)]
		public sealed class OkResponse<T> : IEquatable<OkResponse<T>>, IStructuralEquatable, IComparable<OkResponse<T>>, IComparable, IStructuralComparable
		{
			/// <summary>
			/// Backing field for Ok, assigned only by the constructor.
			/// </summary>
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			internal T dx;

			[CompilationMapping(SourceConstructFlags.Field, 0)]
			public T Ok
			{
				[DebuggerNonUserCode]
				get
				{
					return dx;
				}
			}

			[DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(OkResponse<>))]
			public OkResponse(T ok)
			{
				dx = ok;
			}

			public override string ToString()
			{
				// Formats with F# %+A structured printing, which shows the record field by name.
				return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<OkResponse<T>, string>, Unit, string, string, OkResponse<T>>("%+A")).Invoke(this);
			}

			/// <summary>
			/// Orders a null operand before any instance, then compares the two payloads with F#
			/// generic comparison.
			/// </summary>
			public int CompareTo(OkResponse<T> obj)
			{
				if (this == null)
				{
					if (obj == null)
					{
						return 0;
					}
					return -1;
				}
				if (obj == null)
				{
					return 1;
				}
				IComparer genericComparer = LanguagePrimitives.GenericComparer;
				T obj2 = dx;
				T y = obj.dx;
				return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<T>(genericComparer, obj2, y);
			}

			public int CompareTo(object obj)
			{
				// Casts directly, so an argument of another type throws InvalidCastException
				// instead of returning an ordering.
				return CompareTo((OkResponse<T>)obj);
			}

			public int CompareTo(object obj, IComparer comp)
			{
				OkResponse<T> obj2 = (OkResponse<T>)obj;
				if (this == null)
				{
					if (obj2 == null)
					{
						return 0;
					}
					return -1;
				}
				if (obj2 == null)
				{
					return 1;
				}
				T obj3 = dx;
				T y = obj2.dx;
				return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<T>(comp, obj3, y);
			}

			/// <summary>
			/// num starts at 0, so the shifted terms add nothing and the result is the fixed
			/// constant plus the payload's hash under comp.
			/// </summary>
			public int GetHashCode(IEqualityComparer comp)
			{
				if (this != null)
				{
					int num = 0;
					int num2 = -1640531527;
					T obj = dx;
					num = num2 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<T>(comp, obj) + ((num << 6) + (num >> 2)));
					return num;
				}
				return 0;
			}

			public sealed override int GetHashCode()
			{
				// Hashes with the F# generic equality comparer, so values that are equal under
				// Equals hash alike.
				return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
			}

			public bool Equals(OkResponse<T> obj, IEqualityComparer comp)
			{
				if (this != null)
				{
					if (obj != null)
					{
						T obj2 = dx;
						T y = obj.dx;
						return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<T>(comp, obj2, y);
					}
					return false;
				}
				return obj == null;
			}

			/// <summary>
			/// The as cast turns an object of another type into null, which compares unequal to a
			/// non-null instance.
			/// </summary>
			public bool Equals(object obj, IEqualityComparer comp)
			{
				return Equals(obj as OkResponse<T>, comp);
			}

			/// <summary>
			/// Uses F# equivalence-relation equality on the payload, under which a NaN payload
			/// equals itself, unlike the comparer-based overload.
			/// </summary>
			public bool Equals(OkResponse<T> obj)
			{
				if (this != null)
				{
					if (obj != null)
					{
						T obj2 = dx;
						T y = obj.dx;
						return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<T>(obj2, y);
					}
					return false;
				}
				return obj == null;
			}

			public sealed override bool Equals(object obj)
			{
				return Equals(obj as OkResponse<T>);
			}
		}

		/// <summary>
		/// Same record shape and rules as OkResponse, with the payload exposed as Err.
		/// </summary>
		[Serializable]
		[CompilationMapping(SourceConstructFlags.RecordType)]
		public sealed class ErrResponse<T> : IEquatable<ErrResponse<T>>, IStructuralEquatable, IComparable<ErrResponse<T>>, IComparable, IStructuralComparable
		{
			/// <summary>
			/// Backing field for Err, assigned only by the constructor.
			/// </summary>
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			internal T dy;

			[CompilationMapping(SourceConstructFlags.Field, 0)]
			public T Err
			{
				[DebuggerNonUserCode]
				get
				{
					return dy;
				}
			}

			[DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ErrResponse<>))]
			public ErrResponse(T err)
			{
				dy = err;
			}

			public override string ToString()
			{
				return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<ErrResponse<T>, string>, Unit, string, string, ErrResponse<T>>("%+A")).Invoke(this);
			}

			public int CompareTo(ErrResponse<T> obj)
			{
				if (this == null)
				{
					if (obj == null)
					{
						return 0;
					}
					return -1;
				}
				if (obj == null)
				{
					return 1;
				}
				IComparer genericComparer = LanguagePrimitives.GenericComparer;
				T obj2 = dy;
				T y = obj.dy;
				return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<T>(genericComparer, obj2, y);
			}

			public int CompareTo(object obj)
			{
				return CompareTo((ErrResponse<T>)obj);
			}

			public int CompareTo(object obj, IComparer comp)
			{
				ErrResponse<T> obj2 = (ErrResponse<T>)obj;
				if (this == null)
				{
					if (obj2 == null)
					{
						return 0;
					}
					return -1;
				}
				if (obj2 == null)
				{
					return 1;
				}
				T obj3 = dy;
				T y = obj2.dy;
				return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<T>(comp, obj3, y);
			}

			public int GetHashCode(IEqualityComparer comp)
			{
				if (this != null)
				{
					int num = 0;
					int num2 = -1640531527;
					T obj = dy;
					num = num2 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<T>(comp, obj) + ((num << 6) + (num >> 2)));
					return num;
				}
				return 0;
			}

			public sealed override int GetHashCode()
			{
				return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
			}

			public bool Equals(ErrResponse<T> obj, IEqualityComparer comp)
			{
				if (this != null)
				{
					if (obj != null)
					{
						T obj2 = dy;
						T y = obj.dy;
						return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<T>(comp, obj2, y);
					}
					return false;
				}
				return obj == null;
			}

			public bool Equals(object obj, IEqualityComparer comp)
			{
				return Equals(obj as ErrResponse<T>, comp);
			}

			public bool Equals(ErrResponse<T> obj)
			{
				if (this != null)
				{
					if (obj != null)
					{
						T obj2 = dy;
						T y = obj.dy;
						return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<T>(obj2, y);
					}
					return false;
				}
				return obj == null;
			}

			public sealed override bool Equals(object obj)
			{
				return Equals(obj as ErrResponse<T>);
			}
		}

		[Serializable]
		[CompilationMapping(SourceConstructFlags.ObjectType)]
		public partial class UnionTypeConverter : JsonConverter
		{
			/// <summary>
			/// Accepts only generic types whose generic definition is FSharpOption&lt;&gt;. The
			/// typeof(FSharpOption&lt;object&gt;) value is reduced to its definition before the
			/// comparison.
			/// </summary>
			public override bool CanConvert(Type t)
			{
				if (t.IsGenericType)
				{
					Type genericTypeDefinition = t.GetGenericTypeDefinition();
					Type type = typeof(FSharpOption<object>);
					Type obj = (type.IsGenericType ? type.GetGenericTypeDefinition() : type);
					return LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<Type>(genericTypeDefinition, obj);
				}
				return false;
			}

			/// <summary>
			/// Reads a union value from either of two JSON shapes: a bare string naming a
			/// field-less case, or an object whose first property names the case, optionally
			/// wrapped in Ok, Err or Ok.UrlResponse.
			/// </summary>
			public override object ReadJson(JsonReader reader, Type unionType, object _arg1, JsonSerializer _arg2)
			{
				JsonToken tokenType = reader.TokenType;
				switch (tokenType)
				{
				case JsonToken.StartObject:
				{
					JObject jObject = JObject.Load(reader);
					// Re-reads the loaded object as a flat token array. Index 0 is StartObject and
					// index 1 is the first property name, and the branches below treat later
					// indices as fixed positions. For {"Ok":{"UrlResponse":{"Foo":1}}} the tokens
					// run StartObject, Ok, StartObject, UrlResponse, StartObject, Foo, so the case
					// name sits at index 5.
					Tuple<JsonToken, object>[] tokens = SeqModule.ToArray<Tuple<JsonToken, object>>(SeqModule.Unfold<JsonReader, Tuple<JsonToken, object>>(NextTokenReader.Instance, jObject.CreateReader()));
					JToken payload = null;
					string caseIdentifier = null;
					if (tokens[1].Item2.ToString().Equals("Ok"))
					{
						// When Ok wraps an object, the case name is that object's first property,
						// unless the property is UrlResponse, which adds one more level.
						if (tokens[2].Item1 == JsonToken.StartObject)
						{
							if (tokens[3].Item2.ToString().Equals("UrlResponse"))
							{
								payload = jObject.SelectToken("Ok").SelectToken("UrlResponse");
								caseIdentifier = tokens[5].Item2.ToString();
							}
							else
							{
								payload = jObject.SelectToken("Ok");
								caseIdentifier = tokens[3].Item2.ToString();
							}
						}
						else
						{
							// When Ok holds a scalar, as in {"Ok":"Bar"}, the value Bar names the
							// case and the same token is the payload.
							payload = jObject.SelectToken("Ok");
							caseIdentifier = tokens[2].Item2.ToString();
						}
					}
					else if (tokens[1].Item2.ToString().Equals("Err"))
					{
						// Err follows the same rules as Ok, without the UrlResponse level.
						if (tokens[2].Item1 == JsonToken.StartObject)
						{
							payload = jObject.SelectToken("Err");
							caseIdentifier = tokens[3].Item2.ToString();
						}
						else
						{
							payload = jObject.SelectToken("Err");
							caseIdentifier = tokens[2].Item2.ToString();
						}
					}
					else
					{
						// Without a wrapper, the first property name is the case name, so
						// {"Qux":...} selects case Qux.
						payload = jObject.SelectToken("");
						caseIdentifier = tokens[1].Item2.ToString();
					}
					// discoverCase maps the identifier to a case of unionType. The fields of that
					// case decide whether the payload is used at all.
					UnionCaseInfo unionCase = discoverCase(unionType, caseIdentifier);
					PropertyInfo[] fields = unionCase.GetFields();
					// A case with no fields is built without reading the payload.
					if (fields.Length == 0)
					{
						return FSharpValue.MakeUnion(unionCase, Array.Empty<object>(), null);
					}
					// Only single-field cases are built from a payload, converted to that field's
					// declared type. ExactlyOne throws if the case declares more than one field.
					object[] values = new object[1]
					{
						payload.ToObject(SeqModule.ExactlyOne<PropertyInfo>(fields).PropertyType)
					};
					return FSharpValue.MakeUnion(unionCase, values, null);
				}
				case JsonToken.String:
				{
					// A bare string names a field-less case. If the lookup or construction throws,
					// the raw name goes to handleMissingCase instead.
					try
					{
						string caseIdentifier = reader.Value.ToString();
						UnionCaseInfo unionCase = discoverCase(unionType, caseIdentifier);
						return FSharpValue.MakeUnion(unionCase, Array.Empty<object>(), null);
					}
					catch (Exception)
					{
						string caseIdentifier = reader.Value.ToString();
						return handleMissingCase(unionType, caseIdentifier);
					}
				}
				}
				// Any other starting token, such as Null or StartArray, is rejected.
				throw new NotSupportedException("Unsupported JSON token for union conversion.");
			}
		}

		/// <summary>
		/// Unfold step over a JsonReader. Each call advances the reader and yields its token type
		/// and value, with the same reader as the next state, so enumerating the sequence consumes
		/// the reader. A null return is F# None and ends the sequence once Read reports no more
		/// tokens.
		/// </summary>
		[Serializable]
		internal sealed class NextTokenReader : FSharpFunc<JsonReader, FSharpOption<Tuple<Tuple<JsonToken, object>, JsonReader>>>
		{
			/// <summary>
			/// Holds no state, so one shared instance serves every unfold.
			/// </summary>
			internal static readonly NextTokenReader Instance = new NextTokenReader();

			[DebuggerNonUserCode]
			internal NextTokenReader()
			{
			}

			public override FSharpOption<Tuple<Tuple<JsonToken, object>, JsonReader>> Invoke(JsonReader reader)
			{
				if (reader.Read())
				{
					return FSharpOption<Tuple<Tuple<JsonToken, object>, JsonReader>>.Some(new Tuple<Tuple<JsonToken, object>, JsonReader>(new Tuple<JsonToken, object>(reader.TokenType, reader.Value), reader));
				}
				return null;
			}
		}

		[Serializable]
		internal sealed partial class CaseNameMatcher : FSharpFunc<UnionCaseInfo, bool>
		{
			/// <summary>
			/// Identifier captured at construction, for this predicate over union cases.
			/// </summary>
			public string caseIdentifier;

			[DebuggerNonUserCode]
			internal CaseNameMatcher(string caseIdentifier)
			{
				this.caseIdentifier = caseIdentifier;
			}
		}

		[Serializable]
		[CompilationMapping(SourceConstructFlags.ObjectType)]
		public partial class TupleTypeConverter : JsonConverter
		{
			/// <summary>
			/// Same FSharpOption&lt;&gt; generic-definition test as UnionTypeConverter.CanConvert.
			/// </summary>
			public override bool CanConvert(Type t)
			{
				if (t.IsGenericType)
				{
					Type genericTypeDefinition = t.GetGenericTypeDefinition();
					Type type = typeof(FSharpOption<object>);
					Type obj = (type.IsGenericType ? type.GetGenericTypeDefinition() : type);
					return LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<Type>(genericTypeDefinition, obj);
				}
				return false;
			}
		}

		[Serializable]
		[CompilationMapping(SourceConstructFlags.ObjectType)]
		public partial class UnionSnakeCaseTypeConverter : JsonConverter
		{
			/// <summary>
			/// Same FSharpOption&lt;&gt; generic-definition test as UnionTypeConverter.CanConvert.
			/// </summary>
			public override bool CanConvert(Type t)
			{
				if (t.IsGenericType)
				{
					Type genericTypeDefinition = t.GetGenericTypeDefinition();
					Type type = typeof(FSharpOption<object>);
					Type obj = (type.IsGenericType ? type.GetGenericTypeDefinition() : type);
					return LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<Type>(genericTypeDefinition, obj);
				}
				return false;
			}

			/// <summary>
			/// Follows the token-position rules of UnionTypeConverter.ReadJson, but runs the chosen
			/// name through camelCase before lookup and gives a bare string no fallback.
			/// </summary>
			public override object ReadJson(JsonReader reader, Type unionType, object _arg1, JsonSerializer _arg2)
			{
				JsonToken tokenType = reader.TokenType;
				switch (tokenType)
				{
				case JsonToken.StartObject:
				{
					JObject jObject = JObject.Load(reader);
					Tuple<JsonToken, object>[] tokens = SeqModule.ToArray<Tuple<JsonToken, object>>(SeqModule.Unfold<JsonReader, Tuple<JsonToken, object>>(SnakeCaseNextTokenReader.Instance, jObject.CreateReader()));
					JToken payload = null;
					string caseIdentifier = null;
					if (tokens[1].Item2.ToString().Equals("Ok"))
					{
						if (tokens[2].Item1 == JsonToken.StartObject)
						{
							if (tokens[3].Item2.ToString().Equals("UrlResponse"))
							{
								payload = jObject.SelectToken("Ok").SelectToken("UrlResponse");
								caseIdentifier = tokens[5].Item2.ToString();
							}
							else
							{
								payload = jObject.SelectToken("Ok");
								caseIdentifier = tokens[3].Item2.ToString();
							}
						}
						else
						{
							payload = jObject.SelectToken("Ok");
							caseIdentifier = tokens[2].Item2.ToString();
						}
					}
					else if (tokens[1].Item2.ToString().Equals("Err"))
					{
						if (tokens[2].Item1 == JsonToken.StartObject)
						{
							payload = jObject.SelectToken("Err");
							caseIdentifier = tokens[3].Item2.ToString();
						}
						else
						{
							payload = jObject.SelectToken("Err");
							caseIdentifier = tokens[2].Item2.ToString();
						}
					}
					else
					{
						payload = jObject.SelectToken("");
						caseIdentifier = tokens[1].Item2.ToString();
					}
					// Maps snake_case names from the JSON to the leading-capital form, so
					// hello_world is looked up as HelloWorld.
					string caseIdentifier2 = CustomJsonConverter.camelCase(caseIdentifier);
					UnionCaseInfo unionCase = discoverCase(unionType, caseIdentifier2);
					PropertyInfo[] fields = unionCase.GetFields();
					if (fields.Length == 0)
					{
						return FSharpValue.MakeUnion(unionCase, Array.Empty<object>(), null);
					}
					object[] values = new object[1]
					{
						payload.ToObject(SeqModule.ExactlyOne<PropertyInfo>(fields).PropertyType)
					};
					return FSharpValue.MakeUnion(unionCase, values, null);
				}
				case JsonToken.String:
				{
					// Unlike the plain converter, any exception from the lookup or construction
					// here reaches the caller.
					string caseIdentifier = CustomJsonConverter.camelCase(reader.Value.ToString());
					UnionCaseInfo unionCase = discoverCase(unionType, caseIdentifier);
					return FSharpValue.MakeUnion(unionCase, Array.Empty<object>(), null);
				}
				}
				throw new NotSupportedException("Unsupported JSON token for union conversion.");
			}
		}

		/// <summary>
		/// Same unfold step as NextTokenReader, as a separate instance used by the snake-case
		/// converter.
		/// </summary>
		[Serializable]
		internal sealed class SnakeCaseNextTokenReader : FSharpFunc<JsonReader, FSharpOption<Tuple<Tuple<JsonToken, object>, JsonReader>>>
		{
			internal static readonly SnakeCaseNextTokenReader Instance = new SnakeCaseNextTokenReader();

			[DebuggerNonUserCode]
			internal SnakeCaseNextTokenReader()
			{
			}

			public override FSharpOption<Tuple<Tuple<JsonToken, object>, JsonReader>> Invoke(JsonReader reader)
			{
				if (reader.Read())
				{
					return FSharpOption<Tuple<Tuple<JsonToken, object>, JsonReader>>.Some(new Tuple<Tuple<JsonToken, object>, JsonReader>(new Tuple<JsonToken, object>(reader.TokenType, reader.Value), reader));
				}
				return null;
			}
		}

		[Serializable]
		internal sealed partial class SnakeCaseNameMatcher : FSharpFunc<UnionCaseInfo, bool>
		{
			/// <summary>
			/// Identifier captured at construction, for this predicate over union cases.
			/// </summary>
			public string caseIdentifier;

			[DebuggerNonUserCode]
			internal SnakeCaseNameMatcher(string caseIdentifier)
			{
				this.caseIdentifier = caseIdentifier;
			}
		}
	}
	/// <summary>
	/// Builds F# string options, where a null return means None.
	/// </summary>
	[CompilationMapping(SourceConstructFlags.Module)]
	public static class OptionEx
	{
		/// <summary>
		/// Null and empty give None, while whitespace-only text such as two spaces stays Some.
		/// </summary>
		public static FSharpOption<string> ofStringEmpty(string s)
		{
			if (string.IsNullOrEmpty(s))
			{
				return null;
			}
			return FSharpOption<string>.Some(s);
		}

		/// <summary>
		/// Null, empty and whitespace-only text all give None. Text with any other character is
		/// kept unchanged, padding included.
		/// </summary>
		public static FSharpOption<string> ofStringWhiteSpace(string s)
		{
			if (string.IsNullOrWhiteSpace(s))
			{
				return null;
			}
			return FSharpOption<string>.Some(s);
		}
	}
	/// <summary>
	/// Thin wrappers over the String statics, plus an option-returning path join.
	/// </summary>
	[CompilationMapping(SourceConstructFlags.Module)]
	public static class StringEx
	{
		public static bool isNullOrEmpty(string s)
		{
			return string.IsNullOrEmpty(s);
		}

		public static bool isNullOrWhiteSpace(string s)
		{
			return string.IsNullOrWhiteSpace(s);
		}

		/// <summary>
		/// Joins two paths as an option. Both must be non-null to get Some(Path.Combine(path1,
		/// path2)), and a null on either side or any exception from Path.Combine gives None.
		/// Path.Combine returns path2 alone when it is rooted, so joining a with /b yields /b.
		/// </summary>
		[CompilationArgumentCounts(new int[] { 1, 1 })]
		public static FSharpOption<string> combinePaths(string path1, string path2)
		{
			try
			{
				FSharpOption<string> first = ((path1 == null) ? null : FSharpOption<string>.Some(path1));
				FSharpOption<string> second = ((path2 == null) ? null : FSharpOption<string>.Some(path2));
				if (first != null)
				{
					if (second != null)
					{
						// The values are read second-first but passed on in the original order,
						// path1 then path2.
						string value = second.Value;
						string value2 = first.Value;
						return FSharpOption<string>.Some(Path.Combine(value2, value));
					}
				}
				return null;
			}
			catch (Exception)
			{
				return null;
			}
		}
	}
}
