/*
 * Five state actions numbered zero to four in order; Ignore is the default.
 */
namespace KeyMaker;

enum StateAction
{
    Ignore,
    Verify,
    Close,
    AutoCache,
    AutoCacheFlush
}
