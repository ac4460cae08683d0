/*
 * Turns effect requests from F# code into calls on host delegates, service messages and the core
 * work queue. Each factory is a singleton F# function that takes the request's arguments and wraps
 * them in an Effect around a handler object, and running that handler does the real work. Handlers
 * for effects that return a value get an F# callback and pass it the outcome as an FSharpResult.
 * Handlers for Effect<Nothing> do their work and ignore the callback. Work that touches the core
 * database or config goes through Execution.enqueueAndExecute on Queues.Core, and most other
 * handlers call ApplicationDelegates directly on the calling thread.
 */
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Core;
using BILogging;
using EndPointVars = DorraFen.EndPointVars;
using EltaRio;
using static EltaRio.Notifications;
using QuavaLin;
using DalriLio;
using CoreClient;
using DaldaBex;
namespace KmEnvironment
{
    public static partial class Environment
    {
        internal static class LogBridge
        {
            /// <summary>
            /// Forwards a log line unchanged to Log.Write so code that only sees this class can log
            /// through the shared logger.
            /// </summary>
            internal static void Invoke(string message)
            {
                Log.Write(message);
            }
        }

        internal sealed partial class DeleteCredentialAction : FSharpFunc<Unit, FSharpResult<Unit, string>>
        {
            /// <summary>
            /// Credential id and core config captured when the delete is queued, so the queued work
            /// uses the config read at that moment.
            /// </summary>
            public string credId;
            public EltaRio.Basic.CoreConfig config;

            internal DeleteCredentialAction(string credId, EltaRio.Basic.CoreConfig config)
            {
                this.credId = credId;
                this.config = config;
            }
        }

        /// <summary>
        /// Runs a credential delete on the core queue once a core config exists. CoreConfig is read
        /// when Invoke runs, not when the factory builds the effect, so an effect built before
        /// startup finishes still works if it runs after the config is set.
        /// </summary>
        internal sealed class DeleteCredentialHandler : FSharpFunc<FSharpFunc<FSharpResult<Unit, string>, Unit>, Unit>
        {
            public string credId;

            internal DeleteCredentialHandler(string credId)
            {
                this.credId = credId;
            }

            public override Unit Invoke(FSharpFunc<FSharpResult<Unit, string>, Unit> cb)
            {
                // FSharpOption represents None as null, so this null test is the None case.
                FSharpOption<EltaRio.Basic.CoreConfig> coreConfig = CoreConfig;
                if (coreConfig != null)
                {
                    var config = coreConfig.Value;
                    // A result action, so the error string from the delete comes back as
                    // FSharpResult.Error rather than being wrapped again. The name identifies the
                    // action on the queue.
                    var action = QueueAction<Unit>.NewResultAction("SecureFleetDeleteCredential", new DeleteCredentialAction(credId, config));
                    // enqueueAndExecute returns the action's result, and the callback gets that
                    // result as it is, whether Ok or Error.
                    return cb.Invoke(Execution.enqueueAndExecute<Unit>(action, Queues.Core));
                }
                else
                {
                    // Without a config nothing is queued, and the caller gets this fixed message
                    // as an Error so the callback still runs exactly once.
                    return cb.Invoke(FSharpResult<Unit, string>.NewError("CoreConfig is not initialized"));
                }
            }
        }

        internal sealed class DeleteCredentialEffectFactory : FSharpFunc<string, Effect.Effect<FSharpResult<Unit, string>>>
        {
            internal static readonly DeleteCredentialEffectFactory Instance = new DeleteCredentialEffectFactory();

            /// <summary>
            /// Only builds the effect. No config is read and nothing is queued until the handler's
            /// Invoke is called with a callback.
            /// </summary>
            public override Effect.Effect<FSharpResult<Unit, string>> Invoke(string credId)
            {
                return new Effect.Effect<FSharpResult<Unit, string>>(new DeleteCredentialHandler(credId));
            }
        }

        /// <summary>
        /// Sets recovery keys for a credential through the host delegate, outside the core queue,
        /// with the desktop login URL read from EndPointVars at run time.
        /// </summary>
        internal sealed class SetRecoveryKeysAction : FSharpFunc<FSharpFunc<FSharpResult<Unit, string>, Unit>, Unit>
        {
            public string credId;
            /// <summary>
            /// The array is stored as a reference, so changes the caller makes to it before the
            /// effect runs are what the delegate sees.
            /// </summary>
            public string[] keys;

            internal SetRecoveryKeysAction(string credId, string[] keys)
            {
                this.credId = credId;
                this.keys = keys;
            }

            public override Unit Invoke(FSharpFunc<FSharpResult<Unit, string>, Unit> cb)
            {
                var result = ApplicationDelegates.dlSetRecoveryKeys.Invoke(credId, keys, EndPointVars.EndPointVars.DesktopLoginUrl);
                // The delegate returns null on success and an error message otherwise. For
                // example, null gives Ok(null), where null is the compiled unit value, and a
                // message such as "timeout" gives Error("timeout").
                return result == null ? cb.Invoke(FSharpResult<Unit, string>.NewOk(null)) : cb.Invoke(FSharpResult<Unit, string>.NewError(result));
            }
        }

        internal sealed class SetRecoveryKeysEffectFactory : OptimizedClosures.FSharpFunc<string, string, string[], Effect.Effect<FSharpResult<Unit, string>>>
        {
            internal static readonly SetRecoveryKeysEffectFactory Instance = new SetRecoveryKeysEffectFactory();

            /// <summary>
            /// OptimizedClosures lets F# call this with all three arguments at once instead of one
            /// curried call per argument. Only credId and keys go into the action.
            /// </summary>
            public override Effect.Effect<FSharpResult<Unit, string>> Invoke(string handle, string credId, string[] keys)
            {
                return new Effect.Effect<FSharpResult<Unit, string>>(new SetRecoveryKeysAction(credId, keys));
            }
        }

        /// <summary>
        /// Queue work item that runs the database migration for the given SQLite path and returns
        /// its string output.
        /// </summary>
        internal sealed class MigrateDatabaseAction : FSharpFunc<Unit, string>
        {
            public string sqlitePath;
            public CoreMsg.AuthLibConfiguration authLibConfig;
            public string unattestedUrl;

            internal MigrateDatabaseAction(string sqlitePath, CoreMsg.AuthLibConfiguration authLibConfig, string unattestedUrl)
            {
                this.sqlitePath = sqlitePath;
                this.authLibConfig = authLibConfig;
                this.unattestedUrl = unattestedUrl;
            }

            public override string Invoke(Unit _)
            {
                return CoreClient.Dispatchers.migrateDatabase(sqlitePath, authLibConfig, unattestedUrl);
            }
        }

        /// <summary>
        /// Runs the migration on Queues.Core so it is ordered with other core work. Unlike the
        /// credential delete, it does not check CoreConfig first.
        /// </summary>
        internal sealed class MigrateDatabaseHandler : FSharpFunc<FSharpFunc<FSharpResult<string, string>, Unit>, Unit>
        {
            public string sqlitePath;
            public CoreMsg.AuthLibConfiguration authLibConfig;
            public string unattestedUrl;

            internal MigrateDatabaseHandler(string sqlitePath, CoreMsg.AuthLibConfiguration authLibConfig, string unattestedUrl)
            {
                this.sqlitePath = sqlitePath;
                this.authLibConfig = authLibConfig;
                this.unattestedUrl = unattestedUrl;
            }

            public override Unit Invoke(FSharpFunc<FSharpResult<string, string>, Unit> cb)
            {
                // A simple action, so its string output has to be turned into an
                // FSharpResult<string, string> by enqueueAndExecute before it reaches the
                // callback.
                var action = QueueAction<string>.NewSimpleAction("MigrateDatabase", new MigrateDatabaseAction(sqlitePath, authLibConfig, unattestedUrl));
                return cb.Invoke(Execution.enqueueAndExecute<string>(action, Queues.Core));
            }
        }

        internal sealed class MigrateDatabaseEffectFactory : OptimizedClosures.FSharpFunc<string, CoreMsg.AuthLibConfiguration, string, Effect.Effect<FSharpResult<string, string>>>
        {
            internal static readonly MigrateDatabaseEffectFactory Instance = new MigrateDatabaseEffectFactory();

            /// <summary>
            /// Arguments are captured as they are and used only when the handler runs.
            /// </summary>
            public override Effect.Effect<FSharpResult<string, string>> Invoke(string sqlitePath, CoreMsg.AuthLibConfiguration authLibConfig, string unattestedUrl)
            {
                return new Effect.Effect<FSharpResult<string, string>>(new MigrateDatabaseHandler(sqlitePath, authLibConfig, unattestedUrl));
            }
        }

        /// <summary>
        /// Shows a toast through the host. The callback is never invoked, so the effect reports no
        /// outcome.
        /// </summary>
        internal sealed class ToastAction : FSharpFunc<FSharpFunc<Nothing, Unit>, Unit>
        {
            public Toast toast;

            internal ToastAction(Toast toast)
            {
                this.toast = toast;
            }

            public override Unit Invoke(FSharpFunc<Nothing, Unit> _)
            {
                ApplicationDelegates.externalToast.Invoke(toast);
                // null is the compiled F# unit value expected as the return.
                return null;
            }
        }

        internal sealed class ToastEffectFactory : FSharpFunc<Toast, Effect.Effect<Nothing>>
        {
            internal static readonly ToastEffectFactory Instance = new ToastEffectFactory();

            public override Effect.Effect<Nothing> Invoke(Toast toast)
            {
                return new Effect.Effect<Nothing>(new ToastAction(toast));
            }
        }

        internal sealed class MockPasswordChangedAction : FSharpFunc<FSharpFunc<Nothing, Unit>, Unit>
        {
            /// <summary>
            /// Stateless, so a single shared instance serves every use.
            /// </summary>
            internal static readonly MockPasswordChangedAction Instance = new MockPasswordChangedAction();

            public override Unit Invoke(FSharpFunc<Nothing, Unit> _)
            {
                // Sends the mock password-changed service message. The callback is not used.
                ServiceMessages.mockPasswordChanged();
                return null;
            }
        }

        /// <summary>
        /// Starts an update for a version and an error type. The callback goes to
        /// ServiceMessages.startUpdate, so the result arrives whenever that call invokes it, and
        /// this Invoke returns without calling it.
        /// </summary>
        internal sealed class StartUpdateAction : FSharpFunc<FSharpFunc<FSharpResult<Unit, string>, Unit>, Unit>
        {
            public string version;
            public ForceUpdateErrorType errorType;

            internal StartUpdateAction(string version, ForceUpdateErrorType errorType)
            {
                this.version = version;
                this.errorType = errorType;
            }

            public override Unit Invoke(FSharpFunc<FSharpResult<Unit, string>, Unit> cb)
            {
                ServiceMessages.startUpdate(version, errorType, cb);
                return null;
            }
        }

        internal sealed class StartUpdateEffectFactory : FSharpFunc<Tuple<string, ForceUpdateErrorType>, Effect.Effect<FSharpResult<Unit, string>>>
        {
            internal static readonly StartUpdateEffectFactory Instance = new StartUpdateEffectFactory();

            /// <summary>
            /// F# passes the pair as one tuple. Its items are unpacked into the action's fields.
            /// </summary>
            public override Effect.Effect<FSharpResult<Unit, string>> Invoke(Tuple<string, ForceUpdateErrorType> args)
            {
                string version = args.Item1;
                ForceUpdateErrorType errorType = args.Item2;
                return new Effect.Effect<FSharpResult<Unit, string>>(new StartUpdateAction(version, errorType));
            }
        }

        /// <summary>
        /// Hands the callback to ServiceMessages.cancelUpdate, which reports the cancel's outcome.
        /// This method only returns unit.
        /// </summary>
        internal sealed class CancelUpdateAction : FSharpFunc<FSharpFunc<FSharpResult<Unit, string>, Unit>, Unit>
        {
            internal static readonly CancelUpdateAction Instance = new CancelUpdateAction();

            public override Unit Invoke(FSharpFunc<FSharpResult<Unit, string>, Unit> cb)
            {
                ServiceMessages.cancelUpdate(cb);
                return null;
            }
        }

        /// <summary>
        /// Forwards an update progress payload, held as a JSON string, to the host delegate without
        /// parsing it.
        /// </summary>
        internal sealed class UpdateProgressAction : FSharpFunc<FSharpFunc<Nothing, Unit>, Unit>
        {
            public string json;

            internal UpdateProgressAction(string json)
            {
                this.json = json;
            }

            public override Unit Invoke(FSharpFunc<Nothing, Unit> _)
            {
                ApplicationDelegates.updateProgress.Invoke(json);
                return null;
            }
        }

        internal sealed class UpdateProgressEffectFactory : FSharpFunc<string, Effect.Effect<Nothing>>
        {
            internal static readonly UpdateProgressEffectFactory Instance = new UpdateProgressEffectFactory();

            public override Effect.Effect<Nothing> Invoke(string json)
            {
                return new Effect.Effect<Nothing>(new UpdateProgressAction(json));
            }
        }

        /// <summary>
        /// Passes the app instance id to the host delegate that records it for the core. Nothing is
        /// reported back.
        /// </summary>
        internal sealed class SetAppInstanceIdAction : FSharpFunc<FSharpFunc<Nothing, Unit>, Unit>
        {
            public string id;

            internal SetAppInstanceIdAction(string id)
            {
                this.id = id;
            }

            public override Unit Invoke(FSharpFunc<Nothing, Unit> _)
            {
                ApplicationDelegates.setCoreAppInstanceId.Invoke(id);
                return null;
            }
        }

        internal sealed class SetAppInstanceIdEffectFactory : FSharpFunc<string, Effect.Effect<Nothing>>
        {
            internal static readonly SetAppInstanceIdEffectFactory Instance = new SetAppInstanceIdEffectFactory();

            public override Effect.Effect<Nothing> Invoke(string id)
            {
                return new Effect.Effect<Nothing>(new SetAppInstanceIdAction(id));
            }
        }

        /// <summary>
        /// Asks the host to generate logs. The callback is ignored.
        /// </summary>
        internal sealed class GenerateLogsAction : FSharpFunc<FSharpFunc<Nothing, Unit>, Unit>
        {
            internal static readonly GenerateLogsAction Instance = new GenerateLogsAction();

            public override Unit Invoke(FSharpFunc<Nothing, Unit> _)
            {
                ApplicationDelegates.generateLogs.Invoke();
                return null;
            }
        }

        internal sealed class GenerateLogsWithInfoAction : FSharpFunc<FSharpFunc<Nothing, Unit>, Unit>
        {
            /// <summary>
            /// Held by reference, so entries added to the dictionary after the effect is built but
            /// before it runs are included.
            /// </summary>
            public Dictionary<string, object> di;

            internal GenerateLogsWithInfoAction(Dictionary<string, object> di)
            {
                this.di = di;
            }

            /// <summary>
            /// Passes the extra information dictionary to the host's log generation along with the
            /// request.
            /// </summary>
            public override Unit Invoke(FSharpFunc<Nothing, Unit> _)
            {
                ApplicationDelegates.generateLogsWithInfo.Invoke(di);
                return null;
            }
        }

        internal sealed class GenerateLogsWithInfoEffectFactory : FSharpFunc<Dictionary<string, object>, Effect.Effect<Nothing>>
        {
            internal static readonly GenerateLogsWithInfoEffectFactory Instance = new GenerateLogsWithInfoEffectFactory();

            public override Effect.Effect<Nothing> Invoke(Dictionary<string, object> di)
            {
                return new Effect.Effect<Nothing>(new GenerateLogsWithInfoAction(di));
            }
        }

        /// <summary>
        /// Runs the import synchronously through the host delegate and passes its result straight
        /// to the callback. On success that result holds the imported credential and an optional
        /// string.
        /// </summary>
        internal sealed class ImportV3Action : FSharpFunc<FSharpFunc<FSharpResult<Tuple<CredentialV1, FSharpOption<string>>, string>, Unit>, Unit>
        {
            internal static readonly ImportV3Action Instance = new ImportV3Action();

            public override Unit Invoke(FSharpFunc<FSharpResult<Tuple<CredentialV1, FSharpOption<string>>, string>, Unit> cb)
            {
                return cb.Invoke(ApplicationDelegates.importV3.Invoke());
            }
        }

        /// <summary>
        /// Cancels an import in progress through the host. No result is reported.
        /// </summary>
        internal sealed class CancelImportV3Action : FSharpFunc<FSharpFunc<Nothing, Unit>, Unit>
        {
            internal static readonly CancelImportV3Action Instance = new CancelImportV3Action();

            public override Unit Invoke(FSharpFunc<Nothing, Unit> _)
            {
                ApplicationDelegates.cancelImportV3.Invoke();
                return null;
            }
        }

        /// <summary>
        /// Exports the credential with the given id and code through the host. The Ok value is an
        /// optional string, so success may carry no text.
        /// </summary>
        internal sealed class ExportCredentialAction2 : FSharpFunc<FSharpFunc<FSharpResult<FSharpOption<string>, string>, Unit>, Unit>
        {
            public string id;
            public string code;

            internal ExportCredentialAction2(string id, string code)
            {
                this.id = id;
                this.code = code;
            }

            public override Unit Invoke(FSharpFunc<FSharpResult<FSharpOption<string>, string>, Unit> cb)
            {
                return cb.Invoke(ApplicationDelegates.exportCredentialV3.Invoke(id, code));
            }
        }

        internal sealed class ExportCredentialEffectFactory : FSharpFunc<Tuple<string, string>, Effect.Effect<FSharpResult<FSharpOption<string>, string>>>
        {
            internal static readonly ExportCredentialEffectFactory Instance = new ExportCredentialEffectFactory();

            /// <summary>
            /// Unpacks the (id, code) tuple that F# passes as one argument.
            /// </summary>
            public override Effect.Effect<FSharpResult<FSharpOption<string>, string>> Invoke(Tuple<string, string> args)
            {
                string id = args.Item1;
                string code = args.Item2;
                return new Effect.Effect<FSharpResult<FSharpOption<string>, string>>(new ExportCredentialAction2(id, code));
            }
        }

        /// <summary>
        /// Cancels an export in progress through the host. The callback is not invoked.
        /// </summary>
        internal sealed class CancelExportV3Action : FSharpFunc<FSharpFunc<Nothing, Unit>, Unit>
        {
            internal static readonly CancelExportV3Action Instance = new CancelExportV3Action();

            public override Unit Invoke(FSharpFunc<Nothing, Unit> _)
            {
                ApplicationDelegates.cancelExportV3.Invoke();
                return null;
            }
        }

        /// <summary>
        /// Has no fields, so one shared instance serves every call. It always reports Ok with
        /// BindCredentialType.Unknown and two None values, each written as null.
        /// </summary>
        internal sealed class BindCredentialAction : FSharpFunc<FSharpFunc<FSharpResult<Tuple<BindCredentialType, FSharpOption<CredentialV0>, FSharpOption<string>>, Tuple<FSharpOption<string>, string>>, Unit>, Unit>
        {
            internal static readonly BindCredentialAction Instance = new BindCredentialAction();

            public override Unit Invoke(FSharpFunc<FSharpResult<Tuple<BindCredentialType, FSharpOption<CredentialV0>, FSharpOption<string>>, Tuple<FSharpOption<string>, string>>, Unit> cb)
            {
                // The error type is a pair of an optional string and a message, but this path only
                // ever builds the Ok case.
                return cb.Invoke(FSharpResult<Tuple<BindCredentialType, FSharpOption<CredentialV0>, FSharpOption<string>>, Tuple<FSharpOption<string>, string>>.NewOk(
                    new Tuple<BindCredentialType, FSharpOption<CredentialV0>, FSharpOption<string>>(BindCredentialType.Unknown, null, null)));
            }
        }

        internal sealed class BindCredentialEffectFactory : FSharpFunc<string, Effect.Effect<FSharpResult<Tuple<BindCredentialType, FSharpOption<CredentialV0>, FSharpOption<string>>, Tuple<FSharpOption<string>, string>>>>
        {
            internal static readonly BindCredentialEffectFactory Instance = new BindCredentialEffectFactory();

            /// <summary>
            /// Every call returns an effect around the same shared action.
            /// </summary>
            public override Effect.Effect<FSharpResult<Tuple<BindCredentialType, FSharpOption<CredentialV0>, FSharpOption<string>>, Tuple<FSharpOption<string>, string>>> Invoke(string code)
            {
                return new Effect.Effect<FSharpResult<Tuple<BindCredentialType, FSharpOption<CredentialV0>, FSharpOption<string>>, Tuple<FSharpOption<string>, string>>>(BindCredentialAction.Instance);
            }
        }

        /// <summary>
        /// Completes at once by calling the callback with unit (null), with no other work.
        /// Continuations chained on it run on the same call stack.
        /// </summary>
        internal sealed class CompleteAction : FSharpFunc<FSharpFunc<Unit, Unit>, Unit>
        {
            internal static readonly CompleteAction Instance = new CompleteAction();

            public override Unit Invoke(FSharpFunc<Unit, Unit> cb)
            {
                return cb.Invoke(null);
            }
        }
    }
}
