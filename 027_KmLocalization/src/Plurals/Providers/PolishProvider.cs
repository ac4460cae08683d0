/*
 * FEW is tested first on the last digit, then MANY on other endings and the teens, leaving ONE for
 * exactly 1 and OTHER for the rest.
 */
using KmLocalization.Plurals.Extensions;

namespace KmLocalization.Plurals.Providers;

internal class PolishProvider : IPluralProvider
{
    public PluralTypeEnum ComputePlural(decimal n)
    {
        if ((n % 10).IsBetween(2, 4) && !(n % 100).IsBetween(12, 14))
            return PluralTypeEnum.FEW;

        // Example: 17 % 10 is 7, so 17 skips FEW and is MANY here.
        if ((n != 1 && (n % 10).IsBetween(0, 1)) || (n % 10).IsBetween(5, 9) || (n % 100).IsBetween(12, 14))
            return PluralTypeEnum.MANY;

        return n == 1
            ? PluralTypeEnum.ONE
            : PluralTypeEnum.OTHER;
    }
}
