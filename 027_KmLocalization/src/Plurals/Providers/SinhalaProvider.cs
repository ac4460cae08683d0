using KmLocalization.Plurals.Extensions;

namespace KmLocalization.Plurals.Providers;

internal class SinhalaProvider : IPluralProvider
{
    public PluralTypeEnum ComputePlural(decimal n)
    {
        // With a zero integer part, a fractional part equal to 1, as in 0.1, also gives ONE.
        return n == 0 || n == 1 || (decimal.Truncate(n) == 0 && n.DigitsAfterDecimal() == 1)
            ? PluralTypeEnum.ONE
            : PluralTypeEnum.OTHER;
    }
}
