/*
 * Connects a functional-style environment record to host application delegates, deferring each
 * host call until a callback-taking action is invoked. Live and Mock each build a KMCEnvironment
 * from 26 positional arguments, so the two lists must keep the same order as the constructor. In
 * Live, most arguments are action classes from this file: each one calls a matching
 * ApplicationDelegates member and may pass the outcome to the callback it is given. Effect classes
 * such as BindCredentialEffect take call arguments, capture them in a fresh action and wrap it in
 * a DaldaBex effect, so nothing reaches the host until that action runs. Shared singletons are
 * exposed through static Instance fields, and the secure fleet path reads the shared
 * Environment.CoreConfig.
 */
using System;
using System.Collections.Generic;
using EltaRio;
using QuavaLin;
using Microsoft.FSharp.Core;

namespace KmEnvironment
{
    using BindResult = FSharpResult<Tuple<BindCredentialType, FSharpOption<CredentialV0>, FSharpOption<string>>, Tuple<FSharpOption<string>, string>>;
    using BindValue = Tuple<BindCredentialType, FSharpOption<CredentialV0>, FSharpOption<string>>;
    using BindError = Tuple<FSharpOption<string>, string>;
    using CredentialsOption = FSharpOption<ICredential[]>;
    using PgpKeysOption = FSharpOption<Dictionary<string, GPGKey[]>>;
    using RetirementResult = FSharpResult<Basic.RetirementResponse, string>;
    using SecureFleetResult = FSharpResult<CoreClient.HostMsg.SecureFleetCredential[], string>;
    using UnitResult = FSharpResult<Unit, string>;
    using ImportResult = FSharpResult<Tuple<CredentialV1, FSharpOption<string>>, string>;

    public static partial class Environment
    {
        public sealed partial class KMCEnvironment
        {
            /// <summary>
            /// Builds the environment wired to the host; every read of this property constructs a
            /// new KMCEnvironment, though the arguments are mostly shared static Instance objects.
            /// Position matters: for example the eleventh argument, EnqueueSecureFleetCredentials,
            /// must line up with the eleventh constructor parameter, whose type is an effect of
            /// SecureFleetResult.
            /// </summary>
            public static KMCEnvironment Live
            {
                get
                {
                    return new KMCEnvironment(
                        BindCredentialEffect.Instance,
                        ExportCredentialEffect.Instance,
                        new DaldaBex.Effect.Effect<Nothing>(CancelExportAction.Instance),
                        new DaldaBex.Effect.Effect<CredentialsOption>(UpdateCredentialsAction.Instance),
                        new DaldaBex.Effect.Effect<RetirementResult>(UpdateAllCredentialInfoAction.Instance),
                        new DaldaBex.Effect.Effect<PgpKeysOption>(GetPgpKeysAction.Instance),
                        HandleUrlEffect.Instance,
                        HandleRetirementEffect.Instance,
                        new DaldaBex.Effect.Effect<Nothing>(ContinuousAuthAction.Instance),
                        new DaldaBex.Effect.Effect<UnitResult>(SecureFleetInitAction.Instance),
                        new DaldaBex.Effect.Effect<SecureFleetResult>(EnqueueSecureFleetCredentials.Instance),
                        DeleteCredentialEffectFactory.Instance,
                        SetRecoveryKeysEffectFactory.Instance,
                        MigrateDatabaseEffectFactory.Instance,
                        ToastEffectFactory.Instance,
                        new DaldaBex.Effect.Effect<Nothing>(MockPasswordChangedAction.Instance),
                        StartUpdateEffectFactory.Instance,
                        new DaldaBex.Effect.Effect<UnitResult>(CancelUpdateAction.Instance),
                        UpdateProgressEffectFactory.Instance,
                        SetAppInstanceIdEffectFactory.Instance,
                        new DaldaBex.Effect.Effect<Nothing>(GenerateLogsAction.Instance),
                        GenerateLogsWithInfoEffectFactory.Instance,
                        new DaldaBex.Effect.Effect<ImportResult>(ImportV3Action.Instance),
                        new DaldaBex.Effect.Effect<Nothing>(CancelImportV3Action.Instance),
                        ExportCredentialEffectFactory.Instance,
                        new DaldaBex.Effect.Effect<Nothing>(CancelExportV3Action.Instance));
                }
            }

            /// <summary>
            /// Fills the same 26 positions as Live with other objects: some use Effect.empty, and
            /// two are built from fixed Ok values, one carrying a null unit and one an empty
            /// credential array. Whatever gets added to Live needs a matching entry here in the
            /// same position, or the constructor call will not line up.
            /// </summary>
            public static KMCEnvironment Mock
            {
                get
                {
                    return new KMCEnvironment(
                        BindCredentialEffectFactory.Instance,
                        TokenToUnitEffect.Instance,
                        new DaldaBex.Effect.Effect<Nothing>(IgnoreUnitCallback.Instance),
                        new DaldaBex.Effect.Effect<CredentialsOption>(NullCredentialsCallback.Instance),
                        new DaldaBex.Effect.Effect<RetirementResult>(RetirementOkCallback.Instance),
                        new DaldaBex.Effect.Effect<PgpKeysOption>(NullGpgKeysCallback.Instance),
                        IgnoreWebRequestFlow.Instance,
                        EmptyRetirementEffect.Instance,
                        DaldaBex.Effect.Effect<Nothing>.empty,
                        DaldaBex.Effect.Effect<UnitResult>.__n0e9efe4d1b1b67cd996719c2(UnitResult.NewOk(null)),
                        DaldaBex.Effect.Effect<SecureFleetResult>.__n0e9efe4d1b1b67cd996719c2(SecureFleetResult.NewOk(Array.Empty<CoreClient.HostMsg.SecureFleetCredential>())),
                        OkUnitEffect.Instance,
                        SaveCredentialEffect.Instance,
                        OkEmptyStringEffect.Instance,
                        IgnoreToastEffect.Instance,
                        DaldaBex.Effect.Effect<Nothing>.empty,
                        ForceUpdateEffect.Instance,
                        DaldaBex.Effect.Effect<UnitResult>.empty,
                        StringEmptyEffect.Instance,
                        StringIgnoreEffect.Instance,
                        new DaldaBex.Effect.Effect<Nothing>(IgnoreCallbackS.Instance),
                        DictionaryNoOpEffect.Instance,
                        DaldaBex.Effect.Effect<ImportResult>.empty,
                        new DaldaBex.Effect.Effect<Nothing>(IgnoreCallbackV.Instance),
                        StringPairEmptyEffect.Instance,
                        new DaldaBex.Effect.Effect<Nothing>(IgnoreCallbackX.Instance));
                }
            }
        }

        /// <summary>
        /// Runs one credential bind for a captured code and reports the outcome as an F# Result
        /// through the callback. It is created per call by BindCredentialEffect, so each instance
        /// holds just one code.
        /// </summary>
        [Serializable]
        internal sealed class CredentialBinder : FSharpFunc<FSharpFunc<BindResult, Unit>, Unit>
        {
            /// <summary>
            /// The code forwarded unchanged to ApplicationDelegates.bindCredential when Invoke
            /// runs.
            /// </summary>
            public string code;

            internal CredentialBinder(string code)
            {
                this.code = code;
            }

            /// <summary>
            /// Calls the host synchronously and then invokes cb exactly once on either branch; the
            /// Unit it returns is the callback's own return value.
            /// </summary>
            public override Unit Invoke(FSharpFunc<BindResult, Unit> cb)
            {
                // The host returns four items: the bind type, a possibly null credential, and two
                // strings that decide what the result carries.
                Tuple<BindCredentialType, CredentialV0, string, string> bound = ApplicationDelegates.bindCredential.Invoke(code);
                string error1 = bound.Item3;
                string error2 = bound.Item4;
                CredentialV0 credential = bound.Item2;
                BindCredentialType bindType = bound.Item1;
                // Item4 alone picks the branch. If OptionEx.ofStringEmpty gives None for it, which
                // F# represents as a null reference, the result is Ok; otherwise it is Error.
                FSharpOption<string> error = OptionEx.ofStringEmpty(error2);
                if ((object)error == null)
                {
                    // A null credential turns into None rather than Some(null). For example, a
                    // host tuple of (t, null, "a", s) where s gives None produces Ok(t, None,
                    // ofStringEmpty("a")).
                    FSharpOption<CredentialV0> credentialOption = (object)credential == null
                        ? null
                        : FSharpOption<CredentialV0>.Some(credential);
                    return cb.Invoke(BindResult.NewOk(new BindValue(bindType, credentialOption, OptionEx.ofStringEmpty(error1))));
                }
                // Error keeps Item3 as an optional first element and uses the unwrapped Item4 text
                // as the message.
                return cb.Invoke(BindResult.NewError(new BindError(OptionEx.ofStringEmpty(error1), error.Value)));
            }
        }

        /// <summary>
        /// Turns a code into a deferred bind effect; Live passes it first among the constructor
        /// arguments. Because it only allocates a CredentialBinder, calling it has no host side
        /// effect on its own.
        /// </summary>
        [Serializable]
        internal sealed class BindCredentialEffect : FSharpFunc<string, DaldaBex.Effect.Effect<BindResult>>
        {
            internal BindCredentialEffect()
            {
            }

            public override DaldaBex.Effect.Effect<BindResult> Invoke(string code)
            {
                return new DaldaBex.Effect.Effect<BindResult>(new CredentialBinder(code));
            }

            internal static readonly BindCredentialEffect Instance = new BindCredentialEffect();
        }

        /// <summary>
        /// Exports the credential for a captured token, and signals completion to the callback only
        /// after the host call returns.
        /// </summary>
        [Serializable]
        internal sealed class ExportCredentialAction : FSharpFunc<FSharpFunc<Unit, Unit>, Unit>
        {
            public string token;

            internal ExportCredentialAction(string token)
            {
                this.token = token;
            }

            public override Unit Invoke(FSharpFunc<Unit, Unit> cb)
            {
                ApplicationDelegates.exportCredential.Invoke(token);
                // F# unit is represented by null, so the callback receives null as its unit value.
                // If exportCredential throws, this line is never reached.
                return cb.Invoke(null);
            }
        }

        [Serializable]
        internal sealed class ExportCredentialEffect : FSharpFunc<string, DaldaBex.Effect.Effect<Unit>>
        {
            internal ExportCredentialEffect()
            {
            }

            public override DaldaBex.Effect.Effect<Unit> Invoke(string token)
            {
                return new DaldaBex.Effect.Effect<Unit>(new ExportCredentialAction(token));
            }

            internal static readonly ExportCredentialEffect Instance = new ExportCredentialEffect();
        }

        /// <summary>
        /// Asks the host to cancel an export. The callback is never called, so nothing downstream
        /// is told when the cancellation completes.
        /// </summary>
        [Serializable]
        internal sealed class CancelExportAction : FSharpFunc<FSharpFunc<Nothing, Unit>, Unit>
        {
            internal CancelExportAction()
            {
            }

            public override Unit Invoke(FSharpFunc<Nothing, Unit> callback)
            {
                ApplicationDelegates.cancelExport.Invoke();
                return null;
            }

            internal static readonly CancelExportAction Instance = new CancelExportAction();
        }

        /// <summary>
        /// Loads the current credentials and makes an empty result look the same as a missing one.
        /// </summary>
        [Serializable]
        internal sealed class UpdateCredentialsAction : FSharpFunc<FSharpFunc<CredentialsOption, Unit>, Unit>
        {
            internal UpdateCredentialsAction()
            {
            }

            public override Unit Invoke(FSharpFunc<CredentialsOption, Unit> cb)
            {
                ICredential[] creds = ApplicationDelegates.updateCredentials.Invoke();
                // Null and zero-length arrays both map to None. With two credentials the callback
                // gets Some of that same array; with none it gets None.
                if (creds == null)
                {
                    return cb.Invoke(null);
                }
                if (creds.Length < 1)
                {
                    return cb.Invoke(null);
                }
                return cb.Invoke(CredentialsOption.Some(creds));
            }

            internal static readonly UpdateCredentialsAction Instance = new UpdateCredentialsAction();
        }

        /// <summary>
        /// Passes the host's RetirementResult straight to the callback, so Ok and Error both come
        /// from updateAllCredentialInfo and this class adds no checks.
        /// </summary>
        [Serializable]
        internal sealed class UpdateAllCredentialInfoAction : FSharpFunc<FSharpFunc<RetirementResult, Unit>, Unit>
        {
            internal UpdateAllCredentialInfoAction()
            {
            }

            public override Unit Invoke(FSharpFunc<RetirementResult, Unit> cb)
            {
                return cb.Invoke(ApplicationDelegates.updateAllCredentialInfo.Invoke());
            }

            internal static readonly UpdateAllCredentialInfoAction Instance = new UpdateAllCredentialInfoAction();
        }

        /// <summary>
        /// Fetches PGP keys grouped by string key, mirroring UpdateCredentialsAction: a null
        /// dictionary or a Count of 0 becomes None, and anything else becomes Some of the same
        /// dictionary.
        /// </summary>
        [Serializable]
        internal sealed class GetPgpKeysAction : FSharpFunc<FSharpFunc<PgpKeysOption, Unit>, Unit>
        {
            internal GetPgpKeysAction()
            {
            }

            public override Unit Invoke(FSharpFunc<PgpKeysOption, Unit> cb)
            {
                Dictionary<string, GPGKey[]> dict = ApplicationDelegates.getPgpKeys.Invoke();
                if (dict == null)
                {
                    return cb.Invoke(null);
                }
                if (dict.Count < 1)
                {
                    return cb.Invoke(null);
                }
                return cb.Invoke(PgpKeysOption.Some(dict));
            }

            internal static readonly GetPgpKeysAction Instance = new GetPgpKeysAction();
        }

        /// <summary>
        /// Holds the three arguments of a URL request until Invoke hands them to handleURL in the
        /// same order; the callback is never called.
        /// </summary>
        [Serializable]
        internal sealed class HandleUrlAction : FSharpFunc<FSharpFunc<Nothing, Unit>, Unit>
        {
            public Basic.WebServerRequest url;
            public Basic.FlowType flowType;
            public Basic.TrustedSource trustedSource;

            internal HandleUrlAction(Basic.WebServerRequest url, Basic.FlowType flowType, Basic.TrustedSource trustedSource)
            {
                this.url = url;
                this.flowType = flowType;
                this.trustedSource = trustedSource;
            }

            public override Unit Invoke(FSharpFunc<Nothing, Unit> callback)
            {
                ApplicationDelegates.handleURL.Invoke(url, flowType, trustedSource);
                return null;
            }
        }

        /// <summary>
        /// A three-argument closure, so an F# caller can supply url, flow type and trusted source
        /// in a single call. Each call creates a new HandleUrlAction for those values.
        /// </summary>
        [Serializable]
        internal sealed class HandleUrlEffect : OptimizedClosures.FSharpFunc<Basic.WebServerRequest, Basic.FlowType, Basic.TrustedSource, DaldaBex.Effect.Effect<Nothing>>
        {
            internal HandleUrlEffect()
            {
            }

            public override DaldaBex.Effect.Effect<Nothing> Invoke(Basic.WebServerRequest url, Basic.FlowType flowType, Basic.TrustedSource trustedSource)
            {
                return new DaldaBex.Effect.Effect<Nothing>(new HandleUrlAction(url, flowType, trustedSource));
            }

            internal static readonly HandleUrlEffect Instance = new HandleUrlEffect();
        }

        /// <summary>
        /// Captures one retirement response and passes it to handleRetirement when invoked,
        /// returning null without calling the callback.
        /// </summary>
        [Serializable]
        internal sealed class HandleRetirementAction : FSharpFunc<FSharpFunc<Nothing, Unit>, Unit>
        {
            public Basic.RetirementResponse retirement;

            internal HandleRetirementAction(Basic.RetirementResponse retirement)
            {
                this.retirement = retirement;
            }

            public override Unit Invoke(FSharpFunc<Nothing, Unit> callback)
            {
                ApplicationDelegates.handleRetirement.Invoke(retirement);
                return null;
            }
        }

        /// <summary>
        /// Wraps a fresh HandleRetirementAction per response, so two responses produce two separate
        /// deferred host calls.
        /// </summary>
        [Serializable]
        internal sealed class HandleRetirementEffect : FSharpFunc<Basic.RetirementResponse, DaldaBex.Effect.Effect<Nothing>>
        {
            internal HandleRetirementEffect()
            {
            }

            public override DaldaBex.Effect.Effect<Nothing> Invoke(Basic.RetirementResponse retirement)
            {
                return new DaldaBex.Effect.Effect<Nothing>(new HandleRetirementAction(retirement));
            }

            internal static readonly HandleRetirementEffect Instance = new HandleRetirementEffect();
        }

        /// <summary>
        /// Starts the host's continuous authentication with no arguments; no outcome is sent back
        /// through cb.
        /// </summary>
        [Serializable]
        internal sealed class ContinuousAuthAction : FSharpFunc<FSharpFunc<Nothing, Unit>, Unit>
        {
            internal ContinuousAuthAction()
            {
            }

            public override Unit Invoke(FSharpFunc<Nothing, Unit> cb)
            {
                ApplicationDelegates.continuousAuth.Invoke();
                return null;
            }

            internal static readonly ContinuousAuthAction Instance = new ContinuousAuthAction();
        }

        /// <summary>
        /// Calls secureFleetInit and returns null without calling cb, so an Ok or Error UnitResult
        /// never reaches the callback from this action.
        /// </summary>
        [Serializable]
        internal sealed class SecureFleetInitAction : FSharpFunc<FSharpFunc<UnitResult, Unit>, Unit>
        {
            internal SecureFleetInitAction()
            {
            }

            public override Unit Invoke(FSharpFunc<UnitResult, Unit> cb)
            {
                ApplicationDelegates.secureFleetInit.Invoke();
                return null;
            }

            internal static readonly SecureFleetInitAction Instance = new SecureFleetInitAction();
        }

        /// <summary>
        /// Writes a message through BILogging.Log.Write; it has no state and nothing else in this
        /// listing calls it.
        /// </summary>
        [Serializable]
        internal static class LogAction
        {
            internal static void Invoke(string message)
            {
                BILogging.Log.Write(message);
            }
        }

        [Serializable]
        internal sealed partial class FetchSecureFleetCredentials : FSharpFunc<Unit, SecureFleetResult>
        {
            /// <summary>
            /// The core configuration captured when the fetch closure is created, taken from
            /// Environment.CoreConfig at enqueue time.
            /// </summary>
            public Basic.CoreConfig config;

            internal FetchSecureFleetCredentials(Basic.CoreConfig config)
            {
                this.config = config;
            }
        }

        /// <summary>
        /// Runs the secure fleet credential fetch on the core queue and reports the result through
        /// the callback. The callback is called exactly once, on either branch.
        /// </summary>
        [Serializable]
        internal sealed class EnqueueSecureFleetCredentials : FSharpFunc<FSharpFunc<SecureFleetResult, Unit>, Unit>
        {
            internal EnqueueSecureFleetCredentials()
            {
            }

            public override Unit Invoke(FSharpFunc<SecureFleetResult, Unit> cb)
            {
                // The shared configuration has to be set before this action runs. When it is None,
                // which is a null reference, the fetch is skipped and the callback gets an error
                // instead.
                FSharpOption<Basic.CoreConfig> coreConfig = Environment.CoreConfig;
                if ((object)coreConfig != null)
                {
                    Basic.CoreConfig cfg = coreConfig.Value;
                    // The action is labelled "SecureFleetAllCredentials" and carries the fetch
                    // closure bound to the configuration copied out of the option.
                    QueueAction<CoreClient.HostMsg.SecureFleetCredential[]> queueAction =
                        QueueAction<CoreClient.HostMsg.SecureFleetCredential[]>.NewResultAction(
                            "SecureFleetAllCredentials",
                            new FetchSecureFleetCredentials(cfg));
                    // enqueueAndExecute returns its result to this method, which passes it
                    // straight to cb as either Ok with the credential array or Error.
                    return cb.Invoke(Execution.enqueueAndExecute<CoreClient.HostMsg.SecureFleetCredential[]>(queueAction, Queues.Core));
                }
                // Reported when CoreConfig is None; no work is queued in this case.
                return cb.Invoke(SecureFleetResult.NewError("CoreConfig is not initialized"));
            }

            /// <summary>
            /// A single shared instance is enough because the configuration is read fresh on each
            /// Invoke rather than stored in a field.
            /// </summary>
            internal static readonly EnqueueSecureFleetCredentials Instance = new EnqueueSecureFleetCredentials();
        }
    }
}
