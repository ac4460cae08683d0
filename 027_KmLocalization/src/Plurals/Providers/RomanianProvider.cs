/*
 * FEW covers any count with decimal digits, 0, and counts other than 1 whose last two digits pass
 * IsBetween(1, 19); 1 is ONE and the rest are OTHER.
 */
using KmLocalization.Plurals.Extensions;

namespace KmLocalization.Plurals.Providers;

internal class RomanianProvider : IPluralProvider
{
    public PluralTypeEnum ComputePlural(decimal n)
    {
        // Example: 105 % 100 is 5, so 105 is FEW, while 120 % 100 is 20, so 120 is OTHER.
        if (n.GetNumberOfDigitsAfterDecimal() > 0
            || n == 0
            || (n != 1 && (n % 100).IsBetween(1, 19)))
        {
            return PluralTypeEnum.FEW;
        }

        return n == 1
            ? PluralTypeEnum.ONE
            : PluralTypeEnum.OTHER;
    }
}
