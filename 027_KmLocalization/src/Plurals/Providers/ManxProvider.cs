using KmLocalization.Plurals.Extensions;

namespace KmLocalization.Plurals.Providers;

internal class ManxProvider : IPluralProvider
{
    public PluralTypeEnum ComputePlural(decimal n)
    {
        var i = n.IsInt();
        // The value stays a decimal, so fractional and very large input are both handled.
        var v = n;

        if (i)
        {
            if (v % 10 == 1)
                return PluralTypeEnum.ONE;

            if (v % 10 == 2)
                return PluralTypeEnum.TWO;

            // Multiples of 20, zero included, are FEW after the ONE and TWO checks.
            if (v % 20 == 0)
                return PluralTypeEnum.FEW;

            return PluralTypeEnum.OTHER;
        }

        // Any fractional value is MANY.
        return PluralTypeEnum.MANY;
    }
}
