using System;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using static DaldaBex.Effect;
using Unit = Microsoft.FSharp.Core.Unit;

namespace KmEnvironment;

/// <summary>
/// The closures live names, over the effects Environment.EffectMethods.cs writes as methods.
/// </summary>
public static partial class Environment
{
    /// <summary>
    /// The sender is ignored, and only the new power mode reaches cb.
    /// </summary>
    internal static void abd(FSharpFunc<Microsoft.Win32.PowerModes, Unit> cb, object sender, Microsoft.Win32.PowerModeChangedEventArgs e) => cb.Invoke(e.Mode);

    internal sealed class MessageBoxEffectFactory : FSharpFunc<Tuple<string, MessageBoxButton, MessageBoxImage>, Effect<MessageBoxResult>>
    {
        /// <summary>
        /// Unpacks the tuple so the three-argument messageBox can serve where a tupled function is
        /// expected.
        /// </summary>
        public override Effect<MessageBoxResult> Invoke(Tuple<string, MessageBoxButton, MessageBoxImage> t) => messageBox(t.Item1, t.Item2, t.Item3);
        internal static readonly MessageBoxEffectFactory Instance = new MessageBoxEffectFactory();
    }

    internal sealed class TopMessageBoxEffectFactory : FSharpFunc<Tuple<string, MessageBoxButton, MessageBoxImage>, Effect<MessageBoxResult>>
    {
        /// <summary>
        /// Uses the same unpacking as MessageBoxEffectFactory but calls messageBoxTop.
        /// </summary>
        public override Effect<MessageBoxResult> Invoke(Tuple<string, MessageBoxButton, MessageBoxImage> t) => messageBoxTop(t.Item1, t.Item2, t.Item3);
        internal static readonly TopMessageBoxEffectFactory Instance = new TopMessageBoxEffectFactory();
    }

    /// <summary>Whether any network interface is up now.</summary>
    internal sealed class ResultContinuation : FSharpFunc<FSharpFunc<FSharpResult<bool, string>, Unit>, Unit>
    {
        public override Unit Invoke(FSharpFunc<FSharpResult<bool, string>, Unit> cb)
        {
            FSharpResult<bool, string> r;
            // Any exception from the availability check becomes an Error carrying its message
            // instead of escaping.
            try { r = FSharpResult<bool, string>.NewOk(NetworkInterface.GetIsNetworkAvailable()); }
            catch (Exception e) { r = FSharpResult<bool, string>.NewError(e.Message); }
            // cb is called exactly once, synchronously.
            return cb.Invoke(r);
        }
        internal static readonly ResultContinuation Instance = new ResultContinuation();
    }

    /// <summary>Checks every interval ms and answers once connectivity differs from isConnected.</summary>
    internal sealed class ConnectionPollDelay : FSharpFunc<Unit, FSharpAsync<FSharpResult<bool, string>>>
    {
        public bool isConnected;
        public int interval;
        internal ConnectionPollDelay(bool isConnected, int interval)
        {
            this.isConnected = isConnected;
            this.interval = interval;
        }
        /// <summary>
        /// Thread.Sleep blocks the thread that calls Invoke. The async is built only after the loop
        /// ends, so the whole wait happens inside Invoke, not when the async is run.
        /// </summary>
        public override FSharpAsync<FSharpResult<bool, string>> Invoke(Unit _)
        {
            FSharpResult<bool, string> r = default;
            // The first check comes only after one full interval. With isConnected true and
            // interval 500, a link that drops at 1.2 s is reported after the check at about 1.5 s.
            // An Error also ends the loop, so a failed check is returned at once and not retried.
            do
            {
                Thread.Sleep(interval);
                // ResultContinuation calls back synchronously, so r is assigned before the loop
                // condition reads it. The default value of r is therefore never returned.
                ResultContinuation.Instance.Invoke(FuncConvert.FromAction<FSharpResult<bool, string>>(x => r = x));
            } while (r.IsOk && r.ResultValue == isConnected);
            return ExtraTopLevelOperators.DefaultAsyncBuilder.Return(r);
        }
    }

    internal sealed class ConnectionPollEffectFactory : FSharpFunc<Tuple<bool, int>, Effect<FSharpResult<bool, string>>>
    {
        /// <summary>
        /// Unpacks the (bool, int) pair into the two arguments of attestation.
        /// </summary>
        public override Effect<FSharpResult<bool, string>> Invoke(Tuple<bool, int> t) => attestation(t.Item1, t.Item2);
        internal static readonly ConnectionPollEffectFactory Instance = new ConnectionPollEffectFactory();
    }

    internal sealed class UnattestedEventUrlProvider : FSharpFunc<FSharpFunc<string, Unit>, Unit>
    {
        /// <summary>
        /// Each run starts the unattestedEventUrl effect again with the caller's cb.
        /// </summary>
        public override Unit Invoke(FSharpFunc<string, Unit> cb) => unattestedEventUrl.run.Invoke(cb);
        internal static readonly UnattestedEventUrlProvider Instance = new UnattestedEventUrlProvider();
    }

    internal sealed class CoreConfigEffectFactory : OptimizedClosures.FSharpFunc<string, string, string, Effect<EltaRio.Basic.CoreConfig>>
    {
        public override Effect<EltaRio.Basic.CoreConfig> Invoke(string osQueryPath, string secureStoreDbPath, string clientStoreDbPath) => initCoreConfig(osQueryPath, secureStoreDbPath, clientStoreDbPath);
        internal static readonly CoreConfigEffectFactory Instance = new CoreConfigEffectFactory();
    }

    internal sealed class LogoutWindowsSession : FSharpFunc<FSharpFunc<Nothing, Unit>, Unit>
    {
        /// <summary>
        /// Each run builds a new effect from LogoutOfWindows(null) and runs it with cb. The three
        /// Azure closures below follow the same pattern.
        /// </summary>
        public override Unit Invoke(FSharpFunc<Nothing, Unit> cb) => LogoutOfWindows(null).run.Invoke(cb);
        internal static readonly LogoutWindowsSession Instance = new LogoutWindowsSession();
    }

    internal sealed class QueryAzurePolicyRefresh : FSharpFunc<FSharpFunc<bool, Unit>, Unit>
    {
        public override Unit Invoke(FSharpFunc<bool, Unit> cb) => queryRefreshAzurePolicy(null).run.Invoke(cb);
        internal static readonly QueryAzurePolicyRefresh Instance = new QueryAzurePolicyRefresh();
    }

    internal sealed class AzureEnrollmentRefreshedQuery : FSharpFunc<FSharpFunc<bool, Unit>, Unit>
    {
        public override Unit Invoke(FSharpFunc<bool, Unit> cb) => queryAzureRefreshed(null).run.Invoke(cb);
        internal static readonly AzureEnrollmentRefreshedQuery Instance = new AzureEnrollmentRefreshedQuery();
    }

    internal sealed class MarkAzureEnrollmentRefreshed : FSharpFunc<FSharpFunc<Nothing, Unit>, Unit>
    {
        public override Unit Invoke(FSharpFunc<Nothing, Unit> cb) => setAzureRefreshed(null).run.Invoke(cb);
        internal static readonly MarkAzureEnrollmentRefreshed Instance = new MarkAzureEnrollmentRefreshed();
    }

    internal sealed class UpdateAvailableEffectFactory : FSharpFunc<Tuple<Version, TelleNex.ManifestRelease, bool, bool>, Effect<Nothing>>
    {
        public override Effect<Nothing> Invoke(Tuple<Version, TelleNex.ManifestRelease, bool, bool> t) => InformUpdate(t.Item1, t.Item2, t.Item3, t.Item4);
        internal static readonly UpdateAvailableEffectFactory Instance = new UpdateAvailableEffectFactory();
    }

    internal sealed class AllocatePromptIdEffectFactory : FSharpFunc<Action<CaltaBex.Result<bool, string>>, Effect<ulong>>
    {
        public override Effect<ulong> Invoke(Action<CaltaBex.Result<bool, string>> a) => allocatePromptId(a);
        internal static readonly AllocatePromptIdEffectFactory Instance = new AllocatePromptIdEffectFactory();
    }

    internal sealed class RemovePromptCallbackEffectFactory : FSharpFunc<ulong, Effect<Nothing>>
    {
        public override Effect<Nothing> Invoke(ulong id) => freePromptId(id);
        internal static readonly RemovePromptCallbackEffectFactory Instance = new RemovePromptCallbackEffectFactory();
    }

    internal sealed class CallPromptCallbackEffectFactory : OptimizedClosures.FSharpFunc<ulong, FSharpResult<bool, string>, Effect<Nothing>>
    {
        /// <summary>
        /// Both arguments arrive in one call through the optimized closure.
        /// </summary>
        public override Effect<Nothing> Invoke(ulong id, FSharpResult<bool, string> r) => callPromptId(id, r);
        internal static readonly CallPromptCallbackEffectFactory Instance = new CallPromptCallbackEffectFactory();
    }

    internal sealed class RequestWindowConsentRunner : FSharpFunc<FSharpFunc<FSharpResult<bool, string>, Unit>, Unit>
    {
        public string message;
        public bool closeOnTimeout;
        internal RequestWindowConsentRunner(string message, bool closeOnTimeout)
        {
            this.message = message;
            this.closeOnTimeout = closeOnTimeout;
        }
        /// <summary>
        /// A new verifyUserIsAuthenticated effect is built on every Invoke, so one runner can be
        /// run repeatedly with different callbacks.
        /// </summary>
        public override Unit Invoke(FSharpFunc<FSharpResult<bool, string>, Unit> cb) => verifyUserIsAuthenticated(message, closeOnTimeout).run.Invoke(cb);
    }
}
