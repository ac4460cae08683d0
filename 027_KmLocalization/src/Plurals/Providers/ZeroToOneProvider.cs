/*
 * Gives ONE for counts passing IsBetween(0, 1), such as 0.5, and OTHER otherwise.
 */
using KmLocalization.Plurals.Extensions;

namespace KmLocalization.Plurals.Providers;

internal class ZeroToOneProvider : IPluralProvider
{
    public PluralTypeEnum ComputePlural(decimal n)
    {
        return n.IsBetween(0, 1)
            ? PluralTypeEnum.ONE
            : PluralTypeEnum.OTHER;
    }
}
