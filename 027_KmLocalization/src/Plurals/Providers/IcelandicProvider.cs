/*
 * Whole numbers ending in 1 but not in 11 are ONE and other whole numbers are OTHER, while every
 * count failing IsInt is ONE.
 */
using KmLocalization.Plurals.Extensions;

namespace KmLocalization.Plurals.Providers;

internal class IcelandicProvider : IPluralProvider
{
    public PluralTypeEnum ComputePlural(decimal n)
    {
        if (n.IsInt())
        {
            decimal v = n;

            // Example: 21 gives ONE, and 111 gives OTHER because 111 % 100 is 11.
            return v % 10 == 1 && v % 100 != 11
                ? PluralTypeEnum.ONE
                : PluralTypeEnum.OTHER;
        }

        return PluralTypeEnum.ONE;
    }
}
