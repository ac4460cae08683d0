/*
 * Defines four immutable message records and one single-case union nested in HostMsg, each with
 * F#-style structural equality, ordering, hashing and %+A text formatting.
 * AuthenticationPromptRequest wraps an AuthenticationPrompt, CheckFeatureFlags holds an array of
 * FeatureFlags, and GetFilePath wraps a PathType, so their comparison, equality and hash members
 * forward to the inner value's own structural members. AuthenticationPrompt orders by app_name,
 * then correlation_id, then detail_list, stopping at the first field that differs. The
 * parameterless GetHashCode and the typed CompareTo supply F#'s GenericEqualityComparer or
 * GenericComparer, and the comparer-taking overloads pass whatever comparer they receive down
 * through the nested values. The only shared state is the single FeatureFlags instance held in a
 * static field.
 */
#nullable restore
namespace CoreClient
{
	public static partial class HostMsg
	{
		public sealed partial class AuthenticationPrompt : global::System.IEquatable<global::CoreClient.HostMsg.AuthenticationPrompt>, global::System.Collections.IStructuralEquatable, global::System.IComparable<global::CoreClient.HostMsg.AuthenticationPrompt>, global::System.IComparable, global::System.Collections.IStructuralComparable
		{
			/// <summary>
			/// Third record field (index 2). The getter returns the array held in afi, the same
			/// reference the constructor received, so changing its elements changes this record's
			/// equality, ordering and hash.
			/// </summary>
			[global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 2)]
			public global::EltaRio.Basic.PromptDetails[] detail_list
			{
				[global::System.Diagnostics.DebuggerNonUserCode]
				get
				{
					return afi;
				}
			}
			/// <summary>
			/// Stores the three arguments as given, with no null or empty checks: afg receives
			/// app_name, afh receives correlation_id and afi receives the detail_list array
			/// reference.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::CoreClient.HostMsg.AuthenticationPrompt))]
			public AuthenticationPrompt(string app_name, string correlation_id, global::EltaRio.Basic.PromptDetails[] detail_list)
			{
				this.afg = app_name;
				this.afh = correlation_id;
				this.afi = detail_list;
			}

			/// <summary>
			/// Renders the record in F#'s %+A structural layout, including the elements of
			/// detail_list.
			/// </summary>
			public override string ToString()
			{
				return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.HostMsg.AuthenticationPrompt, string>, Microsoft.FSharp.Core.Unit, string, string, global::CoreClient.HostMsg.AuthenticationPrompt>("%+A")).Invoke(this);
			}

			/// <summary>
			/// Orders field by field and returns the first non-zero result. Strings use
			/// String.CompareOrdinal, which compares UTF-16 code units, so case matters: for
			/// app_name "Zeta" against "alpha", 'Z' (90) is below 'a' (97), and the result is
			/// negative even though z follows a alphabetically.
			/// </summary>
			public int CompareTo(global::CoreClient.HostMsg.AuthenticationPrompt obj)
			{
				if (this is not null)
				{
					if (obj is not null)
					{
						int num = 0;
						var c = global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
						// CompareOrdinal ranks null below any string and treats two nulls as
						// equal, so null names need no separate branch. Its result can be any
						// signed int, not just -1, 0 or 1.
						num = global::System.String.CompareOrdinal(this.app_name, obj.app_name);
						if (num < 0)
						{
							return num;
						}
						else if (num > 0)
						{
							return num;
						}
						else
						{
							c = global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
							// Reached only when the app_name values tie.
							num = global::System.String.CompareOrdinal(this.correlation_id, obj.correlation_id);
							if (num < 0)
							{
								return num;
							}
							else if (num > 0)
							{
								return num;
							}
							else
							{
								c = global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
								global::EltaRio.Basic.PromptDetails[] b = this.detail_list;
								global::EltaRio.Basic.PromptDetails[] arg40 = obj.detail_list;
								// Reached only when both strings tie. F#'s generic comparison
								// orders arrays by length first, so a shorter detail_list sorts
								// earlier. Only when the lengths are equal are the elements
								// compared pair by pair with PromptDetails' own ordering.
								return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer, b, arg40);
							}
						}
					}
					else
					{
						// A non-null instance sorts after a null argument.
						return 1;
					}
				}
				else if (obj is not null)
				{
					return -1;
				}
				else
				{
					return 0;
				}
			}

			/// <summary>
			/// Non-generic IComparable entry point. The cast throws InvalidCastException for an
			/// object of another type, while a null obj reaches the typed overload and yields 1.
			/// </summary>
			public int CompareTo(object obj)
			{
				return CompareTo((global::CoreClient.HostMsg.AuthenticationPrompt)obj);
			}

			/// <summary>
			/// IStructuralComparable version with the same field order as the typed overload. Here
			/// the caller's comparer, rather than GenericComparer, is passed into the detail_list
			/// comparison, so an outer record's comparer reaches the PromptDetails elements. The
			/// cast runs before any null test.
			/// </summary>
			public int CompareTo(object obj, global::System.Collections.IComparer comp)
			{
				global::CoreClient.HostMsg.AuthenticationPrompt that = (global::CoreClient.HostMsg.AuthenticationPrompt)obj;
				if (this is not null)
				{
					if ((global::CoreClient.HostMsg.AuthenticationPrompt)obj is not null)
					{
						int num = 0;
						num = global::System.String.CompareOrdinal(this.app_name, that.app_name);
						if (num < 0)
						{
							return num;
						}
						else if (num > 0)
						{
							return num;
						}
						else
						{
							num = global::System.String.CompareOrdinal(this.correlation_id, that.correlation_id);
							if (num < 0)
							{
								return num;
							}
							else if (num > 0)
							{
								return num;
							}
							else
							{
								global::EltaRio.Basic.PromptDetails[] b = this.detail_list;
								global::EltaRio.Basic.PromptDetails[] arg41 = that.detail_list;
								// comp is used only for the array here. The two string fields are
								// always compared ordinally, whatever comparer is supplied.
								return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, b, arg41);
							}
						}
					}
					else
					{
						return 1;
					}
				}
				else if ((global::CoreClient.HostMsg.AuthenticationPrompt)obj is not null)
				{
					return -1;
				}
				else
				{
					return 0;
				}
			}

			/// <summary>
			/// Folds three field hashes in the reverse of the comparison order: detail_list, then
			/// correlation_id, then app_name. Each step computes 2654435769 + fieldHash + (h
			/// &gt;&gt; 2) + (h &lt;&lt; 6) with wraparound, where h is the running hash. Starting
			/// from h = 0 with a detail_list hash of 1, the first step gives 2654435770, which
			/// reads as -1640531526 as an int, and that value feeds the next step.
			/// </summary>
			public int GetHashCode(global::System.Collections.IEqualityComparer comp)
			{
				if (this is not null)
				{
					int hashCode = 0;
					uint num = (uint)hashCode;
					global::EltaRio.Basic.PromptDetails[] arg00 = this.detail_list;
					num = (uint)global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, arg00);
					// Here h >> 2 shifts the signed int, so a negative running hash brings in sign
					// bits. The other records in this file shift the unsigned value instead.
					hashCode = unchecked((int)((2654435769u + (num + ((uint)((hashCode >> 2) + (int)(((uint)hashCode) << 6)))))));
					// A null string contributes 0. String.GetHashCode is randomized per process on
					// modern .NET, so these hashes must not be persisted or compared across runs.
					hashCode = unchecked((int)((2654435769u + ((uint)(this.correlation_id == null ? 0 : this.correlation_id.GetHashCode()) + ((uint)((hashCode >> 2) + (int)(((uint)hashCode) << 6)))))));
					return unchecked((int)((2654435769u + ((uint)(this.app_name == null ? 0 : this.app_name.GetHashCode()) + ((uint)((hashCode >> 2) + (int)(((uint)hashCode) << 6)))))));
				}
				return 0;
			}

			/// <summary>
			/// Uses F#'s GenericEqualityComparer, so detail_list is hashed by its contents rather
			/// than by reference. Records with equal array contents therefore land on the same
			/// hash.
			/// </summary>
			public sealed override int GetHashCode()
			{
				return GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
			}

			/// <summary>
			/// Strings are checked with String.Equals, which is ordinal and treats null as equal
			/// only to null. The supplied comparer then decides array equality, which requires
			/// equal lengths and pairwise-equal elements.
			/// </summary>
			public bool Equals(global::CoreClient.HostMsg.AuthenticationPrompt obj, global::System.Collections.IEqualityComparer comp)
			{
				if (this is not null)
				{
					if (obj is not null)
					{
						if (!global::System.String.Equals(this.app_name, obj.app_name))
						{
							return false;
						}
						else if (!global::System.String.Equals(this.correlation_id, obj.correlation_id))
						{
							return false;
						}
						else
						{
							global::EltaRio.Basic.PromptDetails[] b = this.detail_list;
							global::EltaRio.Basic.PromptDetails[] arg20 = obj.detail_list;
							return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, b, arg20);
						}
					}
					else
					{
						return false;
					}
				}
				else
				{
					return (obj is null);
				}
			}

			/// <summary>
			/// Returns false for null or for any other type before reaching the typed overload.
			/// </summary>
			public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)
			{
				if (obj is global::CoreClient.HostMsg.AuthenticationPrompt Object)
				{
					return this.Equals(Object, comp);
				}
				return false;
			}

			/// <summary>
			/// IEquatable path. It runs the same string checks, then applies F#'s ER equality to
			/// the array, under which NaN equals NaN. This keeps the relation reflexive for use in
			/// dictionaries and sets.
			/// </summary>
			public bool Equals(global::CoreClient.HostMsg.AuthenticationPrompt obj)
			{
				if (this is not null)
				{
					if (obj is not null)
					{
						if (!global::System.String.Equals(this.app_name, obj.app_name))
						{
							return false;
						}
						else if (!global::System.String.Equals(this.correlation_id, obj.correlation_id))
						{
							return false;
						}
						else
						{
							return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(this.detail_list, (global::EltaRio.Basic.PromptDetails[])obj.detail_list);
						}
					}
					else
					{
						return false;
					}
				}
				else
				{
					return (obj is null);
				}
			}

			/// <summary>
			/// Object.Equals override. A null or differently typed argument returns false.
			/// </summary>
			public sealed override bool Equals(object obj)
			{
				if (obj is global::CoreClient.HostMsg.AuthenticationPrompt Object)
				{
					return this.Equals(Object);
				}
				return false;
			}
		}

		[global::System.Serializable]
		[global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
		public sealed partial class AuthenticationPromptRequest : global::System.IEquatable<global::CoreClient.HostMsg.AuthenticationPromptRequest>, global::System.Collections.IStructuralEquatable, global::System.IComparable<global::CoreClient.HostMsg.AuthenticationPromptRequest>, global::System.IComparable, global::System.Collections.IStructuralComparable
		{
			/// <summary>
			/// Single-field record wrapping an AuthenticationPrompt. Every equality, ordering and
			/// hash member forwards to that prompt, so two requests match exactly when their
			/// prompts match.
			/// </summary>
			[global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
			public global::CoreClient.HostMsg.AuthenticationPrompt authenticationPrompt { get; }
			/// <summary>
			/// Stores the prompt with no null check. If the prompt is null, CompareTo, Equals and
			/// GetHashCode throw NullReferenceException when they call into it.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::CoreClient.HostMsg.AuthenticationPromptRequest))]
			public AuthenticationPromptRequest(global::CoreClient.HostMsg.AuthenticationPrompt authenticationPrompt)
			{
				this.authenticationPrompt = authenticationPrompt;
			}

			public override string ToString()
			{
				return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.HostMsg.AuthenticationPromptRequest, string>, Microsoft.FSharp.Core.Unit, string, string, global::CoreClient.HostMsg.AuthenticationPromptRequest>("%+A")).Invoke(this);
			}

			/// <summary>
			/// Passes F#'s GenericComparer into the prompt's IStructuralComparable overload, so
			/// ordering follows the prompt's app_name, correlation_id, detail_list sequence.
			/// </summary>
			public int CompareTo(global::CoreClient.HostMsg.AuthenticationPromptRequest obj)
			{
				if (this is not null)
				{
					if (obj is not null)
					{
						var c = global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
						global::CoreClient.HostMsg.AuthenticationPrompt b = this.authenticationPrompt;
						global::CoreClient.HostMsg.AuthenticationPrompt arg01 = obj.authenticationPrompt;
						return b.CompareTo(arg01, c);
					}
					else
					{
						return 1;
					}
				}
				else if (obj is not null)
				{
					return -1;
				}
				else
				{
					return 0;
				}
			}

			public int CompareTo(object obj)
			{
				// The cast throws InvalidCastException for another type. A null obj reaches the
				// typed overload and yields 1.
				return CompareTo((global::CoreClient.HostMsg.AuthenticationPromptRequest)obj);
			}

			/// <summary>
			/// Threads the caller's comparer into the prompt and, from there, into its detail_list
			/// comparison.
			/// </summary>
			public int CompareTo(object obj, global::System.Collections.IComparer comp)
			{
				global::CoreClient.HostMsg.AuthenticationPromptRequest that = (global::CoreClient.HostMsg.AuthenticationPromptRequest)obj;
				if (this is not null)
				{
					if ((global::CoreClient.HostMsg.AuthenticationPromptRequest)obj is not null)
					{
						global::CoreClient.HostMsg.AuthenticationPrompt b = this.authenticationPrompt;
						global::CoreClient.HostMsg.AuthenticationPrompt arg02 = that.authenticationPrompt;
						return b.CompareTo(arg02, comp);
					}
					else
					{
						return 1;
					}
				}
				else if ((global::CoreClient.HostMsg.AuthenticationPromptRequest)obj is not null)
				{
					return -1;
				}
				else
				{
					return 0;
				}
			}

			/// <summary>
			/// A single mixing step from a zero start, so the result is 2654435769 plus the
			/// prompt's hash, wrapped to int. For example, a prompt hash of 5 gives 2654435774,
			/// which reads as -1640531522.
			/// </summary>
			public int GetHashCode(global::System.Collections.IEqualityComparer comp)
			{
				if (this is not null)
				{
					int hashCode = 0;
					uint num = (uint)hashCode;
					global::CoreClient.HostMsg.AuthenticationPrompt arg00 = this.authenticationPrompt;
					return unchecked((int)((2654435769u + ((uint)(arg00.GetHashCode(comp)) + ((uint)((int)(((uint)hashCode) >> 2) + (int)(((uint)hashCode) << 6)))))));
				}
				return 0;
			}

			public sealed override int GetHashCode()
			{
				// The default comparer reaches the prompt's own GetHashCode(comp), so nested
				// arrays are hashed by content.
				return GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
			}

			/// <summary>
			/// Forwards the caller's comparer to the prompt's structural Equals.
			/// </summary>
			public bool Equals(global::CoreClient.HostMsg.AuthenticationPromptRequest obj, global::System.Collections.IEqualityComparer comp)
			{
				if (this is not null)
				{
					if (obj is not null)
					{
						global::CoreClient.HostMsg.AuthenticationPrompt b = this.authenticationPrompt;
						global::CoreClient.HostMsg.AuthenticationPrompt arg20 = obj.authenticationPrompt;
						return b.Equals(arg20, comp);
					}
					else
					{
						return false;
					}
				}
				else
				{
					return (obj is null);
				}
			}

			public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)
			{
				if (obj is global::CoreClient.HostMsg.AuthenticationPromptRequest Object)
				{
					return this.Equals(Object, comp);
				}
				return false;
			}

			/// <summary>
			/// Uses the prompt's IEquatable Equals, so detail_list is checked with ER equality
			/// rather than with a supplied comparer.
			/// </summary>
			public bool Equals(global::CoreClient.HostMsg.AuthenticationPromptRequest obj)
			{
				if (this is not null)
				{
					if (obj is not null)
					{
						return this.authenticationPrompt.Equals((global::CoreClient.HostMsg.AuthenticationPrompt)obj.authenticationPrompt);
					}
					else
					{
						return false;
					}
				}
				else
				{
					return (obj is null);
				}
			}

			public sealed override bool Equals(object obj)
			{
				if (obj is global::CoreClient.HostMsg.AuthenticationPromptRequest Object)
				{
					return this.Equals(Object);
				}
				return false;
			}
		}

		/// <summary>
		/// Union with the single case IsInternalBuild and no fields. One shared instance stands for
		/// that case, and equality, ordering and hashing distinguish only null from non-null. The
		/// JsonConverter attribute routes Newtonsoft.Json handling through UnionTypeConverter, and
		/// the debugger shows the text built by __DebugDisplay.
		/// </summary>
		[System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
		[Newtonsoft.Json.JsonConverter(typeof(global::EltaRio.CustomJsonConverter.UnionTypeConverter))]
		[global::System.Serializable]
		[global::System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
		[global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
		public sealed class FeatureFlags : global::System.IEquatable<global::CoreClient.HostMsg.FeatureFlags>, global::System.Collections.IStructuralEquatable, global::System.IComparable<global::CoreClient.HostMsg.FeatureFlags>, global::System.IComparable, global::System.Collections.IStructuralComparable
		{
			/// <summary>
			/// The one instance returned by IsInternalBuild, created when the type is initialized.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
			internal static readonly global::CoreClient.HostMsg.FeatureFlags _unique_IsInternalBuild = new FeatureFlags();

			/// <summary>
			/// The constructor is internal, so code outside this assembly can obtain a value only
			/// through IsInternalBuild.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicNestedTypes | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicNestedTypes | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::CoreClient.HostMsg.FeatureFlags))]
			[global::System.Diagnostics.DebuggerNonUserCode]
			internal FeatureFlags()
			{
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			[global::System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
			public static global::CoreClient.HostMsg.FeatureFlags IsInternalBuild
			{
				// Always returns the same object, so reference comparison and Equals agree for
				// this case.
				[global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
				[global::System.Diagnostics.DebuggerNonUserCode]
				get
				{
					return _unique_IsInternalBuild;
				}
			}

			/// <summary>
			/// Case index. With only one case it is 0 for every instance.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCode]
			[global::System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
			public int Tag
			{
				[global::System.Diagnostics.DebuggerNonUserCode]
				get
				{
					return 0;
				}
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			[global::System.Diagnostics.DebuggerNonUserCode]
			internal object __DebugDisplay()
			{
				// Supplies the DebuggerDisplay text, using the %+0.8A format.
				return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.HostMsg.FeatureFlags, string>, Microsoft.FSharp.Core.Unit, string, string, string>("%+0.8A")).Invoke(this);
			}

			public override string ToString()
			{
				return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.HostMsg.FeatureFlags, string>, Microsoft.FSharp.Core.Unit, string, string, global::CoreClient.HostMsg.FeatureFlags>("%+A")).Invoke(this);
			}

			/// <summary>
			/// Any two non-null values compare as 0, since the single case carries no data. Null
			/// sorts before a value.
			/// </summary>
			public int CompareTo(global::CoreClient.HostMsg.FeatureFlags obj)
			{
				if (this is not null)
				{
					if (!(obj is null))
					{
						return 0;
					}
					else
					{
						return 1;
					}
				}
				else if (!(obj is null))
				{
					return -1;
				}
				else
				{
					return 0;
				}
			}

			/// <summary>
			/// The cast throws InvalidCastException for another type. A null obj reaches the typed
			/// overload.
			/// </summary>
			public int CompareTo(object obj)
			{
				return CompareTo((global::CoreClient.HostMsg.FeatureFlags)obj);
			}

			/// <summary>
			/// comp is unused because there are no fields to compare.
			/// </summary>
			public int CompareTo(object obj, global::System.Collections.IComparer comp)
			{
				global::CoreClient.HostMsg.FeatureFlags that = (global::CoreClient.HostMsg.FeatureFlags)obj;
				if (this is not null)
				{
					if (!((global::CoreClient.HostMsg.FeatureFlags)obj is null))
					{
						return 0;
					}
					else
					{
						return 1;
					}
				}
				else if (!((global::CoreClient.HostMsg.FeatureFlags)obj is null))
				{
					return -1;
				}
				else
				{
					return 0;
				}
			}

			/// <summary>
			/// Every instance hashes to 0, which matches Equals treating all non-null values as
			/// equal.
			/// </summary>
			public int GetHashCode(global::System.Collections.IEqualityComparer comp)
			{
				if (this is not null)
				{
					return 0;
				}
				return 0;
			}

			public sealed override int GetHashCode()
			{
				return GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
			}

			/// <summary>
			/// True when both values are non-null or both are null; comp plays no part.
			/// </summary>
			public bool Equals(global::CoreClient.HostMsg.FeatureFlags obj, global::System.Collections.IEqualityComparer comp)
			{
				if (this is not null)
				{
					return !(obj is null);
				}
				else
				{
					return (obj is null);
				}
			}

			public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)
			{
				if (obj is global::CoreClient.HostMsg.FeatureFlags Object)
				{
					return this.Equals(Object, comp);
				}
				return false;
			}

			/// <summary>
			/// Gives the same answer as the comparer overload: any two non-null values are equal.
			/// </summary>
			public bool Equals(global::CoreClient.HostMsg.FeatureFlags obj)
			{
				if (this is not null)
				{
					return !(obj is null);
				}
				else
				{
					return (obj is null);
				}
			}

			public sealed override bool Equals(object obj)
			{
				if (obj is global::CoreClient.HostMsg.FeatureFlags Object)
				{
					return this.Equals(Object);
				}
				return false;
			}
		}

		[global::System.Serializable]
		[global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
		public sealed partial class CheckFeatureFlags : global::System.IEquatable<global::CoreClient.HostMsg.CheckFeatureFlags>, global::System.Collections.IStructuralEquatable, global::System.IComparable<global::CoreClient.HostMsg.CheckFeatureFlags>, global::System.IComparable, global::System.Collections.IStructuralComparable
		{
			/// <summary>
			/// Record holding an array of FeatureFlags. Since all non-null FeatureFlags values are
			/// equal, equality and ordering of two records come down to the array lengths and to
			/// whether the arrays or elements are null.
			/// </summary>
			[global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
			public global::CoreClient.HostMsg.FeatureFlags[] checkFeatureFlags { get; }
			/// <summary>
			/// Keeps the array reference as given, so later writes to that array alter this
			/// record's equality and hash.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::CoreClient.HostMsg.CheckFeatureFlags))]
			public CheckFeatureFlags(global::CoreClient.HostMsg.FeatureFlags[] checkFeatureFlags)
			{
				this.checkFeatureFlags = checkFeatureFlags;
			}

			public override string ToString()
			{
				return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.HostMsg.CheckFeatureFlags, string>, Microsoft.FSharp.Core.Unit, string, string, global::CoreClient.HostMsg.CheckFeatureFlags>("%+A")).Invoke(this);
			}

			/// <summary>
			/// F#'s generic comparison orders the arrays by length first, then element by element.
			/// Because the elements all compare as 0, [IsInternalBuild] against an empty array
			/// gives a positive result, and two arrays of length 2 give 0.
			/// </summary>
			public int CompareTo(global::CoreClient.HostMsg.CheckFeatureFlags obj)
			{
				if (this is not null)
				{
					if (obj is not null)
					{
						var c = global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
						global::CoreClient.HostMsg.FeatureFlags[] b = this.checkFeatureFlags;
						global::CoreClient.HostMsg.FeatureFlags[] arg40 = obj.checkFeatureFlags;
						return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer, b, arg40);
					}
					else
					{
						return 1;
					}
				}
				else if (obj is not null)
				{
					return -1;
				}
				else
				{
					return 0;
				}
			}

			public int CompareTo(object obj)
			{
				return CompareTo((global::CoreClient.HostMsg.CheckFeatureFlags)obj);
			}

			/// <summary>
			/// Same array comparison as the typed overload, but the caller's comparer decides the
			/// elements. The cast runs before the null test.
			/// </summary>
			public int CompareTo(object obj, global::System.Collections.IComparer comp)
			{
				global::CoreClient.HostMsg.CheckFeatureFlags that = (global::CoreClient.HostMsg.CheckFeatureFlags)obj;
				if (this is not null)
				{
					if ((global::CoreClient.HostMsg.CheckFeatureFlags)obj is not null)
					{
						global::CoreClient.HostMsg.FeatureFlags[] b = this.checkFeatureFlags;
						global::CoreClient.HostMsg.FeatureFlags[] arg41 = that.checkFeatureFlags;
						return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, b, arg41);
					}
					else
					{
						return 1;
					}
				}
				else if ((global::CoreClient.HostMsg.CheckFeatureFlags)obj is not null)
				{
					return -1;
				}
				else
				{
					return 0;
				}
			}

			/// <summary>
			/// Hashes the array with the given comparer, then applies one mixing step from zero:
			/// 2654435769 plus the array hash, wrapped to int.
			/// </summary>
			public int GetHashCode(global::System.Collections.IEqualityComparer comp)
			{
				if (this is not null)
				{
					int hashCode = 0;
					uint num = (uint)hashCode;
					global::CoreClient.HostMsg.FeatureFlags[] arg00 = this.checkFeatureFlags;
					num = (uint)global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, arg00);
					return unchecked((int)((2654435769u + (num + ((uint)((int)(((uint)hashCode) >> 2) + (int)(((uint)hashCode) << 6)))))));
				}
				return 0;
			}

			public sealed override int GetHashCode()
			{
				return GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
			}

			/// <summary>
			/// Array equality under the supplied comparer: lengths must match and the elements must
			/// pair up as equal.
			/// </summary>
			public bool Equals(global::CoreClient.HostMsg.CheckFeatureFlags obj, global::System.Collections.IEqualityComparer comp)
			{
				if (this is not null)
				{
					if (obj is not null)
					{
						global::CoreClient.HostMsg.FeatureFlags[] b = this.checkFeatureFlags;
						global::CoreClient.HostMsg.FeatureFlags[] arg20 = obj.checkFeatureFlags;
						return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, b, arg20);
					}
					else
					{
						return false;
					}
				}
				else
				{
					return (obj is null);
				}
			}

			public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)
			{
				if (obj is global::CoreClient.HostMsg.CheckFeatureFlags Object)
				{
					return this.Equals(Object, comp);
				}
				return false;
			}

			/// <summary>
			/// ER equality on the arrays. Two arrays of the same length holding only non-null flags
			/// are equal, even when they are different array objects.
			/// </summary>
			public bool Equals(global::CoreClient.HostMsg.CheckFeatureFlags obj)
			{
				if (this is not null)
				{
					if (obj is not null)
					{
						return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(this.checkFeatureFlags, (global::CoreClient.HostMsg.FeatureFlags[])obj.checkFeatureFlags);
					}
					else
					{
						return false;
					}
				}
				else
				{
					return (obj is null);
				}
			}

			public sealed override bool Equals(object obj)
			{
				if (obj is global::CoreClient.HostMsg.CheckFeatureFlags Object)
				{
					return this.Equals(Object);
				}
				return false;
			}
		}

		/// <summary>
		/// Record wrapping one PathType value. Every comparison, equality and hash member forwards
		/// to that value's own structural members, so GetFilePath values order and match exactly as
		/// their PathType values do. There is no null check, so a null getFilePath makes those
		/// forwarding calls throw NullReferenceException.
		/// </summary>
		[global::System.Serializable]
		[global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
		public sealed class GetFilePath : global::System.IEquatable<global::CoreClient.HostMsg.GetFilePath>, global::System.Collections.IStructuralEquatable, global::System.IComparable<global::CoreClient.HostMsg.GetFilePath>, global::System.IComparable, global::System.Collections.IStructuralComparable
		{
			[global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
			public global::EltaRio.Basic.PathType getFilePath { get; }
			[global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::CoreClient.HostMsg.GetFilePath))]
			public GetFilePath(global::EltaRio.Basic.PathType getFilePath)
			{
				this.getFilePath = getFilePath;
			}

			public override string ToString()
			{
				return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.HostMsg.GetFilePath, string>, Microsoft.FSharp.Core.Unit, string, string, global::CoreClient.HostMsg.GetFilePath>("%+A")).Invoke(this);
			}

			/// <summary>
			/// Passes F#'s GenericComparer to the PathType's IStructuralComparable overload.
			/// </summary>
			public int CompareTo(global::CoreClient.HostMsg.GetFilePath obj)
			{
				if (this is not null)
				{
					if (obj is not null)
					{
						var c = global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
						global::EltaRio.Basic.PathType b = this.getFilePath;
						global::EltaRio.Basic.PathType arg40 = obj.getFilePath;
						return b.CompareTo(arg40, c);
					}
					else
					{
						return 1;
					}
				}
				else if (obj is not null)
				{
					return -1;
				}
				else
				{
					return 0;
				}
			}

			/// <summary>
			/// The cast throws InvalidCastException for another type. A null obj reaches the typed
			/// overload and yields 1.
			/// </summary>
			public int CompareTo(object obj)
			{
				return CompareTo((global::CoreClient.HostMsg.GetFilePath)obj);
			}

			/// <summary>
			/// Forwards the caller's comparer unchanged to the PathType.
			/// </summary>
			public int CompareTo(object obj, global::System.Collections.IComparer comp)
			{
				global::CoreClient.HostMsg.GetFilePath that = (global::CoreClient.HostMsg.GetFilePath)obj;
				if (this is not null)
				{
					if ((global::CoreClient.HostMsg.GetFilePath)obj is not null)
					{
						global::EltaRio.Basic.PathType b = this.getFilePath;
						global::EltaRio.Basic.PathType arg41 = that.getFilePath;
						return b.CompareTo(arg41, comp);
					}
					else
					{
						return 1;
					}
				}
				else if ((global::CoreClient.HostMsg.GetFilePath)obj is not null)
				{
					return -1;
				}
				else
				{
					return 0;
				}
			}

			/// <summary>
			/// One mixing step from zero: 2654435769 plus the PathType's hash under comp, wrapped
			/// to int.
			/// </summary>
			public int GetHashCode(global::System.Collections.IEqualityComparer comp)
			{
				if (this is not null)
				{
					int hashCode = 0;
					uint num = (uint)hashCode;
					global::EltaRio.Basic.PathType arg00 = this.getFilePath;
					return unchecked((int)((2654435769u + ((uint)(arg00.GetHashCode(comp)) + ((uint)((int)(((uint)hashCode) >> 2) + (int)(((uint)hashCode) << 6)))))));
				}
				return 0;
			}

			public sealed override int GetHashCode()
			{
				return GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
			}

			/// <summary>
			/// Passes the caller's comparer through to the PathType's structural Equals.
			/// </summary>
			public bool Equals(global::CoreClient.HostMsg.GetFilePath obj, global::System.Collections.IEqualityComparer comp)
			{
				if (this is not null)
				{
					if (obj is not null)
					{
						global::EltaRio.Basic.PathType b = this.getFilePath;
						global::EltaRio.Basic.PathType arg20 = obj.getFilePath;
						return b.Equals(arg20, comp);
					}
					else
					{
						return false;
					}
				}
				else
				{
					return (obj is null);
				}
			}

			public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)
			{
				if (obj is global::CoreClient.HostMsg.GetFilePath Object)
				{
					return this.Equals(Object, comp);
				}
				return false;
			}

			/// <summary>
			/// Calls the PathType's single-argument Equals rather than a comparer overload,
			/// matching the IEquatable path of the other records here.
			/// </summary>
			public bool Equals(global::CoreClient.HostMsg.GetFilePath obj)
			{
				if (this is not null)
				{
					if (obj is not null)
					{
						return this.getFilePath.Equals((global::EltaRio.Basic.PathType)obj.getFilePath);
					}
					else
					{
						return false;
					}
				}
				else
				{
					return (obj is null);
				}
			}

			/// <summary>
			/// Object.Equals override. A null or differently typed argument returns false.
			/// </summary>
			public sealed override bool Equals(object obj)
			{
				if (obj is global::CoreClient.HostMsg.GetFilePath Object)
				{
					return this.Equals(Object);
				}
				return false;
			}
		}
	}
}
