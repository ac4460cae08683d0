/*
 * Defines DL2Action as an F# union of eight cases, numbered 0 to 7 by an integer tag. The six
 * cases that carry data are nested subclasses, built only through the New* factories. ClearAllKeys
 * and ResetSchemeEnroll carry no data and are single shared instances of the base class. Equality
 * and hashing first switch on Tag, then cast to the subclass that tag names and compare or mix its
 * fields. A subclass's base tag and the switch cases must therefore agree. Nested proxy classes
 * let the debugger show each case's fields.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using CoreBridge;
using Microsoft.FSharp.Core;
using static Microsoft.FSharp.Core.LanguagePrimitives.HashCompare;

namespace JalriTro;

[Serializable]
[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
[DebuggerDisplay("{__DebugDisplay(),nq}")]
[CompilationMapping(SourceConstructFlags.SumType)]
public class DL2Action : IEquatable<DL2Action>, IStructuralEquatable
{
	/// <summary>
	/// Case number, set once by the constructor. Equals and GetHashCode switch on it and cast to
	/// the matching subclass, so it decides which fields are read.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	internal readonly int _tag;

	/// <summary>
	/// The one ClearAllKeys value with tag 3. The property hands back this object rather than
	/// allocating a new one.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	internal static readonly DL2Action _unique_ClearAllKeys = new DL2Action(3);

	/// <summary>
	/// The one ResetSchemeEnroll value with tag 6, shared the same way as the tag 3 instance.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	internal static readonly DL2Action _unique_ResetSchemeEnroll = new DL2Action(6);

	[DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicNestedTypes | DynamicallyAccessedMemberTypes.NonPublicNestedTypes | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DL2Action))]
	[DebuggerNonUserCode]
	internal DL2Action(int _tag)
	{
		this._tag = _tag;
	}

	[DebuggerNonUserCode]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	public bool IsAddKeyData => Tag == 0;

	[CompilationMapping(SourceConstructFlags.UnionCase, 0)]
	[DebuggerNonUserCode]
	public static DL2Action NewAddKeyData(string item1, PivSecurityKeyData item2)
	{
		// Stores both values as given without checks. A null string is handled later: it hashes as
		// 0, and string.Equals treats two nulls as equal.
		return new AddKeyData(item1, item2);
	}
	[DebuggerNonUserCode]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	public bool IsUpdateKeyData => Tag == 1;

	[CompilationMapping(SourceConstructFlags.UnionCase, 1)]
	[DebuggerNonUserCode]
	public static DL2Action NewUpdateKeyData(string item1, PivSecurityKeyData item2)
	{
		return new UpdateKeyData(item1, item2);
	}
	[DebuggerNonUserCode]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	public bool IsRemoveKey => Tag == 2;

	[CompilationMapping(SourceConstructFlags.UnionCase, 2)]
	[DebuggerNonUserCode]
	public static DL2Action NewRemoveKey(string item)
	{
		return new RemoveKey(item);
	}
	[DebuggerNonUserCode]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	public static DL2Action ClearAllKeys
	{
		[CompilationMapping(SourceConstructFlags.UnionCase, 3)]
		[DebuggerNonUserCode]
		get
		{
			return _unique_ClearAllKeys;
		}
	}

	[DebuggerNonUserCode]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	public bool IsClearAllKeys => Tag == 3;

	[DebuggerNonUserCode]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	public bool IsManageCredential => Tag == 4;

	[CompilationMapping(SourceConstructFlags.UnionCase, 4)]
	[DebuggerNonUserCode]
	public static DL2Action NewManageCredential(string item)
	{
		return new ManageCredential(item);
	}
	[DebuggerNonUserCode]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	public bool IsOnSchemeEnroll => Tag == 5;

	[CompilationMapping(SourceConstructFlags.UnionCase, 5)]
	[DebuggerNonUserCode]
	public static DL2Action NewOnSchemeEnroll(DLEnrollPayload item)
	{
		return new OnSchemeEnroll(item);
	}
	[DebuggerNonUserCode]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	public static DL2Action ResetSchemeEnroll
	{
		[CompilationMapping(SourceConstructFlags.UnionCase, 6)]
		[DebuggerNonUserCode]
		get
		{
			return _unique_ResetSchemeEnroll;
		}
	}

	[DebuggerNonUserCode]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	public bool IsResetSchemeEnroll => Tag == 6;

	[DebuggerNonUserCode]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	public bool IsCancel => Tag == 7;

	[CompilationMapping(SourceConstructFlags.UnionCase, 7)]
	[DebuggerNonUserCode]
	public static DL2Action NewCancel(FSharpOption<MainWindowAction> item)
	{
		return new Cancel(item);
	}
	[DebuggerNonUserCode]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	public int Tag
	{
		[DebuggerNonUserCode]
		get
		{
			return _tag;
		}
	}

	[DebuggerNonUserCode]
	[SpecialName]
	internal object __DebugDisplay()
	{
		return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<DL2Action, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
	}

	public override string ToString()
	{
		// Uses the same F# structured printing as the debugger text, with the %+A format.
		return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<DL2Action, string>, Unit, string, string, DL2Action>("%+A")).Invoke(this);
	}

	/// <summary>
	/// The mix starts num at the tag. Each field then gives num = -1640531527 + fieldHash + (num
	/// &lt;&lt; 6) + (num &gt;&gt; 2). Field-less tags return the tag itself.
	/// </summary>
	public int GetHashCode(IEqualityComparer comp)
	{
		if ((object)this == null)
		{
			return 0;
		}
		int num = 0;
		switch (Tag)
		{
		case 0:
		{
			AddKeyData addKeyData = (AddKeyData)this;
			num = 0;
			// For case 0, num is 0, so the tag adds nothing to the first mix. The string's own
			// GetHashCode is used and comp is ignored for it.
			int num2 = -1640531527;
			string text = addKeyData.item1;
			int num3;
			if (text != null)
			{
				num3 = text.GetHashCode();
			}
			else
			{
				num3 = 0;
			}
			num = num2 + (num3 + ((num << 6) + (num >> 2)));
			// The second field goes through comp, unlike the string field before it.
			return -1640531527 + (GenericHashWithComparerIntrinsic(comp, addKeyData.item2) + ((num << 6) + (num >> 2)));
		}
		case 1:
		{
			UpdateKeyData updateKeyData = (UpdateKeyData)this;
			num = 1;
			int num4 = -1640531527;
			string text2 = updateKeyData.item1;
			int num5;
			if (text2 != null)
			{
				num5 = text2.GetHashCode();
			}
			else
			{
				num5 = 0;
			}
			num = num4 + (num5 + ((num << 6) + (num >> 2)));
			return -1640531527 + (GenericHashWithComparerIntrinsic(comp, updateKeyData.item2) + ((num << 6) + (num >> 2)));
		}
		case 2:
		{
			RemoveKey removeKey = (RemoveKey)this;
			num = 2;
			int num6 = -1640531527;
			string text3 = removeKey.item;
			int num7;
			if (text3 != null)
			{
				num7 = text3.GetHashCode();
			}
			else
			{
				num7 = 0;
			}
			// Worked example for RemoveKey(null): num = 2 and the string hash is 0. The shift term
			// is (2 << 6) + (2 >> 2) = 128 + 0 = 128. The result is -1640531527 + 0 + 128 =
			// -1640531399.
			return num6 + (num7 + ((num << 6) + (num >> 2)));
		}
		case 4:
		{
			ManageCredential manageCredential = (ManageCredential)this;
			num = 4;
			int num8 = -1640531527;
			string text4 = manageCredential.item;
			int num9;
			if (text4 != null)
			{
				num9 = text4.GetHashCode();
			}
			else
			{
				num9 = 0;
			}
			// With the same field type as RemoveKey, the tag still separates them. For num = 4 the
			// shift term is (4 << 6) + (4 >> 2) = 256 + 1 = 257, against 128 for RemoveKey.
			return num8 + (num9 + ((num << 6) + (num >> 2)));
		}
		case 5:
		{
			OnSchemeEnroll onSchemeEnroll = (OnSchemeEnroll)this;
			num = 5;
			// Hands comp to the payload's own GetHashCode(comp) instead of hashing it here.
			return -1640531527 + (onSchemeEnroll.item.GetHashCode(comp) + ((num << 6) + (num >> 2)));
		}
		case 7:
		{
			Cancel cancel = (Cancel)this;
			num = 7;
			// The option payload is hashed generically through comp.
			return -1640531527 + (GenericHashWithComparerIntrinsic(comp, cancel.item) + ((num << 6) + (num >> 2)));
		}
		default:
			// Only tags 3 and 6 reach here, so ClearAllKeys hashes to 3 and ResetSchemeEnroll to
			// 6.
			return _tag;
		}
	}

	public sealed override int GetHashCode()
	{
		// Uses F#'s generic equality comparer, so this hash lines up with the structural Equals
		// overloads.
		return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
	}

	/// <summary>
	/// Tags are compared before any cast, so the casts below always match the runtime subclass.
	/// Strings are compared with static string.Equals, which is ordinal and case-sensitive. Other
	/// payloads go through comp.
	/// </summary>
	public bool Equals(DL2Action obj, IEqualityComparer comp)
	{
		if ((object)this == null)
		{
			return (object)obj == null;
		}
		if ((object)obj == null)
		{
			return false;
		}
		// Values of different cases are never equal, even with identical field values. For
		// example, RemoveKey("a") differs from ManageCredential("a").
		if (_tag == obj._tag)
		{
			switch (Tag)
			{
			case 0:
			{
				AddKeyData addKeyData = (AddKeyData)this;
				AddKeyData addKeyData2 = (AddKeyData)obj;
				if (string.Equals(addKeyData.item1, addKeyData2.item1))
				{
					return GenericEqualityWithComparerIntrinsic(comp, addKeyData.item2, addKeyData2.item2);
				}
				return false;
			}
			case 1:
			{
				UpdateKeyData updateKeyData = (UpdateKeyData)this;
				UpdateKeyData updateKeyData2 = (UpdateKeyData)obj;
				if (string.Equals(updateKeyData.item1, updateKeyData2.item1))
				{
					return GenericEqualityWithComparerIntrinsic(comp, updateKeyData.item2, updateKeyData2.item2);
				}
				return false;
			}
			case 2:
			{
				RemoveKey removeKey = (RemoveKey)this;
				RemoveKey removeKey2 = (RemoveKey)obj;
				return string.Equals(removeKey.item, removeKey2.item);
			}
			case 4:
			{
				ManageCredential manageCredential = (ManageCredential)this;
				ManageCredential manageCredential2 = (ManageCredential)obj;
				return string.Equals(manageCredential.item, manageCredential2.item);
			}
			case 5:
			{
				OnSchemeEnroll onSchemeEnroll = (OnSchemeEnroll)this;
				OnSchemeEnroll onSchemeEnroll2 = (OnSchemeEnroll)obj;
				return onSchemeEnroll.item.Equals(onSchemeEnroll2.item, comp);
			}
			case 7:
			{
				Cancel cancel = (Cancel)this;
				Cancel cancel2 = (Cancel)obj;
				return GenericEqualityWithComparerIntrinsic(comp, cancel.item, cancel2.item);
			}
			}
			// Reached only for tags 3 and 6, which have no fields, so matching tags are enough.
			return true;
		}
		return false;
	}

	public bool Equals(object obj, IEqualityComparer comp)
	{
		// Anything that is not a DL2Action, null included, compares unequal.
		if (obj is DL2Action dL2Action)
		{
			return Equals(dL2Action, comp);
		}
		return false;
	}

	/// <summary>
	/// Same checks in the same order as the comparer overload. Payloads are compared by F#'s
	/// generic equality or by the payload's Equals, with no comparer passed in.
	/// </summary>
	public bool Equals(DL2Action obj)
	{
		if ((object)this == null)
		{
			return (object)obj == null;
		}
		if ((object)obj == null)
		{
			return false;
		}
		if (_tag == obj._tag)
		{
			switch (Tag)
			{
			case 0:
			{
				AddKeyData addKeyData = (AddKeyData)this;
				AddKeyData addKeyData2 = (AddKeyData)obj;
				if (string.Equals(addKeyData.item1, addKeyData2.item1))
				{
					return GenericEqualityERIntrinsic(addKeyData.item2, addKeyData2.item2);
				}
				return false;
			}
			case 1:
			{
				UpdateKeyData updateKeyData = (UpdateKeyData)this;
				UpdateKeyData updateKeyData2 = (UpdateKeyData)obj;
				if (string.Equals(updateKeyData.item1, updateKeyData2.item1))
				{
					return GenericEqualityERIntrinsic(updateKeyData.item2, updateKeyData2.item2);
				}
				return false;
			}
			case 2:
			{
				RemoveKey removeKey = (RemoveKey)this;
				RemoveKey removeKey2 = (RemoveKey)obj;
				return string.Equals(removeKey.item, removeKey2.item);
			}
			case 4:
			{
				ManageCredential manageCredential = (ManageCredential)this;
				ManageCredential manageCredential2 = (ManageCredential)obj;
				return string.Equals(manageCredential.item, manageCredential2.item);
			}
			case 5:
			{
				OnSchemeEnroll onSchemeEnroll = (OnSchemeEnroll)this;
				OnSchemeEnroll onSchemeEnroll2 = (OnSchemeEnroll)obj;
				// Calls the payload's Equals overload that takes no comparer.
				return onSchemeEnroll.item.Equals(onSchemeEnroll2.item);
			}
			case 7:
			{
				Cancel cancel = (Cancel)this;
				Cancel cancel2 = (Cancel)obj;
				return GenericEqualityERIntrinsic(cancel.item, cancel2.item);
			}
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// Sealed, so no case class can change equality. It forwards to the typed overload.
	/// </summary>
	public sealed override bool Equals(object obj)
	{
		if (obj is DL2Action dL2Action)
		{
			return Equals(dL2Action);
		}
		return false;
	}

	/// <summary>
	/// Tag 0 case. Both fields are readonly and set only in the constructor, so a value never
	/// changes after creation.
	/// </summary>
	[SpecialName]
	[Serializable]
	[DebuggerTypeProxy(typeof(AddKeyDataDebugProxy))]
	[DebuggerDisplay("{__DebugDisplay(),nq}")]
	public class AddKeyData : DL2Action
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal readonly string item1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal readonly PivSecurityKeyData item2;

		/// <summary>
		/// CompilationMapping marks this as field 0 of union case 0.
		/// </summary>
		[CompilationMapping(SourceConstructFlags.Field, 0, 0)]
		[DebuggerNonUserCode]
		public string Item1
		{
			[DebuggerNonUserCode]
			get
			{
				return item1;
			}
		}

		[CompilationMapping(SourceConstructFlags.Field, 0, 1)]
		[DebuggerNonUserCode]
		public PivSecurityKeyData Item2
		{
			[DebuggerNonUserCode]
			get
			{
				return item2;
			}
		}

		/// <summary>
		/// Passes tag 0, which the switches in Equals and GetHashCode rely on when they cast to
		/// this class.
		/// </summary>
		[DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DL2Action))]
		[DebuggerNonUserCode]
		internal AddKeyData(string item1, PivSecurityKeyData item2)
			: base(0)
		{
			this.item1 = item1;
			this.item2 = item2;
		}
	}

	/// <summary>
	/// Same shape as AddKeyData but tag 1. Equal fields across the two cases still compare unequal
	/// because tags differ.
	/// </summary>
	[SpecialName]
	[Serializable]
	[DebuggerTypeProxy(typeof(UpdateKeyDataDebugProxy))]
	[DebuggerDisplay("{__DebugDisplay(),nq}")]
	public class UpdateKeyData : DL2Action
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal readonly string item1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal readonly PivSecurityKeyData item2;

		[CompilationMapping(SourceConstructFlags.Field, 1, 0)]
		[DebuggerNonUserCode]
		public string Item1
		{
			[DebuggerNonUserCode]
			get
			{
				return item1;
			}
		}

		[CompilationMapping(SourceConstructFlags.Field, 1, 1)]
		[DebuggerNonUserCode]
		public PivSecurityKeyData Item2
		{
			[DebuggerNonUserCode]
			get
			{
				return item2;
			}
		}

		[DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DL2Action))]
		[DebuggerNonUserCode]
		internal UpdateKeyData(string item1, PivSecurityKeyData item2)
			: base(1)
		{
			this.item1 = item1;
			this.item2 = item2;
		}
	}

	/// <summary>
	/// Tag 2 case with one string, compared ordinally and hashed without comp.
	/// </summary>
	[SpecialName]
	[Serializable]
	[DebuggerTypeProxy(typeof(RemoveKeyDebugProxy))]
	[DebuggerDisplay("{__DebugDisplay(),nq}")]
	public class RemoveKey : DL2Action
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal readonly string item;

		[CompilationMapping(SourceConstructFlags.Field, 2, 0)]
		[DebuggerNonUserCode]
		public string Item
		{
			[DebuggerNonUserCode]
			get
			{
				return item;
			}
		}

		[DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DL2Action))]
		[DebuggerNonUserCode]
		internal RemoveKey(string item)
			: base(2)
		{
			this.item = item;
		}
	}

	/// <summary>
	/// Tag 4 case with one string, treated exactly like RemoveKey apart from its tag.
	/// </summary>
	[SpecialName]
	[Serializable]
	[DebuggerTypeProxy(typeof(ManageCredentialDebugProxy))]
	[DebuggerDisplay("{__DebugDisplay(),nq}")]
	public class ManageCredential : DL2Action
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal readonly string item;

		[CompilationMapping(SourceConstructFlags.Field, 4, 0)]
		[DebuggerNonUserCode]
		public string Item
		{
			[DebuggerNonUserCode]
			get
			{
				return item;
			}
		}

		[DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DL2Action))]
		[DebuggerNonUserCode]
		internal ManageCredential(string item)
			: base(4)
		{
			this.item = item;
		}
	}

	/// <summary>
	/// Tag 5 case. Equality and hashing are handed to the DLEnrollPayload's own methods.
	/// </summary>
	[SpecialName]
	[Serializable]
	[DebuggerTypeProxy(typeof(OnSchemeEnrollDebugProxy))]
	[DebuggerDisplay("{__DebugDisplay(),nq}")]
	public class OnSchemeEnroll : DL2Action
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal readonly DLEnrollPayload item;

		[CompilationMapping(SourceConstructFlags.Field, 5, 0)]
		[DebuggerNonUserCode]
		public DLEnrollPayload Item
		{
			[DebuggerNonUserCode]
			get
			{
				return item;
			}
		}

		[DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DL2Action))]
		[DebuggerNonUserCode]
		internal OnSchemeEnroll(DLEnrollPayload item)
			: base(5)
		{
			this.item = item;
		}
	}

	/// <summary>
	/// Tag 7 case holding an optional MainWindowAction.
	/// </summary>
	[SpecialName]
	[Serializable]
	[DebuggerTypeProxy(typeof(CancelDebugProxy))]
	[DebuggerDisplay("{__DebugDisplay(),nq}")]
	public class Cancel : DL2Action
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal readonly FSharpOption<MainWindowAction> item;

		[CompilationMapping(SourceConstructFlags.Field, 7, 0)]
		[DebuggerNonUserCode]
		public FSharpOption<MainWindowAction> Item
		{
			[DebuggerNonUserCode]
			get
			{
				return item;
			}
		}

		[DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DL2Action))]
		[DebuggerNonUserCode]
		internal Cancel(FSharpOption<MainWindowAction> item)
			: base(7)
		{
			this.item = item;
		}
	}

	/// <summary>
	/// The debugger shows this proxy for AddKeyData, because the real fields are hidden with
	/// DebuggerBrowsableState.Never.
	/// </summary>
	[SpecialName]
	internal class AddKeyDataDebugProxy
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal AddKeyData _obj;

		[DebuggerNonUserCode]
		[CompilationMapping(SourceConstructFlags.Field, 0, 0)]
		public string Item1
		{
			[DebuggerNonUserCode]
			get
			{
				return _obj.item1;
			}
		}

		[DebuggerNonUserCode]
		[CompilationMapping(SourceConstructFlags.Field, 0, 1)]
		public PivSecurityKeyData Item2
		{
			[DebuggerNonUserCode]
			get
			{
				return _obj.item2;
			}
		}

		[DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DL2Action))]
		[DebuggerNonUserCode]
		public AddKeyDataDebugProxy(AddKeyData obj)
		{
			// Keeps a reference to the shown instance, so each property reads its current fields
			// directly.
			_obj = obj;
		}
	}

	/// <summary>
	/// Debugger view of UpdateKeyData, exposing both fields as Item1 and Item2.
	/// </summary>
	[SpecialName]
	internal class UpdateKeyDataDebugProxy
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal UpdateKeyData _obj;

		[DebuggerNonUserCode]
		[CompilationMapping(SourceConstructFlags.Field, 1, 0)]
		public string Item1
		{
			[DebuggerNonUserCode]
			get
			{
				return _obj.item1;
			}
		}

		[DebuggerNonUserCode]
		[CompilationMapping(SourceConstructFlags.Field, 1, 1)]
		public PivSecurityKeyData Item2
		{
			[DebuggerNonUserCode]
			get
			{
				return _obj.item2;
			}
		}

		[DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DL2Action))]
		[DebuggerNonUserCode]
		public UpdateKeyDataDebugProxy(UpdateKeyData obj)
		{
			_obj = obj;
		}
	}

	/// <summary>
	/// Debugger view of RemoveKey, exposing its single string.
	/// </summary>
	[SpecialName]
	internal class RemoveKeyDebugProxy
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal RemoveKey _obj;

		[DebuggerNonUserCode]
		[CompilationMapping(SourceConstructFlags.Field, 2, 0)]
		public string Item
		{
			[DebuggerNonUserCode]
			get
			{
				return _obj.item;
			}
		}

		[DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DL2Action))]
		[DebuggerNonUserCode]
		public RemoveKeyDebugProxy(RemoveKey obj)
		{
			_obj = obj;
		}
	}

	/// <summary>
	/// Debugger view of ManageCredential, exposing its single string.
	/// </summary>
	[SpecialName]
	internal class ManageCredentialDebugProxy
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal ManageCredential _obj;

		[DebuggerNonUserCode]
		[CompilationMapping(SourceConstructFlags.Field, 4, 0)]
		public string Item
		{
			[DebuggerNonUserCode]
			get
			{
				return _obj.item;
			}
		}

		[DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DL2Action))]
		[DebuggerNonUserCode]
		public ManageCredentialDebugProxy(ManageCredential obj)
		{
			_obj = obj;
		}
	}

	/// <summary>
	/// Debugger view of OnSchemeEnroll, exposing its payload.
	/// </summary>
	[SpecialName]
	internal class OnSchemeEnrollDebugProxy
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal OnSchemeEnroll _obj;

		[DebuggerNonUserCode]
		[CompilationMapping(SourceConstructFlags.Field, 5, 0)]
		public DLEnrollPayload Item
		{
			[DebuggerNonUserCode]
			get
			{
				return _obj.item;
			}
		}

		[DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DL2Action))]
		[DebuggerNonUserCode]
		public OnSchemeEnrollDebugProxy(OnSchemeEnroll obj)
		{
			_obj = obj;
		}
	}

	/// <summary>
	/// Debugger view of Cancel, exposing the optional MainWindowAction.
	/// </summary>
	[SpecialName]
	internal class CancelDebugProxy
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal Cancel _obj;

		[DebuggerNonUserCode]
		[CompilationMapping(SourceConstructFlags.Field, 7, 0)]
		public FSharpOption<MainWindowAction> Item
		{
			[DebuggerNonUserCode]
			get
			{
				return _obj.item;
			}
		}

		[DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DL2Action))]
		[DebuggerNonUserCode]
		public CancelDebugProxy(Cancel obj)
		{
			_obj = obj;
		}
	}
}
