using System;

namespace KmLocalization.Plurals.Extensions;

/// <summary>
/// The CLDR plural operands and range tests the providers use. A range (a..b) matches integers
/// only, as in CLDR; IsBetweenEndNotIncluded is the half-open interval over any value.
/// </summary>
internal static class DecimalExtension
{
    public static bool IsInt(this decimal n) => n % 1 == 0;

    public static bool IsBetween(this decimal n, decimal start, decimal end) => n.IsInt() && start <= n && n <= end;

    public static bool IsBetween(this long n, long start, long end) => start <= n && n <= end;

    public static bool IsBetween(this int n, int start, int end) => start <= n && n <= end;

    public static bool IsBetweenEndNotIncluded(this decimal n, decimal start, decimal end) => start <= n && n < end;

    /// <summary>CLDR v: the number of visible fraction digits, trailing zeros included.</summary>
    public static uint GetNumberOfDigitsAfterDecimal(this decimal n) => (uint)(decimal.GetBits(n)[3] >> 16) & 0xFF;

    /// <summary>CLDR f: the visible fraction digits as an integer, trailing zeros included.</summary>
    public static long DigitsAfterDecimal(this decimal n)
    {
        var f = Math.Abs(n - decimal.Truncate(n));
        for (var v = n.GetNumberOfDigitsAfterDecimal(); v > 0; v--)
            f *= 10;
        return (long)f;
    }
}
