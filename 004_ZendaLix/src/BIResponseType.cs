/*
 * Outcome kinds of a BIResponse; Error is 0, so an unset ResponseType reads as Error.
 */
namespace ZendaLix
{
    public enum BIResponseType
    {
        Error = 0,
        Unsupported = 1,    
        Result = 2
    }
}
