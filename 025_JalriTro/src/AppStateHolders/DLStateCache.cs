/*
 * Keeps one shared default recovery-keys state, built once from null and zero, plus a static
 * counter.
 */
namespace AppStateHolders
{
    internal static class DLStateCache
    {
        internal static readonly JalriTro.DLRecoveryKeysState DefaultRecoveryKeys;

        internal static int KeyCounter;

        static DLStateCache()
        {
            DefaultRecoveryKeys = new JalriTro.DLRecoveryKeysState(null, 0);
        }
    }
}
