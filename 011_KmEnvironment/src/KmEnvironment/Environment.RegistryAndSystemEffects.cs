/*
 * Wraps registry reads and writes, update-service calls, logging, file writes, device-info
 * collection and power-mode event subscription as F# functions in continuation style. Each action
 * that yields a value takes a callback and calls it once, on the calling thread, with what it
 * fetched or returned. Each action that only performs a side effect does its work and returns unit
 * without ever calling its callback. The classes ending in Effect are shared factories: given an
 * argument, they build the matching action that captures it and wrap it in a DaldaBex Effect, so
 * the side effect happens only when that action is invoked.
 */
using System;
using BILogging;
using CaltaBex;
using TelleNex;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Unit = Microsoft.FSharp.Core.Unit;
using Microsoft.FSharp.Core.CompilerServices;

namespace KmEnvironment {
  public static partial class Environment {

    internal sealed partial class EmptyClipboardTextAction : FSharpFunc<FSharpFunc<FSharpOption<string>, Unit>, Unit> {
      /// <summary>
      /// Despite the class name, this touches no clipboard. It reads the install mode and, for any
      /// mode other than Website, fetches the HTTP manifest.
      /// </summary>
      public override Unit Invoke(FSharpFunc<FSharpOption<string>, Unit> cb) {
        InstallMode installMode = global::TelleNex.Update.getInstallMode();
        // Only non-Website installs fetch the manifest. RunSynchronously blocks the calling thread
        // until the async fetch completes, and any exception it raises reaches the caller instead
        // of the callback.
        if (installMode != InstallMode.Website) {
          return cb.Invoke(FSharpAsync.RunSynchronously<FSharpOption<string>>(global::TelleNex.Update.httpManifest, null, null));
        }

        // A null FSharpOption is how F# represents None, so Website installs receive "no manifest"
        // without any network call.
        return cb.Invoke(null);
      }
      /// <summary>
      /// Shared stateless instance, so callers never need to allocate their own.
      /// </summary>
      internal static readonly Environment.EmptyClipboardTextAction Instance = new Environment.EmptyClipboardTextAction();
    }

    /// <summary>
    /// Reads the web-view list by blocking on the update module's async value and hands the
    /// resulting option to the callback.
    /// </summary>
    [System.Serializable]
    internal sealed class ReadWebViewList : FSharpFunc<FSharpFunc<FSharpOption<string>, Unit>, Unit> {
      public override Unit Invoke(FSharpFunc<FSharpOption<string>, Unit> cb) {
        return cb.Invoke(FSharpAsync.RunSynchronously<FSharpOption<string>>(global::TelleNex.Update.webViewList, null, null));
      }
      internal static readonly Environment.ReadWebViewList Instance = new Environment.ReadWebViewList();
    }

    /// <summary>
    /// Captures a list string so that writing it can be deferred until the Effect built by
    /// WriteWebViewListEffect is invoked.
    /// </summary>
    [System.Serializable]
    internal sealed class WriteWebViewList : FSharpFunc<FSharpFunc<FSharpResult<Unit, string>, Unit>, Unit> {
      /// <summary>
      /// Passed unchanged to writeWebViewList when Invoke runs, not at construction time.
      /// </summary>
      public string List;
      internal WriteWebViewList(string l) {
        this.List = l;
      }
      /// <summary>
      /// Unlike the setters below, this one reports back: the Ok or Error result from
      /// writeWebViewList is forwarded straight to the callback.
      /// </summary>
      public override Unit Invoke(FSharpFunc<FSharpResult<Unit, string>, Unit> cb) {
        return cb.Invoke(global::TelleNex.Update.writeWebViewList.Invoke(List));
      }
    }

    /// <summary>
    /// Factory that turns a list string into an Effect. Calling it only allocates a
    /// WriteWebViewList and writes nothing.
    /// </summary>
    [System.Serializable]
    internal sealed class WriteWebViewListEffect : FSharpFunc<string, DaldaBex.Effect.Effect<FSharpResult<Unit, string>>> {
      public override DaldaBex.Effect.Effect<FSharpResult<Unit, string>> Invoke(string l) {
        return new DaldaBex.Effect.Effect<FSharpResult<Unit, string>>(new WriteWebViewList(l));
      }
      internal static readonly Environment.WriteWebViewListEffect Instance = new Environment.WriteWebViewListEffect();
    }

    /// <summary>
    /// Passes the registry's updates-disabled flag to the callback, read at the moment of
    /// invocation rather than cached.
    /// </summary>
    [System.Serializable]
    internal sealed class ReadUpdatesDisabled : FSharpFunc<FSharpFunc<bool, Unit>, Unit> {
      public override Unit Invoke(FSharpFunc<bool, Unit> cb) {
        return cb.Invoke(Registry.updatesDisabled());
      }
      internal static readonly Environment.ReadUpdatesDisabled Instance = new Environment.ReadUpdatesDisabled();
    }

    /// <summary>
    /// DateTime.UtcNow has Kind Utc, so comparisons against the stored next-update time should use
    /// UTC values as well.
    /// </summary>
    [System.Serializable]
    internal sealed class ReadUtcNow : FSharpFunc<FSharpFunc<DateTime, Unit>, Unit> {
      public override Unit Invoke(FSharpFunc<DateTime, Unit> cb) {
        return cb.Invoke(System.DateTime.UtcNow);
      }
      internal static readonly Environment.ReadUtcNow Instance = new Environment.ReadUtcNow();
    }

    /// <summary>
    /// Yields None or Some of the stored next update time, exactly as Registry.nextUpdateTime
    /// returns it.
    /// </summary>
    [System.Serializable]
    internal sealed class ReadNextUpdateTime : FSharpFunc<FSharpFunc<FSharpOption<DateTime>, Unit>, Unit> {
      public override Unit Invoke(FSharpFunc<FSharpOption<DateTime>, Unit> cb) {
        return cb.Invoke(Registry.nextUpdateTime());
      }
      internal static readonly Environment.ReadNextUpdateTime Instance = new Environment.ReadNextUpdateTime();
    }

    /// <summary>
    /// Write-only action. It stores the captured option through Registry.setNextUpdateTime and
    /// never signals completion through its callback.
    /// </summary>
    [System.Serializable]
    internal sealed class SetNextUpdateTime : FSharpFunc<FSharpFunc<Nothing, Unit>, Unit> {
      public FSharpOption<System.DateTime> time;
      internal SetNextUpdateTime(FSharpOption<System.DateTime> time) {
        this.time = time;
      }
      /// <summary>
      /// The continuation parameter is ignored. Returning null is the F# unit value, so callers get
      /// control back immediately after the registry write.
      /// </summary>
      public override Unit Invoke(FSharpFunc<Nothing, Unit> _arg42) {
        Registry.setNextUpdateTime(time);
        return null;
      }
    }

    /// <summary>
    /// Factory that captures an optional time, Some to store a time or None as passed to the
    /// registry, inside a deferred Effect.
    /// </summary>
    [System.Serializable]
    internal sealed class SetNextUpdateTimeEffect : FSharpFunc<FSharpOption<System.DateTime>, DaldaBex.Effect.Effect<Nothing>> {
      public override DaldaBex.Effect.Effect<Nothing> Invoke(FSharpOption<System.DateTime> time) {
        return new DaldaBex.Effect.Effect<Nothing>(new SetNextUpdateTime(time));
      }
      internal static readonly Environment.SetNextUpdateTimeEffect Instance = new Environment.SetNextUpdateTimeEffect();
    }

    /// <summary>
    /// Reads the selected credential as an option of Registry.CredentialIdentifier. Note that the
    /// matching setter below takes a plain string handle instead.
    /// </summary>
    [System.Serializable]
    internal sealed class ReadSelectedCredential : FSharpFunc<FSharpFunc<FSharpOption<Registry.CredentialIdentifier>, Unit>, Unit> {
      public override Unit Invoke(FSharpFunc<FSharpOption<Registry.CredentialIdentifier>, Unit> cb) {
        return cb.Invoke(Registry.selectedCredential());
      }
      internal static readonly Environment.ReadSelectedCredential Instance = new Environment.ReadSelectedCredential();
    }

    /// <summary>
    /// Write-only action that stores an optional credential handle. Its callback is never invoked.
    /// </summary>
    [System.Serializable]
    internal sealed class SetSelectedCredential : FSharpFunc<FSharpFunc<Nothing, Unit>, Unit> {
      public FSharpOption<string> handle;
      internal SetSelectedCredential(FSharpOption<string> handle) {
        this.handle = handle;
      }
      /// <summary>
      /// The write happens synchronously, and any exception from Registry.setSelectedCredential
      /// propagates to whoever invoked the action.
      /// </summary>
      public override Unit Invoke(FSharpFunc<Nothing, Unit> _arg43) {
        Registry.setSelectedCredential(handle);
        return null;
      }
    }

    [System.Serializable]
    internal sealed class SetSelectedCredentialEffect : FSharpFunc<FSharpOption<string>, DaldaBex.Effect.Effect<Nothing>> {
      public override DaldaBex.Effect.Effect<Nothing> Invoke(FSharpOption<string> handle) {
        return new DaldaBex.Effect.Effect<Nothing>(new SetSelectedCredential(handle));
      }
      internal static readonly Environment.SetSelectedCredentialEffect Instance = new Environment.SetSelectedCredentialEffect();
    }

    /// <summary>
    /// Passes the current application-redesign flag from the registry to the callback.
    /// </summary>
    [System.Serializable]
    internal sealed class ReadApplicationRedesign : FSharpFunc<FSharpFunc<bool, Unit>, Unit> {
      public override Unit Invoke(FSharpFunc<bool, Unit> cb) {
        return cb.Invoke(Registry.applicationRedesign());
      }
      internal static readonly Environment.ReadApplicationRedesign Instance = new Environment.ReadApplicationRedesign();
    }

    /// <summary>
    /// Write-only action that persists the redesign flag captured at construction.
    /// </summary>
    [System.Serializable]
    internal sealed class SetApplicationRedesign : FSharpFunc<FSharpFunc<Nothing, Unit>, Unit> {
      public bool redesign;
      internal SetApplicationRedesign(bool redesign) {
        this.redesign = redesign;
      }
      public override Unit Invoke(FSharpFunc<Nothing, Unit> _arg44) {
        Registry.setApplicationRedesign(redesign);
        return null;
      }
    }

    [System.Serializable]
    internal sealed class SetApplicationRedesignEffect : FSharpFunc<bool, DaldaBex.Effect.Effect<Nothing>> {
      public override DaldaBex.Effect.Effect<Nothing> Invoke(bool redesign) {
        return new DaldaBex.Effect.Effect<Nothing>(new SetApplicationRedesign(redesign));
      }
      internal static readonly Environment.SetApplicationRedesignEffect Instance = new Environment.SetApplicationRedesignEffect();
    }

    /// <summary>
    /// Constant reader that ignores every external state and always reports false to its callback.
    /// </summary>
    [System.Serializable]
    internal sealed class ReturnFalse : FSharpFunc<FSharpFunc<bool, Unit>, Unit> {
      public override Unit Invoke(FSharpFunc<bool, Unit> cb) {
        return cb.Invoke(false);
      }
      internal static readonly Environment.ReturnFalse Instance = new Environment.ReturnFalse();
    }

    /// <summary>
    /// Write-only action that forwards the captured flag to Registry.setSkipOnboarding, explicitly
    /// instantiated at bool. Its callback is never called.
    /// </summary>
    [System.Serializable]
    internal sealed class SetSkipOnboarding : FSharpFunc<FSharpFunc<Nothing, Unit>, Unit> {
      public bool skip;
      internal SetSkipOnboarding(bool skip) {
        this.skip = skip;
      }
      public override Unit Invoke(FSharpFunc<Nothing, Unit> _arg45) {
        Registry.setSkipOnboarding<bool>(skip);
        return null;
      }
    }

    [System.Serializable]
    internal sealed class SetSkipOnboardingEffect : FSharpFunc<bool, DaldaBex.Effect.Effect<Nothing>> {
      public override DaldaBex.Effect.Effect<Nothing> Invoke(bool skip) {
        return new DaldaBex.Effect.Effect<Nothing>(new SetSkipOnboarding(skip));
      }
      internal static readonly Environment.SetSkipOnboardingEffect Instance = new Environment.SetSkipOnboardingEffect();
    }

    /// <summary>
    /// Defers a single Log.Write of the captured text until the action is invoked.
    /// </summary>
    [System.Serializable]
    internal sealed class LogEntry : FSharpFunc<FSharpFunc<Nothing, Unit>, Unit> {
      public string entry;
      internal LogEntry(string entry) {
        this.entry = entry;
      }
      public override Unit Invoke(FSharpFunc<Nothing, Unit> _arg46) {
        Log.Write(entry);
        return null;
      }
    }

    /// <summary>
    /// Factory that turns a log line into an Effect. Building the Effect does not write the line.
    /// </summary>
    [System.Serializable]
    internal sealed class LogEntryEffect : FSharpFunc<string, DaldaBex.Effect.Effect<Nothing>> {
      public override DaldaBex.Effect.Effect<Nothing> Invoke(string entry) {
        return new DaldaBex.Effect.Effect<Nothing>(new LogEntry(entry));
      }
      internal static readonly Environment.LogEntryEffect Instance = new Environment.LogEntryEffect();
    }

    /// <summary>
    /// Derives the distinct ID from the KeyMakerRegistry setting and passes the resulting string to
    /// the callback.
    /// </summary>
    [System.Serializable]
    internal sealed class ReadDistinctId : FSharpFunc<FSharpFunc<string, Unit>, Unit> {
      public override Unit Invoke(FSharpFunc<string, Unit> cb) {
        return cb.Invoke(PelreTec.DistinctID.getDistinctID(global::DorraFen.EndPointVars.EndPointVars.KeyMakerRegistry));
      }
      internal static readonly Environment.ReadDistinctId Instance = new Environment.ReadDistinctId();
    }

    /// <summary>
    /// Closure holding a callback and one event-args instance. Invoking it with unit passes just
    /// the PowerModes value from those args.
    /// </summary>
    [System.Serializable]
    internal sealed class PowerModeChangedCallback : FSharpFunc<Unit, Unit> {
      public FSharpFunc<Microsoft.Win32.PowerModes, Unit> Callback;
      public Microsoft.Win32.PowerModeChangedEventArgs Args;
      internal PowerModeChangedCallback(FSharpFunc<Microsoft.Win32.PowerModes, Unit> cb, Microsoft.Win32.PowerModeChangedEventArgs e) {
        this.Callback = cb;
        this.Args = e;
      }
      /// <summary>
      /// Only Args.Mode is forwarded, so the callback never sees the sender or the args object
      /// itself.
      /// </summary>
      public override Unit Invoke(Unit unitVar0) {
        return Callback.Invoke(Args.Mode);
      }
    }

    /// <summary>
    /// Add function used by the event built in SubscribePowerModeEvent. It attaches a delegate to
    /// the static SystemEvents.PowerModeChanged event.
    /// </summary>
    [System.Serializable]
    internal sealed class SubscribePowerModeChanged : FSharpFunc<Microsoft.Win32.PowerModeChangedEventHandler, Unit> {
      public override Unit Invoke(Microsoft.Win32.PowerModeChangedEventHandler eventDelegate) {
        // SystemEvents.PowerModeChanged is static, so the delegate and everything it captures stay
        // reachable until it is removed.
        Microsoft.Win32.SystemEvents.PowerModeChanged += eventDelegate;
        return null;
      }
      internal static readonly Environment.SubscribePowerModeChanged Instance = new Environment.SubscribePowerModeChanged();
    }

    /// <summary>
    /// Remove function paired with SubscribePowerModeChanged. It must receive the same delegate
    /// instance that was added for the removal to take effect.
    /// </summary>
    [System.Serializable]
    internal sealed class UnsubscribePowerModeChanged : FSharpFunc<Microsoft.Win32.PowerModeChangedEventHandler, Unit> {
      public override Unit Invoke(Microsoft.Win32.PowerModeChangedEventHandler eventDelegate) {
        Microsoft.Win32.SystemEvents.PowerModeChanged -= eventDelegate;
        return null;
      }
      internal static readonly Environment.UnsubscribePowerModeChanged Instance = new Environment.UnsubscribePowerModeChanged();
    }

    /// <summary>
    /// Adapts a curried F# function, object then event args, to the two-argument
    /// PowerModeChangedEventHandler delegate shape.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Closure)]
    [System.Serializable]
    internal sealed class PowerModeChangedHandlerAdapter {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<object, FSharpFunc<Microsoft.Win32.PowerModeChangedEventArgs, Unit>> callback;
      public PowerModeChangedHandlerAdapter(FSharpFunc<object, FSharpFunc<Microsoft.Win32.PowerModeChangedEventArgs, Unit>> callback) {
        this.callback = callback;
      }
      /// <summary>
      /// InvokeFast applies both arguments in one call, with the same result as calling callback
      /// with the sender and then applying the returned function to the args.
      /// </summary>
      internal void Invoke(object delegateArg0, Microsoft.Win32.PowerModeChangedEventArgs delegateArg1) {
        FSharpFunc<object, Microsoft.Win32.PowerModeChangedEventArgs>.InvokeFast<Unit>(callback, delegateArg0, delegateArg1);
      }
    }

    /// <summary>
    /// Handler-creation function given to CreateEvent. It wraps a curried callback in a new adapter
    /// and returns a delegate bound to that adapter's Invoke.
    /// </summary>
    [System.Serializable]
    internal sealed class CreatePowerModeChangedHandler : FSharpFunc<FSharpFunc<object, FSharpFunc<Microsoft.Win32.PowerModeChangedEventArgs, Unit>>, Microsoft.Win32.PowerModeChangedEventHandler> {
      public override Microsoft.Win32.PowerModeChangedEventHandler Invoke(FSharpFunc<object, FSharpFunc<Microsoft.Win32.PowerModeChangedEventArgs, Unit>> callback) {
        return new Microsoft.Win32.PowerModeChangedEventHandler(new PowerModeChangedHandlerAdapter(callback).Invoke);
      }
      internal static readonly Environment.CreatePowerModeChangedHandler Instance = new Environment.CreatePowerModeChangedHandler();
    }

    /// <summary>
    /// Closure that keeps the caller's PowerModes callback so it can be bound as an event-handler
    /// delegate.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Closure)]
    [System.Serializable]
    internal sealed class PowerModeChangedForwarder {
      public FSharpFunc<Microsoft.Win32.PowerModes, Unit> Callback;
      public PowerModeChangedForwarder(FSharpFunc<Microsoft.Win32.PowerModes, Unit> cb) {
        this.Callback = cb;
      }
      /// <summary>
      /// Passes the stored callback, the sender and the event args on to Environment.abd.
      /// </summary>
      internal void Invoke(object delegateArg0, Microsoft.Win32.PowerModeChangedEventArgs delegateArg1) {
        Environment.abd(Callback, delegateArg0, delegateArg1);
      }
    }

    /// <summary>
    /// Subscribes a PowerModes callback to system power-mode changes for as long as the process
    /// runs, using an F# event built from the add, remove and create-handler functions above.
    /// </summary>
    [System.Serializable]
    internal sealed class SubscribePowerModeEvent : FSharpFunc<FSharpFunc<Microsoft.Win32.PowerModes, Unit>, Unit> {
      /// <summary>
      /// AddHandler on that event calls SubscribePowerModeChanged with a delegate bound to a new
      /// PowerModeChangedForwarder. The event object is not stored, so nothing here keeps a way to
      /// detach that delegate later.
      /// </summary>
      public override Unit Invoke(FSharpFunc<Microsoft.Win32.PowerModes, Unit> cb) {
        ((IDelegateEvent<Microsoft.Win32.PowerModeChangedEventHandler>)RuntimeHelpers.CreateEvent<Microsoft.Win32.PowerModeChangedEventHandler, Microsoft.Win32.PowerModeChangedEventArgs>(SubscribePowerModeChanged.Instance, UnsubscribePowerModeChanged.Instance, CreatePowerModeChangedHandler.Instance)).AddHandler(new Microsoft.Win32.PowerModeChangedEventHandler(new PowerModeChangedForwarder(cb).Invoke));
        return null;
      }
      internal static readonly Environment.SubscribePowerModeEvent Instance = new Environment.SubscribePowerModeEvent();
    }

    /// <summary>
    /// Captures an application ID so that device information can be collected later, when the
    /// Effect is invoked.
    /// </summary>
    [System.Serializable]
    internal sealed class CollectDeviceInfo : FSharpFunc<FSharpFunc<PelreTec.DeviceInfo, Unit>, Unit> {
      public string appId;
      internal CollectDeviceInfo(string appId) {
        this.appId = appId;
      }
      public override Unit Invoke(FSharpFunc<PelreTec.DeviceInfo, Unit> cb) {
        // Combines the endpoint's full version, the captured appId and the shared
        // updateCredentials delegate, then passes the collected DeviceInfo to the callback.
        return cb.Invoke(PelreTec.DeviceInfo.CollectInfo(global::DorraFen.EndPointVars.EndPointVars.FullVersion, appId, global::EltaRio.ApplicationDelegates.updateCredentials));
      }
    }

    [System.Serializable]
    internal sealed class CollectDeviceInfoEffect : FSharpFunc<string, DaldaBex.Effect.Effect<PelreTec.DeviceInfo>> {
      public override DaldaBex.Effect.Effect<PelreTec.DeviceInfo> Invoke(string appId) {
        return new DaldaBex.Effect.Effect<PelreTec.DeviceInfo>(new CollectDeviceInfo(appId));
      }
      internal static readonly Environment.CollectDeviceInfoEffect Instance = new Environment.CollectDeviceInfoEffect();
    }

    /// <summary>
    /// Resolves the KeyMaker data folder under the user's roaming application-data directory.
    /// </summary>
    [System.Serializable]
    internal sealed class GetKeyMakerFolderPath : FSharpFunc<FSharpFunc<string, Unit>, Unit> {
      public override Unit Invoke(FSharpFunc<string, Unit> cb) {
        // GetFolderPath returns an empty string when the special folder cannot be resolved, which
        // is why the next step tests for it.
        string folderPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
        // For example, with AppData resolving to C:\Users\A\AppData\Roaming, the result is that
        // path combined with KeyMakerFolder. If AppData is empty, KeyMakerFolder is used bare, so
        // it resolves relative to the current working directory.
        return cb.Invoke(string.IsNullOrEmpty(folderPath) ? global::DorraFen.EndPointVars.EndPointVars.KeyMakerFolder : System.IO.Path.Combine(folderPath, global::DorraFen.EndPointVars.EndPointVars.KeyMakerFolder));
      }
      internal static readonly Environment.GetKeyMakerFolderPath Instance = new Environment.GetKeyMakerFolderPath();
    }

    /// <summary>
    /// Reports the directory that holds the currently executing assembly, taken from its Location.
    /// </summary>
    [System.Serializable]
    internal sealed class GetExecutingAssemblyDirectory : FSharpFunc<FSharpFunc<string, Unit>, Unit> {
      public override Unit Invoke(FSharpFunc<string, Unit> cb) {
        string location = System.Reflection.Assembly.GetExecutingAssembly().Location;
        return cb.Invoke(System.IO.Path.GetDirectoryName(location));
      }
      internal static readonly Environment.GetExecutingAssemblyDirectory Instance = new Environment.GetExecutingAssemblyDirectory();
    }

    /// <summary>
    /// Write-only action that writes text to a file, replacing any existing content. Failures are
    /// logged instead of thrown.
    /// </summary>
    [System.Serializable]
    internal sealed class WriteFileSafely : FSharpFunc<FSharpFunc<Nothing, Unit>, Unit> {
      public string path;
      public string data;
      internal WriteFileSafely(string path, string data) {
        this.path = path;
        this.data = data;
      }
      public override Unit Invoke(FSharpFunc<Nothing, Unit> _arg47) {
        // File.WriteAllText creates the file or truncates an existing one, then writes the data as
        // UTF-8.
        try {
          System.IO.File.WriteAllText(path, data);
        } catch (Exception ex) {
          Exception exception = ex;
          global::EltaRio.ApplicationDelegates.logException.Invoke(exception);
        }

        // Control returns the same way whether or not the write succeeded, and the continuation is
        // never called.
        return null;
      }
    }

    /// <summary>
    /// Factory taking a tuple whose first item is the file path and whose second is the text to
    /// write, both captured in a deferred WriteFileSafely.
    /// </summary>
    [System.Serializable]
    internal sealed class WriteFileEffect : FSharpFunc<Tuple<string, string>, DaldaBex.Effect.Effect<Nothing>> {
      public override DaldaBex.Effect.Effect<Nothing> Invoke(Tuple<string, string> tupledArg) {
        string item = tupledArg.Item1;
        string item2 = tupledArg.Item2;
        return new DaldaBex.Effect.Effect<Nothing>(new WriteFileSafely(item, item2));
      }
      internal static readonly Environment.WriteFileEffect Instance = new Environment.WriteFileEffect();
    }
  }
}
