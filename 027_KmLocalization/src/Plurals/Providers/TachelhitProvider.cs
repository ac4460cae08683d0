namespace KmLocalization.Plurals.Providers;

internal class TachelhitProvider : IPluralProvider
{
    public PluralTypeEnum ComputePlural(decimal n)
    {
        // Truncate drops the fraction, so every value from 0 up to below 1 is ONE.
        if (decimal.Truncate(n) == 0 || n == 1)
            return PluralTypeEnum.ONE;

        // Whole numbers up to 10 are FEW.
        if (n <= 10 && (int)n == n)
            return PluralTypeEnum.FEW;

        return PluralTypeEnum.OTHER;
    }
}
