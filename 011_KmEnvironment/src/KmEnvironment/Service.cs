/*
 * Builds the service environment, a record of two effects: one that creates a pipe connection and
 * one that connects to the service. When the initialize effect runs, it passes its callback to
 * BuildPipeEvents. That method wraps the one callback in six adapters, and each adapter turns one
 * pipe event into a ServicePipeAction case before forwarding it. The live environment wires in the
 * real ServiceConnection calls, while mock uses empty effects and creates no pipe.
 */
using System.Diagnostics.CodeAnalysis;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using static KmEnvironment.ServiceConnection;
namespace KmEnvironment{
   public static partial class Service{
    /// <summary>
    /// All six adapters share the same cb, so every event from one connection reaches a single
    /// dispatcher as a ServicePipeAction.
    /// </summary>
    internal static ServicePipeEvents<b> BuildPipeEvents<b>(FSharpFunc<ServicePipeAction, Unit> cb) where b: ServicePipe {
      
      return new ServicePipeEvents<b>(
        new PipeInitializedCallback<b>(cb),
        new ConnectionResultCallback(cb),
        new ConnectedCallback(cb),
        new PipeErrorCallback(cb),
        new DisconnectedCallback(cb),
        new PipeMessageCallback(cb)
      );
    }
  /// <summary>
  /// The CompilationMapping attributes mark this as an F# record whose fields are, in order,
  /// initialize (0) and connect (1).
  /// </summary>
  [CompilationMapping(SourceConstructFlags.RecordType)]
  public sealed class ServiceEnvironment {
    internal DaldaBex.Effect.Effect<ServicePipeAction> initializeEffect;
    [CompilationMapping(SourceConstructFlags.Field, 0)]
    public DaldaBex.Effect.Effect<ServicePipeAction> initialize {
      get { return initializeEffect; }
    }
    internal DaldaBex.Effect.Effect<Nothing> connectEffect;
    [CompilationMapping(SourceConstructFlags.Field, 1)]
    public DaldaBex.Effect.Effect<Nothing> connect {
      get { return connectEffect; }
    }
    /// <summary>
    /// Keeps the fields and properties from being trimmed, because ToString's %+A printing reads
    /// them through reflection.
    /// </summary>
    [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ServiceEnvironment))]
    public ServiceEnvironment(DaldaBex.Effect.Effect<ServicePipeAction> initialize, DaldaBex.Effect.Effect<Nothing> connect) {
      this.initializeEffect = initialize;
      this.connectEffect = connect;
    }
    public override sealed string ToString() {
      // %+A prints the record with its field names.
      return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<ServiceEnvironment,string>>(new PrintfFormat<FSharpFunc<ServiceEnvironment,string>, Unit, string, string, ServiceEnvironment>("%+A") { }).Invoke(this);
    }
    /// <summary>
    /// Turns null into None (itself null) and any other reference s into Some(s); for example, a
    /// null string gives None and "x" gives Some "x".
    /// </summary>
    public static FSharpOption<a> valueToOption<a>(a s) where a:class{if(s!=null){}
    else {return null;};return FSharpOption<a>.Some(s);}
    /// <summary>
    /// Builds a new record on each read; both effects wrap the shared stateless closure instances.
    /// </summary>
    public static ServiceEnvironment live {
      get {
       
       return new ServiceEnvironment(new DaldaBex.Effect.Effect<ServicePipeAction>(CreateConnectionEffect.CreateConnectionInstance), new DaldaBex.Effect.Effect<Nothing>(ConnectToServiceEffect.ConnectToServiceInstance));
    
      }
    }
    /// <summary>
    /// With empty effects, running initialize or connect does not touch ServiceConnection.
    /// </summary>
    public static ServiceEnvironment mock {
      get { 
       return new ServiceEnvironment(DaldaBex.Effect.Effect<ServicePipeAction>.empty, DaldaBex.Effect.Effect<Nothing>.empty); }
    }
   
  }
       /// <summary>
       /// Because b is constrained to ServicePipe, the cast through object always succeeds.
       /// </summary>
       internal class PipeInitializedCallback<b> : FSharpFunc<b, Unit> where b: ServicePipe {
      public FSharpFunc<ServicePipeAction, Unit> callback;
      public override Unit Invoke(b conn) {
        return callback.Invoke(ServicePipeAction.NewInitialized((ServicePipe)(object)conn));
      }
      internal PipeInitializedCallback(FSharpFunc<ServicePipeAction, Unit> cb) {
        this.callback = cb;
      }
    }
    /// <summary>
    /// Forwards the connection result, Ok or Error, unchanged inside a ConnectionResult action.
    /// </summary>
    internal class ConnectionResultCallback : FSharpFunc<FSharpResult<Unit, string>, Unit> {
      public FSharpFunc<ServicePipeAction, Unit> callback;
      public override Unit Invoke(FSharpResult<Unit, string> result) {
        return callback.Invoke(ServicePipeAction.NewConnectionResult(result));
      }
      internal ConnectionResultCallback(FSharpFunc<ServicePipeAction, Unit> cb) {
        this.callback = cb;
      }
    }
    /// <summary>
    /// Ignores the unit argument and sends the argument-free Connected case.
    /// </summary>
    internal class ConnectedCallback : FSharpFunc<Unit, Unit> {
      public FSharpFunc<ServicePipeAction, Unit> callback;
      public override Unit Invoke(Unit _arg1) {
        return callback.Invoke(ServicePipeAction.Connected);
      }
      internal ConnectedCallback(FSharpFunc<ServicePipeAction, Unit> cb) {
        this.callback = cb;
      }
    }
    /// <summary>
    /// Wraps the numeric pipe error code in a PipeError action.
    /// </summary>
    internal class PipeErrorCallback : FSharpFunc<uint, Unit> {
      public FSharpFunc<ServicePipeAction, Unit> callback;
      public override Unit Invoke(uint err) {
        return callback.Invoke(ServicePipeAction.NewPipeError(err));
      }
      internal PipeErrorCallback(FSharpFunc<ServicePipeAction, Unit> cb) {
        this.callback = cb;
      }
    }
    /// <summary>
    /// Sends the argument-free Disconnected case.
    /// </summary>
    internal class DisconnectedCallback : FSharpFunc<Unit, Unit> {
      public FSharpFunc<ServicePipeAction, Unit> callback;
      public override Unit Invoke(Unit _arg2) {
        return callback.Invoke(ServicePipeAction.Disconnected);
      }
      internal DisconnectedCallback(FSharpFunc<ServicePipeAction, Unit> cb) {
        this.callback = cb;
      }
    }
    internal partial class PipeMessageCallback : FSharpFunc<FSharpResult<PipeMessage, string>, Unit> {
      /// <summary>
      /// The action callback supplied through BuildPipeEvents.
      /// </summary>
      public FSharpFunc<ServicePipeAction, Unit> callback;
      internal PipeMessageCallback(FSharpFunc<ServicePipeAction, Unit> cb) {
        this.callback = cb;
      }
    }
    internal class CreateConnectionEffect : FSharpFunc<FSharpFunc<ServicePipeAction, Unit>, Unit> {
      public override Unit Invoke(FSharpFunc<ServicePipeAction, Unit> cb) {
         // Events from the new connection reach cb through the adapters; this method discards any
         // value createConnection returns.
         ServiceConnection.createConnection(BuildPipeEvents<ServicePipe>(cb));
        // Null is how F# represents unit.
        return null;
      }
      internal static readonly CreateConnectionEffect CreateConnectionInstance = new CreateConnectionEffect();
    }
    /// <summary>
    /// Never calls the callback it receives, so this effect produces no value.
    /// </summary>
    internal class ConnectToServiceEffect : FSharpFunc<FSharpFunc<Nothing, Unit>, Unit> {
      public override Unit Invoke(FSharpFunc<Nothing, Unit> _arg3) {
        
        ServiceConnection.connectToService();
       return null;
      }
      internal static readonly ConnectToServiceEffect ConnectToServiceInstance = new ConnectToServiceEffect();
    }
  }
}
