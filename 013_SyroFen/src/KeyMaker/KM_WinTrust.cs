#pragma warning disable CA1401 // P/Invokes should not be visible

namespace KeyMaker
{
    internal enum RevocationCheckFlags : int
    {
        None = 0,
        WholeChain,
    }

    internal enum UnionChoice : int
    {
        /// <summary>
        /// Numbering starts at 1 and later members count up: Catalog 2, Blob 3, Signer 4, Cert 5.
        /// </summary>
        File = 1,
        Catalog,
        Blob,
        Signer,
        Cert
    }

    internal enum UiChoice : int
    {
        /// <summary>
        /// Starts at 1, so NoUI is 2, NoBad 3, NoGood 4.
        /// </summary>
        All = 1,
        NoUI,
        NoBad,
        NoGood
    }

    internal enum StateAction : int
    {
        Ignore = 0,
        Verify,
        Close,
        AutoCache,
        AutoCacheFlush
    }

    internal enum UIContext : int
    {
        Execute = 0,
        Install = 1
    }

    internal enum AllocMethod : int
    { HGlobal, CoTaskMem };
}
