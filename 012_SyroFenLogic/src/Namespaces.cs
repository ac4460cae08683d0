// Namespaces ApplicationReducer imports that hold nothing it uses (its option helpers are
// TelleNex.UpdateMonad).
namespace ZendaLix.Misc { }
namespace SyroFenLogic.ServiceClient { }
namespace SyroFenLogic.UpdateMonad { }
namespace DaldaBex.Dependencies { }
