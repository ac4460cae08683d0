/*
 * Declares three serializable values numbered from zero, so Null is the default.
 */
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Reflection;
using System;

namespace ALLATIA
{
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    [Serializable]
    public enum StringEmptiness
    {
        Null,
        NullOrEmpty,
        NullOrWhitespace,
    }
}
