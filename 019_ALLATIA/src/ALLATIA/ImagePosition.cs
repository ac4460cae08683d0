/*
 * Declares four serializable values numbered from zero, so Left is the default.
 */
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Reflection;
using System;

namespace ALLATIA
{
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    [Serializable]
    public enum ImagePosition
    {
        Left,
        Right,
        Top,
        Bottom,
    }
}
