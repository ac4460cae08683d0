/*
 * Maps a decimal count to the plural category that a rule assigns to it.
 */
namespace KmLocalization.Plurals;

public interface IPluralProvider
{
    PluralTypeEnum ComputePlural(decimal n);
}
