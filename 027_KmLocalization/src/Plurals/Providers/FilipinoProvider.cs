/*
 * Whole numbers use the integer's last digit and other counts use the last fractional digit; a
 * last digit of 4, 6 or 9 gives OTHER, and any other digit gives ONE.
 */
using KmLocalization.Plurals.Extensions;

namespace KmLocalization.Plurals.Providers;

internal class FilipinoProvider : IPluralProvider
{
    public PluralTypeEnum ComputePlural(decimal n)
    {
        if (n.IsInt())
        {
            if (n.IsBetween(1, 3))
                return PluralTypeEnum.ONE;

            // Example: 14 has s 4 and is OTHER, while 15 has s 5 and is ONE.
            var s = n % 10;

            if (s != 4 && s != 6 && s != 9)
                return PluralTypeEnum.ONE;
        }
        else
        {
            var v = n.DigitsAfterDecimal() % 10;

            if (v != 4 && v != 6 && v != 9)
                return PluralTypeEnum.ONE;
        }

        return PluralTypeEnum.OTHER;
    }
}
