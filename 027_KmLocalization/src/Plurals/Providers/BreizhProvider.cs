/*
 * Whole numbers are classified by their last digit and their last two digits, with MANY for
 * nonzero multiples of a million; counts failing IsInt are OTHER.
 */
using KmLocalization.Plurals.Extensions;

namespace KmLocalization.Plurals.Providers;

internal class BreizhProvider : IPluralProvider
{
    public PluralTypeEnum ComputePlural(decimal n)
    {
        if (n.IsInt())
        {
            var s = n % 10;
            var t = n % 100;

            if (s == 1 && t != 11 && t != 71 && t != 91)
                return PluralTypeEnum.ONE;

            if (s == 2 && t != 12 && t != 72 && t != 92)
                return PluralTypeEnum.TWO;

            // u is the tens part of the last two digits: for 73, t is 73, s is 3 and u is 70, so
            // 73 is not FEW.
            var u = t - s;

            if ((s == 3 || s == 4 || s == 9) && (u != 10 && u != 70 && u != 90))
                return PluralTypeEnum.FEW;

            // Checked last, so 1000000 gets here only after its last digit 0 has failed the
            // earlier tests.
            if (n != 0 && n % 1000000 == 0)
                return PluralTypeEnum.MANY;
        }

        return PluralTypeEnum.OTHER;
    }
}
