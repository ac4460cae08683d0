/*
 * Numbering starts at one, so NoGood is four and the zero default matches no member.
 */
namespace KeyMaker;

enum UiChoice
{
    All = 1,
    NoUI,
    NoBad,
    NoGood
}
