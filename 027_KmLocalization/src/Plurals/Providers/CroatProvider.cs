using KmLocalization.Plurals.Extensions;

namespace KmLocalization.Plurals.Providers;

internal class CroatProvider : IPluralProvider
{
    public PluralTypeEnum ComputePlural(decimal n)
    {
        if (n.IsInt())
        {
            // The cast to int limits this path to values that fit in an int.
            long v = (int)n;

            if (v % 10 == 1 && v % 100 != 11)
                return PluralTypeEnum.ONE;

            if ((v % 10).IsBetween(2, 4) && !(v % 100).IsBetween(12, 14))
                return PluralTypeEnum.FEW;
        }

        // Fractional digits follow the same last-digit rules, so this also runs for integers that
        // matched neither rule.
        var f = n.DigitsAfterDecimal();

        if (f % 10 == 1 && f % 100 != 11)
            return PluralTypeEnum.ONE;

        return (f % 10).IsBetween(2, 4) && !(f % 100).IsBetween(12, 14)
            ? PluralTypeEnum.FEW
            : PluralTypeEnum.OTHER;
    }
}
