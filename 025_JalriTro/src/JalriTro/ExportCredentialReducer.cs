/*
 * Runs the state transitions for exporting a credential. It covers two flows. In the first,
 * RequestExport leads through Pending, Exporting or Canceling and back to Idle. In the v3 flow, a
 * typed code or a scanned QR code is sent together with a stored credential ID.
 * ExportCredentialTransition dispatches on the action tag and builds a new immutable
 * ExportCredentialState, which it returns paired with a list of effects. Those effects call the
 * kmc client, and the results that matter are mapped back into actions such as ExportFinished or
 * ExportV3Response, so they re-enter the same transition. A credential ID must already be in
 * state, set by RequestExport, NavigateExportV3 or ExportV3Status, before a code or QR code
 * arrives; otherwise the flow drops to Idle and logs. The public properties return the initial
 * state, reducers and optics held by AppStateHolders.ExportCredentialComposition.
 */
using System;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Tuple2 = System.Tuple<JalriTro.ExportCredentialState, Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<JalriTro.ExportCredentialAction>>>;
namespace JalriTro {
[CompilationMapping(SourceConstructFlags.Module)]
public static class ExportCredentialReducer
{
    /// <summary>
    /// Initial state, read from the shared composition on every access rather than built in this
    /// class.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static JalriTro.ExportCredentialState mkExportCredential { get { return AppStateHolders.ExportCredentialComposition.InitialState; } }
    
    /// <summary>
    /// The base reducer held by the composition; the composed and logged reducers below come from
    /// the same holder.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static DaldaBex.Reducer.Reducer<JalriTro.ExportCredentialState, JalriTro.ExportCredentialAction> baseExportCredentialReducer { get { return AppStateHolders.ExportCredentialComposition.Reducer; } }

    /// <summary>
    /// Handles SetMode, and every tag that has no case of its own in the transition. The new mode
    /// always replaces the old one, and statusV3 and id are always kept. Url, token and error are
    /// cleared only when switching directly between camera and code inside ExportingV3. Example:
    /// CameraMode to CodeMode clears all three, while CodeMode to CodeMode, or Idle to CameraMode,
    /// keeps them.
    /// </summary>
    internal static System.Tuple<JalriTro.ExportCredentialState, Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<JalriTro.ExportCredentialAction>>> ApplySetMode(JalriTro.ExportCredentialState state, JalriTro.ExportCredentialAction action, Microsoft.FSharp.Core.Unit unitVar) {
        ExportCredentialAction.SetMode setMode = (ExportCredentialAction.SetMode)action;
        ExportCredentialMode mode = setMode.item;
        // The clearing rule needs both the old and the new mode to be ExportingV3; entering or
        // leaving ExportingV3 takes the plain path below.
        if (mode is ExportCredentialMode.ExportingV3 newExporting && state.mode is ExportCredentialMode.ExportingV3 currentExporting) {
            ExportV3Mode newV3Mode = newExporting.item;
            ExportV3Mode currentV3Mode = currentExporting.item;
            if ((currentV3Mode.IsCameraMode && newV3Mode.IsCodeMode) || (currentV3Mode.IsCodeMode && newV3Mode.IsCameraMode)) {
                // Passing null for the three options sets them to None, dropping whatever url,
                // token and error were held before the switch.
                return new Tuple2(new ExportCredentialState(mode, state.statusV3, state.id, null, null, null), FSharpList<DaldaBex.Effect.Effect<ExportCredentialAction>>.Empty);
            }
        }
        return new Tuple2(new ExportCredentialState(mode, state.statusV3, state.id, state.url, state.token, state.error), FSharpList<DaldaBex.Effect.Effect<ExportCredentialAction>>.Empty);
    }

    /// <summary>
    /// Reacts to a filled code form, but only while the mode is ExportingV3 with a CodeMode holding
    /// Some code state. In any other mode, including CodeMode with None, the state comes back
    /// unchanged with no effects. With a credential ID it moves to the progress view and sends the
    /// source code; without one it goes Idle and logs.
    /// </summary>
    internal static Tuple2 ApplyExportCodeFilled(ExportCredentialState state, Unit unitVar) {
        if (state.mode is ExportCredentialMode.ExportingV3 exportingV3 && exportingV3.item is ExportV3Mode.CodeMode codeMode && codeMode.item != null) {
            ExportCodeState codeState = codeMode.item.Value;
            FSharpOption<string> id = state.id;
            if (id != null) {
                string credentialId = id.Value;
                string sourceCode = codeState.sourceCode;
                // The progress view marks this as a code export and forces statusV3 to Loading
                // before the request runs; id, url, token and error are carried over.
                ExportCredentialState progressState = new ExportCredentialState(ExportCredentialMode.NewExportingV3(ExportV3Mode.NewProgressView(ExportType.ExportTypeCode)), ExportV3Status.Loading, state.id, state.url, state.token, state.error);
                // The request takes the pair (credential ID, source code) and yields Ok with an
                // optional string, or Error with a message.
                DaldaBex.Effect.Effect<FSharpResult<FSharpOption<string>, string>> request = KmEnvironment.Environment.Current.kmc.exportCredentialV3.Invoke(new System.Tuple<string, string>(credentialId, sourceCode));
                // The request is subscribed on the background scheduler and its result observed on
                // the main scheduler. The result is then mapped to ExportV3Response so it comes
                // back through the transition.
                DaldaBex.Effect.Effect<FSharpResult<FSharpOption<string>, string>> backgroundRequest = KmEnvironment.Scheduler.subscribeOn<FSharpResult<FSharpOption<string>, string>>(KmEnvironment.Environment.Current.backgroundScheduler, request);
                return new Tuple2(progressState, FSharpList<DaldaBex.Effect.Effect<ExportCredentialAction>>.Cons(DaldaBex.Effect.effectMap<FSharpResult<FSharpOption<string>, string>, ExportCredentialAction>(ExportV3ResponseMapper.Instance, KmEnvironment.Scheduler.observeOn<FSharpResult<FSharpOption<string>, string>>(KmEnvironment.Environment.Current.mainScheduler, backgroundRequest)), FSharpList<DaldaBex.Effect.Effect<ExportCredentialAction>>.Empty));
            }
            // With no credential ID, the mode resets to Idle and the other fields are kept. A log
            // effect is emitted whose mapper is never expected to produce an action.
            return new Tuple2(new ExportCredentialState(ExportCredentialMode.Idle, state.statusV3, state.id, state.url, state.token, state.error), FSharpList<DaldaBex.Effect.Effect<ExportCredentialAction>>.Cons(KmEnvironment.Environment.Current.log.Invoke("Unexpected action: ExportCodeAction.Filled (export v3) occurred with no credential ID.").map<ExportCredentialAction>(LogMapper.Instance), FSharpList<DaldaBex.Effect.Effect<ExportCredentialAction>>.Empty));
        }
        return new Tuple2(state, FSharpList<DaldaBex.Effect.Effect<ExportCredentialAction>>.Empty);
    }

    /// <summary>
    /// Lens held by the composition, typed from the whole state to the optional ExportCodeState.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static DaldaBex.Optics.LensP<JalriTro.ExportCredentialState, JalriTro.ExportCredentialState, Microsoft.FSharp.Core.FSharpOption<JalriTro.ExportCodeState>, Microsoft.FSharp.Core.FSharpOption<JalriTro.ExportCodeState>> _CodeState { get { return AppStateHolders.ExportCredentialComposition.CodeStateLens; } }
    
    /// <summary>
    /// Prism held by the composition, typed from ExportCredentialAction to ExportCodeAction.
    /// CodeActionWrapper and CodeActionSplitter below have the matching shapes.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static DaldaBex.Optics.PrismP<JalriTro.ExportCredentialAction, JalriTro.ExportCredentialAction, JalriTro.ExportCodeAction, JalriTro.ExportCodeAction> _CodeAction { get { return AppStateHolders.ExportCredentialComposition.CodeActionPrism; } }

    /// <summary>
    /// This property and exportCredentialReducerLogged only return reducers kept by the
    /// composition; nothing in this class builds them.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static DaldaBex.Reducer.Reducer<ExportCredentialState, ExportCredentialAction> exportCredentialReducer { get { return AppStateHolders.ExportCredentialComposition.ComposedReducer; } }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static DaldaBex.Reducer.Reducer<ExportCredentialState, ExportCredentialAction> exportCredentialReducerLogged { get { return AppStateHolders.ExportCredentialComposition.LoggingReducer; } }

    /// <summary>
    /// Turns the unit result of kmc.exportCredential into ExportFinished, so completing that export
    /// returns the state to Idle.
    /// </summary>
    internal sealed class ExportFinishedMapper : FSharpFunc<Unit, ExportCredentialAction>
    {
        internal ExportFinishedMapper() {
        }
        public override ExportCredentialAction Invoke(Unit unitVar) {
            return ExportCredentialAction.ExportFinished;
        }
        internal static readonly ExportFinishedMapper Instance = new ExportFinishedMapper();
    }

    /// <summary>
    /// Mapper for the cancelExport effect. Invoke throws, so it suits only an effect that emits no
    /// value; the ExportFinished that follows a cancel comes from a separate pure effect.
    /// </summary>
    internal sealed class CancelExportMapper : FSharpFunc<Nothing, ExportCredentialAction>
    {
        internal CancelExportMapper() {
        }
        public override ExportCredentialAction Invoke(Nothing x) {
            throw new Exception("never called");
        }
        internal static readonly CancelExportMapper Instance = new CancelExportMapper();
    }

    /// <summary>
    /// Same role as CancelExportMapper, for the cancelExportV3 effect issued by CancelExportV3.
    /// </summary>
    internal sealed class CancelExportV3Mapper : FSharpFunc<Nothing, ExportCredentialAction>
    {
        internal CancelExportV3Mapper() {
        }
        public override ExportCredentialAction Invoke(Nothing x) {
            throw new Exception("never called");
        }
        internal static readonly CancelExportV3Mapper Instance = new CancelExportV3Mapper();
    }

    /// <summary>
    /// Wraps the raw v3 response, Ok or Error alike, in ExportV3Response without looking at it.
    /// </summary>
    internal sealed class ExportV3ResponseMapper : FSharpFunc<FSharpResult<FSharpOption<string>, string>, ExportCredentialAction>
    {
        internal ExportV3ResponseMapper() {
        }
        public override ExportCredentialAction Invoke(FSharpResult<FSharpOption<string>, string> response) {
            return ExportCredentialAction.NewExportV3Response(response);
        }
        internal static readonly ExportV3ResponseMapper Instance = new ExportV3ResponseMapper();
    }

    /// <summary>
    /// Mapper for the log effect emitted when a code arrives without an ID; like the cancel
    /// mappers, it throws if ever called.
    /// </summary>
    internal sealed class LogMapper : FSharpFunc<Nothing, ExportCredentialAction>
    {
        internal LogMapper() {
        }
        public override ExportCredentialAction Invoke(Nothing x) {
            throw new Exception("never called");
        }
        internal static readonly LogMapper Instance = new LogMapper();
    }

    /// <summary>
    /// Maps exactly like ExportV3ResponseMapper and is used for the QR code request. Both yield
    /// ExportV3Response, so the transition cannot tell which input produced a response.
    /// </summary>
    internal sealed class QrExportV3ResponseMapper : FSharpFunc<FSharpResult<FSharpOption<string>, string>, ExportCredentialAction>
    {
        internal QrExportV3ResponseMapper() {
        }
        public override ExportCredentialAction Invoke(FSharpResult<FSharpOption<string>, string> response) {
            return ExportCredentialAction.NewExportV3Response(response);
        }
        internal static readonly QrExportV3ResponseMapper Instance = new QrExportV3ResponseMapper();
    }

    /// <summary>
    /// Log mapper for the QR path's missing-ID case; it throws if called.
    /// </summary>
    internal sealed class QrLogMapper : FSharpFunc<Nothing, ExportCredentialAction>
    {
        internal QrLogMapper() {
        }
        public override ExportCredentialAction Invoke(Nothing x) {
            throw new Exception("never called");
        }
        internal static readonly QrLogMapper Instance = new QrLogMapper();
    }

    /// <summary>
    /// Mapper for the cancelExportV3 effect issued when an ExportV3Response arrives; it throws if
    /// called.
    /// </summary>
    internal sealed class CancelExportV3IdleMapper : FSharpFunc<Nothing, ExportCredentialAction>
    {
        internal CancelExportV3IdleMapper() {
        }
        public override ExportCredentialAction Invoke(Nothing x) {
            throw new Exception("never called");
        }
        internal static readonly CancelExportV3IdleMapper Instance = new CancelExportV3IdleMapper();
    }

    /// <summary>
    /// Main transition from a (state, action) pair to a (new state, effects) pair. Each case builds
    /// a fresh state, copying every field it does not change.
    /// </summary>
    internal sealed class ExportCredentialTransition : OptimizedClosures.FSharpFunc<ExportCredentialState, ExportCredentialAction, Tuple2>
    {
        internal ExportCredentialTransition() {
        }
        public override Tuple2 Invoke(ExportCredentialState state, ExportCredentialAction action) {
            switch (action.Tag) {
                // Starting is allowed only from Idle: the ID is stored, the mode becomes Pending,
                // and the export runs off the main scheduler, ending with ExportFinished. From any
                // other mode the state is kept, and an exportInProgress error alert is the only
                // effect.
                case ExportCredentialAction.Tags.RequestExport: {
                    string credentialId = ((ExportCredentialAction.RequestExport)action).item;
                    if (state.mode.IsIdle) {
                        ExportCredentialState pendingState = new ExportCredentialState(ExportCredentialMode.Pending, state.statusV3, FSharpOption<string>.Some(credentialId), state.url, state.token, state.error);
                        DaldaBex.Effect.Effect<Unit> export = KmEnvironment.Environment.Current.kmc.exportCredential.Invoke(credentialId);
                        DaldaBex.Effect.Effect<Unit> backgroundExport = KmEnvironment.Scheduler.subscribeOn<Unit>(KmEnvironment.Environment.Current.backgroundScheduler, export);
                        return new Tuple2(pendingState, FSharpList<DaldaBex.Effect.Effect<ExportCredentialAction>>.Cons(DaldaBex.Effect.effectMap<Unit, ExportCredentialAction>(ExportFinishedMapper.Instance, KmEnvironment.Scheduler.observeOn<Unit>(KmEnvironment.Environment.Current.mainScheduler, backgroundExport)), FSharpList<DaldaBex.Effect.Effect<ExportCredentialAction>>.Empty));
                    }
                    return new Tuple2(state, FSharpList<DaldaBex.Effect.Effect<ExportCredentialAction>>.Cons(Alerts.Error<ExportCredentialAction>(KmLocalization.Localization.exportInProgress), FSharpList<DaldaBex.Effect.Effect<ExportCredentialAction>>.Empty));
                }
                // Does not look at the prior mode: it always sets Exporting and stores the token
                // as Some.
                case ExportCredentialAction.Tags.ExportReady: {
                    string token = ((ExportCredentialAction.ExportReady)action).item;
                    return new Tuple2(new ExportCredentialState(ExportCredentialMode.Exporting, state.statusV3, state.id, state.url, FSharpOption<string>.Some(token), state.error), FSharpList<DaldaBex.Effect.Effect<ExportCredentialAction>>.Empty);
                }
                // Ends either flow by setting mode Idle and statusV3 Inactive and clearing id and
                // token to None, while url and error survive. It is also the last effect queued by
                // both cancel cases and by ExportV3Response.
                case ExportCredentialAction.Tags.ExportFinished:
                    return new Tuple2(new ExportCredentialState(ExportCredentialMode.Idle, ExportV3Status.Inactive, null, state.url, null, state.error), FSharpList<DaldaBex.Effect.Effect<ExportCredentialAction>>.Empty);
                // Applies only in Pending or Exporting. It moves to Canceling and emits two
                // effects in list order: the client cancel call, which yields no action, then an
                // immediate ExportFinished. In any other mode nothing changes and no effects are
                // emitted.
                case ExportCredentialAction.Tags.CancelExport:
                    if (state.mode.IsPending || state.mode.IsExporting) {
                        return new Tuple2(new ExportCredentialState(ExportCredentialMode.Canceling, state.statusV3, state.id, state.url, state.token, state.error), FSharpList<DaldaBex.Effect.Effect<ExportCredentialAction>>.Cons(KmEnvironment.Environment.Current.kmc.cancelExport.map<ExportCredentialAction>(CancelExportMapper.Instance), FSharpList<DaldaBex.Effect.Effect<ExportCredentialAction>>.Cons(DaldaBex.Effect.pureEffect<ExportCredentialAction>(ExportCredentialAction.ExportFinished), FSharpList<DaldaBex.Effect.Effect<ExportCredentialAction>>.Empty)));
                    }
                    return new Tuple2(state, FSharpList<DaldaBex.Effect.Effect<ExportCredentialAction>>.Empty);
                // Enters the v3 flow for a credential, storing its ID in both handled cases. The
                // target's own payload is not used: CodeMode always starts from
                // ExportCodeReducer.mkExportCode, and CameraMode carries nothing. Any other
                // target, such as a progress view, leaves the state unchanged.
                case ExportCredentialAction.Tags.NavigateExportV3: {
                    ExportCredentialAction.NavigateExportV3 navigate = (ExportCredentialAction.NavigateExportV3)action;
                    ExportV3Mode target = navigate.item1;
                    string credentialId = navigate.item2;
                    if (target.IsCodeMode) {
                        return new Tuple2(new ExportCredentialState(ExportCredentialMode.NewExportingV3(ExportV3Mode.NewCodeMode(FSharpOption<ExportCodeState>.Some(ExportCodeReducer.mkExportCode))), state.statusV3, FSharpOption<string>.Some(credentialId), state.url, state.token, state.error), FSharpList<DaldaBex.Effect.Effect<ExportCredentialAction>>.Empty);
                    }
                    if (target.IsCameraMode) {
                        return new Tuple2(new ExportCredentialState(ExportCredentialMode.NewExportingV3(ExportV3Mode.CameraMode), state.statusV3, FSharpOption<string>.Some(credentialId), state.url, state.token, state.error), FSharpList<DaldaBex.Effect.Effect<ExportCredentialAction>>.Empty);
                    }
                    return new Tuple2(state, FSharpList<DaldaBex.Effect.Effect<ExportCredentialAction>>.Empty);
                }
                // Host status update: the host state with tag 3 maps to Inactive, and every other
                // tag maps to Loading. The mode is kept, and the ID is overwritten with the one in
                // the action.
                case ExportCredentialAction.Tags.ExportV3Status: {
                    ExportCredentialAction.ExportV3Status statusAction = (ExportCredentialAction.ExportV3Status)action;
                    string credentialId = statusAction.item1;
                    CoreClient.HostMsg.EnumState hostState = statusAction.item2;
                    ExportV3Status status = hostState.Tag == 3 ? ExportV3Status.Inactive : ExportV3Status.Loading;
                    return new Tuple2(new ExportCredentialState(state.mode, status, FSharpOption<string>.Some(credentialId), state.url, state.token, state.error), FSharpList<DaldaBex.Effect.Effect<ExportCredentialAction>>.Empty);
                }
                // Cancels v3 in any mode without changing state here; the cancel call is followed
                // by ExportFinished, which resets to Idle.
                case ExportCredentialAction.Tags.CancelExportV3:
                    return new Tuple2(state, FSharpList<DaldaBex.Effect.Effect<ExportCredentialAction>>.Cons(KmEnvironment.Environment.Current.kmc.cancelExportV3.map<ExportCredentialAction>(CancelExportV3Mapper.Instance), FSharpList<DaldaBex.Effect.Effect<ExportCredentialAction>>.Cons(DaldaBex.Effect.pureEffect<ExportCredentialAction>(ExportCredentialAction.ExportFinished), FSharpList<DaldaBex.Effect.Effect<ExportCredentialAction>>.Empty)));
                // Only a Filled code action is handled at this level; every other code action
                // returns the state unchanged with no effects from this case.
                case ExportCredentialAction.Tags.Code: {
                    ExportCredentialAction.Code code = (ExportCredentialAction.Code)action;
                    if (code.item.IsFilled) {
                        return ExportCredentialReducer.ApplyExportCodeFilled(state, null);
                    }
                    return new Tuple2(state, FSharpList<DaldaBex.Effect.Effect<ExportCredentialAction>>.Empty);
                }
                // Mirrors ApplyExportCodeFilled for a scanned QR code, except that it needs only
                // an ID in state and does not check the current mode. The progress view is tagged
                // as a camera export, and the QR string is sent in the place of the source code.
                case ExportCredentialAction.Tags.QRCode: {
                    string qrCode = ((ExportCredentialAction.QRCode)action).item;
                    FSharpOption<string> id = state.id;
                    if (id != null) {
                        string credentialId = id.Value;
                        ExportCredentialState progressState = new ExportCredentialState(ExportCredentialMode.NewExportingV3(ExportV3Mode.NewProgressView(ExportType.ExportTypeCamera)), ExportV3Status.Loading, state.id, state.url, state.token, state.error);
                        DaldaBex.Effect.Effect<FSharpResult<FSharpOption<string>, string>> request = KmEnvironment.Environment.Current.kmc.exportCredentialV3.Invoke(new System.Tuple<string, string>(credentialId, qrCode));
                        DaldaBex.Effect.Effect<FSharpResult<FSharpOption<string>, string>> backgroundRequest = KmEnvironment.Scheduler.subscribeOn<FSharpResult<FSharpOption<string>, string>>(KmEnvironment.Environment.Current.backgroundScheduler, request);
                        return new Tuple2(progressState, FSharpList<DaldaBex.Effect.Effect<ExportCredentialAction>>.Cons(DaldaBex.Effect.effectMap<FSharpResult<FSharpOption<string>, string>, ExportCredentialAction>(QrExportV3ResponseMapper.Instance, KmEnvironment.Scheduler.observeOn<FSharpResult<FSharpOption<string>, string>>(KmEnvironment.Environment.Current.mainScheduler, backgroundRequest)), FSharpList<DaldaBex.Effect.Effect<ExportCredentialAction>>.Empty));
                    }
                    // With no ID, it goes Idle and logs, as the code path does.
                    return new Tuple2(new ExportCredentialState(ExportCredentialMode.Idle, state.statusV3, state.id, state.url, state.token, state.error), FSharpList<DaldaBex.Effect.Effect<ExportCredentialAction>>.Cons(KmEnvironment.Environment.Current.log.Invoke("Unexpected action: ExportCredentialAction.QRCode (export v3) occurred with no credential ID.").map<ExportCredentialAction>(QrLogMapper.Instance), FSharpList<DaldaBex.Effect.Effect<ExportCredentialAction>>.Empty));
                }
                // The response content is not inspected. Whether it is Ok or Error, the client is
                // asked to cancel v3 and ExportFinished follows, returning the state to Idle.
                case ExportCredentialAction.Tags.ExportV3Response:
                    return new Tuple2(state, FSharpList<DaldaBex.Effect.Effect<ExportCredentialAction>>.Cons(KmEnvironment.Environment.Current.kmc.cancelExportV3.map<ExportCredentialAction>(CancelExportV3IdleMapper.Instance), FSharpList<DaldaBex.Effect.Effect<ExportCredentialAction>>.Cons(DaldaBex.Effect.pureEffect<ExportCredentialAction>(ExportCredentialAction.ExportFinished), FSharpList<DaldaBex.Effect.Effect<ExportCredentialAction>>.Empty)));
                case ExportCredentialAction.Tags.SetMode:
                default:
                    return ExportCredentialReducer.ApplySetMode(state, action, null);
            }
        }
        internal static readonly ExportCredentialTransition Instance = new ExportCredentialTransition();
    }

    /// <summary>
    /// Reads the code sub-state: the option stored in CodeMode while in ExportingV3, and None in
    /// every other mode.
    /// </summary>
    internal sealed class CodeStateSelector : FSharpFunc<ExportCredentialState, FSharpOption<ExportCodeState>>
    {
        internal CodeStateSelector() {
        }
        public override FSharpOption<ExportCodeState> Invoke(ExportCredentialState state) {
            if (state.mode is ExportCredentialMode.ExportingV3 exportingV3 && exportingV3.item is ExportV3Mode.CodeMode codeMode) {
                return codeMode.item;
            }
            return null;
        }
        internal static readonly CodeStateSelector Instance = new CodeStateSelector();
    }

    /// <summary>
    /// Writes the code sub-state only while the mode is ExportingV3 with CodeMode; the new option
    /// replaces the old one even when it is None. In any other mode the write is dropped and the
    /// same state instance is returned, so a later read still gives None.
    /// </summary>
    internal sealed class CodeStateUpdater : OptimizedClosures.FSharpFunc<ExportCredentialState, FSharpOption<ExportCodeState>, ExportCredentialState>
    {
        internal CodeStateUpdater() {
        }
        public override ExportCredentialState Invoke(ExportCredentialState state, FSharpOption<ExportCodeState> value) {
            if (state.mode is ExportCredentialMode.ExportingV3 exportingV3 && exportingV3.item.IsCodeMode) {
                return new ExportCredentialState(ExportCredentialMode.NewExportingV3(ExportV3Mode.NewCodeMode(value)), state.statusV3, state.id, state.url, state.token, state.error);
            }
            return state;
        }
        internal static readonly CodeStateUpdater Instance = new CodeStateUpdater();
    }

    /// <summary>
    /// Wraps a code action as ExportCredentialAction.Code.
    /// </summary>
    internal sealed class CodeActionWrapper : FSharpFunc<ExportCodeAction, ExportCredentialAction>
    {
        internal CodeActionWrapper() {
        }
        public override ExportCredentialAction Invoke(ExportCodeAction codeAction) {
            return ExportCredentialAction.NewCode(codeAction);
        }
        internal static readonly CodeActionWrapper Instance = new CodeActionWrapper();
    }

    /// <summary>
    /// Splits an action: Code yields Right with the inner code action, and anything else yields
    /// Left with the action itself. Splitting the output of CodeActionWrapper always gives back
    /// Right of the original code action.
    /// </summary>
    internal sealed class CodeActionSplitter : FSharpFunc<ExportCredentialAction, Either<ExportCredentialAction, ExportCodeAction>>
    {
        internal CodeActionSplitter() {
        }
        public override Either<ExportCredentialAction, ExportCodeAction> Invoke(ExportCredentialAction action) {
            if (action is ExportCredentialAction.Code code) {
                return Either<ExportCredentialAction, ExportCodeAction>.NewRight(code.item);
            }
            return Either<ExportCredentialAction, ExportCodeAction>.NewLeft(action);
        }
        internal static readonly CodeActionSplitter Instance = new CodeActionSplitter();
    }
}
}
