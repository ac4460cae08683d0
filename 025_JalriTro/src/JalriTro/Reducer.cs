/*
 * Reduces an optional import-code state, an uppercase entry code of bounded length plus an input
 * mode, in response to code-entry actions. importCodeReducer wraps a closure that ignores actions
 * while the state is None and otherwise dispatches on the action tag. Appending or setting a code
 * that reaches the maximum length switches the mode to WaitingForProgress and schedules a delayed
 * Filled action on the current environment's main scheduler. Rejected input and deletes in one
 * mode return beep effects, and deleting from an empty code returns a print effect.
 * ImportCodeDefaults supplies the empty starting state.
 */
using System;
using System.Linq;
using Microsoft.FSharp.Reflection;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Unit = Microsoft.FSharp.Core.Unit;
namespace JalriTro
{ [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
public static partial class ImportCodeReducer
  {
    /// <summary>
    /// Returns the shared empty state: empty code in AcceptingInput mode.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static JalriTro.ImportCodeState mkImportCode
    {
      get { return AppStateHolders.ImportCodeDefaults.EmptyImportCodeState; }
    }
    
    /// <summary>
    /// Takes the already-unpacked state, mode and code from ReduceImportCode, so the action must be
    /// an Append case or the cast fails.
    /// </summary>
    internal static Tuple<FSharpOption<JalriTro.ImportCodeState>, FSharpList<DaldaBex.Effect.Effect<JalriTro.ImportCodeAction>>> AppendCharacter(int maxLength, FSharpOption<JalriTro.ImportCodeState> stateOpt, JalriTro.ImportCodeAction action, JalriTro.ImportCodeState state, JalriTro.ImportCodeMode mode, string code, Unit unitVar)
    {
      JalriTro.ImportCodeAction.Append append = ((JalriTro.ImportCodeAction.Append)(action));
       char digit = append.item;
       JalriTro.ImportCodeMode acceptingInput = JalriTro.ImportCodeMode.AcceptingInput;
      // All three conditions must hold: the mode is AcceptingInput, the character passes
      // isValidCharacter, and the code still has room.
      if(mode.Equals(acceptingInput,LanguagePrimitives.GenericEqualityComparer) && isValidCharacter(digit) && code.Length < maxLength) 
      { 
        // Characters are stored upper-cased; with maxLength 9, appending 'a' to "ABCDEFGH" gives
        // "ABCDEFGHA".
        string newCode = code + char.ToUpper(digit).ToString();
        // Reaching exactly maxLength locks input: the mode becomes WaitingForProgress, so later
        // Appends fail the mode check and beep.
        if(newCode.Length == maxLength) 
        { 
          FSharpOption<JalriTro.ImportCodeState> filledState = FSharpOption<JalriTro.ImportCodeState>.Some((new JalriTro.ImportCodeState(newCode,JalriTro.ImportCodeMode.WaitingForProgress))) ;
          DaldaBex.Effect.Effect<JalriTro.ImportCodeAction> filled = DaldaBex.Effect.pureEffect<JalriTro.ImportCodeAction>(JalriTro.ImportCodeAction.Filled);
          // Filled is emitted through subscribeOnDelay with When.After(1000) on the main scheduler
          // read from Environment.Current at reduce time, not immediately.
          return new Tuple<FSharpOption<JalriTro.ImportCodeState>, FSharpList<DaldaBex.Effect.Effect<JalriTro.ImportCodeAction>>>(filledState, FSharpList<DaldaBex.Effect.Effect<JalriTro.ImportCodeAction>>.Cons(KmEnvironment.Scheduler.subscribeOnDelay<JalriTro.ImportCodeAction>(KmEnvironment.Environment.Current.mainScheduler, KmEnvironment.When.NewAfter(1000), filled),FSharpList<DaldaBex.Effect.Effect<JalriTro.ImportCodeAction>>.Empty));
        }
        return new Tuple<FSharpOption<JalriTro.ImportCodeState>, FSharpList<DaldaBex.Effect.Effect<JalriTro.ImportCodeAction>>>(FSharpOption<JalriTro.ImportCodeState>.Some((new JalriTro.ImportCodeState(newCode,state.modeValue))) , FSharpList<DaldaBex.Effect.Effect<JalriTro.ImportCodeAction>>.Empty);
      }
      // Rejected input keeps the state unchanged. BeepFeedback only retypes the beep effect,
      // because its Invoke throws if any value ever reaches it.
      return new Tuple<FSharpOption<JalriTro.ImportCodeState>, FSharpList<DaldaBex.Effect.Effect<JalriTro.ImportCodeAction>>>(stateOpt, FSharpList<DaldaBex.Effect.Effect<JalriTro.ImportCodeAction>>.Cons(KmEnvironment.Environment.Current.beep.map<JalriTro.ImportCodeAction>(BeepFeedbackMapper.BeepFeedback), FSharpList<DaldaBex.Effect.Effect<JalriTro.ImportCodeAction>>.Empty));
    }
    
    /// <summary>
    /// Precondition: stateOpt is Some, since Value is read at once; MaxLengthReducerFunc filters
    /// out None before calling here.
    /// </summary>
    internal static Tuple<FSharpOption<JalriTro.ImportCodeState>, FSharpList<DaldaBex.Effect.Effect<JalriTro.ImportCodeAction>>> ReduceImportCode(int maxLength, FSharpOption<JalriTro.ImportCodeState> stateOpt, JalriTro.ImportCodeAction action, Unit unitVar)
    {
      JalriTro.ImportCodeState state = stateOpt.Value;
      JalriTro.ImportCodeMode mode = state.modeValue;
      string code = state.codeValue;
      switch(action.Tag)
      { case 1:
          { return JalriTro.ImportCodeReducer.AppendCharacter(maxLength, stateOpt, action, state, mode, code, (null));
          }
       // In mode tag 1 a delete only beeps and leaves the code as is.
       case 2:
          { if(mode.Tag == 1){return new Tuple<FSharpOption<JalriTro.ImportCodeState>, FSharpList<DaldaBex.Effect.Effect<JalriTro.ImportCodeAction>>>(stateOpt, FSharpList<DaldaBex.Effect.Effect<JalriTro.ImportCodeAction>>.Cons(KmEnvironment.Environment.Current.beep.map<JalriTro.ImportCodeAction>(BeepOnDeleteMapper.BeepOnDelete), FSharpList<DaldaBex.Effect.Effect<JalriTro.ImportCodeAction>>.Empty));}
            // Deleting from an empty code changes nothing and emits a print effect mapped so that
            // it yields no action.
            if(string.Equals(code, "")) 
            { return new Tuple<FSharpOption<JalriTro.ImportCodeState>, FSharpList<DaldaBex.Effect.Effect<JalriTro.ImportCodeAction>>>(stateOpt, FSharpList<DaldaBex.Effect.Effect<JalriTro.ImportCodeAction>>.Cons(KmEnvironment.Environment.Current.print.Invoke("already empty!").map<JalriTro.ImportCodeAction>(PrintAlreadyEmptyMapper.PrintAlreadyEmpty), FSharpList<DaldaBex.Effect.Effect<JalriTro.ImportCodeAction>>.Empty));}
            // endIndex always ends up as length-2, so count is length-1 and the last character is
            // dropped: "AB3" (3) gives count 2, "AB", and a one-character code gives count 0, an
            // empty string.
            int lastIndex = code.Length - 2;
            int length = code.Length;
            int endIndex;
            if(lastIndex < length) 
            { endIndex = lastIndex; }else
            { endIndex = length - 1; }
            int count = endIndex + 1;
            string shortened;
            if(count <= 0) 
            { shortened = String.Empty; }else
            { shortened = code.Substring(0, count); }return new Tuple<FSharpOption<JalriTro.ImportCodeState>, FSharpList<DaldaBex.Effect.Effect<JalriTro.ImportCodeAction>>>(FSharpOption<JalriTro.ImportCodeState>.Some((new JalriTro.ImportCodeState(shortened,state.modeValue))) , FSharpList<DaldaBex.Effect.Effect<JalriTro.ImportCodeAction>>.Empty);
          }
       // Resets to an empty code and reopens input in AcceptingInput, whatever the previous mode.
       case 3:
          { return new Tuple<FSharpOption<JalriTro.ImportCodeState>, FSharpList<DaldaBex.Effect.Effect<JalriTro.ImportCodeAction>>>(FSharpOption<JalriTro.ImportCodeState>.Some((new JalriTro.ImportCodeState("",JalriTro.ImportCodeMode.AcceptingInput))) , FSharpList<DaldaBex.Effect.Effect<JalriTro.ImportCodeAction>>.Empty);
          }
       // This case leaves the state unchanged and produces no effects.
       case 4:
          { return new Tuple<FSharpOption<JalriTro.ImportCodeState>, FSharpList<DaldaBex.Effect.Effect<JalriTro.ImportCodeAction>>>(stateOpt, FSharpList<DaldaBex.Effect.Effect<JalriTro.ImportCodeAction>>.Empty);
          }
       // Any remaining tag is treated as Set; the cast throws for any other case.
       default:
          { JalriTro.ImportCodeAction.Set setAction = ((JalriTro.ImportCodeAction.Set)(action));
            string value = setAction.item;
            // Set stores the value as given, without the character check or upper-casing that
            // Append applies; only an exact maxLength triggers the locked state and the delayed
            // Filled.
            if(value.Length == maxLength) 
            { FSharpOption<JalriTro.ImportCodeState> filledState = FSharpOption<JalriTro.ImportCodeState>.Some((new JalriTro.ImportCodeState(value,JalriTro.ImportCodeMode.WaitingForProgress))) ;
              DaldaBex.Effect.Effect<JalriTro.ImportCodeAction> filled = DaldaBex.Effect.pureEffect<JalriTro.ImportCodeAction>(JalriTro.ImportCodeAction.Filled);
              return new Tuple<FSharpOption<JalriTro.ImportCodeState>, FSharpList<DaldaBex.Effect.Effect<JalriTro.ImportCodeAction>>>(filledState, FSharpList<DaldaBex.Effect.Effect<JalriTro.ImportCodeAction>>.Cons(KmEnvironment.Scheduler.subscribeOnDelay<JalriTro.ImportCodeAction>(KmEnvironment.Environment.Current.mainScheduler, KmEnvironment.When.NewAfter(1000), filled),FSharpList<DaldaBex.Effect.Effect<JalriTro.ImportCodeAction>>.Empty));
            }
            // A value of any other length replaces the code but keeps the current mode.
            return new Tuple<FSharpOption<JalriTro.ImportCodeState>, FSharpList<DaldaBex.Effect.Effect<JalriTro.ImportCodeAction>>>(FSharpOption<JalriTro.ImportCodeState>.Some((new JalriTro.ImportCodeState(value,state.modeValue))) , FSharpList<DaldaBex.Effect.Effect<JalriTro.ImportCodeAction>>.Empty);
          }}
    }
    
    /// <summary>
    /// Each call builds a new reducer whose closure captures maxLength; the credentials wiring
    /// passes 9.
    /// </summary>
    public static DaldaBex.Reducer.Reducer<FSharpOption<JalriTro.ImportCodeState>, JalriTro.ImportCodeAction> importCodeReducer(int maxLength)
    {
      return new DaldaBex.Reducer.Reducer<FSharpOption<JalriTro.ImportCodeState>, JalriTro.ImportCodeAction>(new MaxLengthReducerFunc(maxLength));
    }
    
    /// <summary>
    /// The three mapper classes retype effects whose result type is Nothing; their Invoke throws,
    /// so they act purely as type adapters.
    /// </summary>
    [global::System.Serializable]
    internal sealed class BeepFeedbackMapper : FSharpFunc<Nothing,JalriTro.ImportCodeAction>
    {
      internal BeepFeedbackMapper(){}
      public override JalriTro.ImportCodeAction Invoke(Nothing x)
      {
        throw new System.Exception("never called");
      }
      internal static readonly BeepFeedbackMapper BeepFeedback = new BeepFeedbackMapper();
    }
    
    [global::System.Serializable]
    internal sealed class PrintAlreadyEmptyMapper : FSharpFunc<Nothing,JalriTro.ImportCodeAction>
    {
      internal PrintAlreadyEmptyMapper(){}
      public override JalriTro.ImportCodeAction Invoke(Nothing x)
      {
        throw new System.Exception("never called");
      }
      internal static readonly PrintAlreadyEmptyMapper PrintAlreadyEmpty = new PrintAlreadyEmptyMapper();
    }
    
    [global::System.Serializable]
    internal sealed class BeepOnDeleteMapper : FSharpFunc<Nothing,JalriTro.ImportCodeAction>
    {
      internal BeepOnDeleteMapper(){}
      public override JalriTro.ImportCodeAction Invoke(Nothing x)
      {
        throw new System.Exception("never called");
      }
      internal static readonly BeepOnDeleteMapper BeepOnDelete = new BeepOnDeleteMapper();
    }
    
    /// <summary>
    /// A two-argument optimized closure holding maxLength, so the reducer can call it with state
    /// and action together.
    /// </summary>
    [global::System.Serializable]
    internal sealed class MaxLengthReducerFunc : OptimizedClosures.FSharpFunc<FSharpOption<JalriTro.ImportCodeState>,JalriTro.ImportCodeAction,Tuple<FSharpOption<JalriTro.ImportCodeState>, FSharpList<DaldaBex.Effect.Effect<JalriTro.ImportCodeAction>>>>
    { public int maxLength;
      internal MaxLengthReducerFunc(int maxLength) {this.maxLength = maxLength;}
      public override Tuple<FSharpOption<JalriTro.ImportCodeState>, FSharpList<DaldaBex.Effect.Effect<JalriTro.ImportCodeAction>>> Invoke(FSharpOption<JalriTro.ImportCodeState> stateOpt, JalriTro.ImportCodeAction action)
      {
        // A null FSharpOption is F#'s None; with no code state the action is ignored and no
        // effects run.
        if((object)stateOpt==null) 
        { return new Tuple<FSharpOption<JalriTro.ImportCodeState>, FSharpList<DaldaBex.Effect.Effect<JalriTro.ImportCodeAction>>>(stateOpt, FSharpList<DaldaBex.Effect.Effect<JalriTro.ImportCodeAction>>.Empty);}
        return JalriTro.ImportCodeReducer.ReduceImportCode(maxLength, stateOpt, action, (null));
      }
    }
    
  }
}
namespace AppStateHolders
{ internal static class ImportCodeDefaults
    {
      
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal static readonly JalriTro.ImportCodeState EmptyImportCodeState;
      
      static ImportCodeDefaults()
      {
        // Empty code with AcceptingInput is the state that mkImportCode returns and that the reset
        // action rebuilds.
        EmptyImportCodeState = new JalriTro.ImportCodeState("",JalriTro.ImportCodeMode.AcceptingInput);
      }
      
    }
  }
