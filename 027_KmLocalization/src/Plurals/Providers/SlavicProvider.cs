/*
 * Whole numbers ending in 1 but not in 11 are ONE, ending in 2 to 4 outside the teens FEW, and
 * other endings or teens MANY; fractions are OTHER.
 */
using KmLocalization.Plurals.Extensions;

namespace KmLocalization.Plurals.Providers;

internal class SlavicProvider : IPluralProvider
{
    public PluralTypeEnum ComputePlural(decimal n)
    {
        if (n.IsInt())
        {
            if (n % 10 == 1 && n % 100 != 11)
                return PluralTypeEnum.ONE;

            if ((n % 10).IsBetween(2, 4) && !(n % 100).IsBetween(12, 14))
                return PluralTypeEnum.FEW;

            // Example: 13 ends in 3, but its teen value skips FEW, so it is MANY here; 25 ends in
            // 5 and is MANY too.
            if (n % 10 == 0 || (n % 10).IsBetween(5, 9) || (n % 100).IsBetween(11, 14))
                return PluralTypeEnum.MANY;
        }

        return PluralTypeEnum.OTHER;
    }
}
