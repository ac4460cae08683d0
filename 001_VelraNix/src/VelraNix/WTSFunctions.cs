/*
 * Declares the partial WTSFunctions class with a public parameterless constructor.
 */
namespace VelraNix;

#nullable enable
public partial class WTSFunctions
    {
        public WTSFunctions()
        {
        }
    }
