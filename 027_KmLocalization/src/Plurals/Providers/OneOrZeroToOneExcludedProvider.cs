namespace KmLocalization.Plurals.Providers;

internal class OneOrZeroToOneExcludedProvider : IPluralProvider
{
    public PluralTypeEnum ComputePlural(decimal n)
    {
        if (n == 0)
            return PluralTypeEnum.ZERO;

        // Truncate drops the fraction, so 0.5 and 1.9 are ONE while exact 0 stays ZERO.
        if (decimal.Truncate(n) == 0 || decimal.Truncate(n) == 1)
            return PluralTypeEnum.ONE;

        return PluralTypeEnum.OTHER;
    }
}
