/*
 * ZERO covers 0 and teen values in the integer or fractional digits, ONE covers a last digit of 1
 * outside 11, and every other count is OTHER.
 */
using KmLocalization.Plurals.Extensions;

namespace KmLocalization.Plurals.Providers;

internal class LatvianProvider : IPluralProvider
{
    public PluralTypeEnum ComputePlural(decimal n)
    {
        if (n == 0 || (n % 100).IsBetween(11, 19))
            return PluralTypeEnum.ZERO;

        var f = n.DigitsAfterDecimal();

        if (f.IsBetween(11, 19))
            return PluralTypeEnum.ZERO;

        // Example: 21 % 10 is 1 and 21 % 100 is 21, so the integer part qualifies for ONE.
        if (n % 10 == 1 && n % 100 != 11)
            return PluralTypeEnum.ONE;

        // The fractional ONE test applies the 11 exclusion only when GetNumberOfDigitsAfterDecimal
        // reports exactly two digits.
        if (f % 10 == 1 && (n.GetNumberOfDigitsAfterDecimal() != 2 || f % 100 != 11))
            return PluralTypeEnum.ONE;

        return PluralTypeEnum.OTHER;
    }
}
