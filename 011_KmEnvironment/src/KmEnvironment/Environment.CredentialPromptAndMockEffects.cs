/*
 * Supplies F# function objects that stand in for environment effects, most of which answer with
 * fixed values instead of doing real work. An effect class takes its arguments, often as a tuple,
 * and returns an Effect built around a runner that receives a result callback. The runner usually
 * calls that callback at once with a constant, such as false, a fixed identifier, a relative path
 * or a preset dialog answer, or the effect is simply the shared empty one. Classes with no fields
 * expose one shared Instance, while runners that capture arguments are built anew on each call.
 * Only the credential prompt, credential validation, biometric listener and authenticator database
 * effects reach out to Win32, a client database or a disposable auth parent.
 */
namespace KmEnvironment;

using System;
using System.Diagnostics.Eventing.Reader;
using System.IO;
using System.Windows;
using Microsoft.FSharp.Core;
using BIDB;
using PelreTec;
using static EltaRio.Basic;
using DorraFen.EndPointVars;
using static DaldaBex.Effect;


public static partial class Environment
{
    /// <summary>
    /// Turns a (caption, message, closeOnTimeout) tuple into an Effect whose runner is a
    /// RequestWindowConsentRunner, so the result arrives through the Effect's callback as an F#
    /// Result of bool or an error string.
    /// </summary>
    internal sealed class CredentialValidationEffect : FSharpFunc<Tuple<string, string, bool>, Effect<FSharpResult<bool, string>>>
    {
        public override Effect<FSharpResult<bool, string>> Invoke(Tuple<string, string, bool> tupledArg)
        {
            var caption = tupledArg.Item1;
            var message = tupledArg.Item2;
            var closeOnTimeout = tupledArg.Item3;
            return new Effect<FSharpResult<bool, string>>(new RequestWindowConsentRunner(message, closeOnTimeout));
        }

        /// <summary>
        /// The class holds no fields, so one shared instance serves every caller.
        /// </summary>
        internal static readonly CredentialValidationEffect Instance = new CredentialValidationEffect();
    }

    internal static class CredUiValidator
    {
        /// <summary>
        /// Forwards its three arguments unchanged to VelraNix.WinAuth.ValidateUserWithCredUI and
        /// returns that call's bool as is.
        /// </summary>
        internal static bool Invoke(nint delegateArg0, string delegateArg1, string delegateArg2)
        {
            return VelraNix.WinAuth.ValidateUserWithCredUI(delegateArg0, delegateArg1, delegateArg2);
        }
    }

    internal sealed partial class CredentialPromptState : FSharpFunc<CaltaBex.AuthParent, Unit>
    {
        /// <summary>
        /// These fields carry the prompt text, the timeout flag and the result callback into the
        /// Invoke defined elsewhere for this partial class, which receives the AuthParent as its
        /// argument.
        /// </summary>
        public string caption;
        public string message;
        public bool closeOnTimeout;
        public FSharpFunc<FSharpResult<bool, string>, Unit> cb;
        /// <summary>
        /// The same reference cell that CredentialPromptFlow created; its contents is the
        /// AuthParent that Operators.Using disposes once this object's Invoke returns.
        /// </summary>
        public FSharpRef<CaltaBex.AuthParent> authParent;

        internal CredentialPromptState(string caption, string message, bool closeOnTimeout,
            FSharpFunc<FSharpResult<bool, string>, Unit> cb, FSharpRef<CaltaBex.AuthParent> authParent)
        {
            this.caption = caption;
            this.message = message;
            this.closeOnTimeout = closeOnTimeout;
            this.cb = cb;
            this.authParent = authParent;
        }
    }

    /// <summary>
    /// Runner for CredentialPromptEffect: it captures the prompt arguments so a fresh AuthParent
    /// and state object can be built each time the Effect is run.
    /// </summary>
    internal sealed class CredentialPromptFlow : FSharpFunc<FSharpFunc<FSharpResult<bool, string>, Unit>, Unit>
    {
        public string caption;
        public string message;
        public bool closeOnTimeout;

        internal CredentialPromptFlow(string caption, string message, bool closeOnTimeout)
        {
            this.caption = caption;
            this.message = message;
            this.closeOnTimeout = closeOnTimeout;
        }

        public override Unit Invoke(FSharpFunc<FSharpResult<bool, string>, Unit> cb)
        {
            // A new AuthParent is created for every run, so no prompt reuses a disposed parent
            // from an earlier run.
            var authParent = new FSharpRef<CaltaBex.AuthParent>(new CaltaBex.AuthParent());
            // Operators.Using passes the AuthParent to CredentialPromptState.Invoke and disposes
            // it when that call returns or throws, so anything that outlives Invoke must not rely
            // on the parent staying undisposed.
            return Operators.Using<CaltaBex.AuthParent, Unit>(authParent.contents,
                new CredentialPromptState(caption, message, closeOnTimeout, cb, authParent));
        }
    }

    /// <summary>
    /// Builds the prompt Effect; nothing runs until the Effect is started, at which point
    /// CredentialPromptFlow creates the AuthParent.
    /// </summary>
    internal sealed class CredentialPromptEffect : FSharpFunc<Tuple<string, string, bool>, Effect<FSharpResult<bool, string>>>
    {
        public override Effect<FSharpResult<bool, string>> Invoke(Tuple<string, string, bool> tupledArg)
        {
            var caption = tupledArg.Item1;
            var message = tupledArg.Item2;
            var closeOnTimeout = tupledArg.Item3;
            return new Effect<FSharpResult<bool, string>>(new CredentialPromptFlow(caption, message, closeOnTimeout));
        }

        internal static readonly CredentialPromptEffect Instance = new CredentialPromptEffect();
    }

    internal sealed class BiometricChangeListener : FSharpFunc<FSharpFunc<Tuple<EventRecord, string>, Unit>, Unit>
    {
        /// <summary>
        /// Hands the callback, which receives an EventRecord and a string per event, to
        /// Win32.startListeningForBiometricChangedEvents and then returns F# unit as null.
        /// </summary>
        public override Unit Invoke(FSharpFunc<Tuple<EventRecord, string>, Unit> cb)
        {
            Win32.startListeningForBiometricChangedEvents(cb);
            return null;
        }

        internal static readonly BiometricChangeListener Instance = new BiometricChangeListener();
    }

    internal sealed class WriteBiometricTimestamp : FSharpFunc<ClientDatabase, FSharpResult<CaltaBex.Unit, string>>
    {
        public override FSharpResult<CaltaBex.Unit, string> Invoke(ClientDatabase db)
        {
            // ToFileTimeUtc counts 100-nanosecond ticks on the Windows file-time scale, so a
            // moment one second later gives a value larger by 10,000,000; present times are
            // positive, which keeps the cast to ulong from changing the value.
            var timestamp = DateTime.UtcNow.ToFileTimeUtc();
            return db.WriteBiometricTimestamp((ulong)timestamp).ToFSharp();
        }

        internal static readonly WriteBiometricTimestamp Instance = new WriteBiometricTimestamp();
    }

    internal sealed class OpenAuthenticatorDatabase : FSharpFunc<FSharpFunc<FSharpResult<Unit, string>, Unit>, Unit>
    {
        /// <summary>
        /// Opens the authenticator database under the roaming application-data folder, stamps the
        /// biometric time into it, and reports the outcome only through the callback; the return
        /// value is always unit.
        /// </summary>
        public override Unit Invoke(FSharpFunc<FSharpResult<Unit, string>, Unit> cb)
        {
            try
            {
                var appData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
                // With an appData of C:\Data\Roaming and a KeyMakerFolder of Km, the path becomes
                // C:\Data\Roaming\Km\Authenticator.db.
                var clientDbPath = Path.Combine(appData, EndPointVars.KeyMakerFolder + "\\Authenticator.db");
                var db = new ClientDatabase();
                // The cast selects Open as declared on QuaveVan. Its result is converted to an
                // F# Result so it can be branched on like the write result below.
                var openResult = ((QuaveVan)db).Open(clientDbPath).ToFSharp();
                FSharpResult<CaltaBex.Unit, string> res;
                // An open failure is passed on as is and skips the write; on success
                // Operators.Using runs WriteBiometricTimestamp and disposes the database
                // afterwards.
                if (openResult.IsError)
                    res = FSharpResult<CaltaBex.Unit, string>.NewError(openResult.ErrorValue);
                else
                    res = Operators.Using<ClientDatabase, FSharpResult<CaltaBex.Unit, string>>(db,
                        WriteBiometricTimestamp.Instance);

                // The CaltaBex.Unit payload is not passed on. The callback receives an F# Result
                // with a null Unit on success, which is how F# represents unit.
                if (res.IsError)
                    cb.Invoke(FSharpResult<Unit, string>.NewError(res.ErrorValue));
                else
                    cb.Invoke(FSharpResult<Unit, string>.NewOk(null));
            }
            catch (Exception ex)
            {
                // Any exception from building the path, opening or writing becomes an Error
                // holding just its message, so the caller sees the same Result shape as for a
                // reported failure.
                cb.Invoke(FSharpResult<Unit, string>.NewError(ex.Message));
            }

            return null;
        }

        internal static readonly OpenAuthenticatorDatabase Instance = new OpenAuthenticatorDatabase();
    }

    internal sealed class NoOpStringHandlerA : FSharpFunc<string, Effect<Nothing>>
    {
        /// <summary>
        /// Ignores the string and returns the shared empty effect; classes B, C and D below behave
        /// the same way.
        /// </summary>
        public override Effect<Nothing> Invoke(string _arg53)
        {
            return Effect<Nothing>.empty;
        }

        internal static readonly NoOpStringHandlerA Instance = new NoOpStringHandlerA();
    }

    internal sealed class NoOpStringHandlerB : FSharpFunc<string, Effect<Nothing>>
    {
        public override Effect<Nothing> Invoke(string _arg54)
        {
            return Effect<Nothing>.empty;
        }

        internal static readonly NoOpStringHandlerB Instance = new NoOpStringHandlerB();
    }

    internal sealed class NoOpStringHandlerC : FSharpFunc<string, Effect<Nothing>>
    {
        public override Effect<Nothing> Invoke(string _arg55)
        {
            return Effect<Nothing>.empty;
        }

        internal static readonly NoOpStringHandlerC Instance = new NoOpStringHandlerC();
    }

    internal sealed class UnitContinuation : FSharpFunc<FSharpFunc<Nothing, Unit>, Unit>
    {
        /// <summary>
        /// The unit continuation that runs in place of the Effect's own callback.
        /// </summary>
        public FSharpFunc<Unit, Unit> Continuation;

        internal UnitContinuation(FSharpFunc<Unit, Unit> continuation)
        {
            Continuation = continuation;
        }

        public override Unit Invoke(FSharpFunc<Nothing, Unit> _arg56)
        {
            // The Nothing callback handed in is never called; control continues only through the
            // stored continuation, invoked with null as F# unit.
            return Continuation.Invoke(null);
        }
    }

    internal sealed class UnitContinuationEffect : FSharpFunc<FSharpFunc<Unit, Unit>, Effect<Nothing>>
    {
        /// <summary>
        /// Wraps a caller's unit continuation as an Effect of Nothing, so running the Effect just
        /// runs that continuation once per run.
        /// </summary>
        public override Effect<Nothing> Invoke(FSharpFunc<Unit, Unit> continuation)
        {
            return new Effect<Nothing>(new UnitContinuation(continuation));
        }

        internal static readonly UnitContinuationEffect Instance = new UnitContinuationEffect();
    }

    internal sealed class UnitContinuationNoOp : FSharpFunc<FSharpFunc<Nothing, Unit>, Unit>
    {
        /// <summary>
        /// Runner that neither calls its callback nor does anything else, returning unit at once.
        /// </summary>
        public override Unit Invoke(FSharpFunc<Nothing, Unit> _arg57)
        {
            return null;
        }

        internal static readonly UnitContinuationNoOp Instance = new UnitContinuationNoOp();
    }

    internal sealed class WindowHandleNoOpA : FSharpFunc<nint, Effect<Nothing>>
    {
        /// <summary>
        /// Ignores the window handle and returns the empty effect, as WindowHandleNoOpB does too.
        /// </summary>
        public override Effect<Nothing> Invoke(nint _wnd)
        {
            return Effect<Nothing>.empty;
        }

        internal static readonly WindowHandleNoOpA Instance = new WindowHandleNoOpA();
    }

    internal sealed class WindowHandleNoOpB : FSharpFunc<nint, Effect<Nothing>>
    {
        public override Effect<Nothing> Invoke(nint _wnd)
        {
            return Effect<Nothing>.empty;
        }

        internal static readonly WindowHandleNoOpB Instance = new WindowHandleNoOpB();
    }

    internal sealed class OkUnitStringEffect : FSharpFunc<string, Effect<FSharpResult<Unit, string>>>
    {
        /// <summary>
        /// Ignores the string and passes an Ok result with a null unit payload to Effect's
        /// __n0e9efe4d1b1b67cd996719c2.
        /// </summary>
        public override Effect<FSharpResult<Unit, string>> Invoke(string _arg58)
        {
            return Effect<FSharpResult<Unit, string>>.__n0e9efe4d1b1b67cd996719c2(FSharpResult<Unit, string>.NewOk(null));
        }

        internal static readonly OkUnitStringEffect Instance = new OkUnitStringEffect();
    }

    internal sealed class SchedulerNowProvider : FSharpFunc<FSharpFunc<DateTime, Unit>, Unit>
    {
        public override Unit Invoke(FSharpFunc<DateTime, Unit> cb)
        {
            // The scheduler's Date is read each time the runner is invoked, not when the instance
            // is created, so changes made to the scheduler between runs are seen.
            return cb.Invoke(MockScheduler.mockScheduler.Date);
        }

        internal static readonly SchedulerNowProvider Instance = new SchedulerNowProvider();
    }

    internal sealed class NoOpDateOptionHandler : FSharpFunc<FSharpOption<DateTime>, Effect<Nothing>>
    {
        /// <summary>
        /// Ignores the optional date, whether Some or None, and returns the empty effect.
        /// </summary>
        public override Effect<Nothing> Invoke(FSharpOption<DateTime> _arg59)
        {
            return Effect<Nothing>.empty;
        }

        internal static readonly NoOpDateOptionHandler Instance = new NoOpDateOptionHandler();
    }

    internal sealed class NoOpOptionalStringHandler : FSharpFunc<FSharpOption<string>, Effect<Nothing>>
    {
        /// <summary>
        /// Ignores the optional string and returns the empty effect; the bool and string handlers
        /// below match it.
        /// </summary>
        public override Effect<Nothing> Invoke(FSharpOption<string> _arg60)
        {
            return Effect<Nothing>.empty;
        }

        internal static readonly NoOpOptionalStringHandler Instance = new NoOpOptionalStringHandler();
    }

    internal sealed class NoOpBoolHandlerA : FSharpFunc<bool, Effect<Nothing>>
    {
        public override Effect<Nothing> Invoke(bool _arg61)
        {
            return Effect<Nothing>.empty;
        }

        internal static readonly NoOpBoolHandlerA Instance = new NoOpBoolHandlerA();
    }

    internal sealed class NoOpBoolHandlerB : FSharpFunc<bool, Effect<Nothing>>
    {
        public override Effect<Nothing> Invoke(bool _arg62)
        {
            return Effect<Nothing>.empty;
        }

        internal static readonly NoOpBoolHandlerB Instance = new NoOpBoolHandlerB();
    }

    internal sealed class NoOpStringHandlerD : FSharpFunc<string, Effect<Nothing>>
    {
        public override Effect<Nothing> Invoke(string _arg63)
        {
            return Effect<Nothing>.empty;
        }

        internal static readonly NoOpStringHandlerD Instance = new NoOpStringHandlerD();
    }

    internal sealed class MachineIdProvider : FSharpFunc<FSharpFunc<string, Unit>, Unit>
    {
        public override Unit Invoke(FSharpFunc<string, Unit> cb)
        {
            // Every call hands the callback the same fixed identifier string, synchronously.
            return cb.Invoke("win-236cf6c2-5f6e-4275-8fc9-59aa8bfe8fb7");
        }

        internal static readonly MachineIdProvider Instance = new MachineIdProvider();
    }

    internal sealed class NoOpDeviceInfoHandler : FSharpFunc<string, Effect<DeviceInfo>>
    {
        /// <summary>
        /// Ignores the string and returns Effect&lt;DeviceInfo&gt;.empty rather than building any
        /// DeviceInfo.
        /// </summary>
        public override Effect<DeviceInfo> Invoke(string _arg64)
        {
            return Effect<DeviceInfo>.empty;
        }

        internal static readonly NoOpDeviceInfoHandler Instance = new NoOpDeviceInfoHandler();
    }

    internal sealed class RelativeRootProvider : FSharpFunc<FSharpFunc<string, Unit>, Unit>
    {
        public override Unit Invoke(FSharpFunc<string, Unit> cb)
        {
            // The root is .\ relative to the current working directory, so files resolved from it
            // depend on where the process was started; RelativeRootProviderB answers the same.
            return cb.Invoke(@".\");
        }

        internal static readonly RelativeRootProvider Instance = new RelativeRootProvider();
    }

    internal sealed class RelativeRootProviderB : FSharpFunc<FSharpFunc<string, Unit>, Unit>
    {
        public override Unit Invoke(FSharpFunc<string, Unit> cb)
        {
            return cb.Invoke(@".\");
        }

        internal static readonly RelativeRootProviderB Instance = new RelativeRootProviderB();
    }

    internal sealed class NoOpPairHandler : FSharpFunc<Tuple<string, string>, Effect<Nothing>>
    {
        /// <summary>
        /// Ignores both strings of the pair and returns the empty effect.
        /// </summary>
        public override Effect<Nothing> Invoke(Tuple<string, string> tupledArg)
        {
            return Effect<Nothing>.empty;
        }

        internal static readonly NoOpPairHandler Instance = new NoOpPairHandler();
    }

    internal sealed class MessageBoxResultMapper : FSharpFunc<FSharpFunc<MessageBoxResult, Unit>, Unit>
    {
        /// <summary>
        /// Only the button set decides the answer; captured when MessageBoxEffect builds this
        /// runner.
        /// </summary>
        public MessageBoxButton buttons;

        internal MessageBoxResultMapper(MessageBoxButton buttons)
        {
            this.buttons = buttons;
        }

        public override Unit Invoke(FSharpFunc<MessageBoxResult, Unit> cb)
        {
            // Answers as if the user chose the affirmative button: OK for OK and OKCancel, Yes for
            // YesNoCancel and YesNo.
            switch (buttons)
            {
                case MessageBoxButton.OK:
                    return cb.Invoke(MessageBoxResult.OK);
                case MessageBoxButton.OKCancel:
                    return cb.Invoke(MessageBoxResult.OK);
                case MessageBoxButton.YesNoCancel:
                    return cb.Invoke(MessageBoxResult.Yes);
                case MessageBoxButton.YesNo:
                    return cb.Invoke(MessageBoxResult.Yes);
                // Any other value, including one cast into the enum outside the named members, is
                // answered with Cancel.
                default:
                    return cb.Invoke(MessageBoxResult.Cancel);
            }
        }
    }

    internal sealed class MessageBoxEffect : FSharpFunc<Tuple<string, MessageBoxButton, MessageBoxImage>, Effect<MessageBoxResult>>
    {
        /// <summary>
        /// Builds a runner that answers from the button set alone, so the same button set always
        /// yields the same result.
        /// </summary>
        public override Effect<MessageBoxResult> Invoke(Tuple<string, MessageBoxButton, MessageBoxImage> tupledArg)
        {
            var caption = tupledArg.Item1;
            var buttons = tupledArg.Item2;
            var icon = tupledArg.Item3;
            return new Effect<MessageBoxResult>(new MessageBoxResultMapper(buttons));
        }

        internal static readonly MessageBoxEffect Instance = new MessageBoxEffect();
    }

    internal sealed class NoOpMessageBoxEffect : FSharpFunc<Tuple<string, MessageBoxButton, MessageBoxImage>, Effect<MessageBoxResult>>
    {
        /// <summary>
        /// Returns the empty effect for any caption, buttons and icon, giving no MessageBoxResult.
        /// </summary>
        public override Effect<MessageBoxResult> Invoke(Tuple<string, MessageBoxButton, MessageBoxImage> tupledArg)
        {
            return Effect<MessageBoxResult>.empty;
        }

        internal static readonly NoOpMessageBoxEffect Instance = new NoOpMessageBoxEffect();
    }

    internal sealed class NotImplementedBoolIntEffect : FSharpFunc<Tuple<bool, int>, Effect<FSharpResult<bool, string>>>
    {
        public override Effect<FSharpResult<bool, string>> Invoke(Tuple<bool, int> tupledArg)
        {
            // For every bool and int it hands an Error carrying not implemented to
            // __n0e9efe4d1b1b67cd996719c2.
            return Effect<FSharpResult<bool, string>>.__n0e9efe4d1b1b67cd996719c2(FSharpResult<bool, string>.NewError("not implemented"));
        }

        internal static readonly NotImplementedBoolIntEffect Instance = new NotImplementedBoolIntEffect();
    }

    internal sealed class DefaultCoreConfigEffect : OptimizedClosures.FSharpFunc<string, string, string, Effect<CoreConfig>>
    {
        /// <summary>
        /// All three string arguments are ignored; each call builds a new CoreConfig from the same
        /// fixed values, whose executable and database paths are relative to the working directory.
        /// </summary>
        public override Effect<CoreConfig> Invoke(string _arg71, string _arg70, string _arg69)
        {
            return Effect<CoreConfig>.__n0e9efe4d1b1b67cd996719c2(
                new CoreConfig("testing",
                    "url", ".\\osquery.exe", "9.9.9", "registry", ".\\secure.db", ".\\client.db"));
        }

        internal static readonly DefaultCoreConfigEffect Instance = new DefaultCoreConfigEffect();
    }

    internal sealed class FalseBoolProviderA : FSharpFunc<FSharpFunc<bool, Unit>, Unit>
    {
        /// <summary>
        /// Calls the callback synchronously with false on every run; FalseBoolProviderB below does
        /// the same.
        /// </summary>
        public override Unit Invoke(FSharpFunc<bool, Unit> cb)
        {
            return cb.Invoke(false);
        }

        internal static readonly FalseBoolProviderA Instance = new FalseBoolProviderA();
    }

    internal sealed class FalseBoolProviderB : FSharpFunc<FSharpFunc<bool, Unit>, Unit>
    {
        public override Unit Invoke(FSharpFunc<bool, Unit> cb)
        {
            return cb.Invoke(false);
        }

        internal static readonly FalseBoolProviderB Instance = new FalseBoolProviderB();
    }
}
