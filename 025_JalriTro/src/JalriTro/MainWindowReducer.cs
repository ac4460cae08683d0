using System;
using System.Linq;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using FSharpEffect = DaldaBex.Effect.Effect<JalriTro.MainWindowAction>;

namespace JalriTro {
	public static class MainWindowReducer {
		public static MainWindowState mkMainWindow { get; } = new(MainWindowMode.Closed, null, OnboardingReducer.mkOnboarding);

		internal static FSharpList<FSharpEffect> navigateEffects(MainWindowState windowState, MainWindowPage page) {
			// Only an exact Opened(Onboarding) mode counts, so leaving OnboardingStart or any
			// other page emits nothing.
			var isOnboarding = windowState.Mode.Equals(MainWindowMode.NewOpened(MainWindowPage.Onboarding));
			var navigatingAwayFromOnboarding = !page.Equals(MainWindowPage.Onboarding);
			// Leaving the onboarding page queues a Restart, so a later return to onboarding begins
			// again rather than resuming midway.
			if (isOnboarding && navigatingAwayFromOnboarding) {
				return FSharpList<FSharpEffect>.Cons(
					DaldaBex.Effect.pureEffect(MainWindowAction.NewOnboarding(
						OnboardingAction.Restart)),
					FSharpList<FSharpEffect>.Empty);
			}
			return FSharpList<FSharpEffect>.Empty;
		}

		/// <summary>
		/// Picks the start page. Stored credentials win over everything; with None, null or an
		/// empty array, an unfinished onboarding sends the user to onboarding.
		/// </summary>
		internal static MainWindowPage homePage(MainWindowState windowState, FSharpOption<QuavaLin.ICredential[]> credentials) {
			if (credentials?.Value is { } createdCredentials &&
				createdCredentials.Any()) {
				return MainWindowPage.Credentials;
			} else if (!windowState.Onboarding.IsCompleted) {
				return MainWindowPage.Onboarding;
			} else {
				// Onboarding is completed here. If the window is already showing Onboarding or
				// OnboardingStart it stays on Onboarding, so a finished flow is not cut off;
				// otherwise the page is ImportCode, which also covers the closed window.
				var newPage = windowState.Mode switch {
					MainWindowMode.Opened { Item: var mainWindowPage } when // Is Onboarding
						mainWindowPage.Equals(MainWindowPage.Onboarding) => MainWindowPage.Onboarding,
					MainWindowMode.Opened { Item: var mainWindowPage } when
						mainWindowPage.Equals(MainWindowPage.OnboardingStart) => MainWindowPage.Onboarding,
					_ => MainWindowPage.ImportCode,
				};
				return newPage;
			}
		}

		/// <summary>
		/// The getter reads the onboarding state from the pair; the setter rebuilds the window
		/// state with the same Mode and Popover and leaves the second item of the pair untouched.
		/// </summary>
		public static DaldaBex.Optics.LensP<Tuple<MainWindowState, TS>, Tuple<MainWindowState, TS>, OnboardingState, OnboardingState> _OnboardingState<TS>() {
			return new DaldaBex.Optics.LensP<Tuple<MainWindowState, TS>, Tuple<MainWindowState, TS>, OnboardingState, OnboardingState>(
				FSharpFunc<Tuple<MainWindowState, TS>, OnboardingState>.FromConverter((Tuple<MainWindowState, TS> s) => s.Item1.Onboarding),
				FSharpFunc<Tuple<MainWindowState, TS>, FSharpFunc<OnboardingState, Tuple<MainWindowState, TS>>>.FromConverter((Tuple<MainWindowState, TS> s) =>
					FSharpFunc<OnboardingState, Tuple<MainWindowState, TS>>.FromConverter((OnboardingState b1) => new Tuple<MainWindowState, TS>(new MainWindowState(s.Item1.Mode, s.Item1.Popover, b1), s.Item2))));
		}
		/// <summary>
		/// Matches only Onboarding actions, giving Right with the inner action; every other action
		/// comes back as Left unchanged, so the pulled-back onboarding reducer ignores it.
		/// </summary>
		public static DaldaBex.Optics.PrismP<MainWindowAction, MainWindowAction, OnboardingAction, OnboardingAction> _OnboardingAction { get; } =
			new DaldaBex.Optics.PrismP<MainWindowAction, MainWindowAction, OnboardingAction, OnboardingAction>(
				FSharpFunc<OnboardingAction, MainWindowAction>.FromConverter((OnboardingAction x) => MainWindowAction.NewOnboarding(x)),
				FSharpFunc<MainWindowAction, Either<MainWindowAction, OnboardingAction>>.FromConverter((MainWindowAction s) => s is MainWindowAction.Onboarding ? Either<MainWindowAction, OnboardingAction>.NewRight(((MainWindowAction.Onboarding)s).Item) : Either<MainWindowAction, OnboardingAction>.NewLeft(s)));

		public static DaldaBex.Reducer.Reducer<Tuple<MainWindowState, FSharpOption<QuavaLin.ICredential[]>>, MainWindowAction> baseMainWindowReducer { get; } =
			new(FSharpFunc<Tuple<MainWindowState, FSharpOption<QuavaLin.ICredential[]>>, FSharpFunc<MainWindowAction, Tuple<Tuple<MainWindowState, FSharpOption<QuavaLin.ICredential[]>>, FSharpList<FSharpEffect>>>>.FromConverter((stateAndCredentials) => {
				var windowState = stateAndCredentials.Item1;
				var credentials = stateAndCredentials.Item2;
				return (FSharpFunc<MainWindowAction, Tuple<Tuple<MainWindowState, FSharpOption<QuavaLin.ICredential[]>>, FSharpList<FSharpEffect>>>)FSharpFunc<MainWindowAction, Tuple<Tuple<MainWindowState, FSharpOption<QuavaLin.ICredential[]>>, FSharpList<FSharpEffect>>>.FromConverter(
				(action) => {
					switch (action) {
						// Any action without a case below lands here. While the window is closed
						// it emits a Navigate to the home page, so the next reduction opens the
						// window; the state itself is returned unchanged.
						default:
							// This logic to navigate away is so the agent will start unpaused.
							if (windowState.Mode.IsClosed) {
								var homePage2 = homePage(windowState, credentials);
								return new Tuple<Tuple<MainWindowState, FSharpOption<QuavaLin.ICredential[]>>, FSharpList<FSharpEffect>>(
									new Tuple<MainWindowState, FSharpOption<QuavaLin.ICredential[]>>(windowState, credentials),
									FSharpList<FSharpEffect>.Cons(
										DaldaBex.Effect.pureEffect(MainWindowAction.NewNavigate(
											homePage2)),
										FSharpList<FSharpEffect>.Empty));
							}
							return new Tuple<Tuple<MainWindowState, FSharpOption<QuavaLin.ICredential[]>>, FSharpList<FSharpEffect>>(
								new Tuple<MainWindowState, FSharpOption<QuavaLin.ICredential[]>>(windowState, credentials),
								FSharpList<FSharpEffect>.Empty);
						// Closing keeps the popover and onboarding state but queues a Restart, so
						// onboarding starts from the beginning when the window is next opened.
						case { IsClose: true }:
							return new Tuple<Tuple<MainWindowState, FSharpOption<QuavaLin.ICredential[]>>, FSharpList<FSharpEffect>>(
								new Tuple<MainWindowState, FSharpOption<QuavaLin.ICredential[]>>(
									new MainWindowState(
										MainWindowMode.Closed,
										windowState.Popover,
										windowState.Onboarding),
									credentials),
								FSharpList<FSharpEffect>.Cons(
									DaldaBex.Effect.pureEffect(MainWindowAction.NewOnboarding(
										OnboardingAction.Restart)),
									FSharpList<FSharpEffect>.Empty));
						// The new mode takes effect at once, but navigateEffects is given the old
						// state, because it has to know which page is being left.
						case MainWindowAction.Navigate { Item: var page }:
							return new Tuple<Tuple<MainWindowState, FSharpOption<QuavaLin.ICredential[]>>, FSharpList<FSharpEffect>>(
								new Tuple<MainWindowState, FSharpOption<QuavaLin.ICredential[]>>(
									new MainWindowState(
										MainWindowMode.NewOpened(page),
										windowState.Popover,
										windowState.Onboarding),
									credentials), navigateEffects(windowState, page));
						// Does not change the page directly; it emits a Navigate, so the
						// onboarding restart in navigateEffects still applies.
						case { IsNavigateHome: true }:
							return new Tuple<Tuple<MainWindowState, FSharpOption<QuavaLin.ICredential[]>>, FSharpList<FSharpEffect>>(
								new Tuple<MainWindowState, FSharpOption<QuavaLin.ICredential[]>>(windowState, credentials),
								FSharpList<FSharpEffect>.Cons(
									DaldaBex.Effect.pureEffect(MainWindowAction.NewNavigate(
										homePage(windowState, credentials))),
									FSharpList<FSharpEffect>.Empty));
						// The window state is unchanged here; the onboarding state itself is
						// updated by the pulled-back onboarding reducer in mainWindowReducer. On
						// LogStatus the page is picked from the current PageMode: ImportDecision
						// for Win, ImportCode for Mac, no navigation otherwise.
#if false // another version's onboarding: OnboardingAction has no LogStatus, OnboardingState no PageMode
						case MainWindowAction.Onboarding { Item: var onboardingAction }:
							var st = new Tuple<MainWindowState, FSharpOption<QuavaLin.ICredential[]>>(
								windowState, credentials);
							return new Tuple<Tuple<MainWindowState, FSharpOption<QuavaLin.ICredential[]>>, FSharpList<FSharpEffect>>(
								st, onboardingAction.IsLogStatus ?
									windowState.Onboarding.PageMode switch {
										{ IsStartedWin: true } =>
											FSharpList<FSharpEffect>.Cons(
												DaldaBex.Effect.pureEffect(MainWindowAction.NewNavigate(
													MainWindowPage.ImportDecision)),
												FSharpList<FSharpEffect>.Empty),
										{ IsStartedMac: true } =>
											FSharpList<FSharpEffect>.Cons(
												DaldaBex.Effect.pureEffect(MainWindowAction.NewNavigate(
													MainWindowPage.ImportCode)),
												FSharpList<FSharpEffect>.Empty),
										_ => FSharpList<FSharpEffect>.Empty,
									} : FSharpList<FSharpEffect>.Empty);
#else
						case MainWindowAction.Onboarding:
							var st = new Tuple<MainWindowState, FSharpOption<QuavaLin.ICredential[]>>(
								windowState, credentials);
							return new Tuple<Tuple<MainWindowState, FSharpOption<QuavaLin.ICredential[]>>, FSharpList<FSharpEffect>>(
								st, FSharpList<FSharpEffect>.Empty);
#endif
						case MainWindowAction.ShowModalPopup { Item: var popup }:
							return new Tuple<Tuple<MainWindowState, FSharpOption<QuavaLin.ICredential[]>>, FSharpList<FSharpEffect>>(
								new Tuple<MainWindowState, FSharpOption<QuavaLin.ICredential[]>>(
									new MainWindowState(
										windowState.Mode,
										FSharpOption<ModalPopup>.Some(popup),
										windowState.Onboarding),
									credentials),
								FSharpList<FSharpEffect>.Empty);
						case { IsCloseModalPopup: true }:
							return new Tuple<Tuple<MainWindowState, FSharpOption<QuavaLin.ICredential[]>>, FSharpList<FSharpEffect>>(
								new Tuple<MainWindowState, FSharpOption<QuavaLin.ICredential[]>>(
									new MainWindowState(
										windowState.Mode,
										null,
										windowState.Onboarding),
									credentials),
								FSharpList<FSharpEffect>.Empty);
						case MainWindowAction.GenerateLogs { Item: var generateLogsEvent }:
							// Both start events replace any shown popover with a progress popup
							// until the command finishes.
							var progressPopup = ModalPopup.NewProgress(KmLocalization.Localization.generatingLogsPopup);
							var newWindowState = new MainWindowState(windowState.Mode,
								FSharpOption<ModalPopup>.Some(progressPopup), windowState.Onboarding);
							switch (generateLogsEvent) {
								case { IsStartGenerateLogs: true }:
									return new Tuple<Tuple<MainWindowState, FSharpOption<QuavaLin.ICredential[]>>, FSharpList<FSharpEffect>>(
										new Tuple<MainWindowState, FSharpOption<QuavaLin.ICredential[]>>(
											newWindowState,
											credentials),
										FSharpList<FSharpEffect>.Cons(
											KmEnvironment.Environment.Current.kmc.generateLogs.map(FSharpFunc<Nothing, MainWindowAction>.FromConverter((Nothing x) => throw new Exception("never called"))),
											FSharpList<FSharpEffect>.Empty));
								case GenerateLogsEvent.StartGenerateLogsWithInfo { Item: var info }:
									return new Tuple<Tuple<MainWindowState, FSharpOption<QuavaLin.ICredential[]>>, FSharpList<FSharpEffect>>(
										new Tuple<MainWindowState, FSharpOption<QuavaLin.ICredential[]>>(
											newWindowState,
											credentials),
										FSharpList<FSharpEffect>.Cons(
											KmEnvironment.Environment.Current.kmc.generateLogsWithInfo.Invoke(info).map(FSharpFunc<Nothing, MainWindowAction>.FromConverter((Nothing x) => throw new Exception("never called"))),
											FSharpList<FSharpEffect>.Empty));
								// Any other log event clears the popover, which removes the
								// progress popup.
								default:
									return new Tuple<Tuple<MainWindowState, FSharpOption<QuavaLin.ICredential[]>>, FSharpList<FSharpEffect>>(
										new Tuple<MainWindowState, FSharpOption<QuavaLin.ICredential[]>>(
											new MainWindowState(
												windowState.Mode,
												null,
												windowState.Onboarding),
											credentials),
										FSharpList<FSharpEffect>.Empty);
							}
					}
				});
			}));

		internal static DaldaBex.Optics.LensP<Tuple<MainWindowState, FSharpOption<QuavaLin.ICredential[]>>, Tuple<MainWindowState, FSharpOption<QuavaLin.ICredential[]>>, OnboardingState, OnboardingState> OnboardingLens { get; } =
			_OnboardingState<FSharpOption<QuavaLin.ICredential[]>>();

		/// <summary>
		/// The base reducer runs first, then the onboarding reducer sees the same action through
		/// the lens and prism, so Onboarding actions update both the window and the onboarding
		/// state.
		/// </summary>
		public static DaldaBex.Reducer.Reducer<Tuple<MainWindowState, FSharpOption<QuavaLin.ICredential[]>>, MainWindowAction> mainWindowReducer { get; } =
			baseMainWindowReducer.Compose(OnboardingReducer.onboardingReducer.Pullback(
				_OnboardingState<FSharpOption<QuavaLin.ICredential[]>>(),
				_OnboardingAction));
	}
}
