using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using Markdig;
using Markdig.Syntax;
using Markdig.Syntax.Inlines;
using Block = System.Windows.Documents.Block;

namespace KeyMaker.Markdown;

/// <summary>
/// Markdown text as WPF flow content, in the shape of the Markdown.Xaml library, parsed by Markdig:
/// headings, paragraphs, lists, quotes, code, emphasis, line breaks and links. A link is a
/// Hyperlink that opens its URL (the CommandParameter) through NavigateToUriCommand.
/// </summary>
public class Markdown
{
    private static readonly NavigateToUriCommand NavigateCommand = new();
    private static readonly FontFamily CodeFont = new("Consolas");

    public Style DocumentStyle { get; set; }
    public Style Heading1Style { get; set; }
    public Style Heading2Style { get; set; }
    public Style Heading3Style { get; set; }
    public Style Heading4Style { get; set; }
    public Style LinkStyle { get; set; }

    public FlowDocument Transform(string text)
    {
        var document = new FlowDocument { Style = DocumentStyle };
        document.Blocks.AddRange(Convert(text));
        return document;
    }

    public static IEnumerable<Block> ParseBlocks(string text) => new Markdown().Convert(text);

    /// <summary>
    /// Null text gives an empty document. Block kinds with no case below, such as thematic breaks,
    /// HTML blocks and tables, come back null and are dropped.
    /// </summary>
    private List<Block> Convert(string text) =>
        Markdig.Markdown.Parse(text ?? "").Select(ToBlock).Where(block => block != null).ToList();

    private Block ToBlock(Markdig.Syntax.Block block)
    {
        switch (block)
        {
            case HeadingBlock heading:
                // Levels 5 and 6 share Heading4Style.
                var title = new Paragraph { Style = heading.Level switch { 1 => Heading1Style, 2 => Heading2Style, 3 => Heading3Style, _ => Heading4Style } };
                AddInlines(title.Inlines, heading.Inline);
                return title;
            case ParagraphBlock paragraphBlock:
                var paragraph = new Paragraph();
                AddInlines(paragraph.Inlines, paragraphBlock.Inline);
                return paragraph;
            // Fenced and indented code both derive from CodeBlock, so both land here as one Run in
            // the code font.
            case CodeBlock code:
                return new Paragraph(new Run(code.Lines.ToString())) { FontFamily = CodeFont };
            case ListBlock listBlock:
                var list = new System.Windows.Documents.List { MarkerStyle = listBlock.IsOrdered ? TextMarkerStyle.Decimal : TextMarkerStyle.Disc };
                // Each item holds blocks of its own, converted the same way, so a nested list
                // becomes a nested List.
                foreach (ContainerBlock item in listBlock)
                {
                    var listItem = new ListItem();
                    listItem.Blocks.AddRange(item.Select(ToBlock).Where(b => b != null).ToList());
                    list.ListItems.Add(listItem);
                }
                return list;
            case QuoteBlock quote:
                // A quote is shown by indent alone. A quote inside a quote is indented 16 more.
                var section = new Section { Margin = new Thickness(16, 0, 0, 0) };
                section.Blocks.AddRange(quote.Select(ToBlock).Where(b => b != null).ToList());
                return section;
            default:
                return null;
        }
    }

    private void AddInlines(InlineCollection target, ContainerInline container)
    {
        // A heading or paragraph may have no inline content.
        if (container == null)
        {
            return;
        }
        foreach (var inline in container)
        {
            switch (inline)
            {
                case LiteralInline literal:
                    target.Add(new Run(literal.Content.ToString()));
                    break;
                case HtmlEntityInline entity:
                    target.Add(new Run(entity.Transcoded.ToString()));
                    break;
                case CodeInline code:
                    target.Add(new Run(code.Content) { FontFamily = CodeFont });
                    break;
                case LineBreakInline lineBreak:
                    // A soft break, a plain newline in the source, reads as a space. Only a hard
                    // break starts a new line.
                    target.Add(lineBreak.IsHard ? new LineBreak() : new Run(" "));
                    break;
                case AutolinkInline autolink:
                    target.Add(new Hyperlink(new Run(autolink.Url)) { Command = NavigateCommand, CommandParameter = autolink.Url, Style = LinkStyle });
                    break;
                // An image does not become a Hyperlink. It falls to the ContainerInline case
                // below, so its alt text shows as plain text.
                case LinkInline link when !link.IsImage:
                    var hyperlink = new Hyperlink { Command = NavigateCommand, CommandParameter = link.Url, Style = LinkStyle };
                    AddInlines(hyperlink.Inlines, link);
                    target.Add(hyperlink);
                    break;
                case EmphasisInline emphasis:
                    // Two or more delimiters (** or __) make Bold; one makes Italic.
                    Span span = emphasis.DelimiterCount >= 2 ? new Bold() : new Italic();
                    AddInlines(span.Inlines, emphasis);
                    target.Add(span);
                    break;
                // Any other container adds its children to the same collection, with no formatting
                // of its own. Inline kinds with no case, raw HTML among them, are left out.
                case ContainerInline other:
                    AddInlines(target, other);
                    break;
            }
        }
    }
}
