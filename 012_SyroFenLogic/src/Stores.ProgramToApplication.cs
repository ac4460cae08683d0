using Microsoft.FSharp.Core;

namespace SyroFenLogic
{
    public static partial class Stores
    {
        /// <summary>The application state inside the program state; there is none before Start.</summary>
        public static a programToApplication<a>(FSharpOption<a> state) => OptionModule.GetValue(state);
    }
}
