using Microsoft.FSharp.Core;

namespace ZendaLix.Update
{
    /// <summary>Option.isSome as a C# extension on FSharpOption (None is null).</summary>
    public static class OptionExtensions
    {
        public static bool Exists<T>(this FSharpOption<T> option)
        {
            return FSharpOption<T>.get_IsSome(option);
        }
    }
}

namespace SelleTia
{
    // SessionUser imports SelleTia (031) and uses none of it; the service does not link 031.
}
