/*
 * Builds the import-credentials reducers and optics once, in a static constructor, and exposes
 * them as read-only static fields. The combined reducer runs the base credentials reducer with the
 * import-code reducer pulled back onto the credentials state and action through the _CodeState
 * lens and the _CodeAction prism. The code length is capped at 9 characters. A logging wrapper
 * around an identical composition is kept as a separate field.
 */
using Microsoft.FSharp.Reflection;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Unit = Microsoft.FSharp.Core.Unit;
namespace AppStateHolders
{ internal static class ImportCredentialsWiring
    {
      
      /// <summary>
      /// DebuggerBrowsable(Never) hides this and the fields below from debugger variable windows;
      /// they are still ordinary readable statics.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal static readonly JalriTro.ImportCredentialsState DefaultCredentialsState;
      
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal static readonly DaldaBex.Reducer.Reducer<JalriTro.ImportCredentialsState, JalriTro.ImportCredentialsAction> CredentialsReducer;
      
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal static readonly DaldaBex.Optics.LensP<JalriTro.ImportCredentialsState, JalriTro.ImportCredentialsState, FSharpOption<JalriTro.ImportCodeState>, FSharpOption<JalriTro.ImportCodeState>> CodeStateLens;
      
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal static readonly DaldaBex.Optics.PrismP<JalriTro.ImportCredentialsAction, JalriTro.ImportCredentialsAction, JalriTro.ImportCodeAction, JalriTro.ImportCodeAction> CodeActionPrism;
      
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal static readonly DaldaBex.Reducer.Reducer<JalriTro.ImportCredentialsState, JalriTro.ImportCredentialsAction> CredentialsWithCodeReducer;
      
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal static readonly DaldaBex.Reducer.Reducer<JalriTro.ImportCredentialsState, JalriTro.ImportCredentialsAction> LoggedCredentialsReducer;
      
      /// <summary>
      /// Fields are assigned in declaration order, but none reads an earlier field, so reordering
      /// these assignments does not change any result.
      /// </summary>
      static ImportCredentialsWiring()
      {
        // The default starts in NewCodeMode with status Inactive, and its remaining four
        // constructor arguments are null.
        DefaultCredentialsState = new JalriTro.ImportCredentialsState(JalriTro.ImportCredentialsMode.NewCodeMode((null)),JalriTro.ImportV3Status.Inactive, (null), (null), (null), (null));
        CredentialsReducer = new DaldaBex.Reducer.Reducer<JalriTro.ImportCredentialsState, JalriTro.ImportCredentialsAction>(JalriTro.ImportCredentialsReducer.ImportCredentialsActionReducer.Instance);
        // Pairs the selector and setter into a lens from the credentials state to its optional
        // code state; the Pullback calls below use ImportCredentialsReducer._CodeState, not this
        // field.
        CodeStateLens = new DaldaBex.Optics.LensP<JalriTro.ImportCredentialsState, JalriTro.ImportCredentialsState, FSharpOption<JalriTro.ImportCodeState>, FSharpOption<JalriTro.ImportCodeState>>(JalriTro.ImportCredentialsReducer.CodeStateSelector.Instance, JalriTro.ImportCredentialsReducer.CodeStateSetter.Instance);
        // Pairs the wrapper and splitter into a prism between credentials actions and the code
        // actions they carry.
        CodeActionPrism = new DaldaBex.Optics.PrismP<JalriTro.ImportCredentialsAction, JalriTro.ImportCredentialsAction, JalriTro.ImportCodeAction, JalriTro.ImportCodeAction>(JalriTro.ImportCredentialsReducer.CodeActionWrapper.Instance, JalriTro.ImportCredentialsReducer.CodeActionSplitter.Instance);
        // The 9 is the length at which Append and Set move the code to WaitingForProgress and
        // schedule Filled; code actions that the prism extracts reach the code reducer, and its
        // effects are mapped back to credentials actions.
        CredentialsWithCodeReducer = JalriTro.ImportCredentialsReducer.baseImportCredentialsReducer.Compose(JalriTro.ImportCodeReducer.importCodeReducer(9).Pullback<JalriTro.ImportCredentialsState, JalriTro.ImportCredentialsAction>(JalriTro.ImportCredentialsReducer._CodeState, JalriTro.ImportCredentialsReducer._CodeAction));
        // Builds a second composition instead of reusing CredentialsWithCodeReducer, so the two
        // fields hold distinct reducer instances made from the same parts, this one wrapped by
        // logging.
        LoggedCredentialsReducer = KmEnvironment.Logging.logging<JalriTro.ImportCredentialsState, JalriTro.ImportCredentialsAction>(JalriTro.ImportCredentialsReducer.baseImportCredentialsReducer.Compose(JalriTro.ImportCodeReducer.importCodeReducer(9).Pullback<JalriTro.ImportCredentialsState, JalriTro.ImportCredentialsAction>(JalriTro.ImportCredentialsReducer._CodeState, JalriTro.ImportCredentialsReducer._CodeAction)));
      }
      
    }
  }
