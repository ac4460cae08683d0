/*
 * Whole numbers 1 and 11 are ONE, 2 and 12 are TWO, and other nonzero values up to 19 are FEW; 0,
 * larger values and fractions are OTHER.
 */
using KmLocalization.Plurals.Extensions;

namespace KmLocalization.Plurals.Providers;

internal class ScottishGaelicProvider : IPluralProvider
{
    public PluralTypeEnum ComputePlural(decimal n)
    {
        if (n.IsInt())
        {
            // The switch matches decimal constants by value, so a count such as 11.0 that passes
            // IsInt selects the same case as 11.
            decimal v = n;

            switch (v)
            {
                case 1:
                case 11:
                    return PluralTypeEnum.ONE;

                case 2:
                case 12:
                    return PluralTypeEnum.TWO;

                default:
                    // Covers 3 to 19 except 11 and 12, plus any negative value; 0 is OTHER.
                    if (v != 0 && v <= 19)
                        return PluralTypeEnum.FEW;

                    break;
            }
        }

        return PluralTypeEnum.OTHER;
    }
}
