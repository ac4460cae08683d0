/*
 * A row carrying display Text plus a separate LinkText and Link target.
 */
namespace QuavaLin;

public record LinkInfo(
    string Text,
    string LinkText,
    string Link) : IInfoRow;
