/*
 * Drives PIN capture as a reducer: each action maps the current optional PIN result to a new state
 * plus a list of effects. Setting a PIN stores it as Ok and queues navigation to the confirm view,
 * while the tag 2 action clears the state and returns to the create view. PinReducers builds the
 * single reducer from the shared function instance, and DLCapturePINReducer exposes it.
 */
using System;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using System.Security;
using static KmEnvironment.LanguageIntegration;
using static KmLocalization.Localization;


namespace JalriTro
{
  static public partial class DLCapturePIN
  {
    /// <summary>
    /// Both values are turned into plain strings and compared with the culture-sensitive
    /// String.Compare; a result of 0 means equal.
    /// </summary>
    static public bool SecureStringCompare(SecureString s1, SecureString s2)
    {
      return String.Compare(convertToUnsecureString(s1), convertToUnsecureString(s2)) == 0;
    }
    /// <summary>
    /// Reading this triggers PinReducers' static constructor on first access, so every caller
    /// shares one reducer.
    /// </summary>
    static public DaldaBex.Reducer.Reducer<FSharpOption<FSharpResult<SecureString, string>>, DLCapturePINAction> DLCapturePINReducer
    {
      get
      {
        return AppStateHolders.PinReducers.PinReducer;
      }
    }

    [Serializable]
    internal sealed class PinReducerFunction : OptimizedClosures.FSharpFunc<FSharpOption<FSharpResult<SecureString, string>>, DLCapturePINAction, Tuple<FSharpOption<FSharpResult<SecureString, string>>,
             FSharpList<DaldaBex.Effect.Effect<DLCapturePINAction>>>>
    {
      internal static readonly PinReducerFunction Instance = new PinReducerFunction();

      internal PinReducerFunction()
      {
      }

      /// <summary>
      /// Uses the action's Tag to pick a case; each case returns a tuple holding the next state and
      /// its effects.
      /// </summary>
      public override Tuple<FSharpOption<FSharpResult<SecureString, string>>, FSharpList<DaldaBex.Effect.Effect<DLCapturePINAction>>> Invoke(FSharpOption<FSharpResult<SecureString, string>> state, DLCapturePINAction action)
      {
          switch (action.Tag)
          {
            case 1:
              // SetPIN carries the entered PIN; storing Copy() gives the state its own
              // SecureString, separate from the caller's instance.
              var key = ((DLCapturePINAction.SetPIN)action).item;
              return Tuple.Create(FSharpOption<FSharpResult<SecureString, string>>.Some(FSharpResult<SecureString, string>.NewOk(key.Copy())), FSharpList<DaldaBex.Effect.Effect<DLCapturePINAction>>.Cons(DaldaBex.Effect.pureEffect<DLCapturePINAction>(DLCapturePINAction.NewNavigate(DLCapturePINView.DLViewConfirmPIN)), FSharpList<DaldaBex.Effect.Effect<DLCapturePINAction>>.Empty));
            case 2:
              // A null FSharpOption is None, so the PIN is cleared before navigating back to the
              // create view.
              return Tuple.Create((FSharpOption<FSharpResult<SecureString, string>>)null, FSharpList<DaldaBex.Effect.Effect<DLCapturePINAction>>.Cons(DaldaBex.Effect.pureEffect<DLCapturePINAction>(DLCapturePINAction.NewNavigate(DLCapturePINView.DLViewCreatePIN)), FSharpList<DaldaBex.Effect.Effect<DLCapturePINAction>>.Empty));
            // Tags 3 and 4 leave the state unchanged and raise no effects.
            case 3:
              return Tuple.Create(state, FSharpList<DaldaBex.Effect.Effect<DLCapturePINAction>>.Empty);
            case 4:
              return Tuple.Create(state, FSharpList<DaldaBex.Effect.Effect<DLCapturePINAction>>.Empty);
            case 0:
            // Tag 0 and any unknown tag also fall through to a no-op.
            default:
              return Tuple.Create(state, FSharpList<DaldaBex.Effect.Effect<DLCapturePINAction>>.Empty);
          }
      }
    }
  }
}

namespace AppStateHolders
{
  internal static class PinReducers
  {
    internal static readonly DaldaBex.Reducer.Reducer<FSharpOption<FSharpResult<SecureString, string>>, JalriTro.DLCapturePINAction> PinReducer;

    static PinReducers()
    {
      // Built from the single Instance, so the function object is never duplicated.
      PinReducer = new DaldaBex.Reducer.Reducer<FSharpOption<FSharpResult<SecureString, string>>, JalriTro.DLCapturePINAction>(JalriTro.DLCapturePIN.PinReducerFunction.Instance);
    }
  }
}
