/*
 * Gives ONE for a count equal to 1, MANY for any count with digits after the decimal point, and
 * FEW or OTHER for whole numbers.
 */
using KmLocalization.Plurals.Extensions;

namespace KmLocalization.Plurals.Providers;

internal class CzechProvider : IPluralProvider
{
    public PluralTypeEnum ComputePlural(decimal n)
    {
        if (n == 1)
            return PluralTypeEnum.ONE;

        // Placed after the equality test, so 1.0, which compares equal to 1, is ONE whatever its
        // scale.
        var v = n.GetNumberOfDigitsAfterDecimal();
        if (v != 0)
            return PluralTypeEnum.MANY;

        return n.IsBetween(2, 4)
            ? PluralTypeEnum.FEW
            : PluralTypeEnum.OTHER;
    }
}
