using System;
using Microsoft.FSharp.Core;

/// <summary>The functions of Nothing.</summary>
[CompilationMapping(SourceConstructFlags.Module)]
public static class NothingModule
{
    /// <summary>Nothing has no values, so this is never reached; it lets a Nothing stand for any type.</summary>
    public static a absurd<a>(Nothing x) => throw new InvalidOperationException("Nothing has no values.");
}
