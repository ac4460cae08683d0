/*
 * Gives OTHER for every count, ignoring its value.
 */
namespace KmLocalization.Plurals.Providers;

internal class OtherProvider : IPluralProvider
{
    public PluralTypeEnum ComputePlural(decimal n)
    {
        return PluralTypeEnum.OTHER;
    }
}
