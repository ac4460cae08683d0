/*
 * Defines four immutable F#-style record types for enrolment, PIN update and factory reset
 * messages: two leaf records holding device and PIN strings, and request records that each wrap
 * exactly one inner payload. Every record gets structural equality, ordering and hashing over its
 * fields, and ToString renders it with F# `%+A` formatting. The request wrappers hold no logic of
 * their own: comparison, equality and hashing go straight to the wrapped payload, whose string
 * fields decide the result. Ordering and equality on strings are ordinal, and a null argument
 * ranks below any instance.
 */
namespace CoreClient;

using System;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;

public static partial class CoreMsg
{
	/// <summary>
	/// Wrapper record with a single field; all of its equality, ordering and hashing come from the
	/// wrapped ModernWDLEnroll value.
	/// </summary>
	[global::System.Serializable]
	[CompilationMapping(SourceConstructFlags.RecordType)]
	public sealed class ModernWDLEnrollRequest : global::System.IEquatable<global::CoreClient.CoreMsg.ModernWDLEnrollRequest>, global::System.Collections.IStructuralEquatable, global::System.IComparable<global::CoreClient.CoreMsg.ModernWDLEnrollRequest>, global::System.IComparable, global::System.Collections.IStructuralComparable
	{
		/// <summary>
		/// Record field 0 and the only field, so it is also the only key for comparison and
		/// equality.
		/// </summary>
		[CompilationMapping(SourceConstructFlags.Field, 0)]
		public ModernWDLEnroll ModernWDLEnroll
		{
			[global::System.Diagnostics.DebuggerNonUserCode]
			get
			{
				return _modernWDLEnroll;
			}
		}

		/// <summary>
		/// Backing store set once by the constructor and read directly by the comparison and
		/// hashing members instead of through the property.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		internal ModernWDLEnroll _modernWDLEnroll;

		/// <summary>
		/// The DynamicDependency attribute keeps this type's fields and properties when the app is
		/// trimmed, so reflection over them, such as the `%+A` printing in ToString, still finds
		/// them. The constructor stores the argument as given.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::CoreClient.CoreMsg.ModernWDLEnrollRequest
		))]
		public ModernWDLEnrollRequest(global::CoreClient.CoreMsg.ModernWDLEnroll modernWDLEnroll)
		{
			_modernWDLEnroll = modernWDLEnroll;
		}

		/// <summary>
		/// Builds the text with F# structured `%+A` formatting, which prints the record and its
		/// field values.
		/// </summary>
		public override string ToString()
		{
			return ExtraTopLevelOperators.PrintFormatToString(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.CoreMsg.ModernWDLEnrollRequest
			, string>, global::Microsoft.FSharp.Core.Unit, string, string>("%+A")).Invoke(this);
		}

		/// <summary>
		/// A null argument ranks below this instance and yields 1; otherwise the result is the
		/// wrapped payload's own comparison.
		/// </summary>
		public int CompareTo(global::CoreClient.CoreMsg.ModernWDLEnrollRequest
		 obj)
		{
			if (this != null)
			{
				if (obj != null)
				{
					// Comparison is delegated through the IComparer overload of the payload, so
					// the F# generic comparer is supplied here for callers that did not pass one.
					global::System.Collections.IComparer genericComparer = LanguagePrimitives.GenericComparer;
					ModernWDLEnroll modernWDLEnroll = _modernWDLEnroll;
					ModernWDLEnroll modernWDLEnroll2 = obj._modernWDLEnroll;
					return modernWDLEnroll.CompareTo((object)modernWDLEnroll2, genericComparer);
				}
				return 1;
			}
			if (obj != null)
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Casts before comparing: an argument of another type throws InvalidCastException, while
		/// null passes the cast and yields 1.
		/// </summary>
		public int CompareTo(object obj)
		{
			return CompareTo((global::CoreClient.CoreMsg.ModernWDLEnrollRequest
			)obj);
		}

		/// <summary>
		/// Same flow as the typed CompareTo, except the caller's comparer is handed on to the
		/// payload instead of the generic one.
		/// </summary>
		public int CompareTo(object obj, global::System.Collections.IComparer comp)
		{
			global::CoreClient.CoreMsg.ModernWDLEnrollRequest
			 modernWDLEnrollRequest = (global::CoreClient.CoreMsg.ModernWDLEnrollRequest
			)obj;
			if (this != null)
			{
				if ((global::CoreClient.CoreMsg.ModernWDLEnrollRequest
			)obj != null)
				{
					ModernWDLEnroll modernWDLEnroll = _modernWDLEnroll;
					ModernWDLEnroll modernWDLEnroll2 = modernWDLEnrollRequest._modernWDLEnroll;
					return modernWDLEnroll.CompareTo((object)modernWDLEnroll2, comp);
				}
				return 1;
			}
			if ((global::CoreClient.CoreMsg.ModernWDLEnrollRequest
			)obj != null)
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Seeds with 0, so the shift term adds nothing and the result is -1640531527 plus the
		/// payload's hash, wrapping on overflow in the default unchecked context.
		/// </summary>
		public int GetHashCode(global::System.Collections.IEqualityComparer comp)
		{
			if (this != null)
			{
				int num = 0;
				num = -1640531527 + (_modernWDLEnroll.GetHashCode(comp) + ((num << 6) + (num >> 2)));
				return num;
			}
			return 0;
		}

		/// <summary>
		/// Uses the F# generic equality comparer, so the result matches GetHashCode(comp) when it
		/// is called with that comparer.
		/// </summary>
		public sealed override int GetHashCode()
		{
			return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
		}

		/// <summary>
		/// Passes the caller's comparer to the payload; a null argument is never equal to an
		/// instance.
		/// </summary>
		public bool Equals(global::CoreClient.CoreMsg.ModernWDLEnrollRequest
		 obj, global::System.Collections.IEqualityComparer comp)
		{
			if (this != null)
			{
				if (obj != null)
				{
					ModernWDLEnroll modernWDLEnroll = _modernWDLEnroll;
					ModernWDLEnroll modernWDLEnroll2 = obj._modernWDLEnroll;
					return modernWDLEnroll.Equals(modernWDLEnroll2, comp);
				}
				return false;
			}
			return !(obj != null);
		}

		/// <summary>
		/// Uses an `as` cast, so an object of another type or null returns false and never throws.
		/// </summary>
		public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)
		{
			global::CoreClient.CoreMsg.ModernWDLEnrollRequest
			 obj2 = this;
			global::CoreClient.CoreMsg.ModernWDLEnrollRequest
			 modernWDLEnrollRequest = obj as global::CoreClient.CoreMsg.ModernWDLEnrollRequest
			;
			if (modernWDLEnrollRequest != null)
			{
				return obj2.Equals(modernWDLEnrollRequest, comp);
			}
			return false;
		}

		/// <summary>
		/// Unlike the comparer overload, this calls the payload's plain Equals, leaving the choice
		/// of comparison to ModernWDLEnroll.
		/// </summary>
		public bool Equals(global::CoreClient.CoreMsg.ModernWDLEnrollRequest
		 obj)
		{
			if (this != null)
			{
				if (obj != null)
				{
					return _modernWDLEnroll.Equals(obj._modernWDLEnroll);
				}
				return false;
			}
			return !(obj != null);
		}

		/// <summary>
		/// Same as Equals(object, comp) but goes through the typed Equals without a comparer.
		/// </summary>
		public sealed override bool Equals(object obj)
		{
			global::CoreClient.CoreMsg.ModernWDLEnrollRequest
			 modernWDLEnrollRequest = obj as global::CoreClient.CoreMsg.ModernWDLEnrollRequest
			;
			if (modernWDLEnrollRequest != null)
			{
				return Equals(modernWDLEnrollRequest);
			}
			return false;
		}
	}

	/// <summary>
	/// Leaf record of three strings. It orders by device_id, then current_pin, then new_pin, and
	/// two instances are equal only when all three strings match exactly.
	/// </summary>
	[global::System.Serializable]
	[CompilationMapping(SourceConstructFlags.RecordType)]
	public sealed class ModernWDLUpdatePIN : global::System.IEquatable<global::CoreClient.CoreMsg.ModernWDLUpdatePIN>, global::System.Collections.IStructuralEquatable, global::System.IComparable<global::CoreClient.CoreMsg.ModernWDLUpdatePIN>, global::System.IComparable, global::System.Collections.IStructuralComparable
	{
		/// <summary>
		/// Field index 0: the first sort key, matching the first constructor parameter.
		/// </summary>
		[CompilationMapping(SourceConstructFlags.Field, 0)]
		public string device_id
		{
			[global::System.Diagnostics.DebuggerNonUserCode]
			get
			{
				return _deviceId;
			}
		}

		[CompilationMapping(SourceConstructFlags.Field, 1)]
		public string current_pin
		{
			[global::System.Diagnostics.DebuggerNonUserCode]
			get
			{
				return _currentPin;
			}
		}

		[CompilationMapping(SourceConstructFlags.Field, 2)]
		public string new_pin
		{
			[global::System.Diagnostics.DebuggerNonUserCode]
			get
			{
				return _newPin;
			}
		}

		/// <summary>
		/// The three backing fields below are read directly by every comparison, equality and
		/// hashing member.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		internal string _deviceId;

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		internal string _currentPin;

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		internal string _newPin;

		/// <summary>
		/// Parameters are stored in declared order. Passing current_pin and new_pin in swapped
		/// positions compiles without error, because both are strings.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::CoreClient.CoreMsg.ModernWDLUpdatePIN
		))]
		public ModernWDLUpdatePIN(string device_id, string current_pin, string new_pin)
		{
			_deviceId = device_id;
			_currentPin = current_pin;
			_newPin = new_pin;
		}

		public override string ToString()
		{
			return ExtraTopLevelOperators.PrintFormatToString(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.CoreMsg.ModernWDLUpdatePIN
			, string>, global::Microsoft.FSharp.Core.Unit, string, string>("%+A")).Invoke(this);
		}

		/// <summary>
		/// Lexicographic ordinal comparison that returns at the first field that differs. For
		/// example, with equal device_id values, current_pin "1234" against "1235" returns a
		/// negative number and new_pin is never read. Under CompareOrdinal a null string sorts
		/// before any non-null string, and two nulls are equal.
		/// </summary>
		public int CompareTo(global::CoreClient.CoreMsg.ModernWDLUpdatePIN
		 obj)
		{
			if (this != null)
			{
				if (obj != null)
				{
					int num = 0;
					num = string.CompareOrdinal(_deviceId, obj._deviceId);
					if (num < 0)
					{
						return num;
					}
					if (num > 0)
					{
						return num;
					}
					// Reached only when the device_id values compare equal.
					int num2 = string.CompareOrdinal(_currentPin, obj._currentPin);
					if (num2 < 0)
					{
						return num2;
					}
					if (num2 > 0)
					{
						return num2;
					}
					// Last key; its ordinal result is returned as is, including 0 when all three
					// fields match.
					return string.CompareOrdinal(_newPin, obj._newPin);
				}
				return 1;
			}
			if (obj != null)
			{
				return -1;
			}
			return 0;
		}

		public int CompareTo(object obj)
		{
			return CompareTo((global::CoreClient.CoreMsg.ModernWDLUpdatePIN
			)obj);
		}

		/// <summary>
		/// The comparer argument is unused: the strings are always compared ordinally, so results
		/// match the typed CompareTo.
		/// </summary>
		public int CompareTo(object obj, global::System.Collections.IComparer comp)
		{
			global::CoreClient.CoreMsg.ModernWDLUpdatePIN
			 modernWDLUpdatePIN = (global::CoreClient.CoreMsg.ModernWDLUpdatePIN
			)obj;
			if (this != null)
			{
				if ((global::CoreClient.CoreMsg.ModernWDLUpdatePIN
			)obj != null)
				{
					int num = string.CompareOrdinal(_deviceId, modernWDLUpdatePIN._deviceId);
					if (num < 0)
					{
						return num;
					}
					if (num > 0)
					{
						return num;
					}
					int num2 = string.CompareOrdinal(_currentPin, modernWDLUpdatePIN._currentPin);
					if (num2 < 0)
					{
						return num2;
					}
					if (num2 > 0)
					{
						return num2;
					}
					return string.CompareOrdinal(_newPin, modernWDLUpdatePIN._newPin);
				}
				return 1;
			}
			if ((global::CoreClient.CoreMsg.ModernWDLUpdatePIN
			)obj != null)
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Folds the fields in reverse declaration order, new_pin first and device_id last, using
		/// h' = -1640531527 + (fieldHash + (h &lt;&lt; 6) + (h &gt;&gt; 2)) starting from h = 0. A
		/// null field contributes 0. The comparer is not consulted. On modern .NET, string hashes
		/// change between process runs, so these values hold only within one process.
		/// </summary>
		public int GetHashCode(global::System.Collections.IEqualityComparer comp)
		{
			if (this != null)
			{
				int num = 0;
				int num2 = -1640531527;
				string text = _newPin;
				// Starts from h = 0, so after new_pin the value is -1640531527 plus new_pin's
				// string hash.
				int num3 = num2 + (((text == null) ? 0 : text.GetHashCode()) + ((num << 6) + (num >> 2)));
				num2 = -1640531527;
				text = _currentPin;
				int num4 = num2 + (((text == null) ? 0 : text.GetHashCode()) + ((num3 << 6) + (num3 >> 2)));
				num2 = -1640531527;
				text = _deviceId;
				// Final step mixes device_id into the running value from the two PIN fields and
				// returns the result.
				return num2 + (((text == null) ? 0 : text.GetHashCode()) + ((num4 << 6) + (num4 >> 2)));
			}
			return 0;
		}

		public sealed override int GetHashCode()
		{
			return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
		}

		/// <summary>
		/// The comparer is not used: each field goes through static string.Equals, which is
		/// ordinal, case-sensitive and treats two nulls as equal. It stops at the first field that
		/// differs.
		/// </summary>
		public bool Equals(global::CoreClient.CoreMsg.ModernWDLUpdatePIN
		 obj, global::System.Collections.IEqualityComparer comp)
		{
			if (this != null)
			{
				if (obj != null)
				{
					if (string.Equals(_deviceId, obj._deviceId))
					{
						if (string.Equals(_currentPin, obj._currentPin))
						{
							return string.Equals(_newPin, obj._newPin);
						}
						return false;
					}
					return false;
				}
				return false;
			}
			return !(obj != null);
		}

		public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)
		{
			global::CoreClient.CoreMsg.ModernWDLUpdatePIN
			 obj2 = this;
			global::CoreClient.CoreMsg.ModernWDLUpdatePIN
			 modernWDLUpdatePIN = obj as global::CoreClient.CoreMsg.ModernWDLUpdatePIN
			;
			if (modernWDLUpdatePIN != null)
			{
				return obj2.Equals(modernWDLUpdatePIN, comp);
			}
			return false;
		}

		/// <summary>
		/// Same field-by-field ordinal check as the comparer overload, so both overloads always
		/// agree.
		/// </summary>
		public bool Equals(global::CoreClient.CoreMsg.ModernWDLUpdatePIN
		 obj)
		{
			if (this != null)
			{
				if (obj != null)
				{
					if (string.Equals(_deviceId, obj._deviceId))
					{
						if (string.Equals(_currentPin, obj._currentPin))
						{
							return string.Equals(_newPin, obj._newPin);
						}
						return false;
					}
					return false;
				}
				return false;
			}
			return !(obj != null);
		}

		/// <summary>
		/// Other types and null give false; otherwise it uses the typed Equals.
		/// </summary>
		public sealed override bool Equals(object obj)
		{
			global::CoreClient.CoreMsg.ModernWDLUpdatePIN
			 modernWDLUpdatePIN = obj as global::CoreClient.CoreMsg.ModernWDLUpdatePIN
			;
			if (modernWDLUpdatePIN != null)
			{
				return Equals(modernWDLUpdatePIN);
			}
			return false;
		}
	}

	/// <summary>
	/// Wrapper record whose single field is a ModernWDLUpdatePIN, so its ordering and equality
	/// reduce to the three-string ordering and equality above.
	/// </summary>
	[global::System.Serializable]
	[CompilationMapping(SourceConstructFlags.RecordType)]
	public sealed class ModernWDLUpdatePINRequest : global::System.IEquatable<global::CoreClient.CoreMsg.ModernWDLUpdatePINRequest>, global::System.Collections.IStructuralEquatable, global::System.IComparable<global::CoreClient.CoreMsg.ModernWDLUpdatePINRequest>, global::System.IComparable, global::System.Collections.IStructuralComparable
	{
		[CompilationMapping(SourceConstructFlags.Field, 0)]
		public ModernWDLUpdatePIN ModernWDLUpdatePIN
		{
			[global::System.Diagnostics.DebuggerNonUserCode]
			get
			{
				return _modernWDLUpdatePIN;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		internal ModernWDLUpdatePIN _modernWDLUpdatePIN;

		/// <summary>
		/// The constructor stores the payload as given, and the trimming attribute keeps its fields
		/// and properties visible to reflection.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::CoreClient.CoreMsg.ModernWDLUpdatePINRequest
		))]
		public ModernWDLUpdatePINRequest(global::CoreClient.CoreMsg.ModernWDLUpdatePIN modernWDLUpdatePIN)
		{
			_modernWDLUpdatePIN = modernWDLUpdatePIN;
		}

		public override string ToString()
		{
			return ExtraTopLevelOperators.PrintFormatToString(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.CoreMsg.ModernWDLUpdatePINRequest
			, string>, global::Microsoft.FSharp.Core.Unit, string, string>("%+A")).Invoke(this);
		}

		/// <summary>
		/// Because the payload ignores the comparer, supplying GenericComparer here still gives
		/// device_id, current_pin, new_pin ordinal order. A null argument yields 1.
		/// </summary>
		public int CompareTo(global::CoreClient.CoreMsg.ModernWDLUpdatePINRequest
		 obj)
		{
			if (this != null)
			{
				if (obj != null)
				{
					global::System.Collections.IComparer genericComparer = LanguagePrimitives.GenericComparer;
					ModernWDLUpdatePIN modernWDLUpdatePIN = _modernWDLUpdatePIN;
					ModernWDLUpdatePIN modernWDLUpdatePIN2 = obj._modernWDLUpdatePIN;
					return modernWDLUpdatePIN.CompareTo((object)modernWDLUpdatePIN2, genericComparer);
				}
				return 1;
			}
			if (obj != null)
			{
				return -1;
			}
			return 0;
		}

		public int CompareTo(object obj)
		{
			return CompareTo((global::CoreClient.CoreMsg.ModernWDLUpdatePINRequest
			)obj);
		}

		/// <summary>
		/// Casts first: an object of another type throws InvalidCastException, and null yields 1.
		/// </summary>
		public int CompareTo(object obj, global::System.Collections.IComparer comp)
		{
			global::CoreClient.CoreMsg.ModernWDLUpdatePINRequest
			 modernWDLUpdatePINRequest = (global::CoreClient.CoreMsg.ModernWDLUpdatePINRequest
			)obj;
			if (this != null)
			{
				if ((global::CoreClient.CoreMsg.ModernWDLUpdatePINRequest
			)obj != null)
				{
					ModernWDLUpdatePIN modernWDLUpdatePIN = _modernWDLUpdatePIN;
					ModernWDLUpdatePIN modernWDLUpdatePIN2 = modernWDLUpdatePINRequest._modernWDLUpdatePIN;
					return modernWDLUpdatePIN.CompareTo((object)modernWDLUpdatePIN2, comp);
				}
				return 1;
			}
			if ((global::CoreClient.CoreMsg.ModernWDLUpdatePINRequest
			)obj != null)
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Equals -1640531527 plus the payload hash, and that payload hash is itself independent of
		/// the comparer.
		/// </summary>
		public int GetHashCode(global::System.Collections.IEqualityComparer comp)
		{
			if (this != null)
			{
				int num = 0;
				num = -1640531527 + (_modernWDLUpdatePIN.GetHashCode(comp) + ((num << 6) + (num >> 2)));
				return num;
			}
			return 0;
		}

		public sealed override int GetHashCode()
		{
			return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
		}

		/// <summary>
		/// Goes to the payload's comparer overload, which checks all three strings ordinally.
		/// </summary>
		public bool Equals(global::CoreClient.CoreMsg.ModernWDLUpdatePINRequest
		 obj, global::System.Collections.IEqualityComparer comp)
		{
			if (this != null)
			{
				if (obj != null)
				{
					ModernWDLUpdatePIN modernWDLUpdatePIN = _modernWDLUpdatePIN;
					ModernWDLUpdatePIN modernWDLUpdatePIN2 = obj._modernWDLUpdatePIN;
					return modernWDLUpdatePIN.Equals(modernWDLUpdatePIN2, comp);
				}
				return false;
			}
			return !(obj != null);
		}

		public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)
		{
			global::CoreClient.CoreMsg.ModernWDLUpdatePINRequest
			 obj2 = this;
			global::CoreClient.CoreMsg.ModernWDLUpdatePINRequest
			 modernWDLUpdatePINRequest = obj as global::CoreClient.CoreMsg.ModernWDLUpdatePINRequest
			;
			if (modernWDLUpdatePINRequest != null)
			{
				return obj2.Equals(modernWDLUpdatePINRequest, comp);
			}
			return false;
		}

		/// <summary>
		/// Same outcome as the comparer overload, because both payload overloads share the same
		/// ordinal checks.
		/// </summary>
		public bool Equals(global::CoreClient.CoreMsg.ModernWDLUpdatePINRequest
		 obj)
		{
			if (this != null)
			{
				if (obj != null)
				{
					return _modernWDLUpdatePIN.Equals(obj._modernWDLUpdatePIN);
				}
				return false;
			}
			return !(obj != null);
		}

		public sealed override bool Equals(object obj)
		{
			global::CoreClient.CoreMsg.ModernWDLUpdatePINRequest
			 modernWDLUpdatePINRequest = obj as global::CoreClient.CoreMsg.ModernWDLUpdatePINRequest
			;
			if (modernWDLUpdatePINRequest != null)
			{
				return Equals(modernWDLUpdatePINRequest);
			}
			return false;
		}
	}

	/// <summary>
	/// Leaf record with only device_id. Comparison, equality and hashing all depend on that one
	/// string.
	/// </summary>
	[global::System.Serializable]
	[CompilationMapping(SourceConstructFlags.RecordType)]
	public sealed class ModernWDLFactoryReset : global::System.IEquatable<global::CoreClient.CoreMsg.ModernWDLFactoryReset>, global::System.Collections.IStructuralEquatable, global::System.IComparable<global::CoreClient.CoreMsg.ModernWDLFactoryReset>, global::System.IComparable, global::System.Collections.IStructuralComparable
	{
		[CompilationMapping(SourceConstructFlags.Field, 0)]
		public string device_id
		{
			[global::System.Diagnostics.DebuggerNonUserCode]
			get
			{
				return _deviceId;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		internal string _deviceId;

		/// <summary>
		/// The constructor stores device_id unchanged; null is accepted and later hashes as 0 and
		/// sorts first.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::CoreClient.CoreMsg.ModernWDLFactoryReset
		))]
		public ModernWDLFactoryReset(string device_id)
		{
			_deviceId = device_id;
		}

		public override string ToString()
		{
			return ExtraTopLevelOperators.PrintFormatToString(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.CoreMsg.ModernWDLFactoryReset
			, string>, global::Microsoft.FSharp.Core.Unit, string, string>("%+A")).Invoke(this);
		}

		/// <summary>
		/// Single-key ordinal comparison. For example, "A1" against "a1" is negative, because
		/// uppercase letters have lower code points.
		/// </summary>
		public int CompareTo(global::CoreClient.CoreMsg.ModernWDLFactoryReset
		 obj)
		{
			if (this != null)
			{
				if (obj != null)
				{
					return string.CompareOrdinal(_deviceId, obj._deviceId);
				}
				return 1;
			}
			if (obj != null)
			{
				return -1;
			}
			return 0;
		}

		public int CompareTo(object obj)
		{
			return CompareTo((global::CoreClient.CoreMsg.ModernWDLFactoryReset
			)obj);
		}

		public int CompareTo(object obj, global::System.Collections.IComparer comp)
		{
			global::CoreClient.CoreMsg.ModernWDLFactoryReset
			 modernWDLFactoryReset = (global::CoreClient.CoreMsg.ModernWDLFactoryReset
			)obj;
			if (this != null)
			{
				if ((global::CoreClient.CoreMsg.ModernWDLFactoryReset
			)obj != null)
				{
					return string.CompareOrdinal(_deviceId, modernWDLFactoryReset._deviceId);
				}
				return 1;
			}
			if ((global::CoreClient.CoreMsg.ModernWDLFactoryReset
			)obj != null)
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// With a null device_id the running value stays -1640531527, since the seed term adds
		/// nothing.
		/// </summary>
		public int GetHashCode(global::System.Collections.IEqualityComparer comp)
		{
			if (this != null)
			{
				int num = 0;
				int num2 = -1640531527;
				string text = _deviceId;
				return num2 + (((text == null) ? 0 : text.GetHashCode()) + ((num << 6) + (num >> 2)));
			}
			return 0;
		}

		public sealed override int GetHashCode()
		{
			return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
		}

		/// <summary>
		/// The comparer is unused; it is a single ordinal string.Equals on device_id.
		/// </summary>
		public bool Equals(global::CoreClient.CoreMsg.ModernWDLFactoryReset
		 obj, global::System.Collections.IEqualityComparer comp)
		{
			if (this != null)
			{
				if (obj != null)
				{
					return string.Equals(_deviceId, obj._deviceId);
				}
				return false;
			}
			return !(obj != null);
		}

		public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)
		{
			global::CoreClient.CoreMsg.ModernWDLFactoryReset
			 obj2 = this;
			global::CoreClient.CoreMsg.ModernWDLFactoryReset
			 modernWDLFactoryReset = obj as global::CoreClient.CoreMsg.ModernWDLFactoryReset
			;
			if (modernWDLFactoryReset != null)
			{
				return obj2.Equals(modernWDLFactoryReset, comp);
			}
			return false;
		}

		public bool Equals(global::CoreClient.CoreMsg.ModernWDLFactoryReset
		 obj)
		{
			if (this != null)
			{
				if (obj != null)
				{
					return string.Equals(_deviceId, obj._deviceId);
				}
				return false;
			}
			return !(obj != null);
		}

		public sealed override bool Equals(object obj)
		{
			global::CoreClient.CoreMsg.ModernWDLFactoryReset
			 modernWDLFactoryReset = obj as global::CoreClient.CoreMsg.ModernWDLFactoryReset
			;
			if (modernWDLFactoryReset != null)
			{
				return Equals(modernWDLFactoryReset);
			}
			return false;
		}
	}

	/// <summary>
	/// Wrapper record around a ModernWDLFactoryReset; two requests are equal or ordered exactly as
	/// their device_id strings are.
	/// </summary>
	[global::System.Serializable]
	[CompilationMapping(SourceConstructFlags.RecordType)]
	public sealed class ModernWDLFactoryResetRequest : global::System.IEquatable<global::CoreClient.CoreMsg.ModernWDLFactoryResetRequest>, global::System.Collections.IStructuralEquatable, global::System.IComparable<global::CoreClient.CoreMsg.ModernWDLFactoryResetRequest>, global::System.IComparable, global::System.Collections.IStructuralComparable
	{
		[CompilationMapping(SourceConstructFlags.Field, 0)]
		public ModernWDLFactoryReset ModernWDLFactoryReset
		{
			[global::System.Diagnostics.DebuggerNonUserCode]
			get
			{
				return _modernWDLFactoryReset;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		internal ModernWDLFactoryReset _modernWDLFactoryReset;

		[global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::CoreClient.CoreMsg.ModernWDLFactoryResetRequest
		))]
		public ModernWDLFactoryResetRequest(global::CoreClient.CoreMsg.ModernWDLFactoryReset modernWDLFactoryReset)
		{
			_modernWDLFactoryReset = modernWDLFactoryReset;
		}

		public override string ToString()
		{
			return ExtraTopLevelOperators.PrintFormatToString(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.CoreMsg.ModernWDLFactoryResetRequest
			, string>, global::Microsoft.FSharp.Core.Unit, string, string>("%+A")).Invoke(this);
		}

		/// <summary>
		/// Reduces to an ordinal comparison of the two device_id values. A null argument yields 1,
		/// and two null references compare as 0.
		/// </summary>
		public int CompareTo(global::CoreClient.CoreMsg.ModernWDLFactoryResetRequest
		 obj)
		{
			if (this != null)
			{
				if (obj != null)
				{
					global::System.Collections.IComparer genericComparer = LanguagePrimitives.GenericComparer;
					ModernWDLFactoryReset modernWDLFactoryReset = _modernWDLFactoryReset;
					ModernWDLFactoryReset modernWDLFactoryReset2 = obj._modernWDLFactoryReset;
					return modernWDLFactoryReset.CompareTo((object)modernWDLFactoryReset2, genericComparer);
				}
				return 1;
			}
			if (obj != null)
			{
				return -1;
			}
			return 0;
		}

		public int CompareTo(object obj)
		{
			return CompareTo((global::CoreClient.CoreMsg.ModernWDLFactoryResetRequest
			)obj);
		}

		public int CompareTo(object obj, global::System.Collections.IComparer comp)
		{
			global::CoreClient.CoreMsg.ModernWDLFactoryResetRequest
			 modernWDLFactoryResetRequest = (global::CoreClient.CoreMsg.ModernWDLFactoryResetRequest
			)obj;
			if (this != null)
			{
				if ((global::CoreClient.CoreMsg.ModernWDLFactoryResetRequest
			)obj != null)
				{
					ModernWDLFactoryReset modernWDLFactoryReset = _modernWDLFactoryReset;
					ModernWDLFactoryReset modernWDLFactoryReset2 = modernWDLFactoryResetRequest._modernWDLFactoryReset;
					return modernWDLFactoryReset.CompareTo((object)modernWDLFactoryReset2, comp);
				}
				return 1;
			}
			if ((global::CoreClient.CoreMsg.ModernWDLFactoryResetRequest
			)obj != null)
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Worked example: a payload with null device_id hashes to -1640531527, and adding
		/// -1640531527 again wraps to 1013904242.
		/// </summary>
		public int GetHashCode(global::System.Collections.IEqualityComparer comp)
		{
			if (this != null)
			{
				int num = 0;
				num = -1640531527 + (_modernWDLFactoryReset.GetHashCode(comp) + ((num << 6) + (num >> 2)));
				return num;
			}
			return 0;
		}

		public sealed override int GetHashCode()
		{
			return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
		}

		/// <summary>
		/// Delegates to the payload and ends in an ordinal device_id check; a null argument gives
		/// false.
		/// </summary>
		public bool Equals(global::CoreClient.CoreMsg.ModernWDLFactoryResetRequest
		 obj, global::System.Collections.IEqualityComparer comp)
		{
			if (this != null)
			{
				if (obj != null)
				{
					ModernWDLFactoryReset modernWDLFactoryReset = _modernWDLFactoryReset;
					ModernWDLFactoryReset modernWDLFactoryReset2 = obj._modernWDLFactoryReset;
					return modernWDLFactoryReset.Equals(modernWDLFactoryReset2, comp);
				}
				return false;
			}
			return !(obj != null);
		}

		public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)
		{
			global::CoreClient.CoreMsg.ModernWDLFactoryResetRequest
			 obj2 = this;
			global::CoreClient.CoreMsg.ModernWDLFactoryResetRequest
			 modernWDLFactoryResetRequest = obj as global::CoreClient.CoreMsg.ModernWDLFactoryResetRequest
			;
			if (modernWDLFactoryResetRequest != null)
			{
				return obj2.Equals(modernWDLFactoryResetRequest, comp);
			}
			return false;
		}

		/// <summary>
		/// Uses the payload's plain Equals, which also compares device_id ordinally.
		/// </summary>
		public bool Equals(global::CoreClient.CoreMsg.ModernWDLFactoryResetRequest
		 obj)
		{
			if (this != null)
			{
				if (obj != null)
				{
					return _modernWDLFactoryReset.Equals(obj._modernWDLFactoryReset);
				}
				return false;
			}
			return !(obj != null);
		}

		/// <summary>
		/// An object of another type or null yields false before any field is read.
		/// </summary>
		public sealed override bool Equals(object obj)
		{
			global::CoreClient.CoreMsg.ModernWDLFactoryResetRequest
			 modernWDLFactoryResetRequest = obj as global::CoreClient.CoreMsg.ModernWDLFactoryResetRequest
			;
			if (modernWDLFactoryResetRequest != null)
			{
				return Equals(modernWDLFactoryResetRequest);
			}
			return false;
		}
	}
}
