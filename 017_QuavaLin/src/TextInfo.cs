/*
 * A plain text row. showCopyButton defaults to false.
 */
namespace QuavaLin;

public record TextInfo(string Text, bool showCopyButton = false)
    : IInfoRow;
