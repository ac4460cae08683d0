/*
 * Gives ONE when IsBetweenEndNotIncluded(0, 2) holds and OTHER otherwise; there is no integer
 * test, so fractions go through the same range check.
 */
using KmLocalization.Plurals.Extensions;

namespace KmLocalization.Plurals.Providers;

internal class ZeroToTwoExcludedProvider : IPluralProvider
{
    public PluralTypeEnum ComputePlural(decimal n)
    {
        return n.IsBetweenEndNotIncluded(0, 2)
            ? PluralTypeEnum.ONE
            : PluralTypeEnum.OTHER;
    }
}
