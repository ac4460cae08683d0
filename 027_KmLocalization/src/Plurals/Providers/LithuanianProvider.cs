/*
 * FEW is tested before ONE, both on the last digit with the teens excluded; the remaining counts
 * are MANY if they carry decimal digits and OTHER if they do not.
 */
using KmLocalization.Plurals.Extensions;

namespace KmLocalization.Plurals.Providers;

internal class LithuanianProvider : IPluralProvider
{
    public PluralTypeEnum ComputePlural(decimal n)
    {
        // Example: 23 % 10 is 3 and 23 % 100 is 23, so 23 is FEW, while 13 is excluded by the
        // teens test.
        if ((n % 10).IsBetween(2, 9) && !(n % 100).IsBetween(11, 19))
            return PluralTypeEnum.FEW;

        if (n % 10 == 1 && !(n % 100).IsBetween(11, 19))
            return PluralTypeEnum.ONE;

        return n.GetNumberOfDigitsAfterDecimal() != 0
            ? PluralTypeEnum.MANY
            : PluralTypeEnum.OTHER;
    }
}
