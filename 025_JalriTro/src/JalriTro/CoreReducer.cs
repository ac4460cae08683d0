/*
 * Runs initialization of a core client as a chain of actions: each step returns a new state plus a
 * list of effects, and effects produce the next actions. The default branch, taken by any action
 * not matched earlier, resets the state. It then registers a logger and reads the assembly and
 * app-data folders into ConfigureData. ConfigureData builds paths and an auth-lib configuration
 * and requests a CoreConfig; its result triggers a TPM check, then an event URL fetch, then a
 * database migration. Every stage ends in FinishInitialization, which sets the mode to CoreReady
 * or CoreFailed. All side effects go through Environment.Current, and MigrateDatabase depends on
 * paths and authLibConfig that only ConfigureData stores.
 */
using System;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using static DaldaBex.Effect;
using Environment = KmEnvironment.Environment;
using CoreEffects = Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<JalriTro.CoreAction>>;
using CoreStep = System.Tuple<JalriTro.CoreState, Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<JalriTro.CoreAction>>>;

namespace JalriTro
{
	public static class CoreReducer
	{
		/// <summary>
		/// Read from the holder on each access; the default branch of CoreStepper uses it to
		/// discard any paths and config from an earlier run.
		/// </summary>
		public static CoreState mkCoreState => AppStateHolders.CoreReducerHolder.InitialCoreState;

		/// <summary>
		/// The mapper throws if it is ever invoked, so the map call only changes the effect's type
		/// parameter from Nothing to A; this relies on the log effect never producing a value.
		/// </summary>
		internal static Effect<A> logEffect<A>(string s) =>
			Environment.Current.log.Invoke(s).map<A>(PlaceholderMapper<A>.Instance);

		public static DaldaBex.Reducer.Reducer<CoreState, CoreAction> coreReducer => AppStateHolders.CoreReducerHolder.CoreReducer;

		/// <summary>
		/// Called only by CoreStepper after it has checked IsConfigureData, so the cast on the next
		/// lines holds. item1 is the assembly folder and item2 the app-data folder, in the order
		/// ConfigureDataBuilder builds them. combinePaths returns an option, and all four paths
		/// must be Some to continue. If any is None, the state is left unchanged, and the effects
		/// log the failure and finish initialization with false.
		/// </summary>
		internal static CoreStep HandleConfigureData(CoreState state, CoreAction action)
		{
			var tupledArg = (CoreAction.ConfigureData)action;
			var assemblyFolderPath = tupledArg.item1;
			var appDataFolderPath = tupledArg.item2;
			var osqueryPath = EltaRio.StringEx.combinePaths(assemblyFolderPath, "osquery/osqueryi.exe");
			var secureStoreDbPath = EltaRio.StringEx.combinePaths(appDataFolderPath, "SecureStore.db");
			var authenticatorDbPath = EltaRio.StringEx.combinePaths(appDataFolderPath, "Authenticator.db");
			var bondsDbPath = EltaRio.StringEx.combinePaths(appDataFolderPath, "DraraFen.db");
			// The four checks are nested so that the paths are bound only once every combined path
			// exists; falling out of any level reaches the failure step at the end.
			if (osqueryPath is FSharpOption<string> osqueryPath1 && osqueryPath1.Value is var osqueryPath2)
			{
				if (secureStoreDbPath is FSharpOption<string> secureStoreDbPath1 && secureStoreDbPath1.Value is var secureStoreDbPath2)
				{
					if (authenticatorDbPath is FSharpOption<string> authenticatorDbPath1 && authenticatorDbPath1.Value is var authenticatorDbPath2)
					{
						if (bondsDbPath is FSharpOption<string> bondsDbPath1 && bondsDbPath1.Value is var bondsDbPath2)
						{
							// The database path from DraraFen.db is passed fourth, ahead of the
							// SecureStore and Authenticator paths, so keep this argument order in
							// step with the CorePaths constructor.
							var paths = new CorePaths(assemblyFolderPath, appDataFolderPath, osqueryPath2, bondsDbPath2, secureStoreDbPath2, authenticatorDbPath2);
							// The auth-lib store gets the app-data folder and the bare file name
							// "SecureStore.db" as separate values, not the combined
							// secureStoreDbPath.
							var defaultAuthLibConfiguration = new CoreClient.CoreMsg.AuthLibConfiguration(new CoreClient.CoreMsg.AuthLibStoreConfiguration(appDataFolderPath, "SecureStore.db"));
							// The mode and coreConfig are kept, and paths and authLibConfig are
							// set. The effects log first, then ask the environment to build a
							// CoreConfig from the osquery, SecureStore and Authenticator paths,
							// wrapping the result as ConfigureDataResult.
							return new CoreStep(
								new CoreState(
									state.mode,
									FSharpOption<CorePaths>.Some(paths),
									state.coreConfig,
									FSharpOption<CoreClient.CoreMsg.AuthLibConfiguration>.Some(defaultAuthLibConfiguration)
								),
								CoreEffects.Cons(
									Environment.Current.log.Invoke("CoreClient: ConfigureData...").map<CoreAction>(ConfigureLogMapper.Instance),
									CoreEffects.Cons(
										effectMap<EltaRio.Basic.CoreConfig, CoreAction>(
											ConfigureResultWrapper.Instance,
											FSharpFunc<string, string>.InvokeFast(Environment.Current.mkCoreConfig, osqueryPath2, secureStoreDbPath2, authenticatorDbPath2)),
										CoreEffects.Empty
									)
								)
							);
						}
					}
				}
			}
			// Reached when any combined path is None; FinishInitialization(false) later moves the
			// mode to CoreFailed.
			return new CoreStep(
				state,
				CoreEffects.Cons(
					Environment.Current.log.Invoke("CoreClient: ConfigureData failed - Paths are not valid").map<CoreAction>(ConfigureFailedLogMapper.Instance),
					CoreEffects.Cons(
						pureEffect<CoreAction>(CoreAction.NewFinishInitialization(false)),
						CoreEffects.Empty
					)
				)
			);
		}

		/// <summary>
		/// Identical throwing mappers follow, one per log message. Each only retypes a log effect
		/// to the action type, and none is expected to run.
		/// </summary>
		[Serializable]
		internal sealed class PlaceholderMapper<A> : FSharpFunc<Nothing, A>
		{
			public override A Invoke(Nothing x) => throw new Exception("never called");
			internal static readonly PlaceholderMapper<A> Instance = new PlaceholderMapper<A>();
		}

		[Serializable]
		internal sealed class InitializingLogMapper : FSharpFunc<Nothing, CoreAction>
		{
			public override CoreAction Invoke(Nothing x) => throw new Exception("never called");
			internal static readonly InitializingLogMapper Instance = new InitializingLogMapper();
		}

		/// <summary>
		/// Forwards each log string to BILogging.Log.Write; null is returned because F# represents
		/// unit as null.
		/// </summary>
		[Serializable]
		internal sealed class LogWriter : FSharpFunc<string, Unit>
		{
			public override Unit Invoke(string s)
			{
				BILogging.Log.Write(s);
				return null;
			}
			internal static readonly LogWriter Instance = new LogWriter();
		}

		/// <summary>
		/// When the environment runs this action, it installs LogWriter as the static logger of
		/// CoreClient. The default branch wraps it in fireAndIgnore, so it feeds no action back.
		/// </summary>
		[Serializable]
		internal sealed class LoggerRegistrar : FSharpFunc<Unit, Unit>
		{
			public override Unit Invoke(Unit unitVar0)
			{
				CoreClient.CoreClient.setStaticLogger(LogWriter.Instance);
				return null;
			}
			internal static readonly LoggerRegistrar Instance = new LoggerRegistrar();
		}

		/// <summary>
		/// Turns the zipped pair (assembly folder, app-data folder) into ConfigureData, keeping
		/// that order for HandleConfigureData.
		/// </summary>
		[Serializable]
		internal sealed class ConfigureDataBuilder : FSharpFunc<Tuple<string, string>, CoreAction>
		{
			public override CoreAction Invoke(Tuple<string, string> tupledArg) =>
				CoreAction.NewConfigureData(tupledArg.Item1, tupledArg.Item2);
			internal static readonly ConfigureDataBuilder Instance = new ConfigureDataBuilder();
		}

		[Serializable]
		internal sealed class ConfigureLogMapper : FSharpFunc<Nothing, CoreAction>
		{
			public override CoreAction Invoke(Nothing x) => throw new Exception("never called");
			internal static readonly ConfigureLogMapper Instance = new ConfigureLogMapper();
		}

		/// <summary>
		/// Feeds the CoreConfig built by the environment back into the reducer as
		/// ConfigureDataResult.
		/// </summary>
		[Serializable]
		internal sealed class ConfigureResultWrapper : FSharpFunc<EltaRio.Basic.CoreConfig, CoreAction>
		{
			public override CoreAction Invoke(EltaRio.Basic.CoreConfig config) => CoreAction.NewConfigureDataResult(config);
			internal static readonly ConfigureResultWrapper Instance = new ConfigureResultWrapper();
		}

		[Serializable]
		internal sealed class ConfigureFailedLogMapper : FSharpFunc<Nothing, CoreAction>
		{
			public override CoreAction Invoke(Nothing x) => throw new Exception("never called");
			internal static readonly ConfigureFailedLogMapper Instance = new ConfigureFailedLogMapper();
		}

		[Serializable]
		internal sealed class ConfigureSucceededLogMapper : FSharpFunc<Nothing, CoreAction>
		{
			public override CoreAction Invoke(Nothing x) => throw new Exception("never called");
			internal static readonly ConfigureSucceededLogMapper Instance = new ConfigureSucceededLogMapper();
		}

		[Serializable]
		internal sealed class CheckTpmLogMapper : FSharpFunc<Nothing, CoreAction>
		{
			public override CoreAction Invoke(Nothing x) => throw new Exception("never called");
			internal static readonly CheckTpmLogMapper Instance = new CheckTpmLogMapper();
		}

		/// <summary>
		/// Wraps the TPM check outcome, Ok of unit or Error with a message, as CheckTPMResult.
		/// </summary>
		[Serializable]
		internal sealed class CheckTpmResultWrapper : FSharpFunc<FSharpResult<Unit, string>, CoreAction>
		{
			public override CoreAction Invoke(FSharpResult<Unit, string> result) => CoreAction.NewCheckTPMResult(result);
			internal static readonly CheckTpmResultWrapper Instance = new CheckTpmResultWrapper();
		}

		[Serializable]
		internal sealed class CheckTpmSucceededLogMapper : FSharpFunc<Nothing, CoreAction>
		{
			public override CoreAction Invoke(Nothing x) => throw new Exception("never called");
			internal static readonly CheckTpmSucceededLogMapper Instance = new CheckTpmSucceededLogMapper();
		}

		/// <summary>
		/// Turns the event URL from getUnattestedEventUrl into MigrateDatabase.
		/// </summary>
		[Serializable]
		internal sealed class MigrateDatabaseWrapper : FSharpFunc<string, CoreAction>
		{
			public override CoreAction Invoke(string url) => CoreAction.NewMigrateDatabase(url);
			internal static readonly MigrateDatabaseWrapper Instance = new MigrateDatabaseWrapper();
		}

		[Serializable]
		internal sealed class CheckTpmFailedLogMapper : FSharpFunc<Nothing, CoreAction>
		{
			public override CoreAction Invoke(Nothing x) => throw new Exception("never called");
			internal static readonly CheckTpmFailedLogMapper Instance = new CheckTpmFailedLogMapper();
		}

		[Serializable]
		internal sealed class MigrateStartLogMapper : FSharpFunc<Nothing, CoreAction>
		{
			public override CoreAction Invoke(Nothing x) => throw new Exception("never called");
			internal static readonly MigrateStartLogMapper Instance = new MigrateStartLogMapper();
		}

		/// <summary>
		/// Wraps the migration outcome as MigrateDatabaseResult; on Ok the string is later used as
		/// the app instance id.
		/// </summary>
		[Serializable]
		internal sealed class MigrateDatabaseResultWrapper : FSharpFunc<FSharpResult<string, string>, CoreAction>
		{
			public override CoreAction Invoke(FSharpResult<string, string> result) => CoreAction.NewMigrateDatabaseResult(result);
			internal static readonly MigrateDatabaseResultWrapper Instance = new MigrateDatabaseResultWrapper();
		}

		[Serializable]
		internal sealed class MigrateNotConfiguredLogMapper : FSharpFunc<Nothing, CoreAction>
		{
			public override CoreAction Invoke(Nothing x) => throw new Exception("never called");
			internal static readonly MigrateNotConfiguredLogMapper Instance = new MigrateNotConfiguredLogMapper();
		}

		[Serializable]
		internal sealed class MigrateSucceededLogMapper : FSharpFunc<Nothing, CoreAction>
		{
			public override CoreAction Invoke(Nothing x) => throw new Exception("never called");
			internal static readonly MigrateSucceededLogMapper Instance = new MigrateSucceededLogMapper();
		}

		[Serializable]
		internal sealed class MigrateFailedLogMapper : FSharpFunc<Nothing, CoreAction>
		{
			public override CoreAction Invoke(Nothing x) => throw new Exception("never called");
			internal static readonly MigrateFailedLogMapper Instance = new MigrateFailedLogMapper();
		}

		[Serializable]
		internal sealed class InitSucceededLogMapper : FSharpFunc<Nothing, CoreAction>
		{
			public override CoreAction Invoke(Nothing x) => throw new Exception("never called");
			internal static readonly InitSucceededLogMapper Instance = new InitSucceededLogMapper();
		}

		[Serializable]
		internal sealed class InitFailedLogMapper : FSharpFunc<Nothing, CoreAction>
		{
			public override CoreAction Invoke(Nothing x) => throw new Exception("never called");
			internal static readonly InitFailedLogMapper Instance = new InitFailedLogMapper();
		}

		/// <summary>
		/// The step function behind the reducer. It tests the action cases in a fixed order, and
		/// any action matching none of them falls to the reset branch at the end.
		/// </summary>
		[Serializable]
		internal sealed class CoreStepper : OptimizedClosures.FSharpFunc<CoreState, CoreAction, CoreStep>
		{
			public override CoreStep Invoke(CoreState state, CoreAction action)
			{
				if (action.IsConfigureData)
					return HandleConfigureData(state, action);

				if (action.IsConfigureDataResult)
				{
					// Stores the config and queues CheckTPM with the same config, so the TPM check
					// reads it from the action rather than from state.
					var config = ((CoreAction.ConfigureDataResult)action).item;
					return new CoreStep(
						new CoreState(
							state.mode,
							state.paths,
							FSharpOption<EltaRio.Basic.CoreConfig>.Some(config),
							state.authLibConfig
						),
						CoreEffects.Cons(
							Environment.Current.log.Invoke("CoreClient: ConfigureData succeeded").map<CoreAction>(ConfigureSucceededLogMapper.Instance),
							CoreEffects.Cons(
								pureEffect<CoreAction>(CoreAction.NewCheckTPM(config)),
								CoreEffects.Empty
							)
						)
					);
				}

				if (action.IsCheckTPM)
				{
					// The state is left unchanged. checkTPM receives the KeyMakerRegistry and
					// SecureStoreDbPath from the config carried by the action.
					var coreConfig = ((CoreAction.CheckTPM)action).item;
					return new CoreStep(
						state,
						CoreEffects.Cons(
							Environment.Current.log.Invoke("CoreClient: CheckTPM...").map<CoreAction>(CheckTpmLogMapper.Instance),
							CoreEffects.Cons(
								effectMap<FSharpResult<Unit, string>, CoreAction>(
									CheckTpmResultWrapper.Instance,
									FSharpFunc<string, string>.InvokeFast(Environment.Current.tpm.checkTPM, coreConfig.KeyMakerRegistry, coreConfig.SecureStoreDbPath)),
								CoreEffects.Empty
							)
						)
					);
				}

				if (action.IsCheckTPMResult)
				{
					var result = ((CoreAction.CheckTPMResult)action).item;
					// On Ok, the next step fetches the event URL, which becomes MigrateDatabase.
					if (!result.IsError)
						return new CoreStep(
							state,
							CoreEffects.Cons(
								Environment.Current.log.Invoke("CoreClient: CheckTPM succeeded").map<CoreAction>(CheckTpmSucceededLogMapper.Instance),
								CoreEffects.Cons(
									effectMap<string, CoreAction>(MigrateDatabaseWrapper.Instance, Environment.Current.getUnattestedEventUrl),
									CoreEffects.Empty
								)
							)
						);
					// On Error, the message is logged and also raised as an alert before
					// initialization finishes with false.
					var errorMessage = result.ErrorValue;
					return new CoreStep(
						state,
						CoreEffects.Cons(
							Environment.Current.log.Invoke($"CoreClient: CheckTPM failed - {errorMessage}").map<CoreAction>(CheckTpmFailedLogMapper.Instance),
							CoreEffects.Cons(
								Alerts.Error<CoreAction>(errorMessage),
								CoreEffects.Cons(
									pureEffect<CoreAction>(CoreAction.NewFinishInitialization(false)),
									CoreEffects.Empty
								)
							)
						)
					);
				}

				if (action.IsMigrateDatabase)
				{
					var eventUrl = ((CoreAction.MigrateDatabase)action).item;
					var option = state.paths;
					// Both paths and authLibConfig must be Some. HandleConfigureData sets them
					// together, so reaching here without a successful ConfigureData falls to the
					// failure step below.
					if (option is FSharpOption<CorePaths> option1 && option1.Value is var paths)
					{
						var option2 = state.authLibConfig;
						if (option2 is FSharpOption<CoreClient.CoreMsg.AuthLibConfiguration> option3 && option3.Value is var authLibConfiguration)
						{
							// migrateDatabase gets the sqlite path, the auth-lib configuration and
							// the event URL; its result comes back as MigrateDatabaseResult.
							return new CoreStep(
								state,
								CoreEffects.Cons(
									Environment.Current.log.Invoke("CoreClient: MigrateDatabase...").map<CoreAction>(MigrateStartLogMapper.Instance),
									CoreEffects.Cons(
										effectMap<FSharpResult<string, string>, CoreAction>(
											MigrateDatabaseResultWrapper.Instance,
											FSharpFunc<string, CoreClient.CoreMsg.AuthLibConfiguration>.InvokeFast(Environment.Current.kmc.migrateDatabase, paths.sqlitePath, authLibConfiguration, eventUrl)),
										CoreEffects.Empty
									)
								)
							);
						}
					}
					// Reached when data was never configured; the state is unchanged and
					// initialization finishes with false.
					return new CoreStep(
						state,
						CoreEffects.Cons(
							Environment.Current.log.Invoke("CoreClient: MigrateDatabase failed - Data is not configured").map<CoreAction>(MigrateNotConfiguredLogMapper.Instance),
							CoreEffects.Cons(
								pureEffect<CoreAction>(CoreAction.NewFinishInitialization(false)),
								CoreEffects.Empty
							)
						)
					);
				}

				if (action.IsMigrateDatabaseResult)
				{
					var result = ((CoreAction.MigrateDatabaseResult)action).item;
					if (!result.IsError)
					{
						// The Ok value is the app instance id. Setting it is fire-and-ignore, so
						// its outcome does not block FinishInitialization(true).
						var appId = result.ResultValue;
						return new CoreStep(
							state,
							CoreEffects.Cons(
								Environment.Current.log.Invoke("CoreClient: MigrateDatabase succeeded").map<CoreAction>(MigrateSucceededLogMapper.Instance),
								CoreEffects.Cons(
									fireAndIgnore<Nothing, CoreAction>(Environment.Current.kmc.setCoreAppInstanceId.Invoke(appId)),
									CoreEffects.Cons(
										pureEffect<CoreAction>(CoreAction.NewFinishInitialization(true)),
										CoreEffects.Empty
									)
								)
							)
						);
					}
					// On Error, the message is only logged, with no alert as in the TPM failure,
					// and initialization finishes with false.
					var errorMessage = result.ErrorValue;
					return new CoreStep(
						state,
						CoreEffects.Cons(
							Environment.Current.log.Invoke($"CoreClient: MigrateDatabase failed - {errorMessage}").map<CoreAction>(MigrateFailedLogMapper.Instance),
							CoreEffects.Cons(
								pureEffect<CoreAction>(CoreAction.NewFinishInitialization(false)),
								CoreEffects.Empty
							)
						)
					);
				}

				if (action.IsFinishInitialization)
				{
					var success = ((CoreAction.FinishInitialization)action).item;
					// Only the mode changes; paths, coreConfig and authLibConfig survive, so a
					// failed run still keeps any config it reached.
					return success ?
						new CoreStep(
							new CoreState(
								CoreMode.CoreReady,
								state.paths,
								state.coreConfig,
								state.authLibConfig
							),
							CoreEffects.Cons(
								Environment.Current.log.Invoke("CoreClient: Initialization succeeded").map<CoreAction>(InitSucceededLogMapper.Instance),
								CoreEffects.Empty
							)
						) :
						new CoreStep(
							new CoreState(
								CoreMode.CoreFailed,
								state.paths,
								state.coreConfig,
								state.authLibConfig
							),
							CoreEffects.Cons(
								Environment.Current.log.Invoke("CoreClient: Initialization failed").map<CoreAction>(InitFailedLogMapper.Instance),
								CoreEffects.Empty
							)
						);
				}

				// Catch-all start of the chain. It resets to the initial state, logs, installs the
				// static logger, and zips the assembly and app-data folder effects into one tuple
				// that ConfigureDataBuilder turns into ConfigureData.
				return new CoreStep(
					mkCoreState,
					CoreEffects.Cons(
						Environment.Current.log.Invoke("CoreClient: Initializing...").map<CoreAction>(InitializingLogMapper.Instance),
						CoreEffects.Cons(
							fireAndIgnore<Nothing, CoreAction>(Environment.Current.action.Invoke(LoggerRegistrar.Instance)),
							CoreEffects.Cons(
								effectMap<Tuple<string, string>, CoreAction>(
									ConfigureDataBuilder.Instance,
									effectZip<string, string>(Environment.Current.getAssemblyFolder, Environment.Current.getAppDataFolder)),
								CoreEffects.Empty
							)
						)
					)
				);
			}

			/// <summary>
			/// A single shared instance; the class holds no fields, so one copy serves every call.
			/// </summary>
			internal static readonly CoreStepper Instance = new CoreStepper();
		}
	}
}
