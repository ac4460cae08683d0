/*
 * Reduces actions for a fixed-length code entry, where the state is an optional pair of the code
 * typed so far and an input mode. exportCodeReducer captures maxLength in an
 * ExportCodeReducerFunc; its Invoke passes None (null) through unchanged and hands any present
 * state to ReduceExportCodeAction. That method switches on the action tag and sends Append to
 * ReduceAppend. Reaching exactly maxLength schedules a delayed Filled action. Rejected input
 * returns the state unchanged together with the environment's beep effect, which is retyped
 * through a NeverCalledFunc closure.
 */
using System;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;


namespace JalriTro
{

    public static partial class ExportCodeReducer
    {
       /// <summary>
       /// Starting state: an empty code in AcceptingInput mode.
       /// </summary>
       public static ExportCodeState mkExportCode { get; } =
            new ExportCodeState("", ExportCodeMode.AcceptingInput);

        /// <summary>
        /// Receives state, mode and code already unpacked by ReduceExportCodeAction so it does not
        /// repeat that work; unitVar is not read.
        /// </summary>
        internal static Tuple<FSharpOption<ExportCodeState>, FSharpList<DaldaBex.Effect.Effect<ExportCodeAction>>> ReduceAppend(int maxLength,
            FSharpOption<ExportCodeState> stateOpt, ExportCodeAction action, ExportCodeState state, ExportCodeMode mode,
            string code, Microsoft.FSharp.Core.Unit unitVar)
        {
            var newChar = ((ExportCodeAction.Append)action).item;
            // The character is accepted only when all three checks pass: the mode accepts input,
            // isValidCharacter approves it, and there is room left; otherwise control falls
            // through to the beep below.
            if (mode.Equals(ExportCodeMode.AcceptingInput, Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer) &&
                isValidCharacter(newChar) && code.Length < maxLength)
            {
                 // Characters are stored upper-cased, so appending 'a' to "X1" gives "X1A".
                 var newCode = code + char.ToUpper(newChar);
                // With maxLength 4, appending to a 3-character code fills it: the state keeps its
                // current mode and Filled is scheduled on the main scheduler via
                // When.NewAfter(1000) rather than dispatched immediately.
                if (newCode.Length == maxLength)
                {
                    var newState = Microsoft.FSharp.Core.FSharpOption<ExportCodeState>.Some(new ExportCodeState(newCode, state.exportMode));
                    var action2 = DaldaBex.Effect.pureEffect<ExportCodeAction>(ExportCodeAction.Filled);
                    return new Tuple<Microsoft.FSharp.Core.FSharpOption<ExportCodeState>, FSharpList<DaldaBex.Effect.Effect<ExportCodeAction>>>
                        (newState, FSharpList<DaldaBex.Effect.Effect<ExportCodeAction>>.Cons(
                            KmEnvironment.Scheduler.subscribeOnDelay(KmEnvironment.Environment.Current.mainScheduler, KmEnvironment.When.NewAfter(1000), action2),
                            FSharpList<DaldaBex.Effect.Effect<ExportCodeAction>>.Empty));
                }
                else
                {
                    return new Tuple<Microsoft.FSharp.Core.FSharpOption<ExportCodeState>, FSharpList<DaldaBex.Effect.Effect<ExportCodeAction>>>
                        (Microsoft.FSharp.Core.FSharpOption<ExportCodeState>.Some(new ExportCodeState(newCode, state.exportMode)),
                         Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<ExportCodeAction>>.Empty);
                }
            }
            // Rejected append: the same state object is returned, and beep is mapped through
            // NeverCalledFuncOne only to change its action type to ExportCodeAction.
            return new Tuple<FSharpOption<ExportCodeState>, FSharpList<DaldaBex.Effect.Effect<ExportCodeAction>>>(
                    stateOpt, FSharpList<DaldaBex.Effect.Effect<ExportCodeAction>>.Cons(KmEnvironment.Environment.Current.beep.map
                    (ExportCodeReducer.NeverCalledFuncOne.Instance), FSharpList<DaldaBex.Effect.Effect<ExportCodeAction>>.Empty));
        }

        /// <summary>
        /// Reads stateOpt.Value without a check, so callers must pass a present state;
        /// ExportCodeReducerFunc.Invoke handles the None case before calling this.
        /// </summary>
        internal static Tuple<FSharpOption<ExportCodeState>, FSharpList<DaldaBex.Effect.Effect<ExportCodeAction>>> ReduceExportCodeAction(int maxLength,
            FSharpOption<ExportCodeState> stateOpt, ExportCodeAction action, Microsoft.FSharp.Core.Unit unitVar)
        {
            var tuplematch = stateOpt;
            var state = tuplematch.Value;
            var mode = state.exportMode;
            var code = state.sourceCode;
            switch (action.Tag)
            {
                case 0:
                //Set
                var newCode = ((ExportCodeAction.Set)action).item;
                    // Set does not check the current mode. A code of exactly maxLength switches to
                    // WaitingForProgress and schedules Filled, while any other length keeps the
                    // mode, including codes longer than maxLength.
                    if (newCode.Length == maxLength)
                    {
                        var newState = Microsoft.FSharp.Core.FSharpOption<ExportCodeState>.Some(new ExportCodeState(newCode, ExportCodeMode.WaitingForProgress));
                        var action2 = DaldaBex.Effect.pureEffect<ExportCodeAction>(ExportCodeAction.Filled);
                        return new Tuple<Microsoft.FSharp.Core.FSharpOption<ExportCodeState>, FSharpList<DaldaBex.Effect.Effect<ExportCodeAction>>>
                            (newState, FSharpList<DaldaBex.Effect.Effect<ExportCodeAction>>.Cons(
                                KmEnvironment.Scheduler.subscribeOnDelay(KmEnvironment.Environment.Current.mainScheduler, KmEnvironment.When.NewAfter(1000), action2),
                                FSharpList<DaldaBex.Effect.Effect<ExportCodeAction>>.Empty));
                    }
                    else
                        return new Tuple<Microsoft.FSharp.Core.FSharpOption<ExportCodeState>, FSharpList<DaldaBex.Effect.Effect<ExportCodeAction>>>
                            (Microsoft.FSharp.Core.FSharpOption<ExportCodeState>.Some(new ExportCodeState(newCode, state.exportMode)),
                            Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<ExportCodeAction>>.Empty);

                case 1:
                    //  Append
                return ReduceAppend(maxLength, stateOpt, action, state, mode, code, null);

                // Deleting is refused with a beep while waiting for progress, ignored silently on
                // an empty code, and otherwise drops the last character.
                case 2:
                // delete character
                if (mode.Equals(ExportCodeMode.WaitingForProgress, Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer))
                    return new Tuple<FSharpOption<ExportCodeState>, FSharpList<DaldaBex.Effect.Effect<ExportCodeAction>>>
                           (stateOpt, FSharpList<DaldaBex.Effect.Effect<ExportCodeAction>>.Cons(KmEnvironment.Environment.Current.beep.map
                           (ExportCodeReducer.NeverCalledFuncTwo.Instance), FSharpList<DaldaBex.Effect.Effect<ExportCodeAction>>.Empty));
                else
                {
                    if (string.Equals(code, ""))
                        return new Tuple<FSharpOption<ExportCodeState>, FSharpList<DaldaBex.Effect.Effect<ExportCodeAction>>>
                            (stateOpt, Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<ExportCodeAction>>.Empty);
                    else
                    {
                        // The end index is Length-2, so the substring takes Length-1 characters:
                        // "AB3" gives min(2,1)=1, count 2, "AB"; a single character gives
                        // min(0,-1)=-1, count 0, "".
                        var str = code; var a_1 = 0; var b_1 = code.Length - 1 - 1;
                        return new Tuple<FSharpOption<ExportCodeState>, FSharpList<DaldaBex.Effect.Effect<ExportCodeAction>>>
                            (Microsoft.FSharp.Core.FSharpOption<ExportCodeState>.Some(new ExportCodeState(str.Substring(a_1, Math.Max(0, Math.Min(str.Length - 1, b_1) - a_1 + 1)), state.exportMode)), 
                            Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<ExportCodeAction>>.Empty);
                    }
                }
                                   
                // Start over always returns to an empty code in AcceptingInput, whatever the
                // current mode was.
                case 3:
                // Start over - empty
                 return new Tuple<FSharpOption<ExportCodeState>, FSharpList<DaldaBex.Effect.Effect<ExportCodeAction>>>
                    (Microsoft.FSharp.Core.FSharpOption<ExportCodeState>.Some(new ExportCodeState("", ExportCodeMode.AcceptingInput)),
                Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<ExportCodeAction>>.Empty);
                // Other tags return the same state with no effects.
                default:
                return new Tuple<FSharpOption<ExportCodeState>, FSharpList<DaldaBex.Effect.Effect<ExportCodeAction>>>
                    (stateOpt, Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<ExportCodeAction>>.Empty);
            
            }
        }

        /// <summary>
        /// Used only to map the beep effect to ExportCodeAction; Invoke throws if it is ever run.
        /// </summary>
        [Serializable]
        internal class NeverCalledFuncOne : Microsoft.FSharp.Core.FSharpFunc<Nothing, ExportCodeAction>
        {
            public override ExportCodeAction Invoke(Nothing x)
            {
                 throw new Exception("never called");
          }

          internal NeverCalledFuncOne()
            {
            }

            internal static readonly NeverCalledFuncOne Instance = new NeverCalledFuncOne();
        }


        /// <summary>
        /// Same role as NeverCalledFuncOne, used by the delete branch.
        /// </summary>
        [Serializable]
        internal class NeverCalledFuncTwo : Microsoft.FSharp.Core.FSharpFunc<Nothing, ExportCodeAction>
        {
            public override ExportCodeAction Invoke(Nothing x)
            {
                throw new Exception("never called");
            }

            internal NeverCalledFuncTwo()
            {
            }

            internal static readonly NeverCalledFuncTwo Instance = new NeverCalledFuncTwo();
        }

        /// <summary>
        /// Each call builds a new closure holding maxLength, so reducers with different lengths do
        /// not interfere.
        /// </summary>
        public static DaldaBex.Reducer.Reducer<FSharpOption<ExportCodeState>, ExportCodeAction> exportCodeReducer(int maxLength)
        {
            return new DaldaBex.Reducer.Reducer<FSharpOption<ExportCodeState>, ExportCodeAction>(new ExportCodeReducer.ExportCodeReducerFunc(maxLength));
        }

        [Serializable]
        internal class ExportCodeReducerFunc : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<FSharpOption<ExportCodeState>, ExportCodeAction, Tuple<FSharpOption<ExportCodeState>, FSharpList<DaldaBex.Effect.Effect<ExportCodeAction>>>>
        {
            public int maxLength;

            public override Tuple<FSharpOption<ExportCodeState>, FSharpList<DaldaBex.Effect.Effect<ExportCodeAction>>> Invoke(FSharpOption<ExportCodeState> stateOpt, ExportCodeAction action)
            {
                // A null FSharpOption is None; with no state there is nothing to update, so None
                // is returned with no effects.
                if (stateOpt != null)
                    return ReduceExportCodeAction(maxLength, stateOpt, action, null);
                else
                    return new Tuple<FSharpOption<ExportCodeState>, FSharpList<DaldaBex.Effect.Effect<ExportCodeAction>>>(
                             stateOpt, Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<ExportCodeAction>>.Empty);
            }

            internal ExportCodeReducerFunc(int maxLength)
            {
                // maxLength is set once here, and every dispatch through this closure passes it
                // on.
                this.maxLength = maxLength;
            }
        }


    }

}
