/*
 * A labelled entry holding display rows. Plain strings become TextInfo rows, optionally with a
 * copy button.
 */
namespace QuavaLin;

public record InfoItem(string Label, IReadOnlyList<IInfoRow> Rows)
{
    public InfoItem(string label, params string[] rows) : this(label, rows.Select(x => new TextInfo(x)).ToList()) { }
    public InfoItem(string label, bool showCopyButton, params string[] rows) : this(label, rows.Select(x => new TextInfo(x, showCopyButton)).ToList()) { }
    public InfoItem(string label, params IInfoRow[] rows) : this(label, (IReadOnlyList<IInfoRow>)rows) { }
    public InfoItem(string label, IEnumerable<string> rows) : this(label, rows.ToArray()) { }
    public InfoItem(string label, IEnumerable<IInfoRow> rows) : this(label, (IReadOnlyList<IInfoRow>)rows.ToList()) { }
    /// <summary>
    /// Computed once at construction from the label and the row texts, skipping blank ones. For
    /// example, label "Phone" with rows "555" and " " gives "Phone. 555".
    /// </summary>
    public string AutomationText { get; } =
        string.Join(". ", new[] { Label }.Concat(Rows.Select(x => x.Text)).Where(x => !string.IsNullOrWhiteSpace(x)));
}
