using System;
using System.Collections.Concurrent;
using System.Text;
using Microsoft.FSharp.Core;
using Newtonsoft.Json.Linq;
using Thoth.Json.Net;
using BIPipes;

namespace KmEnvironment;

/// <summary>The service pipe's set-up and its buffer over the BIPipes connection.</summary>
public static partial class ServiceConnection
{
  /// <summary>Makes the pipe, keeps it as servicePipe and reports it through Initialized.</summary>
  public static void createConnection(ServicePipeEvents<ServicePipe> events)
  {
    var pipe = new ServicePipe(events);
    servicePipe = FSharpOption<ServicePipe>.Some(pipe);
    events.initializedHandler.Invoke(pipe);
  }

  /// <summary>Connects the pipe without a message; the outcome goes to the owner's ConnectResult.</summary>
  public static void connectToService() =>
    servicePipe.Value.ConnectToService(null, FuncConvert.FromAction<FSharpResult<PipeMessage, string>>(_ => { }));

  public partial class ServicePipe
  {
    public ServicePipe(ServicePipeEvents<ServicePipe> events)
    {
      pipeEventMap = new ConcurrentDictionary<ulong, FSharpFunc<FSharpResult<PipeMessage, string>, Unit>>();
      bufferMode = BufferMode.Size;
      serviceEvents = events;
    }

    /// <summary>How many read bytes wait in the buffer.</summary>
    public ulong Available() => bufferData == null ? 0UL : (ulong)bufferData.Value.Length;

    /// <summary>Takes the first count bytes off the buffer; None if fewer are there.</summary>
    public FSharpOption<byte[]> PopBuffer(int count)
    {
      if (Available() < (ulong)count)
        return null;
      var data = bufferData.Value;
      bufferData = FSharpOption<byte[]>.Some(data[count..]);
      return FSharpOption<byte[]>.Some(data[..count]);
    }

    /// <summary>Appends each chunk read and lets OnBufferRead take the frames now complete.</summary>
    public override void OnRead(byte[] buffer)
    {
      bufferData = FSharpOption<byte[]>.Some(bufferData == null ? buffer : [.. bufferData.Value, .. buffer]);
      OnBufferRead(this, null);
    }

    public override void OnConnected() => serviceEvents.connectedHandler.Invoke(null);

    public override void OnError(uint nCode) => serviceEvents.errorHandler.Invoke(nCode);

    /// <summary>Sends a message that expects no reply (no Context).</summary>
    public void Send(ServiceMessage msg) =>
      WritePacket(Encoding.UTF8.GetBytes(Encode.toString(0, Encode.@object(Microsoft.FSharp.Collections.ListModule.OfArray(new[]
      {
        new Tuple<string, JToken>("Type", new JValue(msg.dataTypeValue)),
        new Tuple<string, JToken>("Message", new JValue(msg.messageValue))
      })))));
  }
}
