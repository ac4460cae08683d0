/*
 * Gives ONE for exactly 0 or 1 and for whole numbers passing IsBetween(11, 99); everything else,
 * fractions included, is OTHER.
 */
using KmLocalization.Plurals.Extensions;

namespace KmLocalization.Plurals.Providers;

internal class CentralAtlasTamazightProvider : IPluralProvider
{
    public PluralTypeEnum ComputePlural(decimal n)
    {
        if (n == 0 || n == 1 || (n.IsInt() && n.IsBetween(11, 99)))
            return PluralTypeEnum.ONE;

        return PluralTypeEnum.OTHER;
    }
}
