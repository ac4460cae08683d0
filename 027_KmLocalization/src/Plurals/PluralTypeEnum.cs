/*
 * Lists the plural categories a provider can return, each with a fixed integer value.
 */
namespace KmLocalization.Plurals;

public enum PluralTypeEnum
{
    ZERO = 0,
    ONE = 1,
    TWO = 2,
    OTHER = 3,
    FEW = 4,
    MANY = 5,
}
