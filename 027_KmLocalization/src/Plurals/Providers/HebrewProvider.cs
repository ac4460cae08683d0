/*
 * Whole numbers 1 and 2 get ONE and TWO, nonzero multiples of ten get MANY, and every other count,
 * including fractions and 0, is OTHER.
 */
using KmLocalization.Plurals.Extensions;

namespace KmLocalization.Plurals.Providers;

internal class HebrewProvider : IPluralProvider
{
    public PluralTypeEnum ComputePlural(decimal n)
    {
        if (n.IsInt())
        {
            // The switch compares the decimal value directly, so any integer count is accepted.
            switch (n)
            {
                case 1:
                    return PluralTypeEnum.ONE;
                case 2:
                    return PluralTypeEnum.TWO;

                default:
                {
                    // Example: 30 % 10 is 0, so 30 is MANY; 0 is excluded and leaves through the
                    // break as OTHER.
                    if (n != 0 && n % 10 == 0)
                        return PluralTypeEnum.MANY;

                    break;
                }
            }
        }

        return PluralTypeEnum.OTHER;
    }
}
