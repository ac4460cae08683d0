/*
 * The integer rules are tested first, then the same last-digit rules are applied to the fractional
 * digits returned by DigitsAfterDecimal.
 */
using KmLocalization.Plurals.Extensions;

namespace KmLocalization.Plurals.Providers;

internal class CroatProvider : IPluralProvider
{
    public PluralTypeEnum ComputePlural(decimal n)
    {
        if (n.IsInt())
        {
            // Only the last two digits matter, so the value is reduced before the cast.
            long v = (long)(n % 100);

            // Example: 21 gives v 21, with last digit 1 and not 11, so ONE; 111 reduces to 11 and
            // is not ONE.
            if (v % 10 == 1 && v % 100 != 11)
                return PluralTypeEnum.ONE;

            if ((v % 10).IsBetween(2, 4) && !(v % 100).IsBetween(12, 14))
                return PluralTypeEnum.FEW;
        }

        // Whole numbers that matched neither integer rule also reach this fractional test.
        var f = n.DigitsAfterDecimal();

        if (f % 10 == 1 && f % 100 != 11)
            return PluralTypeEnum.ONE;

        return (f % 10).IsBetween(2, 4) && !(f % 100).IsBetween(12, 14)
            ? PluralTypeEnum.FEW
            : PluralTypeEnum.OTHER;
    }
}
