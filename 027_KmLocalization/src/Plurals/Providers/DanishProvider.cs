/*
 * Gives ONE for nonzero counts passing IsBetween(0, 1), with zero removed by the explicit test;
 * all other counts are OTHER.
 */
using KmLocalization.Plurals.Extensions;

namespace KmLocalization.Plurals.Providers;

internal class DanishProvider : IPluralProvider
{
    public PluralTypeEnum ComputePlural(decimal n)
    {
        return n != 0 && n.IsBetween(0, 1)
            ? PluralTypeEnum.ONE
            : PluralTypeEnum.OTHER;
    }
}
