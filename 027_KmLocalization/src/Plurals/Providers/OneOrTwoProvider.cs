/*
 * Gives ONE for exactly 1 and TWO for exactly 2; every other count, fractions included, is OTHER.
 */
namespace KmLocalization.Plurals.Providers;

internal class OneOrTwoProvider : IPluralProvider
{
    public PluralTypeEnum ComputePlural(decimal n)
    {
        if (n == 1)
            return PluralTypeEnum.ONE;

        if (n == 2)
            return PluralTypeEnum.TWO;

        return PluralTypeEnum.OTHER;
    }
}
