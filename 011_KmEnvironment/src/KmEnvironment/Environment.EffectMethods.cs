/*
 * Wraps host operations as Effect values: message boxes, connection polling, setting up the core
 * configuration, Windows logout, registry flags for Azure enrollment refresh, update notices,
 * prompt-id bookkeeping and user verification. Each Effect's function receives a continuation cb.
 * When the effect runs, the wrapper does its work synchronously and passes the result to cb. The
 * Effect<Nothing> wrappers instead return null as F# unit and never call cb. initCoreConfig writes
 * the shared Environment.CoreConfig, and the prompt-id wrappers act on state held by Win32.
 */
using System;
using System.Threading;
using System.Windows;
using EltaRio;
using static EltaRio.Basic;
using DorraFen.EndPointVars;
using BILogging;
using BINativeOps;
using TelleNex;
using CaltaBex;
using static DaldaBex.Effect;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Unit = Microsoft.FSharp.Core.Unit;

namespace KmEnvironment {
  
  public static partial class Environment {
    /// <summary>
    /// The dialog is shown by whatever is stored in EnvironmentDelegates.messageBox, and its result
    /// goes straight to cb on the thread that runs the effect.
    /// </summary>
    public static Effect<MessageBoxResult> messageBox ( string message, MessageBoxButton buttons, MessageBoxImage image) => new Effect<MessageBoxResult>( FuncConvert.FromFunc<FSharpFunc<MessageBoxResult, Unit>, Unit>( cb => cb.Invoke( EnvironmentDelegates.messageBox.Invoke( message, buttons, image ))));
    public static Effect<MessageBoxResult> messageBoxTop(string message, MessageBoxButton buttons, MessageBoxImage image) => new Effect<MessageBoxResult> ( FuncConvert.FromFunc<FSharpFunc<MessageBoxResult, Unit>, Unit>( cb => cb.Invoke( EnvironmentDelegates.messageBoxTop.Invoke(message, buttons, image) )));
    public static Effect<FSharpResult<bool, string>> attestation(bool isConnected, int interval) =>
      new Effect<FSharpResult<bool, string>>( FuncConvert.FromFunc<FSharpFunc<FSharpResult<bool, string>, Unit>, Unit>( cb => {
        // Delay defers the PollConnection call until the async computation is actually run.
        var computation = ExtraTopLevelOperators.DefaultAsyncBuilder.Delay(
          FuncConvert.FromFunc<Unit, FSharpAsync<FSharpResult<bool, string>>>( _ => PollConnection( isConnected, interval, null )));
        // RunSynchronously blocks the running thread, with no timeout and no cancellation token,
        // until the poll yields Ok or Error; that result is then passed to cb.
        return cb.Invoke( FSharpAsync.RunSynchronously( computation, FSharpOption<int>.None, FSharpOption<CancellationToken>.None ));
      }));

    public static Effect<string> unattestedEventUrl => new Effect<string>(FuncConvert.FromFunc<FSharpFunc<string, Unit>, Unit>(cb => cb.Invoke(EndPointVars.UnattestedEventUrl)));

    public static Effect<CoreConfig> initCoreConfig(string osQueryPath, string secureStoreDbPath, string clientStoreDbPath)
      => new Effect<CoreConfig>(FuncConvert.FromFunc<FSharpFunc<CoreConfig, Unit>, Unit>(cb => {
        var config = new CoreConfig(EndPointVars.Channel, EndPointVars.DeviceGatewayURL, osQueryPath, EndPointVars.ProductVersion, EndPointVars.KeyMakerRegistry, 
          secureStoreDbPath, clientStoreDbPath);
        // The config is stored before cb is invoked, so any continuation that reads
        // Environment.CoreConfig already sees Some config.
        Environment.CoreConfig = FSharpOption<CoreConfig>.Some( config );
        return cb.Invoke( config );
      }));

    /// <summary>
    /// The callback is never invoked, so a failed logout is only logged and is not reported back
    /// through the effect.
    /// </summary>
    public static Effect<Nothing> LogoutOfWindows(Unit _arg48) => new Effect<Nothing>(FuncConvert.FromFunc<FSharpFunc<Nothing, Unit>, Unit>(_arg49 => {
      var num = BINativeOps.NativeWin32.Logout();

      // A zero status from Logout is treated as success; any other value is logged.
      if (num == 0U)
        return null;
      // X8 gives eight uppercase hex digits; for example, status 5 is logged as 0x00000005.
      var str = num.ToString("X8");
      Log.Write("Error logging out of windows session: 0x" + str);
      return null;
    }));

    public static Effect<bool> queryRefreshAzurePolicy(Unit _arg51) =>
      new Effect<bool>(FuncConvert.FromFunc<FSharpFunc<bool, Unit>, Unit>(cb => cb.Invoke( Registry.queryRefreshAzurePolicy())));
    
    public static Effect<bool> queryAzureRefreshed(Unit _arg50) =>
      new Effect<bool>(FuncConvert.FromFunc<FSharpFunc<bool, Unit>, Unit>(cb => cb.Invoke(Registry.hasAzureEnrollmentBeenRefreshed())));

    public static Effect<Nothing> setAzureRefreshed(Unit _arg53) => new Effect<Nothing>(FuncConvert.FromFunc<FSharpFunc<Nothing, Unit>, Unit>(_arg52 => {
      Registry.setAzureEnrollmentRefreshed();
      return null;
    }));
    
    /// <summary>
    /// Forwards the update details to the delegate held in ApplicationDelegates.updateAvailable.
    /// Like the other Nothing effects, it returns without calling cb.
    /// </summary>
    public static Effect<Nothing> InformUpdate( System.Version version, ManifestRelease manifest, bool automatic, bool userInitiated )=>
      new Effect<Nothing>(FuncConvert.FromFunc<FSharpFunc<Nothing, Unit>, Unit>(cb=>{
        ApplicationDelegates.updateAvailable.Invoke( version, manifest, automatic, userInitiated );
        return null;
      }));

    public static Effect<ulong> allocatePromptId(Action<Result<bool, string>> a ) =>
      new Effect<ulong>( FuncConvert.FromFunc<FSharpFunc<ulong, Unit>, Unit>(cb => cb.Invoke(
        global::KmEnvironment.Win32.allocatePromptId(a))));

    public static Effect<Nothing> freePromptId(ulong id ) =>
      new Effect<Nothing>(FuncConvert.FromFunc<FSharpFunc<Nothing, Unit>, Unit>(
        cb => {
          // This releases an id by editing Win32.verifyCallbacks directly, replacing the field
          // with the result of Remove for id. Allocation and invocation, by contrast, go through
          // Win32 methods.
          global::KmEnvironment.Win32.verifyCallbacks = global::KmEnvironment.Win32.verifyCallbacks.Remove(id);
          return null;
        }));

    public static Effect<Nothing> callPromptId(ulong id, FSharpResult<bool, string> r) =>
      new Effect<Nothing>(FuncConvert.FromFunc<FSharpFunc<Nothing, Unit>, Unit>(
        cb => {
          global::KmEnvironment.Win32.callPromptId(id, r);
          return null;
        }));
    
    public static Effect<FSharpResult<bool, string>> verifyUserIsAuthenticated(string message, bool closeOnTimeout) =>
      new Effect<FSharpResult<bool, string>>(FuncConvert.FromFunc<FSharpFunc<FSharpResult<bool, string>, Unit>, Unit>(cb => {
        var authParent = new FSharpRef<AuthParent>(new AuthParent());
        // Using disposes the AuthParent only after the body returns, which is after cb has run, so
        // the parent window's handle stays alive through the continuation.
        return Operators.Using<AuthParent, Unit>(authParent.contents, FuncConvert.FromFunc<AuthParent, Unit>(parent => {
          // If Create fails, no verification is requested and cb receives an Error result instead.
          if (authParent.contents.Create()) {
            var r = UserConsent.RequestVerificationForWindowAsync(authParent.contents.Handle, message, closeOnTimeout );
            return cb.Invoke(r.ToFSharp());
          }
          return cb.Invoke(FSharpResult<bool, string>.NewError("Unable to create parent window."));
        }));
      }));
  }
}
