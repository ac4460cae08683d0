/*
 * Structural hashing, equality and ordering helpers for three credential records:
 * CoreCredentialV0, CoreCredentialV1 and SecureFleetCredential. Hash methods start at 0 and fold
 * each field's hash into an accumulator through CombineHash, walking fields in the reverse of the
 * order the comparisons use. Equality and ordering methods walk fields in order and stop at the
 * first difference. The larger records are split into a head method that ends by calling a tail
 * method. Strings are compared ordinally, and every call in this file passes null for the F# Unit
 * argument, which is how F# represents unit.
 */
using System.Collections;
using Microsoft.FSharp.Core;

namespace CoreClient;

public static partial class HostMsg
{
	/// <summary>
	/// Maps null to 0, so null string fields hash without throwing. Non-null strings use
	/// string.GetHashCode, which .NET Core randomizes per process, so these hashes must not be
	/// stored or compared across processes.
	/// </summary>
	private static int HashString(string? value)
	{
		return value == null ? 0 : value.GetHashCode();
	}

	/// <summary>
	/// Hashes CoreCredentialV0 from ahb back to agl, seventeen fields in all, each CombineHash step
	/// mixing the next field's hash into acc. Nested arrays, options and results go through the F#
	/// generic hash with comp, so element contents are hashed rather than references. String fields
	/// use HashString and ignore comp. Reordering these lines changes every hash value.
	/// </summary>
	internal static int HashCoreCredentialV0(IEqualityComparer comp, CoreCredentialV0 @this, Unit unitVar)
	{
		int acc = 0;
		acc = CombineHash(acc, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<SsidResponse[]>(comp, @this.ahb));
		acc = CombineHash(acc, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<DeviceCredential>>(comp, @this.aha));
		acc = CombineHash(acc, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<User>>(comp, @this.agz));
		// agy is hashed through its own GetHashCode(comp), as are agp, ago and agm below, so the
		// comparer is handed on to their structural hashing.
		acc = CombineHash(acc, @this.agy.GetHashCode(comp));
		acc = CombineHash(acc, HashString(@this.agx));
		acc = CombineHash(acc, HashString(@this.agw));
		acc = CombineHash(acc, HashString(@this.agv));
		acc = CombineHash(acc, HashString(@this.agu));
		acc = CombineHash(acc, HashString(@this.agt));
		acc = CombineHash(acc, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpResult<string, Json.CoreError>[]>(comp, @this.ags));
		acc = CombineHash(acc, HashString(@this.agr));
		acc = CombineHash(acc, HashString(@this.agq));
		acc = CombineHash(acc, @this.agp.GetHashCode(comp));
		acc = CombineHash(acc, @this.ago.GetHashCode(comp));
		acc = CombineHash(acc, HashString(@this.agn));
		acc = CombineHash(acc, @this.agm.GetHashCode(comp));
		acc = CombineHash(acc, HashString(@this.agl));
		return acc;
	}

	/// <summary>
	/// Second half of the comp-based V0 equality. It checks agu through agx as ordinal strings and
	/// agy through its Equals with comp. The option and array fields then go through F# generic
	/// equality, which compares array elements pairwise and treats two None options as equal.
	/// </summary>
	internal static bool EqualsCoreCredentialV0StructuralTail(CoreCredentialV0 @this, CoreCredentialV0 obj, IEqualityComparer comp, Unit unitVar)
	{
		return string.Equals(@this.agu, obj.agu)
			&& string.Equals(@this.agv, obj.agv)
			&& string.Equals(@this.agw, obj.agw)
			&& string.Equals(@this.agx, obj.agx)
			&& @this.agy.Equals((object)obj.agy, comp)
			&& LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<User>>(comp, @this.agz, obj.agz)
			&& LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<DeviceCredential>>(comp, @this.aha, obj.aha)
			&& LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<SsidResponse[]>(comp, @this.ahb, obj.ahb);
	}

	/// <summary>
	/// First half of the comp-based V0 equality, covering the eight fields agm through agt. Because
	/// &amp;&amp; short-circuits, the tail runs only when all of them match. Example: two values
	/// differing only in ahb pass every check here and fail at the last line of the tail.
	/// </summary>
	internal static bool EqualsCoreCredentialV0Structural(CoreCredentialV0 @this, CoreCredentialV0 obj, IEqualityComparer comp, Unit unitVar)
	{
		return @this.agm.Equals((object)obj.agm, comp)
			&& string.Equals(@this.agn, obj.agn)
			&& @this.ago.Equals((object)obj.ago, comp)
			&& @this.agp.Equals((object)obj.agp, comp)
			&& string.Equals(@this.agq, obj.agq)
			&& string.Equals(@this.agr, obj.agr)
			&& LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpResult<string, Json.CoreError>[]>(comp, @this.ags, obj.ags)
			&& string.Equals(@this.agt, obj.agt)
			&& EqualsCoreCredentialV0StructuralTail(@this, obj, comp, null);
	}

	/// <summary>
	/// Checks the fields ags through ahb without a comparer, using F# ER-semantics generic
	/// equality, under which any NaN floating values nested inside count as equal to themselves.
	/// agy is compared the same way here rather than through its own Equals.
	/// </summary>
	internal static bool EqualsCoreCredentialV0Tail(CoreCredentialV0 @this, CoreCredentialV0 obj, Unit unitVar)
	{
		return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpResult<string, Json.CoreError>[]>(@this.ags, obj.ags)
			&& string.Equals(@this.agt, obj.agt)
			&& string.Equals(@this.agu, obj.agu)
			&& string.Equals(@this.agv, obj.agv)
			&& string.Equals(@this.agw, obj.agw)
			&& string.Equals(@this.agx, obj.agx)
			&& LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpResult<string, Json.CoreError>>(@this.agy, obj.agy)
			&& LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpOption<User>>(@this.agz, obj.agz)
			&& LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpOption<DeviceCredential>>(@this.aha, obj.aha)
			&& LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<SsidResponse[]>(@this.ahb, obj.ahb);
	}

	/// <summary>
	/// Last stage of the structural V1 ordering: ail, aim, ain and aio, and then aip decides if all
	/// earlier fields matched. string.CompareOrdinal orders by UTF-16 code units and puts null
	/// before any non-null string, so "B" (66) sorts before "a" (97).
	/// </summary>
	internal static int CompareCoreCredentialV1StructuralTail(CoreCredentialV1 @this, CoreCredentialV1 obj, Unit unitVar)
	{
		int result = string.CompareOrdinal(@this.ail, obj.ail);
		if (result != 0)
		{
			return result;
		}
		result = string.CompareOrdinal(@this.aim, obj.aim);
		if (result != 0)
		{
			return result;
		}
		result = string.CompareOrdinal(@this.ain, obj.ain);
		if (result != 0)
		{
			return result;
		}
		result = string.CompareOrdinal(@this.aio, obj.aio);
		if (result != 0)
		{
			return result;
		}
		return string.CompareOrdinal(@this.aip, obj.aip);
	}

	/// <summary>
	/// Returns n at once when it is positive; otherwise it compares aih through aik and falls into
	/// the tail. Its only caller in this file passes the aig result as n, already known to be 0 or
	/// positive.
	/// </summary>
	internal static int CompareCoreCredentialV1StructuralMiddle(CoreCredentialV1 @this, CoreCredentialV1 obj, int n, Unit unitVar)
	{
		// Example: aig "b" against "a" gives a positive n, which is returned here. Equal aig
		// values give 0, and the walk moves on to aih.
		if (n > 0)
		{
			return n;
		}
		int result = string.CompareOrdinal(@this.aih, obj.aih);
		if (result != 0)
		{
			return result;
		}
		result = string.CompareOrdinal(@this.aii, obj.aii);
		if (result != 0)
		{
			return result;
		}
		result = string.CompareOrdinal(@this.aij, obj.aij);
		if (result != 0)
		{
			return result;
		}
		result = string.CompareOrdinal(@this.aik, obj.aik);
		if (result != 0)
		{
			return result;
		}
		return CompareCoreCredentialV1StructuralTail(@this, obj, null);
	}

	/// <summary>
	/// Compares aic through aif, then aig. The aig step is split by sign: a negative result returns
	/// here, while 0 or a positive result is passed on as n to the middle method. That method
	/// returns a positive n and carries on past a zero.
	/// </summary>
	internal static int CompareCoreCredentialV1StructuralUpper(CoreCredentialV1 @this, CoreCredentialV1 obj, Unit unitVar)
	{
		int result = string.CompareOrdinal(@this.aic, obj.aic);
		if (result != 0)
		{
			return result;
		}
		result = string.CompareOrdinal(@this.aid, obj.aid);
		if (result != 0)
		{
			return result;
		}
		result = string.CompareOrdinal(@this.aie, obj.aie);
		if (result != 0)
		{
			return result;
		}
		result = string.CompareOrdinal(@this.aif, obj.aif);
		if (result != 0)
		{
			return result;
		}
		int last = string.CompareOrdinal(@this.aig, obj.aig);
		if (last < 0)
		{
			return last;
		}
		return CompareCoreCredentialV1StructuralMiddle(@this, obj, last, null);
	}

	/// <summary>
	/// Entry point of the structural V1 ordering. It returns n when n is positive; otherwise it
	/// walks ahy, ahz, aia and aib, then continues through Upper, Middle and Tail, eighteen fields
	/// in all ending at aip. A zero or negative n does not stop the walk.
	/// </summary>
	internal static int CompareCoreCredentialV1Structural(CoreCredentialV1 @this, CoreCredentialV1 obj, int n, Unit unitVar)
	{
		if (n > 0)
		{
			return n;
		}
		int result = string.CompareOrdinal(@this.ahy, obj.ahy);
		if (result != 0)
		{
			return result;
		}
		result = string.CompareOrdinal(@this.ahz, obj.ahz);
		if (result != 0)
		{
			return result;
		}
		result = string.CompareOrdinal(@this.aia, obj.aia);
		if (result != 0)
		{
			return result;
		}
		result = string.CompareOrdinal(@this.aib, obj.aib);
		if (result != 0)
		{
			return result;
		}
		return CompareCoreCredentialV1StructuralUpper(@this, obj, null);
	}

	/// <summary>
	/// Same five-field ending as CompareCoreCredentialV1StructuralTail, reached through the
	/// non-structural chain.
	/// </summary>
	internal static int CompareCoreCredentialV1Tail(CoreCredentialV1 @this, CoreCredentialV1 objTemp, Unit unitVar)
	{
		int result = string.CompareOrdinal(@this.ail, objTemp.ail);
		if (result != 0)
		{
			return result;
		}
		result = string.CompareOrdinal(@this.aim, objTemp.aim);
		if (result != 0)
		{
			return result;
		}
		result = string.CompareOrdinal(@this.ain, objTemp.ain);
		if (result != 0)
		{
			return result;
		}
		result = string.CompareOrdinal(@this.aio, objTemp.aio);
		if (result != 0)
		{
			return result;
		}
		return string.CompareOrdinal(@this.aip, objTemp.aip);
	}

	/// <summary>
	/// Mirrors the structural middle step: a positive n wins; otherwise it compares aih through aik
	/// and then calls the tail.
	/// </summary>
	internal static int CompareCoreCredentialV1Middle(CoreCredentialV1 @this, CoreCredentialV1 objTemp, int n, Unit unitVar)
	{
		if (n > 0)
		{
			return n;
		}
		int result = string.CompareOrdinal(@this.aih, objTemp.aih);
		if (result != 0)
		{
			return result;
		}
		result = string.CompareOrdinal(@this.aii, objTemp.aii);
		if (result != 0)
		{
			return result;
		}
		result = string.CompareOrdinal(@this.aij, objTemp.aij);
		if (result != 0)
		{
			return result;
		}
		result = string.CompareOrdinal(@this.aik, objTemp.aik);
		if (result != 0)
		{
			return result;
		}
		return CompareCoreCredentialV1Tail(@this, objTemp, null);
	}

	/// <summary>
	/// Mirrors the structural upper step, including the sign split on aig before handing 0 or a
	/// positive result to the middle step.
	/// </summary>
	internal static int CompareCoreCredentialV1Upper(CoreCredentialV1 @this, CoreCredentialV1 objTemp, Unit unitVar)
	{
		int result = string.CompareOrdinal(@this.aic, objTemp.aic);
		if (result != 0)
		{
			return result;
		}
		result = string.CompareOrdinal(@this.aid, objTemp.aid);
		if (result != 0)
		{
			return result;
		}
		result = string.CompareOrdinal(@this.aie, objTemp.aie);
		if (result != 0)
		{
			return result;
		}
		result = string.CompareOrdinal(@this.aif, objTemp.aif);
		if (result != 0)
		{
			return result;
		}
		int last = string.CompareOrdinal(@this.aig, objTemp.aig);
		if (last < 0)
		{
			return last;
		}
		return CompareCoreCredentialV1Middle(@this, objTemp, last, null);
	}

	/// <summary>
	/// Non-structural entry point with the same field order and the same rule for n as
	/// CompareCoreCredentialV1Structural, so both chains return the same value for the same pair of
	/// records.
	/// </summary>
	internal static int CompareCoreCredentialV1(CoreCredentialV1 @this, CoreCredentialV1 objTemp, int n, Unit unitVar)
	{
		if (n > 0)
		{
			return n;
		}
		int result = string.CompareOrdinal(@this.ahy, objTemp.ahy);
		if (result != 0)
		{
			return result;
		}
		result = string.CompareOrdinal(@this.ahz, objTemp.ahz);
		if (result != 0)
		{
			return result;
		}
		result = string.CompareOrdinal(@this.aia, objTemp.aia);
		if (result != 0)
		{
			return result;
		}
		result = string.CompareOrdinal(@this.aib, objTemp.aib);
		if (result != 0)
		{
			return result;
		}
		return CompareCoreCredentialV1Upper(@this, objTemp, null);
	}

	/// <summary>
	/// Hashes nineteen string fields from aip back to ahx. Every field is a string, so no comparer
	/// is needed, and a null field adds HashString's 0.
	/// </summary>
	internal static int HashCoreCredentialV1(CoreCredentialV1 @this, Unit unitVar)
	{
		int acc = 0;
		acc = CombineHash(acc, HashString(@this.aip));
		acc = CombineHash(acc, HashString(@this.aio));
		acc = CombineHash(acc, HashString(@this.ain));
		acc = CombineHash(acc, HashString(@this.aim));
		acc = CombineHash(acc, HashString(@this.ail));
		acc = CombineHash(acc, HashString(@this.aik));
		acc = CombineHash(acc, HashString(@this.aij));
		acc = CombineHash(acc, HashString(@this.aii));
		acc = CombineHash(acc, HashString(@this.aih));
		acc = CombineHash(acc, HashString(@this.aig));
		acc = CombineHash(acc, HashString(@this.aif));
		acc = CombineHash(acc, HashString(@this.aie));
		acc = CombineHash(acc, HashString(@this.aid));
		acc = CombineHash(acc, HashString(@this.aic));
		acc = CombineHash(acc, HashString(@this.aib));
		acc = CombineHash(acc, HashString(@this.aia));
		acc = CombineHash(acc, HashString(@this.ahz));
		acc = CombineHash(acc, HashString(@this.ahy));
		acc = CombineHash(acc, HashString(@this.ahx));
		return acc;
	}

	/// <summary>
	/// Tail of the structural V1 equality: aih through aip with ordinal string.Equals, under which
	/// two nulls are equal and null never equals a non-null string.
	/// </summary>
	internal static bool EqualsCoreCredentialV1StructuralTail(CoreCredentialV1 @this, CoreCredentialV1 obj, Unit unitVar)
	{
		return string.Equals(@this.aih, obj.aih)
			&& string.Equals(@this.aii, obj.aii)
			&& string.Equals(@this.aij, obj.aij)
			&& string.Equals(@this.aik, obj.aik)
			&& string.Equals(@this.ail, obj.ail)
			&& string.Equals(@this.aim, obj.aim)
			&& string.Equals(@this.ain, obj.ain)
			&& string.Equals(@this.aio, obj.aio)
			&& string.Equals(@this.aip, obj.aip);
	}

	/// <summary>
	/// Head of the structural V1 equality, checking ahy through aig and then calling the tail. The
	/// first differing field ends the check.
	/// </summary>
	internal static bool EqualsCoreCredentialV1Structural(CoreCredentialV1 @this, CoreCredentialV1 obj, Unit unitVar)
	{
		return string.Equals(@this.ahy, obj.ahy)
			&& string.Equals(@this.ahz, obj.ahz)
			&& string.Equals(@this.aia, obj.aia)
			&& string.Equals(@this.aib, obj.aib)
			&& string.Equals(@this.aic, obj.aic)
			&& string.Equals(@this.aid, obj.aid)
			&& string.Equals(@this.aie, obj.aie)
			&& string.Equals(@this.aif, obj.aif)
			&& string.Equals(@this.aig, obj.aig)
			&& EqualsCoreCredentialV1StructuralTail(@this, obj, null);
	}

	/// <summary>
	/// Tail of the other V1 equality chain. It starts one field earlier, at aig, so its split point
	/// differs from the structural pair, while it still runs to aip.
	/// </summary>
	internal static bool EqualsCoreCredentialV1Tail(CoreCredentialV1 @this, CoreCredentialV1 obj, Unit unitVar)
	{
		return string.Equals(@this.aig, obj.aig)
			&& string.Equals(@this.aih, obj.aih)
			&& string.Equals(@this.aii, obj.aii)
			&& string.Equals(@this.aij, obj.aij)
			&& string.Equals(@this.aik, obj.aik)
			&& string.Equals(@this.ail, obj.ail)
			&& string.Equals(@this.aim, obj.aim)
			&& string.Equals(@this.ain, obj.ain)
			&& string.Equals(@this.aio, obj.aio)
			&& string.Equals(@this.aip, obj.aip);
	}

	/// <summary>
	/// Starts at ahx and checks ahx through aif before calling the tail, so a difference in ahx
	/// alone is enough to make this return false.
	/// </summary>
	internal static bool EqualsCoreCredentialV1(CoreCredentialV1 @this, CoreCredentialV1 obj, Unit unitVar)
	{
		return string.Equals(@this.ahx, obj.ahx)
			&& string.Equals(@this.ahy, obj.ahy)
			&& string.Equals(@this.ahz, obj.ahz)
			&& string.Equals(@this.aia, obj.aia)
			&& string.Equals(@this.aib, obj.aib)
			&& string.Equals(@this.aic, obj.aic)
			&& string.Equals(@this.aid, obj.aid)
			&& string.Equals(@this.aie, obj.aie)
			&& string.Equals(@this.aif, obj.aif)
			&& EqualsCoreCredentialV1Tail(@this, obj, null);
	}

	/// <summary>
	/// Orders SecureFleetCredential by ajq, ajr, ajs, ajt and aju using ordinal comparison. The
	/// first nonzero result is returned, and when the first four fields match, aju's result is
	/// returned as is.
	/// </summary>
	internal static int CompareSecureFleetCredentialStructural(SecureFleetCredential @this, SecureFleetCredential obj, Unit unitVar)
	{
		int result = string.CompareOrdinal(@this.ajq, obj.ajq);
		if (result != 0)
		{
			return result;
		}
		result = string.CompareOrdinal(@this.ajr, obj.ajr);
		if (result != 0)
		{
			return result;
		}
		result = string.CompareOrdinal(@this.ajs, obj.ajs);
		if (result != 0)
		{
			return result;
		}
		result = string.CompareOrdinal(@this.ajt, obj.ajt);
		if (result != 0)
		{
			return result;
		}
		return string.CompareOrdinal(@this.aju, obj.aju);
	}

	/// <summary>
	/// Same five-field ordinal order as the structural version, so both give identical results for
	/// the same pair of records.
	/// </summary>
	internal static int CompareSecureFleetCredential(SecureFleetCredential @this, SecureFleetCredential objTemp, Unit unitVar)
	{
		int result = string.CompareOrdinal(@this.ajq, objTemp.ajq);
		if (result != 0)
		{
			return result;
		}
		result = string.CompareOrdinal(@this.ajr, objTemp.ajr);
		if (result != 0)
		{
			return result;
		}
		result = string.CompareOrdinal(@this.ajs, objTemp.ajs);
		if (result != 0)
		{
			return result;
		}
		result = string.CompareOrdinal(@this.ajt, objTemp.ajt);
		if (result != 0)
		{
			return result;
		}
		return string.CompareOrdinal(@this.aju, objTemp.aju);
	}

	/// <summary>
	/// Folds the five string fields from aju back to ajq. These are the same fields the two
	/// comparison methods use, so records that compare as 0 also hash alike.
	/// </summary>
	internal static int HashSecureFleetCredential(SecureFleetCredential @this, Unit unitVar)
	{
		int acc = 0;
		acc = CombineHash(acc, HashString(@this.aju));
		acc = CombineHash(acc, HashString(@this.ajt));
		acc = CombineHash(acc, HashString(@this.ajs));
		acc = CombineHash(acc, HashString(@this.ajr));
		acc = CombineHash(acc, HashString(@this.ajq));
		return acc;
	}
}
