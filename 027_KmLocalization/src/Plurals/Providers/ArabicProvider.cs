/*
 * Whole numbers get ZERO, ONE or TWO by exact value, then FEW or MANY by their last two digits;
 * any count failing IsInt is OTHER.
 */
using KmLocalization.Plurals.Extensions;

namespace KmLocalization.Plurals.Providers;

internal class ArabicProvider : IPluralProvider
{
    public PluralTypeEnum ComputePlural(decimal n)
    {
        if (n.IsInt())
        {
            if (n == 0)
                return PluralTypeEnum.ZERO;

            if (n == 1)
                return PluralTypeEnum.ONE;

            if (n == 2)
                return PluralTypeEnum.TWO;

            // Example: 103 % 100 is 3, so 103 is FEW, while 100 % 100 is 0 and falls through to
            // OTHER.
            if ((n % 100).IsBetween(3, 10))
                return PluralTypeEnum.FEW;

            if ((n % 100).IsBetween(11, 99))
                return PluralTypeEnum.MANY;
        }

        return PluralTypeEnum.OTHER;
    }
}
