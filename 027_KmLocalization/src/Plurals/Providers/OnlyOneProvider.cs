/*
 * Gives ONE only for a count equal to 1 and OTHER for every other value.
 */
namespace KmLocalization.Plurals.Providers;

internal class OnlyOneProvider : IPluralProvider
{
    public PluralTypeEnum ComputePlural(decimal n)
    {
        return n == 1
            ? PluralTypeEnum.ONE
            : PluralTypeEnum.OTHER;
    }
}
