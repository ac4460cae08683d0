/*
 * Defines the starting state and reducers for credential export. The base export-credential
 * reducer is composed with the export-code reducer. That code reducer is lifted through pullback,
 * so its actions and state map into the parent's optional code sub-state. LoggingReducer builds
 * the same composition again and wraps it with logging, rather than reusing ComposedReducer.
 */
using JalriTro;
using static DaldaBex.Reducer;
using static DaldaBex.Optics;
using Microsoft.FSharp.Core;

namespace AppStateHolders
{
    internal static class ExportCredentialComposition
    {
        /// <summary>
        /// Starts Idle with V3 export Inactive; the four remaining constructor slots begin as null.
        /// </summary>
        internal static readonly ExportCredentialState InitialState = new ExportCredentialState(
            ExportCredentialMode.Idle,
            ExportV3Status.Inactive,
            null,
            null,
            null,
            null);
        // reducer base on other states
        internal static readonly Reducer<ExportCredentialState, ExportCredentialAction> Reducer =
            new Reducer<ExportCredentialState, ExportCredentialAction>(ExportCredentialReducer.ExportCredentialTransition.Instance);

        /// <summary>
        /// The selector reads the optional code sub-state, and the updater writes a replacement
        /// option back into a parent state. Source and target types match, so the lens never
        /// changes the state's type.
        /// </summary>
        internal static readonly LensP<ExportCredentialState, ExportCredentialState, FSharpOption<ExportCodeState>, FSharpOption<ExportCodeState>> CodeStateLens =
            new LensP<ExportCredentialState, ExportCredentialState, FSharpOption<ExportCodeState>, FSharpOption<ExportCodeState>>(
                ExportCredentialReducer.CodeStateSelector.Instance,
                ExportCredentialReducer.CodeStateUpdater.Instance);

        /// <summary>
        /// Pairs a wrapper that embeds an ExportCodeAction into an ExportCredentialAction with a
        /// splitter that extracts one back.
        /// </summary>
        internal static readonly PrismP<ExportCredentialAction, ExportCredentialAction, ExportCodeAction, ExportCodeAction> CodeActionPrism =
            new PrismP<ExportCredentialAction, ExportCredentialAction, ExportCodeAction, ExportCodeAction>(
                ExportCredentialReducer.CodeActionWrapper.Instance,
                ExportCredentialReducer.CodeActionSplitter.Instance);
        // reducer including code logic
        internal static readonly Reducer<ExportCredentialState, ExportCredentialAction> ComposedReducer =
             ExportCredentialReducer.baseExportCredentialReducer
             .Compose(ExportCodeReducer.exportCodeReducer(
                 ExportCodeEnvironment.ExportCredential)
             .Pullback<ExportCredentialState, ExportCredentialAction>(ExportCredentialReducer._CodeState, ExportCredentialReducer._CodeAction));

        // add logging
        internal static readonly Reducer<ExportCredentialState, ExportCredentialAction> LoggingReducer =
            KmEnvironment.Logging.logging<ExportCredentialState, ExportCredentialAction>(
                ExportCredentialReducer.baseExportCredentialReducer
                .Compose(ExportCodeReducer.exportCodeReducer(
                    ExportCodeEnvironment.ExportCredential)
                .Pullback<ExportCredentialState, ExportCredentialAction>(ExportCredentialReducer._CodeState, ExportCredentialReducer._CodeAction)));
    }
}
