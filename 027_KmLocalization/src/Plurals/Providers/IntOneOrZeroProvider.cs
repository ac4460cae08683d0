/*
 * Gives ONE for exactly 0 or 1 and OTHER for any other count.
 */
namespace KmLocalization.Plurals.Providers;

internal class IntOneOrZeroProvider : IPluralProvider
{
    public PluralTypeEnum ComputePlural(decimal n)
    {
        if (n == 0 || n == 1)
            return PluralTypeEnum.ONE;

        return PluralTypeEnum.OTHER;
    }
}
