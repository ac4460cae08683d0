namespace KmLocalization.Plurals.Providers;

internal class OneOrZeroToOneExcludedProvider : IPluralProvider
{
    public PluralTypeEnum ComputePlural(decimal n)
    {
        if (n == 0)
            return PluralTypeEnum.ZERO;

        // The int cast truncates, so 0.5 and 1.9 are ONE while exact 0 stays ZERO.
        if ((int)n == 0 || (int)n == 1)
            return PluralTypeEnum.ONE;

        return PluralTypeEnum.OTHER;
    }
}
