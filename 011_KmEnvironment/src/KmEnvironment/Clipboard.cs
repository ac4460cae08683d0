using System;
using Microsoft.FSharp.Core;
using System.Windows;
using TalveLio;
namespace KmEnvironment {
    [CompilationMapping(SourceConstructFlags.Module)]
    public static class Clipboard {
        public static FSharpOption<string> clipboardReadText() => TryGetText(3);

        // Copying a lot of data from Stata (e.g. stsum) frequently fails with an ExternalException with ErrorCode -2147221040.
        // Hypothesized to be (https://github.com/dotnet/runtime/issues/20003) 
        internal static FSharpOption<string> TryGetText(int retryCount) {
            // retryCount is the number of reads left: 3 allows at most three reads and three 10 ms
            // sleeps, about 30 ms in all; zero or less returns None without touching the
            // clipboard.
            if (retryCount <= 0) { return null; }
            try {
                string getTextOrEmpty = System.Windows.Clipboard.GetText();
                // Empty text yields None, so callers cannot tell it from a failed read.
                if (string.Equals(getTextOrEmpty, "")) { 
                    return null;
                } else {
                    return FSharpOption<string>.Some(getTextOrEmpty);
                }
            }
            catch (Exception e) when (e is Exception || e is System.Runtime.CompilerServices.RuntimeWrappedException) {
                switch (e) {
                    case System.Runtime.InteropServices.COMException ce:
                        if (ce.ErrorCode == -2147221040) { // retry only for this error code
                            System.Threading.Thread.Sleep(10);
                            return TryGetText(retryCount - 1);
                        } else { //other com errors are not retried
                            return null;
                        }
                    default: //other errors are not retried
                        return null;
                }                
            }
        }
    }

}
