/*
 * Whole numbers are sorted by exact value into ONE for 1, TWO for 2, FEW for IsBetween(3, 6) and
 * MANY for IsBetween(7, 10); anything else is OTHER.
 */
using KmLocalization.Plurals.Extensions;

namespace KmLocalization.Plurals.Providers;

internal class IrishProvider : IPluralProvider
{
    public PluralTypeEnum ComputePlural(decimal n)
    {
        if (n.IsInt())
        {
            if (n == 1)
                return PluralTypeEnum.ONE;

            if (n == 2)
                return PluralTypeEnum.TWO;

            // Example: 11 passes neither range test and ends as OTHER.
            if (n.IsBetween(3, 6))
                return PluralTypeEnum.FEW;

            if (n.IsBetween(7, 10))
                return PluralTypeEnum.MANY;
        }

        return PluralTypeEnum.OTHER;
    }
}
