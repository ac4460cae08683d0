/*
 * Gives ONE when the last integer digit, or for non-integers the last fractional digit, is 1; the
 * teens are not excluded, so 11 is ONE.
 */
using KmLocalization.Plurals.Extensions;

namespace KmLocalization.Plurals.Providers;

internal class MacedonianProvider : IPluralProvider
{
    public PluralTypeEnum ComputePlural(decimal n)
    {
        if (n.IsInt())
        {
            if (n % 10 == 1)
                return PluralTypeEnum.ONE;
        }
        else if (n.DigitsAfterDecimal() % 10 == 1)
        {
            return PluralTypeEnum.ONE;
        }

        return PluralTypeEnum.OTHER;
    }
}
