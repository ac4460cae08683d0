using KmLocalization.Plurals.Extensions;

namespace KmLocalization.Plurals.Providers;

internal class HebrewProvider : IPluralProvider
{
    public PluralTypeEnum ComputePlural(decimal n)
    {
        if (n.IsInt())
        {
            // The cast limits this switch to values that fit in an int.
            switch ((int)n)
            {
                case 1:
                    return PluralTypeEnum.ONE;
                case 2:
                    return PluralTypeEnum.TWO;

                default:
                {
                    // Zero is excluded, so 0 is OTHER; 10, 20 and 30 are MANY.
                    if (n != 0 && n % 10 == 0)
                        return PluralTypeEnum.MANY;

                    break;
                }
            }
        }

        return PluralTypeEnum.OTHER;
    }
}
