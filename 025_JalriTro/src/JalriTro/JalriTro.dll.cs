/*
 * Reduces actions on the credential-import state, returning an immutable ImportCredentialsState
 * and a list of effects for the store to run. A typed code (the Code action) and a scanned QR
 * string both call kmc.bindCredential on the background scheduler. Their results come back on the
 * main scheduler as an ImportCredentialsResponse action, which takes effect only while the mode is
 * a progress view. A separate V3 path tracks importStatusV3 together with the url, token and
 * timeout fields. The public properties forward to AppStateHolders.ImportCredentialsWiring, and
 * the nested function classes are stateless singletons used as map callbacks, lens halves and
 * prism halves.
 */
using System;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using static Prelude;
namespace JalriTro
{
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
    public static partial class ImportCredentialsReducer
    {
        /// <summary>
        /// Builds no state of its own; each read returns whatever
        /// ImportCredentialsWiring.DefaultCredentialsState yields at that moment.
        /// </summary>
        public static ImportCredentialsState mkImportCredentials
        {
          get
          {
            return global::AppStateHolders.ImportCredentialsWiring.DefaultCredentialsState;
          }
        }
        /// <summary>
        /// The reducer properties below hold no logic here; each forwards to a different
        /// ImportCredentialsWiring member, and this file does not show how they are composed.
        /// </summary>
        public static global::DaldaBex.Reducer.Reducer<ImportCredentialsState, ImportCredentialsAction> baseImportCredentialsReducer
        {
          get
          {
            return global::AppStateHolders.ImportCredentialsWiring.CredentialsReducer;
          }
        }
        /// <summary>
        /// Same reducer type as baseImportCredentialsReducer but taken from the
        /// CredentialsWithCodeReducer member, so callers pick one by which wiring they need.
        /// </summary>
        public static global::DaldaBex.Reducer.Reducer<ImportCredentialsState, ImportCredentialsAction> importCredentialsReducer
        {
          get
          {
            return global::AppStateHolders.ImportCredentialsWiring.CredentialsWithCodeReducer;
          }
        }
        /// <summary>
        /// Forwards to the wiring's LoggedCredentialsReducer member, with the same state and action
        /// types as the two reducers above.
        /// </summary>
        public static global::DaldaBex.Reducer.Reducer<ImportCredentialsState, ImportCredentialsAction> importCredentialsReducerLogged
        {
          get
          {
            return global::AppStateHolders.ImportCredentialsWiring.LoggedCredentialsReducer;
          }
        }
        /// <summary>
        /// Lens type that focuses an ImportCredentialsState on its optional ImportCodeState;
        /// CodeStateSelector and CodeStateSetter below have the matching get and set shapes.
        /// </summary>
        public static global::DaldaBex.Optics.LensP<ImportCredentialsState, ImportCredentialsState, global::Microsoft.FSharp.Core.FSharpOption<ImportCodeState>, global::Microsoft.FSharp.Core.FSharpOption<ImportCodeState>> _CodeState
        {
          get
          {
            return global::AppStateHolders.ImportCredentialsWiring.CodeStateLens;
          }
        }
        /// <summary>
        /// Prism type between ImportCredentialsAction and ImportCodeAction; CodeActionWrapper and
        /// CodeActionSplitter below have the matching build and match shapes.
        /// </summary>
        public static global::DaldaBex.Optics.PrismP<ImportCredentialsAction, ImportCredentialsAction, ImportCodeAction, ImportCodeAction> _CodeAction
        {
          get
          {
            return global::AppStateHolders.ImportCredentialsWiring.CodeActionPrism;
          }
        }
        /// <summary>
        /// Handles a Code action that carries an ImportCodeAction: it starts a bind only when the
        /// inner tag is 4 or higher, the mode is CodeMode and a code state exists. Any other
        /// combination returns the state untouched with no effects.
        /// </summary>
        internal static global::System.Tuple<ImportCredentialsState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<ImportCredentialsAction>>> ReduceCodeAction(ImportCredentialsState state, ImportCredentialsAction action, global::Microsoft.FSharp.Core.Unit _arg1)
        {
          // The cast cannot fail here because the only caller is case 1 of
          // ImportCredentialsActionReducer, which dispatches on that tag.
          ImportCredentialsAction.Code codeAction = (ImportCredentialsAction.Code)action;
          // Built once so each early exit returns the same original state with an empty effect
          // list.
          global::System.Tuple<ImportCredentialsState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<ImportCredentialsAction>>> unchanged = new global::System.Tuple<ImportCredentialsState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<ImportCredentialsAction>>>(state, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<ImportCredentialsAction>>.Empty);
          // Inner code actions with tags 0 to 3 never start a bind, and neither does any mode
          // other than tag 1; for example, inner tag 4 in mode tag 0 still exits here.
          if (codeAction.item.Tag < 4 || state.credentialsMode.Tag != 1)
          {
              return unchanged;
          }
          // The cast is safe because the guard above has already confirmed the mode tag is 1.
          global::Microsoft.FSharp.Core.FSharpOption<ImportCodeState> codeState = ((ImportCredentialsMode.CodeMode)state.credentialsMode).item;
          // An F# None option is represented as null, so this covers code mode without a code
          // state.
          if (codeState == null)
          {
              return unchanged;
          }
          // Switches to a code-type progress view but carries importStatusV3, timeout, url, token
          // and error over unchanged; ReduceImportResponse later decides which of them to clear.
          ImportCredentialsState progressState = new ImportCredentialsState(ImportCredentialsMode.NewProgressView(ImportType.ImportTypeCode), state.importStatusV3, state.timeoutValue, state.urlValue, state.tokenValue, state.errorValue);
          // Only the code text from the current code state is sent to bindCredential; the effect
          // is only built here and runs when the store executes it.
          global::DaldaBex.Effect.Effect<global::Microsoft.FSharp.Core.FSharpResult<global::System.Tuple<global::EltaRio.BindCredentialType, global::Microsoft.FSharp.Core.FSharpOption<global::QuavaLin.CredentialV0>, global::Microsoft.FSharp.Core.FSharpOption<string>>, global::System.Tuple<global::Microsoft.FSharp.Core.FSharpOption<string>, string>>> bindEffect = global::KmEnvironment.Environment.Current.kmc.bindCredential.Invoke(codeState.Value.codeValue);
          // subscribeOn puts the bind work on the background scheduler so it does not run on the
          // main scheduler.
          global::DaldaBex.Effect.Effect<global::Microsoft.FSharp.Core.FSharpResult<global::System.Tuple<global::EltaRio.BindCredentialType, global::Microsoft.FSharp.Core.FSharpOption<global::QuavaLin.CredentialV0>, global::Microsoft.FSharp.Core.FSharpOption<string>>, global::System.Tuple<global::Microsoft.FSharp.Core.FSharpOption<string>, string>>> subscribed = global::KmEnvironment.Scheduler.subscribeOn<global::Microsoft.FSharp.Core.FSharpResult<global::System.Tuple<global::EltaRio.BindCredentialType, global::Microsoft.FSharp.Core.FSharpOption<global::QuavaLin.CredentialV0>, global::Microsoft.FSharp.Core.FSharpOption<string>>, global::System.Tuple<global::Microsoft.FSharp.Core.FSharpOption<string>, string>>>(global::KmEnvironment.Environment.Current.backgroundScheduler, bindEffect);
          // observeOn delivers the result on the main scheduler before it is wrapped as an
          // ImportCredentialsResponse action, so the follow-up reduction happens there; exactly
          // one effect is returned.
          return new global::System.Tuple<ImportCredentialsState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<ImportCredentialsAction>>>(progressState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<ImportCredentialsAction>>.Cons(global::DaldaBex.Effect.effectMap<global::Microsoft.FSharp.Core.FSharpResult<global::System.Tuple<global::EltaRio.BindCredentialType, global::Microsoft.FSharp.Core.FSharpOption<global::QuavaLin.CredentialV0>, global::Microsoft.FSharp.Core.FSharpOption<string>>, global::System.Tuple<global::Microsoft.FSharp.Core.FSharpOption<string>, string>>, ImportCredentialsAction>(ImportCredentialsResponseMapper.Instance, global::KmEnvironment.Scheduler.observeOn<global::Microsoft.FSharp.Core.FSharpResult<global::System.Tuple<global::EltaRio.BindCredentialType, global::Microsoft.FSharp.Core.FSharpOption<global::QuavaLin.CredentialV0>, global::Microsoft.FSharp.Core.FSharpOption<string>>, global::System.Tuple<global::Microsoft.FSharp.Core.FSharpOption<string>, string>>>(global::KmEnvironment.Environment.Current.mainScheduler, subscribed)), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<ImportCredentialsAction>>.Empty));
        }
        /// <summary>
        /// Applies a bind result while in a progress view: an Ok result moves to Success, and an
        /// error returns to the screen the attempt came from. Every outcome clears url and token
        /// and adds a log effect.
        /// </summary>
        internal static global::System.Tuple<ImportCredentialsState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<ImportCredentialsAction>>> ReduceImportResponse(ImportCredentialsState state, global::Microsoft.FSharp.Core.FSharpResult<global::System.Tuple<global::EltaRio.BindCredentialType, global::Microsoft.FSharp.Core.FSharpOption<global::QuavaLin.CredentialV0>, global::Microsoft.FSharp.Core.FSharpOption<string>>, global::System.Tuple<global::Microsoft.FSharp.Core.FSharpOption<string>, string>> importResult, ImportCredentialsMode matchValue, global::Microsoft.FSharp.Core.Unit _arg1)
        {
          // The caller only passes a mode whose tag is 2, which is what makes this ProgressView
          // cast valid.
          ImportType importType = ((ImportCredentialsMode.ProgressView)matchValue).item;
          // FSharpResult uses tag 0 for Ok, so this branch handles the Error case.
          if (importResult.Tag != 0)
          {
              // Only the message string in the error tuple is used; the optional first element is
              // ignored.
              string error = importResult.ErrorValue.Item2;
              // A non-zero import type tag returns the user to code entry, and tag 0 returns them
              // to the camera.
              if (importType.Tag != 0)
              {
                  // Resets code mode to a fresh ImportCodeReducer.mkImportCode state, clears url
                  // and token, and stores the error after transformError. The raw, untransformed
                  // message goes to the log.
                  return new global::System.Tuple<ImportCredentialsState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<ImportCredentialsAction>>>(new ImportCredentialsState(ImportCredentialsMode.NewCodeMode(global::Microsoft.FSharp.Core.FSharpOption<ImportCodeState>.Some(ImportCodeReducer.mkImportCode)), state.importStatusV3, state.timeoutValue, null, null, transformError(error)), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<ImportCredentialsAction>>.Cons(global::KmEnvironment.Environment.Current.log.Invoke(string.Concat("Import ImportCodeActioncode failed: ", error)).map<ImportCredentialsAction>(ImportCodeFailedLogMapper.Instance), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<ImportCredentialsAction>>.Empty));
              }
              // Goes back to camera mode with url and token cleared and the transformed error, and
              // logs the raw message under the camera prefix.
              return new global::System.Tuple<ImportCredentialsState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<ImportCredentialsAction>>>(new ImportCredentialsState(ImportCredentialsMode.CameraMode, state.importStatusV3, state.timeoutValue, null, null, transformError(error)), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<ImportCredentialsAction>>.Cons(global::KmEnvironment.Environment.Current.log.Invoke(string.Concat("Import camera failed: ", error)).map<ImportCredentialsAction>(CameraFailedLogMapper.Instance), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<ImportCredentialsAction>>.Empty));
          }
          // Only the optional CredentialV0 is kept; the BindCredentialType and the optional string
          // in the Ok tuple are dropped.
          global::Microsoft.FSharp.Core.FSharpOption<global::QuavaLin.CredentialV0> credential = importResult.ResultValue.Item2;
          // Success stores the credential option, which may itself be None, and clears url, token
          // and error; importStatusV3 and timeout are kept.
          return new global::System.Tuple<ImportCredentialsState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<ImportCredentialsAction>>>(new ImportCredentialsState(ImportCredentialsMode.NewSuccess(credential), state.importStatusV3, state.timeoutValue, null, null, null), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<ImportCredentialsAction>>.Cons(global::KmEnvironment.Environment.Current.log.Invoke("Import completed successfully.").map<ImportCredentialsAction>(ImportSucceededLogMapper.Instance), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<ImportCredentialsAction>>.Empty));
        }
        /// <summary>
        /// Wraps a bind result from the typed-code path into an ImportCredentialsResponse action,
        /// so the store feeds it back through case 2 of the action reducer.
        /// </summary>
        [global::System.Serializable]
        internal sealed class ImportCredentialsResponseMapper : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpResult<global::System.Tuple<global::EltaRio.BindCredentialType, global::Microsoft.FSharp.Core.FSharpOption<global::QuavaLin.CredentialV0>, global::Microsoft.FSharp.Core.FSharpOption<string>>, global::System.Tuple<global::Microsoft.FSharp.Core.FSharpOption<string>, string>>, ImportCredentialsAction>
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal ImportCredentialsResponseMapper()
            {
            }
            public override ImportCredentialsAction Invoke(global::Microsoft.FSharp.Core.FSharpResult<global::System.Tuple<global::EltaRio.BindCredentialType, global::Microsoft.FSharp.Core.FSharpOption<global::QuavaLin.CredentialV0>, global::Microsoft.FSharp.Core.FSharpOption<string>>, global::System.Tuple<global::Microsoft.FSharp.Core.FSharpOption<string>, string>> Item)
            {
              return ImportCredentialsAction.NewImportCredentialsResponse(Item);
            }
            internal static readonly ImportCredentialsResponseMapper Instance = new ImportCredentialsResponseMapper();
        }
        /// <summary>
        /// Gives the log effect the ImportCredentialsAction type so it can sit in the effect list.
        /// The effect's value type is Nothing, so the map only changes the type.
        /// </summary>
        [global::System.Serializable]
        internal sealed class ImportCodeFailedLogMapper : global::Microsoft.FSharp.Core.FSharpFunc<Nothing, ImportCredentialsAction>
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal ImportCodeFailedLogMapper()
            {
            }
            /// <summary>
            /// Throws if a value ever reaches it, so this mapper depends on the log effect never
            /// emitting a value.
            /// </summary>
            public override ImportCredentialsAction Invoke(Nothing x)
            {
              throw new global::System.Exception("never called");
            }
            internal static readonly ImportCodeFailedLogMapper Instance = new ImportCodeFailedLogMapper();
        }
        /// <summary>
        /// Same type-changing role as ImportCodeFailedLogMapper, used for the log effect after a
        /// failed camera import.
        /// </summary>
        [global::System.Serializable]
        internal sealed class CameraFailedLogMapper : global::Microsoft.FSharp.Core.FSharpFunc<Nothing, ImportCredentialsAction>
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal CameraFailedLogMapper()
            {
            }
            /// <summary>
            /// Throws on any call, as in the other Nothing mappers.
            /// </summary>
            public override ImportCredentialsAction Invoke(Nothing x)
            {
              throw new global::System.Exception("never called");
            }
            internal static readonly CameraFailedLogMapper Instance = new CameraFailedLogMapper();
        }
        /// <summary>
        /// Type-changing mapper for the log effect emitted after a successful bind.
        /// </summary>
        [global::System.Serializable]
        internal sealed class ImportSucceededLogMapper : global::Microsoft.FSharp.Core.FSharpFunc<Nothing, ImportCredentialsAction>
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal ImportSucceededLogMapper()
            {
            }
            /// <summary>
            /// Throws on any call, so it depends on the success log effect never producing a value.
            /// </summary>
            public override ImportCredentialsAction Invoke(Nothing x)
            {
              throw new global::System.Exception("never called");
            }
            internal static readonly ImportSucceededLogMapper Instance = new ImportSucceededLogMapper();
        }
        /// <summary>
        /// Wraps a bind result from the QR path into the same ImportCredentialsResponse action as
        /// the code path, so both paths share one response handler.
        /// </summary>
        [global::System.Serializable]
        internal sealed class QrCodeResponseMapper : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpResult<global::System.Tuple<global::EltaRio.BindCredentialType, global::Microsoft.FSharp.Core.FSharpOption<global::QuavaLin.CredentialV0>, global::Microsoft.FSharp.Core.FSharpOption<string>>, global::System.Tuple<global::Microsoft.FSharp.Core.FSharpOption<string>, string>>, ImportCredentialsAction>
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal QrCodeResponseMapper()
            {
            }
            /// <summary>
            /// The result is passed through as it is; whether it came from a QR scan is known only
            /// from the ImportType stored in the progress view.
            /// </summary>
            public override ImportCredentialsAction Invoke(global::Microsoft.FSharp.Core.FSharpResult<global::System.Tuple<global::EltaRio.BindCredentialType, global::Microsoft.FSharp.Core.FSharpOption<global::QuavaLin.CredentialV0>, global::Microsoft.FSharp.Core.FSharpOption<string>>, global::System.Tuple<global::Microsoft.FSharp.Core.FSharpOption<string>, string>> Item)
            {
              return ImportCredentialsAction.NewImportCredentialsResponse(Item);
            }
            internal static readonly QrCodeResponseMapper Instance = new QrCodeResponseMapper();
        }
        /// <summary>
        /// Wraps the result of kmc.importV3 (a CredentialV1 with an optional string, or an error
        /// string) into an ImportV3Response action.
        /// </summary>
        [global::System.Serializable]
        internal sealed class ImportV3ResponseMapper : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpResult<global::System.Tuple<global::QuavaLin.CredentialV1, global::Microsoft.FSharp.Core.FSharpOption<string>>, string>, ImportCredentialsAction>
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal ImportV3ResponseMapper()
            {
            }
            public override ImportCredentialsAction Invoke(global::Microsoft.FSharp.Core.FSharpResult<global::System.Tuple<global::QuavaLin.CredentialV1, global::Microsoft.FSharp.Core.FSharpOption<string>>, string> Item)
            {
              return ImportCredentialsAction.NewImportV3Response(Item);
            }
            internal static readonly ImportV3ResponseMapper Instance = new ImportV3ResponseMapper();
        }
        /// <summary>
        /// Changes the type of the cancelImportV3 effect so it fits the action effect list; its
        /// Invoke throws like the other Nothing mappers.
        /// </summary>
        [global::System.Serializable]
        internal sealed class CancelImportV3Mapper : global::Microsoft.FSharp.Core.FSharpFunc<Nothing, ImportCredentialsAction>
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal CancelImportV3Mapper()
            {
            }
            public override ImportCredentialsAction Invoke(Nothing x)
            {
              throw new global::System.Exception("never called");
            }
            internal static readonly CancelImportV3Mapper Instance = new CancelImportV3Mapper();
        }
        /// <summary>
        /// Type-changing mapper for the log effect written when a V3 import is cancelled.
        /// </summary>
        [global::System.Serializable]
        internal sealed class ImportV3CancelledLogMapper : global::Microsoft.FSharp.Core.FSharpFunc<Nothing, ImportCredentialsAction>
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal ImportV3CancelledLogMapper()
            {
            }
            public override ImportCredentialsAction Invoke(Nothing x)
            {
              throw new global::System.Exception("never called");
            }
            internal static readonly ImportV3CancelledLogMapper Instance = new ImportV3CancelledLogMapper();
        }
        /// <summary>
        /// The core reducer: it switches on the action tag and returns a new state plus effects.
        /// Async work is only ever described as effects and never run inline.
        /// </summary>
        [global::System.Serializable]
        internal sealed class ImportCredentialsActionReducer : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<ImportCredentialsState, ImportCredentialsAction, global::System.Tuple<ImportCredentialsState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<ImportCredentialsAction>>>>
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal ImportCredentialsActionReducer()
            {
            }
            /// <summary>
            /// Every branch builds a new ImportCredentialsState with the constructor order mode,
            /// importStatusV3, timeout, url, token, error, and copies over any field it does not
            /// change.
            /// </summary>
            public override global::System.Tuple<ImportCredentialsState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<ImportCredentialsAction>>> Invoke(ImportCredentialsState state, ImportCredentialsAction action)
            {
              // Tag 3 and any tag from 9 up have no case of their own and reach the default
              // branch.
              switch (action.Tag)
              {
                  case 0:
                      {
                          // SetMode replaces the mode; whether the other fields survive depends on
                          // which modes are involved.
                          ImportCredentialsAction.SetMode setMode = (ImportCredentialsAction.SetMode)action;
                          ImportCredentialsMode item = setMode.item;
                          int currentTag = state.credentialsMode.Tag;
                          // Moving between mode tags 0 and 1 in either direction clears url, token
                          // and error. For example, 0 to 1 clears them, while 1 to 1 or 2 to 0
                          // keeps them.
                          if ((currentTag == 0 && item.Tag == 1) || (currentTag == 1 && item.Tag == 0))
                          {
                              return new global::System.Tuple<ImportCredentialsState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<ImportCredentialsAction>>>(new ImportCredentialsState(item, state.importStatusV3, state.timeoutValue, null, null, null), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<ImportCredentialsAction>>.Empty);
                          }
                          // Any other transition swaps only the mode and keeps every other field.
                          return new global::System.Tuple<ImportCredentialsState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<ImportCredentialsAction>>>(new ImportCredentialsState(item, state.importStatusV3, state.timeoutValue, state.urlValue, state.tokenValue, state.errorValue), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<ImportCredentialsAction>>.Empty);
                      }
                  case 1:
                      // Delegates to ReduceCodeAction, which owns the guards for starting a
                      // typed-code bind.
                      return ImportCredentialsReducer.ReduceCodeAction(state, action, null);
                  case 2:
                      {
                          ImportCredentialsAction.ImportCredentialsResponse importCredentialsResponse = (ImportCredentialsAction.ImportCredentialsResponse)action;
                          global::Microsoft.FSharp.Core.FSharpResult<global::System.Tuple<global::EltaRio.BindCredentialType, global::Microsoft.FSharp.Core.FSharpOption<global::QuavaLin.CredentialV0>, global::Microsoft.FSharp.Core.FSharpOption<string>>, global::System.Tuple<global::Microsoft.FSharp.Core.FSharpOption<string>, string>> item = importCredentialsResponse.item;
                          // The response is applied only if the mode is still tag 2, the progress
                          // view that ReduceImportResponse expects to cast to.
                          ImportCredentialsMode currentMode = state.credentialsMode;
                          switch (currentMode.Tag)
                          {
                              case 2:
                                  return ImportCredentialsReducer.ReduceImportResponse(state, item, currentMode, null);
                              default:
                                  // A response arriving in any other mode, for example after
                                  // SetMode moved away during the bind, is dropped with no state
                                  // change and no effects.
                                  return new global::System.Tuple<ImportCredentialsState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<ImportCredentialsAction>>>(state, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<ImportCredentialsAction>>.Empty);
                          }
                      }
                  case 4:
                      {
                          // Unlike the code path, a QR action starts a bind from any current mode,
                          // with no guard on mode or content.
                          ImportCredentialsAction.QRCode qrCode = (ImportCredentialsAction.QRCode)action;
                          string item = qrCode.item;
                          // Marks the progress view as a camera import, so a failure routes back
                          // to camera mode in ReduceImportResponse; all other fields are carried
                          // over.
                          ImportCredentialsState progressState = new ImportCredentialsState(ImportCredentialsMode.NewProgressView(ImportType.ImportTypeCamera), state.importStatusV3, state.timeoutValue, state.urlValue, state.tokenValue, state.errorValue);
                          // The scanned string itself is passed to bindCredential.
                          global::DaldaBex.Effect.Effect<global::Microsoft.FSharp.Core.FSharpResult<global::System.Tuple<global::EltaRio.BindCredentialType, global::Microsoft.FSharp.Core.FSharpOption<global::QuavaLin.CredentialV0>, global::Microsoft.FSharp.Core.FSharpOption<string>>, global::System.Tuple<global::Microsoft.FSharp.Core.FSharpOption<string>, string>>> bindEffect = global::KmEnvironment.Environment.Current.kmc.bindCredential.Invoke(item);
                          global::DaldaBex.Effect.Effect<global::Microsoft.FSharp.Core.FSharpResult<global::System.Tuple<global::EltaRio.BindCredentialType, global::Microsoft.FSharp.Core.FSharpOption<global::QuavaLin.CredentialV0>, global::Microsoft.FSharp.Core.FSharpOption<string>>, global::System.Tuple<global::Microsoft.FSharp.Core.FSharpOption<string>, string>>> subscribed = global::KmEnvironment.Scheduler.subscribeOn<global::Microsoft.FSharp.Core.FSharpResult<global::System.Tuple<global::EltaRio.BindCredentialType, global::Microsoft.FSharp.Core.FSharpOption<global::QuavaLin.CredentialV0>, global::Microsoft.FSharp.Core.FSharpOption<string>>, global::System.Tuple<global::Microsoft.FSharp.Core.FSharpOption<string>, string>>>(global::KmEnvironment.Environment.Current.backgroundScheduler, bindEffect);
                          // Uses the same background-subscribe and main-observe chain as the code
                          // path, then maps through QrCodeResponseMapper into a single effect.
                          return new global::System.Tuple<ImportCredentialsState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<ImportCredentialsAction>>>(progressState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<ImportCredentialsAction>>.Cons(global::DaldaBex.Effect.effectMap<global::Microsoft.FSharp.Core.FSharpResult<global::System.Tuple<global::EltaRio.BindCredentialType, global::Microsoft.FSharp.Core.FSharpOption<global::QuavaLin.CredentialV0>, global::Microsoft.FSharp.Core.FSharpOption<string>>, global::System.Tuple<global::Microsoft.FSharp.Core.FSharpOption<string>, string>>, ImportCredentialsAction>(QrCodeResponseMapper.Instance, global::KmEnvironment.Scheduler.observeOn<global::Microsoft.FSharp.Core.FSharpResult<global::System.Tuple<global::EltaRio.BindCredentialType, global::Microsoft.FSharp.Core.FSharpOption<global::QuavaLin.CredentialV0>, global::Microsoft.FSharp.Core.FSharpOption<string>>, global::System.Tuple<global::Microsoft.FSharp.Core.FSharpOption<string>, string>>>(global::KmEnvironment.Environment.Current.mainScheduler, subscribed)), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<ImportCredentialsAction>>.Empty));
                      }
                  case 5:
                      {
                          // Sets importStatusV3 to Loading but leaves the mode alone, so the V3
                          // import runs alongside whatever screen is showing.
                          ImportCredentialsState loadingState = new ImportCredentialsState(state.credentialsMode, ImportV3Status.Loading, state.timeoutValue, state.urlValue, state.tokenValue, state.errorValue);
                          // kmc.importV3 is read as an effect value and not called with arguments,
                          // so it takes no input from the state.
                          global::DaldaBex.Effect.Effect<global::Microsoft.FSharp.Core.FSharpResult<global::System.Tuple<global::QuavaLin.CredentialV1, global::Microsoft.FSharp.Core.FSharpOption<string>>, string>> importEffect = global::KmEnvironment.Environment.Current.kmc.importV3;
                          global::DaldaBex.Effect.Effect<global::Microsoft.FSharp.Core.FSharpResult<global::System.Tuple<global::QuavaLin.CredentialV1, global::Microsoft.FSharp.Core.FSharpOption<string>>, string>> subscribed = global::KmEnvironment.Scheduler.subscribeOn<global::Microsoft.FSharp.Core.FSharpResult<global::System.Tuple<global::QuavaLin.CredentialV1, global::Microsoft.FSharp.Core.FSharpOption<string>>, string>>(global::KmEnvironment.Environment.Current.backgroundScheduler, importEffect);
                          // The result comes back on the main scheduler as an ImportV3Response
                          // action; that tag has no dedicated case in this switch.
                          return new global::System.Tuple<ImportCredentialsState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<ImportCredentialsAction>>>(loadingState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<ImportCredentialsAction>>.Cons(global::DaldaBex.Effect.effectMap<global::Microsoft.FSharp.Core.FSharpResult<global::System.Tuple<global::QuavaLin.CredentialV1, global::Microsoft.FSharp.Core.FSharpOption<string>>, string>, ImportCredentialsAction>(ImportV3ResponseMapper.Instance, global::KmEnvironment.Scheduler.observeOn<global::Microsoft.FSharp.Core.FSharpResult<global::System.Tuple<global::QuavaLin.CredentialV1, global::Microsoft.FSharp.Core.FSharpOption<string>>, string>>(global::KmEnvironment.Environment.Current.mainScheduler, subscribed)), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<ImportCredentialsAction>>.Empty));
                      }
                  case 6:
                      {
                          // The action carries two strings, an int and an EnumState; by
                          // constructor position they become url, token and timeout.
                          ImportCredentialsAction.ImportV3Status importV3Status = (ImportCredentialsAction.ImportV3Status)action;
                          string item = importV3Status.item1;
                          string item1 = importV3Status.item2;
                          int item2 = importV3Status.item3;
                          global::CoreClient.HostMsg.EnumState item3 = importV3Status.item4;
                          ImportV3Status importV3Status1;
                          // EnumState tag 0 maps to Loading and tag 3 to Inactive, and every other
                          // tag counts as Ready; for example, tag 1 gives Ready.
                          switch (item3.Tag)
                          {
                              case 0:
                                  importV3Status1 = ImportV3Status.Loading;
                                  break;
                              case 3:
                                  importV3Status1 = ImportV3Status.Inactive;
                                  break;
                              default:
                                  importV3Status1 = ImportV3Status.Ready;
                                  break;
                          }
                          ImportV3Status importV3Status2 = importV3Status1;
                          // Stores url, token and timeout as Some values, for example a timeout of
                          // 30 becomes Some 30, and keeps the mode and error.
                          return new global::System.Tuple<ImportCredentialsState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<ImportCredentialsAction>>>(new ImportCredentialsState(state.credentialsMode, importV3Status2, global::Microsoft.FSharp.Core.FSharpOption<int>.Some(item2), global::Microsoft.FSharp.Core.FSharpOption<string>.Some(item), global::Microsoft.FSharp.Core.FSharpOption<string>.Some(item1), state.errorValue), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<ImportCredentialsAction>>.Empty);
                      }
                  case 7:
                      // Clears only url and token; mode, status, timeout and error stay.
                      return new global::System.Tuple<ImportCredentialsState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<ImportCredentialsAction>>>(new ImportCredentialsState(state.credentialsMode, state.importStatusV3, state.timeoutValue, null, null, state.errorValue), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<ImportCredentialsAction>>.Empty);
                  case 8:
                      // Returns to a fresh code mode but keeps url, token, status and error. It
                      // emits the cancelImportV3 effect first and then the log effect, in that
                      // list order.
                      return new global::System.Tuple<ImportCredentialsState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<ImportCredentialsAction>>>(new ImportCredentialsState(ImportCredentialsMode.NewCodeMode(global::Microsoft.FSharp.Core.FSharpOption<ImportCodeState>.Some(ImportCodeReducer.mkImportCode)), state.importStatusV3, state.timeoutValue, state.urlValue, state.tokenValue, state.errorValue), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<ImportCredentialsAction>>.Cons(global::KmEnvironment.Environment.Current.kmc.cancelImportV3.map<ImportCredentialsAction>(CancelImportV3Mapper.Instance), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<ImportCredentialsAction>>.Cons(global::KmEnvironment.Environment.Current.log.Invoke("Import V3 cancelled").map<ImportCredentialsAction>(ImportV3CancelledLogMapper.Instance), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<ImportCredentialsAction>>.Empty)));
                  default:
                      // Every unlisted tag only clears the error and changes nothing else.
                      return new global::System.Tuple<ImportCredentialsState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<ImportCredentialsAction>>>(new ImportCredentialsState(state.credentialsMode, state.importStatusV3, state.timeoutValue, state.urlValue, state.tokenValue, null), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<ImportCredentialsAction>>.Empty);
              }
            }
            /// <summary>
            /// One shared instance is enough because the reducer keeps no fields.
            /// </summary>
            internal static readonly ImportCredentialsActionReducer Instance = new ImportCredentialsActionReducer();
        }
        /// <summary>
        /// Reads the optional code state: in mode tag 1 it returns the stored option, which may
        /// itself be None, and in any other mode it returns None (null).
        /// </summary>
        [global::System.Serializable]
        internal sealed class CodeStateSelector : global::Microsoft.FSharp.Core.FSharpFunc<ImportCredentialsState, global::Microsoft.FSharp.Core.FSharpOption<ImportCodeState>>
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal CodeStateSelector()
            {
            }
            public override global::Microsoft.FSharp.Core.FSharpOption<ImportCodeState> Invoke(ImportCredentialsState state)
            {
              ImportCredentialsMode code = state.credentialsMode;
              if (code.Tag == 1)
              {
                  return ((ImportCredentialsMode.CodeMode)code).item;
              }
              return null;
            }
            internal static readonly CodeStateSelector Instance = new CodeStateSelector();
        }
        /// <summary>
        /// Writes the optional code state back only in mode tag 1; in any other mode the value is
        /// ignored and the same state instance is returned.
        /// </summary>
        [global::System.Serializable]
        internal sealed class CodeStateSetter : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<ImportCredentialsState, global::Microsoft.FSharp.Core.FSharpOption<ImportCodeState>, ImportCredentialsState>
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal CodeStateSetter()
            {
            }
            public override ImportCredentialsState Invoke(ImportCredentialsState state, global::Microsoft.FSharp.Core.FSharpOption<ImportCodeState> value)
            {
              // Rebuilding CodeMode with the given value also allows it to be set to None while
              // staying in code mode.
              if (state.credentialsMode.Tag == 1)
              {
                  return new ImportCredentialsState(ImportCredentialsMode.NewCodeMode(value), state.importStatusV3, state.timeoutValue, state.urlValue, state.tokenValue, state.errorValue);
              }
              return state;
            }
            internal static readonly CodeStateSetter Instance = new CodeStateSetter();
        }
        /// <summary>
        /// Lifts an ImportCodeAction into the outer action type as a Code action, which is the
        /// inverse of the Right branch of CodeActionSplitter.
        /// </summary>
        [global::System.Serializable]
        internal sealed class CodeActionWrapper : global::Microsoft.FSharp.Core.FSharpFunc<ImportCodeAction, ImportCredentialsAction>
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal CodeActionWrapper()
            {
            }
            public override ImportCredentialsAction Invoke(ImportCodeAction Item)
            {
              return ImportCredentialsAction.NewCode(Item);
            }
            internal static readonly CodeActionWrapper Instance = new CodeActionWrapper();
        }
        /// <summary>
        /// Matches Code actions: tag 1 yields Right with the inner ImportCodeAction, and any other
        /// action yields Left with the original action untouched.
        /// </summary>
        [global::System.Serializable]
        internal sealed class CodeActionSplitter : global::Microsoft.FSharp.Core.FSharpFunc<ImportCredentialsAction, Either<ImportCredentialsAction, ImportCodeAction>>
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal CodeActionSplitter()
            {
            }
            public override Either<ImportCredentialsAction, ImportCodeAction> Invoke(ImportCredentialsAction s)
            {
              if (s.Tag == 1)
              {
                  ImportCredentialsAction.Code code = (ImportCredentialsAction.Code)s;
                  return Either<ImportCredentialsAction, ImportCodeAction>.NewRight(code.item);
              }
              return Either<ImportCredentialsAction, ImportCodeAction>.NewLeft(s);
            }
            internal static readonly CodeActionSplitter Instance = new CodeActionSplitter();
        }
    }

}
