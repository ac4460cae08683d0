/*
 * Wraps a non-null class value as F# Some; null becomes None, which F# represents as null.
 */
using Microsoft.FSharp.Core;
namespace SyroFenEnvironment;
public static class Operators
{
    public static FSharpOption<a> op_BangQmark<a>(a s) where a : class => 
        !object.Equals(s,default(a))?
            FSharpOption<a>.Some(s):null;
}
