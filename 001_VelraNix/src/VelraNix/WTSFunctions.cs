namespace VelraNix;

#nullable enable
/// <summary>
/// This class has no members, and constructing it has no effect.
/// </summary>
public class WTSFunctions
    {
        public WTSFunctions()
        {
        }
    }
