namespace ZendaLix.Update
{
    // SvcUpdateMgr imports this namespace; Option.isSome (Exists) is DalriLio.OptionExtensions'.
}

namespace SelleTia
{
    // SessionUser imports SelleTia (031) and uses none of it; the service does not link 031.
}
