using System;

using System.Net.Sockets;

namespace CoreClient {
public static class Exceptions {
  /// <summary>
  /// Every exception from the callback becomes an Error result, so callers handle failures as
  /// values instead of catch blocks.
  /// </summary>
  public static Microsoft.FSharp.Core.FSharpResult<T, System.Exception> unthrow<T>(Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, T> cb) {
    try {
      return Microsoft.FSharp.Core.FSharpResult<T, System.Exception>.NewOk(cb.Invoke(null));
    }

    catch (System.Exception e) {
      // Non-Exception objects thrown from other languages arrive wrapped; the wrapper, which keeps
      // the thrown value, is returned as the error.
      if (e is System.Runtime.CompilerServices.RuntimeWrappedException re) {
        var ex = re.WrappedException as System.Exception ?? re;
        return Microsoft.FSharp.Core.FSharpResult<T, System.Exception>.NewError(ex);
      }
      else {
        System.Exception ee = e;
        return Microsoft.FSharp.Core.FSharpResult<T, System.Exception>.NewError(ee);
      }
    }
  }

  [Serializable]
  public class FlattenedException: System.Exception {
    internal string errorType;
    internal string customMessage;
    public string ErrorType => errorType;

    /// <summary>
    /// Empty or missing messages yield null; otherwise trailing whitespace is trimmed.
    /// </summary>
    public string CustomMessage => EltaRio.OptionEx.ofStringEmpty(customMessage) is { } em ? em.Value.TrimEnd() : null;

    /// <summary>
    /// The message is the app's localized text for a known error type, else the core's message.
    /// </summary>
    public FlattenedException(string errorType, string message)
      : base(CoreClient.mapKnownCoreError(errorType)?.Value ?? message ?? errorType) {
      this.errorType = errorType;
      this.customMessage = message;
    }

    public FlattenedException(HostMsg.FlattenedError error) : this(error.errorType, error.associatedData) { }

  }

}
}
