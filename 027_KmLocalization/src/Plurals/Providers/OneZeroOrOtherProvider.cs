/*
 * Gives ZERO for exactly 0, ONE for exactly 1 and OTHER for anything else, so 0.5 and 2 are both
 * OTHER.
 */
namespace KmLocalization.Plurals.Providers;

internal class OneZeroOrOtherProvider : IPluralProvider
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
