using System;
using System.Linq;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace EltaRio
{
	/// <summary>
	/// The writing halves of the converters: the inverse of ReadJson, giving serde's externally
	/// tagged form. A case without fields is its name as a string; a case with one field is that
	/// field's value, a record whose one property is named after the case ({"Case":{...}}).
	/// </summary>
	public static partial class CustomJsonConverter
	{
		public partial class UnionTypeConverter
		{
			public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
			{
				Tuple<UnionCaseInfo, object[]> unionFields = FSharpValue.GetUnionFields(value, value.GetType(), null);
				if (unionFields.Item2.Length == 0)
				{
					writer.WriteValue(unionFields.Item1.Name);
				}
				else
				{
					serializer.Serialize(writer, unionFields.Item2[0]);
				}
			}

			internal UnionCaseInfo discoverCase(Type unionType, string caseIdentifier)
			{
				return ArrayModule.Find(new CaseNameMatcher(caseIdentifier), FSharpType.GetUnionCases(unionType, null));
			}

			/// <summary>
			/// A name that no case takes (or a case that needs fields) becomes the union's
			/// NotImplemented case holding the name, as the core's request parser does, and null
			/// where the union has no such case.
			/// </summary>
			internal object handleMissingCase(Type unionType, string caseIdentifier)
			{
				UnionCaseInfo notImplemented = FSharpType.GetUnionCases(unionType, null).FirstOrDefault(c => c.Name == "NotImplemented" && c.GetFields().Length == 1 && c.GetFields()[0].PropertyType == typeof(string));
				return notImplemented == null ? null : FSharpValue.MakeUnion(notImplemented, new object[] { caseIdentifier }, null);
			}
		}

		public partial class UnionSnakeCaseTypeConverter
		{
			public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
			{
				Tuple<UnionCaseInfo, object[]> unionFields = FSharpValue.GetUnionFields(value, value.GetType(), null);
				if (unionFields.Item2.Length == 0)
				{
					writer.WriteValue(snakeCase(unionFields.Item1.Name));
				}
				else
				{
					serializer.Serialize(writer, unionFields.Item2[0]);
				}
			}

			internal UnionCaseInfo discoverCase(Type unionType, string caseIdentifier)
			{
				return ArrayModule.Find(new SnakeCaseNameMatcher(caseIdentifier), FSharpType.GetUnionCases(unionType, null));
			}
		}

		/// <summary>
		/// A tuple is a JSON array of its items in order.
		/// </summary>
		public partial class TupleTypeConverter
		{
			public override object ReadJson(JsonReader reader, Type tupleType, object existingValue, JsonSerializer serializer)
			{
				JArray items = JArray.Load(reader);
				object[] values = FSharpType.GetTupleElements(tupleType).Select((type, i) => items[i].ToObject(type)).ToArray();
				return FSharpValue.MakeTuple(values, tupleType);
			}

			public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
			{
				writer.WriteStartArray();
				foreach (object item in FSharpValue.GetTupleFields(value))
				{
					serializer.Serialize(writer, item);
				}
				writer.WriteEndArray();
			}
		}

		internal sealed partial class CaseNameMatcher
		{
			public override bool Invoke(UnionCaseInfo unionCase)
			{
				return unionCase.Name == caseIdentifier;
			}
		}

		/// <summary>
		/// Compares in snake case, so "roaming_auth", "RoamingAuth" and the case RoamingAuth all match.
		/// </summary>
		internal sealed partial class SnakeCaseNameMatcher
		{
			public override bool Invoke(UnionCaseInfo unionCase)
			{
				return snakeCase(unionCase.Name) == snakeCase(caseIdentifier);
			}
		}
	}
}
