/*
 * Contract for one display row of an InfoItem, exposing its Text.
 */
namespace QuavaLin;

public interface IInfoRow
{
    string Text { get; }
}
