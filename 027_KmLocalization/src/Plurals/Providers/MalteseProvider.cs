/*
 * For whole numbers, 1 is ONE, 0 and last two digits in IsBetween(2, 10) are FEW, and
 * IsBetween(11, 19) is MANY; the rest, and all fractions, are OTHER.
 */
using KmLocalization.Plurals.Extensions;

namespace KmLocalization.Plurals.Providers;

internal class MalteseProvider : IPluralProvider
{
    public PluralTypeEnum ComputePlural(decimal n)
    {
        if (n.IsInt())
        {
            if (n == 1)
                return PluralTypeEnum.ONE;

            // Reducing modulo 100 before the cast keeps the value below 100 in magnitude, so the
            // int conversion stays in range for any decimal.
            int v = (int)(n % 100);

            if (n == 0 || (v % 100).IsBetween(2, 10))
                return PluralTypeEnum.FEW;

            if ((v % 100).IsBetween(11, 19))
                return PluralTypeEnum.MANY;
        }

        return PluralTypeEnum.OTHER;
    }
}
