/*
 * Gives ZERO for exactly 0, ONE for exactly 1 and OTHER otherwise; decimal equality ignores scale,
 * so 1.0 is ONE.
 */
namespace KmLocalization.Plurals.Providers;

internal class OneOrZeroProvider : IPluralProvider
{
    public PluralTypeEnum ComputePlural(decimal n)
    {
        if (n == 0)
            return PluralTypeEnum.ZERO;

        if (n == 1)
            return PluralTypeEnum.ONE;

        return PluralTypeEnum.OTHER;
    }
}
