using System;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

namespace JalriTro
{
    /// <summary>
    /// Base of the records written in place of F# records and unions: the structural equality,
    /// hashing and ordering calls the F#-style classes around them make.
    /// </summary>
    [Serializable]
    public abstract record FRecord : System.Collections.IStructuralEquatable, IComparable, System.Collections.IStructuralComparable
    {
        /// <summary>
        /// The comparer is ignored. Fields are compared by the record's own Equals, not by the
        /// comparer passed in.
        /// </summary>
        public bool Equals(object other, System.Collections.IEqualityComparer comparer) => Equals(other);
        /// <summary>
        /// The comparer is ignored here too, which keeps the hash consistent with the Equals above.
        /// </summary>
        public int GetHashCode(System.Collections.IEqualityComparer comparer) => GetHashCode();
        /// <summary>
        /// Equal values give 0. Otherwise the result is the ordinal order of the ToString texts, so
        /// unequal values that print the same text also give 0. A null other yields a positive
        /// result, because any string sorts after null.
        /// </summary>
        public int CompareTo(object other) => Equals(other) ? 0 : string.CompareOrdinal(ToString(), other?.ToString());
        /// <summary>
        /// This delegates to the text-based ordering; the comparer passed in has no effect.
        /// </summary>
        public int CompareTo(object other, System.Collections.IComparer comparer) => CompareTo(other);
    }

    /// <summary>Status of the update check; pending holds a found release until it is handed on.</summary>
    [Serializable]
    public sealed record UpdateState(FSharpOption<Tuple<Version, TelleNex.ManifestRelease, bool, bool>> pending, UpdateStatus status, Version appVersion) : FRecord;

    /// <summary>
    /// Tags run from 0 to 10. Payload cases fix their tag in the base call, and the Is* checks
    /// below must use the same numbers.
    /// </summary>
    [Serializable]
    public abstract record UpdateAction(int Tag) : FRecord
    {
        /// <summary>
        /// This private case gives the payload-free actions single shared instances, which match
        /// through the Is* checks.
        /// </summary>
        [Serializable] sealed record Case(int T) : UpdateAction(T);
        public static UpdateAction Init { get; } = new Case(0);
        public static UpdateAction AutoCheck { get; } = new Case(1);
        public static UpdateAction CheckForUpdates { get; } = new Case(2);
        /// <summary>The name 022 sends the manual check under.</summary>
        public static UpdateAction CheckForUpdate => CheckForUpdates;
        public static UpdateAction NewGetDisabledResult(bool item) => new GetDisabledResult(item);
        [Serializable] public sealed record GetDisabledResult(bool item) : UpdateAction(3) { public bool Item => item; }
        public static UpdateAction RequestUpdate { get; } = new Case(4);
        public static UpdateAction NewRequestUpdateResult(FSharpOption<string> item) => new RequestUpdateResult(item);
        [Serializable] public sealed record RequestUpdateResult(FSharpOption<string> item) : UpdateAction(5) { public FSharpOption<string> Item => item; }
        public static UpdateAction MarkUpToDate { get; } = new Case(6);
        public static UpdateAction NewFoundUpdate(Tuple<Version, TelleNex.ManifestRelease, bool, bool> item) => new FoundUpdate(item);
        [Serializable] public sealed record FoundUpdate(Tuple<Version, TelleNex.ManifestRelease, bool, bool> item) : UpdateAction(7) { public Tuple<Version, TelleNex.ManifestRelease, bool, bool> Item => item; }
        public static UpdateAction NewScheduleInterval(DateTime item) => new ScheduleInterval(item);
        [Serializable] public sealed record ScheduleInterval(DateTime item) : UpdateAction(8) { public DateTime Item => item; }
        public static UpdateAction NewWebViewListResult(FSharpOption<string> item) => new WebViewListResult(item);
        [Serializable] public sealed record WebViewListResult(FSharpOption<string> item) : UpdateAction(9) { public FSharpOption<string> Item => item; }
        public static UpdateAction NewWebViewListWriteResult(FSharpResult<Unit, string> item) => new WebViewListWriteResult(item);
        [Serializable] public sealed record WebViewListWriteResult(FSharpResult<Unit, string> item) : UpdateAction(10) { public FSharpResult<Unit, string> Item => item; }
        public bool IsInit => Tag == 0;
        public bool IsAutoCheck => Tag == 1;
        public bool IsCheckForUpdates => Tag == 2;
        public bool IsGetDisabledResult => Tag == 3;
        public bool IsRequestUpdate => Tag == 4;
        public bool IsRequestUpdateResult => Tag == 5;
        public bool IsMarkUpToDate => Tag == 6;
        public bool IsFoundUpdate => Tag == 7;
        public bool IsScheduleInterval => Tag == 8;
        public bool IsWebViewListResult => Tag == 9;
        public bool IsWebViewListWriteResult => Tag == 10;
    }

    /// <summary>
    /// Code and Mode are computed from codeValue and modeValue, so a copy must set `with {
    /// codeValue = ... }`.
    /// </summary>
    [Serializable]
    public sealed record ImportCodeState(string codeValue, ImportCodeMode modeValue) : FRecord
    {
        public string Code => codeValue;
        public ImportCodeMode Mode => modeValue;
    }

    [Serializable]
    public sealed record ImportCodeMode(int Tag) : FRecord
    {
        public static ImportCodeMode AcceptingInput { get; } = new(0);
        public static ImportCodeMode WaitingForProgress { get; } = new(1);
        public bool IsAcceptingInput => Tag == 0;
        public bool IsWaitingForProgress => Tag == 1;
    }

    /// <summary>
    /// Tags mirrors the numbers passed to the instances. Change both together.
    /// </summary>
    [Serializable]
    public sealed record ImportV3Status(int Tag) : FRecord
    {
        public static class Tags { public const int Inactive = 0, Loading = 1, Ready = 2; }
        public static ImportV3Status Inactive { get; } = new(0);
        public static ImportV3Status Loading { get; } = new(1);
        public static ImportV3Status Ready { get; } = new(2);
        public bool IsInactive => Tag == 0;
        public bool IsLoading => Tag == 1;
        public bool IsReady => Tag == 2;
    }

    /// <summary>A re-publish of the Azure certificate: SID, UPN, certificate public key, the user check and the publish step.</summary>
    [Serializable]
    public sealed record DLRefreshAzureState(string aik, string ail, byte[] aim, FSharpOption<DLEnrollmentUserState> ain, FSharpOption<DLAzurePublishState> aio) : FRecord;

    [Serializable]
    public sealed record DLRecoveryKeysState(FSharpOption<DLRecoveryKeys> recoveryKeys, int retryCount) : FRecord;

    [Serializable]
    public sealed record DLRecoveryKeys(string handle, string credentialID, string[] recoveryKeys) : FRecord;

    /// <summary>
    /// Items is a queue, and its head is the toast on screen (or the one moving in or out).
    /// </summary>
    [Serializable]
    public sealed record InlineToastState(FSharpList<EltaRio.Notifications.Toast> Items, InlineToastMode Mode) : FRecord;

    /// <summary>Hidden, rolling down into view (AnimatingDown), Shown, rolling back up (AnimatingUp).</summary>
    [Serializable]
    public sealed record InlineToastMode(int Tag) : FRecord
    {
        /// <summary>
        /// The reducer below moves through these modes in order: Hidden, AnimatingDown, Shown,
        /// AnimatingUp, and then either AnimatingDown for the next toast or Hidden.
        /// </summary>
        public static InlineToastMode Hidden { get; } = new(0);
        public static InlineToastMode AnimatingDown { get; } = new(1);
        public static InlineToastMode Shown { get; } = new(2);
        public static InlineToastMode AnimatingUp { get; } = new(3);
        public bool IsHidden => Tag == 0;
        public bool IsAnimatingDown => Tag == 1;
        public bool IsShown => Tag == 2;
        public bool IsAnimatingUp => Tag == 3;
    }

    [Serializable]
    public abstract record InlineToastAction(int Tag) : FRecord
    {
        /// <summary>
        /// The reducer matches these actions by tag (Dismiss 1, Timeout 2, AnimatingUpComplete 3,
        /// AnimatingDownComplete 4). Renumbering them would change which branch fires.
        /// </summary>
        [Serializable] sealed record Case(int T) : InlineToastAction(T);
        public static InlineToastAction NewShowInline(EltaRio.Notifications.Toast item) => new ShowInline(item);
        [Serializable] public sealed record ShowInline(EltaRio.Notifications.Toast item) : InlineToastAction(0) { public EltaRio.Notifications.Toast Item => item; }
        public static InlineToastAction DismissToast { get; } = new Case(1);
        public static InlineToastAction TimeoutToast { get; } = new Case(2);
        public static InlineToastAction AnimatingUpComplete { get; } = new Case(3);
        public static InlineToastAction AnimatingDownComplete { get; } = new Case(4);
    }

    public static class InlineToastReducer
    {
        /// <summary>
        /// The starting state is an empty queue in Hidden mode.
        /// </summary>
        public static InlineToastState mkInlineToastState { get; } = new(FSharpList<EltaRio.Notifications.Toast>.Empty, InlineToastMode.Hidden);

        /// <summary>
        /// Toasts queue up; the head is the one on screen. It rolls down, stays until dismissed or
        /// timed out (the view runs the timer), rolls up, and then the next one rolls down.
        /// </summary>
        public static DaldaBex.Reducer.Reducer<InlineToastState, InlineToastAction> inlineToastReducer { get; } =
            new(FuncConvert.FromFunc((InlineToastState s, InlineToastAction a) =>
            {
                // The first match wins, so ShowInline (tag 0) is handled before the tag patterns.
                // Any action whose guard fails falls through to `_` and leaves the state
                // unchanged.
                var next = a switch
                {
                    InlineToastAction.ShowInline x => new InlineToastState(ListModule.Append(s.Items, FSharpList<EltaRio.Notifications.Toast>.Cons(x.item, FSharpList<EltaRio.Notifications.Toast>.Empty)),
                        s.Mode.IsHidden ? InlineToastMode.AnimatingDown : s.Mode),
                    { Tag: 1 or 2 } when s.Mode.IsShown || s.Mode.IsAnimatingDown => s with { Mode = InlineToastMode.AnimatingUp },
                    { Tag: 4 } when s.Mode.IsAnimatingDown => s with { Mode = InlineToastMode.Shown },
                    { Tag: 3 } when s.Mode.IsAnimatingUp => new InlineToastState(s.Items.IsEmpty ? s.Items : s.Items.Tail,
                        s.Items.IsEmpty || s.Items.Tail.IsEmpty ? InlineToastMode.Hidden : InlineToastMode.AnimatingDown),
                    _ => s,
                };
                // The reducer never returns effects. The view drives the animations and the timer,
                // then sends the completion actions back.
                return Tuple.Create(next, FSharpList<DaldaBex.Effect.Effect<InlineToastAction>>.Empty);
            }));
    }

    [Serializable]
    public abstract record DLEnrollmentView(int Tag) : FRecord
    {
        [Serializable] sealed record Case(int T) : DLEnrollmentView(T);
        public static DLEnrollmentView DLViewEnrollStart { get; } = new Case(0);
        public static DLEnrollmentView DLViewEnrollInProgress { get; } = new Case(1);
        public static DLEnrollmentView DLViewSuccess { get; } = new Case(2);
        public static DLEnrollmentView DLViewError { get; } = new Case(3);
        public static DLEnrollmentView DLViewCredCachingInProgress { get; } = new Case(4);
        public static DLEnrollmentView DLViewCredCachingError { get; } = new Case(5);
        public static DLEnrollmentView NewDLCapturePIN(DLCapturePINView item) => new DLCapturePIN(item);
        /// <summary>
        /// This DLCapturePIN (tag 6) is a separate type from DLEditSettingsView.DLCapturePIN (tag
        /// 2), despite sharing the name.
        /// </summary>
        [Serializable] public sealed record DLCapturePIN(DLCapturePINView item) : DLEnrollmentView(6) { public DLCapturePINView Item => item; }
        public static DLEnrollmentView NewDLCaptureFingerprints(DLCaptureFingerprintsView item) => new DLCaptureFingerprints(item);
        [Serializable] public sealed record DLCaptureFingerprints(DLCaptureFingerprintsView item) : DLEnrollmentView(7) { public DLCaptureFingerprintsView Item => item; }
    }

    [Serializable]
    public abstract record DLEditSettingsView(int Tag) : FRecord
    {
        [Serializable] sealed record Case(int T) : DLEditSettingsView(T);
        public static DLEditSettingsView DLViewEnrollEdit { get; } = new Case(0);
        public static DLEditSettingsView DLViewVerifyPIN { get; } = new Case(1);
        public static DLEditSettingsView NewDLCapturePIN(DLCapturePINView item) => new DLCapturePIN(item);
        [Serializable] public sealed record DLCapturePIN(DLCapturePINView item) : DLEditSettingsView(2) { public DLCapturePINView Item => item; }
        public static DLEditSettingsView NewDLCaptureFingerprints(DLCaptureFingerprintsView item) => new DLCaptureFingerprints(item);
        [Serializable] public sealed record DLCaptureFingerprints(DLCaptureFingerprintsView item) : DLEditSettingsView(3) { public DLCaptureFingerprintsView Item => item; }
    }

    [Serializable]
    public sealed record DLCaptureFingerprintsView(int Tag) : FRecord
    {
        public static DLCaptureFingerprintsView DLViewFingerprintIntro { get; } = new(0);
        public static DLCaptureFingerprintsView DLViewFingerprintSelect { get; } = new(1);
        public static DLCaptureFingerprintsView DLViewFingerprintScan { get; } = new(2);
    }

    [Serializable]
    public sealed record DLEnrollmentUserUsage(int Tag) : FRecord
    {
        public static DLEnrollmentUserUsage Enrollment { get; } = new(0);
        public static DLEnrollmentUserUsage AzureRefresh { get; } = new(1);
        public bool IsEnrollment => Tag == 0;
        public bool IsAzureRefresh => Tag == 1;
    }

    [Serializable]
    public abstract record ExportCredentialMode(int Tag) : FRecord
    {
        [Serializable] sealed record Case(int T) : ExportCredentialMode(T);
        /// <summary>
        /// These constants must match the tags passed to the cases below, including ExportingV3 at
        /// 5.
        /// </summary>
        public static class Tags { public const int Idle = 0, Pending = 1, Exporting = 2, Canceling = 3, ExportFinished = 4, ExportingV3 = 5; }
        public static ExportCredentialMode Idle { get; } = new Case(0);
        public static ExportCredentialMode Pending { get; } = new Case(1);
        public static ExportCredentialMode Exporting { get; } = new Case(2);
        public static ExportCredentialMode Canceling { get; } = new Case(3);
        public static ExportCredentialMode ExportFinished { get; } = new Case(4);
        public static ExportCredentialMode NewExportingV3(ExportV3Mode item) => new ExportingV3(item);
        [Serializable] public sealed record ExportingV3(ExportV3Mode item) : ExportCredentialMode(5) { public ExportV3Mode Item => item; }
        public bool IsIdle => Tag == 0;
        public bool IsPending => Tag == 1;
        public bool IsExporting => Tag == 2;
        public bool IsCanceling => Tag == 3;
        public bool IsExportFinished => Tag == 4;
        public bool IsExportingV3 => Tag == 5;
    }

    [Serializable]
    public abstract record ErrorType(int Tag) : FRecord
    {
        [Serializable] sealed record Case(int T) : ErrorType(T);
        public static ErrorType UnknownToken { get; } = new Case(0);
        public static ErrorType NetworkConnectionTimeout { get; } = new Case(1);
        public static ErrorType NetworkConnectionUnavailable { get; } = new Case(2);
        public static ErrorType NewGeneric(string item) => new Generic(item);
        [Serializable] public sealed record Generic(string item) : ErrorType(3) { public string Item => item; }
    }

    public static partial class ImportCredentialsReducer
    {
        /// <summary>The core's error text as the view shows it: a known error by its name, any other as Generic.</summary>
        internal static FSharpOption<ErrorType> transformError(string error) => FSharpOption<ErrorType>.Some(error switch
        {
            nameof(ErrorType.UnknownToken) => ErrorType.UnknownToken,
            nameof(ErrorType.NetworkConnectionTimeout) => ErrorType.NetworkConnectionTimeout,
            nameof(ErrorType.NetworkConnectionUnavailable) => ErrorType.NetworkConnectionUnavailable,
            _ => ErrorType.NewGeneric(error),
        });
    }

    public static partial class DLAzurePublish
    {
        internal sealed partial class ReducerClosure
        {
            /// <summary>StartPublish begins a publish; every later step is reduced against the publish under way.</summary>
            public override Tuple<FSharpOption<DLAzurePublishState>, FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>> Invoke(FSharpOption<DLAzurePublishState> state, DLAzurePublishAction action) =>
                action.IsStartPublish ? ReduceStartPublish(state, action, null) : ReducePublishAction(state, action, null).Value;
        }
    }

    /// <summary>
    /// The reducers' message boxes. They stay in methods of their own: compiling a method that
    /// names a WPF type loads WPF, so a reducer naming one could not run where WPF is absent.
    /// </summary>
    internal static class Alerts
    {
        /// <summary>
        /// NoInlining keeps WPF types out of the calling reducer's body. If the JIT inlined this
        /// method, compiling the reducer would load WPF.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DaldaBex.Effect.Effect<A> Error<A>(string text) => Tell<A>(text, System.Windows.MessageBoxImage.Error);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DaldaBex.Effect.Effect<A> Info<A>(string text) => Tell<A>(text, System.Windows.MessageBoxImage.Information);

        /// <summary>
        /// This shows a message box with an OK button only. fireAndIgnore runs it and ignores the
        /// button pressed, so the box never produces an action.
        /// </summary>
        static DaldaBex.Effect.Effect<A> Tell<A>(string text, System.Windows.MessageBoxImage image) =>
            DaldaBex.Effect.fireAndIgnore<System.Windows.MessageBoxResult, A>(KmEnvironment.Environment.Current.messageBox.Invoke(Tuple.Create(text, System.Windows.MessageBoxButton.OK, image)));

        /// <summary>Yes/No on top of every window; Yes closes the app.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DaldaBex.Effect.Effect<ApplicationAction> AskToExit(string message) =>
            KmEnvironment.Environment.Current.messageBoxTop.Invoke(Tuple.Create(message, System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question)).map(ApplicationReducer.ExitConfirmationResultMapper.Instance);
    }

    [Serializable]
    public sealed record CoreMode(int Tag) : FRecord
    {
        public static CoreMode Initializing { get; } = new(0);
        public static CoreMode CoreReady { get; } = new(1);
        public static CoreMode CoreFailed { get; } = new(2);
        public bool IsInitializing => Tag == 0;
        public bool IsCoreReady => Tag == 1;
        public bool IsCoreFailed => Tag == 2;
    }

    [Serializable]
    public sealed record CorePaths(string assemblyFolderPath, string appDataPath, string osqueryPath, string sqlitePath, string secureStoreDbPath, string authenticatorDbPath) : FRecord;
}

namespace JalriTro.Utils { }

namespace Utils
{
    /// <summary>Helpers the hand-written reducers use in place of F# tuples, lenses and prisms.</summary>
    public static class F
    {
        public static Tuple<A, B> Pair<A, B>(A a, B b) => Tuple.Create(a, b);

        /// <summary>
        /// f takes the state and an action and returns the next state together with the effects to
        /// run.
        /// </summary>
        public static DaldaBex.Reducer.Reducer<S, A> Reduce<S, A>(Func<S, A, Tuple<S, FSharpList<DaldaBex.Effect.Effect<A>>>> f) => new(FuncConvert.FromFunc(f));

        /// <summary>
        /// set is curried value-first, as set(a)(s), while the lens setter takes the state first.
        /// The wrapper swaps the order, so pass set as value, then state.
        /// </summary>
        public static DaldaBex.Optics.LensP<S, S, A, A> Lens<S, A>(Func<S, A> get, Func<A, Func<S, S>> set) =>
            new(FuncConvert.FromFunc(get), FuncConvert.FromFunc((S s) => FuncConvert.FromFunc((A a) => set(a)(s))));

        public static DaldaBex.Optics.PrismP<S, S, A, A> Prism<S, A>(Func<A, S> embed, Func<S, Either<S, A>> match) =>
            new(FuncConvert.FromFunc(embed), FuncConvert.FromFunc(match));
    }
}
