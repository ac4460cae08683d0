/*
 * A labelled group of InfoItem entries, built from none, an array or a sequence.
 */
namespace QuavaLin;

public record InfoGroup(string Label, IReadOnlyList<InfoItem> Items)
{
    public InfoGroup(string label) : this(label, Array.Empty<InfoItem>()) { }
    public InfoGroup(string label, params InfoItem[] items) : this(label, (IReadOnlyList<InfoItem>)items) { }
    /// <summary>
    /// Copies the sequence into a list, so later changes to the source do not show here.
    /// </summary>
    public InfoGroup(string label, IEnumerable<InfoItem> items) : this(label, (IReadOnlyList<InfoItem>)items.ToList()) { }
}
