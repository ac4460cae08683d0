/*
 * Runs a client for a named-pipe service: it frames incoming bytes into length-prefixed UTF-8 JSON
 * messages, decodes them, and routes each to a waiting callback or to a general message handler.
 * OnBufferRead reads the pipe's buffer and switches between reading an 8-byte size and reading a
 * body of that size. OnInput decodes each body into a PipeMessage. A message with a Context is
 * matched to the callback that SendWithCallback stored under that id in pipeEventMap. A message
 * without a Context goes to the Message handler of the pipe's ServicePipeEvents. ConnectToService
 * and SendWithCallback call each other, so a send on a closed pipe connects first and then sends.
 */
using BIPipes;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Newtonsoft.Json.Linq;
using Thoth.Json.Net;
using DorraFen.EndPointVars;
using BILogging;
using System;
using System.Collections;
using System.Globalization;
using System.Threading;
using System.Text;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace KmEnvironment;

[CompilationMapping(SourceConstructFlags.Module)]
public static partial class ServiceConnection
{
  /// <summary>
  /// Turns a JSON object whose values are all strings into a name-to-value dictionary, or returns
  /// the decoder's error text. The decoder built below wraps Decode.keyValuePairs around a string
  /// decoder, so input that is not an object, or any value that is not a string, fails the whole
  /// decode.
  /// </summary>
  public static FSharpResult<IDictionary<string, string>, string> jsonToDict(string s)
  {
    // Parse the input string as JSON into a collection - i.e. name-value pair.
    var json_parser = FSharpFunc<string, FSharpFunc<JToken, FSharpResult<FSharpList<Tuple<string, string>>, Tuple<string, ErrorReason>>>>.FromConverter((path) => FSharpFunc<JToken, FSharpResult<FSharpList<Tuple<string, string>>, Tuple<string, ErrorReason>>>.FromConverter((value) => Decode.keyValuePairs(FSharpFunc<string, FSharpFunc<JToken, FSharpResult<string, Tuple<string, ErrorReason>>>>.FromConverter((innerPath) => FSharpFunc<JToken, FSharpResult<string, Tuple<string, ErrorReason>>>.FromConverter((token) => Decode.@string(innerPath, token))), path, value)));
    // Decode.fromString parses the text and then runs the decoder on it, so both invalid JSON and
    // a wrong shape come back as an Error rather than as an exception.
    var result = Decode.fromString(json_parser, s);
    // The decoder's error string is passed on unchanged, wrapped in this method's own Result type.
    if (result.IsError)
      return FSharpResult<IDictionary<string, string>, string>.NewError(result.ErrorValue);

    var dict = result.ResultValue;
    // CreateDictionary builds a read-only dictionary from the decoded pairs, so callers cannot add
    // or remove entries in it.
    return FSharpResult<IDictionary<string, string>, string>.NewOk(ExtraTopLevelOperators.CreateDictionary(dict));
  }

  /// <summary>
  /// Exception handler for the async callbacks that OnDisconnected starts. It only logs and returns
  /// an empty async, so an exception thrown by a callback ends inside that async and does not
  /// escape.
  /// </summary>
  internal static FSharpAsync<Unit> OnDisconnectException(Exception e)
  {
    Log.Write("Exception handling Pipe Disconnect " + e);

    // A completed unit async, so the TryWith it handles finishes normally.
    return ExtraTopLevelOperators.DefaultAsyncBuilder.Zero();
  }

  /// <summary>
  /// Takes complete frames out of the pipe's receive buffer. Each frame is an 8-byte length
  /// followed by that many bytes of UTF-8 text. pipe.bufferMode and pipe.sizeValue keep the parse
  /// position between calls, so a frame split across reads resumes where it stopped. Example: 13
  /// bytes available, with a prefix of 5. The prefix is popped, sizeValue becomes 5 and the mode
  /// becomes Buffer. On the next pass 5 &gt;= 5, so the body is popped, decoded and given to
  /// OnInput.
  /// </summary>
  internal static void OnBufferRead(ServicePipe pipe, Unit unit)
  {
    // Loops so that one read callback handles every complete frame already buffered, not just the
    // first.
    while (true)
    {
      // Tag 1 is BufferMode.Buffer: a size has been read and the loop is waiting for the body.
      if (pipe.bufferMode.Tag == 1)
      {
        // The body is popped only when it is fully present. Otherwise the method returns and keeps
        // the mode and size for the next call.
        if (pipe.Available() >= pipe.sizeValue)
        {
          var buffer = pipe.PopBuffer((int)pipe.sizeValue);
          // The state goes back to reading a size before the null check. A failed pop therefore
          // drops this body, and the next bytes are read as a new length prefix.
          pipe.bufferMode = BufferMode.Size;
          pipe.sizeValue = 0UL;
          if (buffer == null)
          {
            Log.Write("Service Pipe: Failed to read buffer.");
            return;
          }

          try
          {
            // Each body is decoded as UTF-8. An exception from OnInput is logged, so one bad
            // message does not stop the frames that follow.
            pipe.OnInput(Encoding.UTF8.GetString(buffer.Value));
          }
          catch (Exception x)
          {
            Log.Write("Service Pipe Input Exception: " + x);
          }
          // Goes back to the top to look for another frame in the same buffer.
          continue;
        }

        // An incomplete body waits for the next read callback.
        return;
      }

      // Size mode needs all 8 prefix bytes. With fewer, the method waits for more data.
      if (pipe.Available() < 8UL)
        return;

      // Pops exactly the 8-byte length prefix.
      var sizeBuffer = pipe.PopBuffer(8);
      if (sizeBuffer == null)
      {
        Log.Write("Service Pipe: Failed to read buffer.");
        return;
      }

      // BitConverter reads the 8 bytes in the machine's own byte order, so both ends must agree on
      // that order.
      pipe.sizeValue = BitConverter.ToUInt64(new ReadOnlySpan<byte>(sizeBuffer.Value));
      // A zero length ends this pass while the mode is still Size, so the next call starts again
      // at a length prefix.
      if (pipe.sizeValue == 0UL)
        return;

      // Switches to body mode. The loop then checks at once whether the body is already available.
      pipe.bufferMode = BufferMode.Buffer;
    }
  }

  /// <summary>
  /// Exception handler for the async reply callbacks that OnInput starts. Like
  /// OnDisconnectException, it logs and yields an empty async, so a failing callback cannot end the
  /// input loop.
  /// </summary>
  internal static FSharpAsync<Unit> OnResponseException(Exception e)
  {
    Log.Write("Exception handling Pipe Response: " + e);

    return ExtraTopLevelOperators.DefaultAsyncBuilder.Zero();
  }

  /// <summary>
  /// Module-level current pipe. Both the getter and the setter pass straight through to
  /// AuthPerformance.PipeState.CurrentPipe, so it shares that single storage slot. None means no
  /// pipe is set.
  /// </summary>
  [CompilationMapping(SourceConstructFlags.Value)]
  public static FSharpOption<ServicePipe> servicePipe
  {
    get => AuthPerformance.PipeState.CurrentPipe;
    set => AuthPerformance.PipeState.CurrentPipe = value;
  }

  /// <summary>
  /// Outgoing request: DataType becomes the "Type" field and Message becomes the "Message" field of
  /// the JSON that SendWithCallback writes. Equality, hashing and ordering use both fields, in
  /// DataType-then-Message order.
  /// </summary>
  [Serializable]
  [CompilationMapping(SourceConstructFlags.RecordType)]
  public sealed class ServiceMessage : IEquatable<ServiceMessage>, IStructuralEquatable, IComparable<ServiceMessage>, IComparable, IStructuralComparable
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal string dataTypeValue;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal string messageValue;

    [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ServiceMessage))]
    public ServiceMessage(string dataType, string message)
    {
      this.dataTypeValue = dataType;
      this.messageValue = message;
    }

    [CompilationMapping(SourceConstructFlags.Field, 0)]
    public string DataType
    {
      [DebuggerNonUserCode]
      get => this.dataTypeValue;
    }

    [CompilationMapping(SourceConstructFlags.Field, 1)]
    public string Message
    {
      [DebuggerNonUserCode]
      get => this.messageValue;
    }

    /// <summary>
    /// Formats the record with F#'s %+A structured printer, which shows field names.
    /// </summary>
    public override string ToString() => ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<ServiceMessage, string>>(new PrintfFormat<FSharpFunc<ServiceMessage, string>, Unit, string, string, ServiceMessage>("%+A")).Invoke(this);

    /// <summary>
    /// Orders by DataType first and by Message only on a tie. Both use ordinal (char-code)
    /// comparison, so the result does not depend on culture. A null argument sorts before any
    /// instance.
    /// </summary>
    public int CompareTo(ServiceMessage obj)
    {
      if (this == null)
        return obj == null ? 0 : -1;

      if (obj == null)
        return 1;

      int num = string.CompareOrdinal(dataTypeValue, obj.dataTypeValue);
      if (num < 0)
        return num;

      if (num > 0)
        return num;

      return string.CompareOrdinal(messageValue, obj.messageValue);
    }

    /// <summary>
    /// Casts without a type check, so a non-ServiceMessage argument throws InvalidCastException.
    /// </summary>
    public int CompareTo(object obj) => this.CompareTo((ServiceMessage)obj);

    /// <summary>
    /// Same ordering as the typed CompareTo. The comparer argument is not used, because both fields
    /// are strings compared ordinally.
    /// </summary>
    public int CompareTo(object obj, IComparer comp)
    {
      ServiceMessage serviceMessage = (ServiceMessage)obj;
      if (this == null)
        return (ServiceMessage)obj == null ? 0 : -1;

      if ((ServiceMessage)obj == null)
        return 1;

      int num = string.CompareOrdinal(dataTypeValue, serviceMessage.dataTypeValue);
      if (num < 0)
        return num;

      if (num > 0)
        return num;

      return string.CompareOrdinal(messageValue, serviceMessage.messageValue);
    }

    /// <summary>
    /// Combines the field hashes, Message first and then DataType. Each step is num = C +
    /// (fieldHash + (num &lt;&lt; 6) + (num &gt;&gt; 2)), so swapping the two field values gives a
    /// different hash. A null field adds 0.
    /// </summary>
    public int GetHashCode(IEqualityComparer comp)
    {
      if (this == null)
        return 0;

      int num = 0;
      num = -1640531527 + ((messageValue == null ? 0 : messageValue.GetHashCode()) + ((num << 6) + (num >> 2)));
      num = -1640531527 + ((dataTypeValue == null ? 0 : dataTypeValue.GetHashCode()) + ((num << 6) + (num >> 2)));
      return num;
    }

    public sealed override int GetHashCode() => this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);

    /// <summary>
    /// Uses ordinal string equality on both fields. The comparer argument is not used.
    /// </summary>
    public bool Equals(ServiceMessage obj, IEqualityComparer comp)
    {
      if (this == null)
        return obj == null;

      if (obj == null || !string.Equals(dataTypeValue, obj.dataTypeValue))
        return false;

      return string.Equals(messageValue, obj.messageValue);
    }

    /// <summary>
    /// Returns false for any object that is not a ServiceMessage, including null.
    /// </summary>
    public bool Equals(object obj, IEqualityComparer comp) => obj is ServiceMessage serviceMessage ? this.Equals(serviceMessage, comp) : false;

    public bool Equals(ServiceMessage obj)
    {
      if (this == null)
        return obj == null;

      if (obj == null || !string.Equals(dataTypeValue, obj.dataTypeValue))
        return false;

      return string.Equals(messageValue, obj.messageValue);
    }

    public sealed override bool Equals(object obj) => obj is ServiceMessage serviceMessage ? this.Equals(serviceMessage) : false;
  }

  /// <summary>
  /// Two-case state for the frame reader in OnBufferRead: Size (tag 0) means an 8-byte length
  /// prefix is expected, and Buffer (tag 1) means a body of sizeValue bytes is expected.
  /// </summary>
  [Serializable]
  [DebuggerDisplay("{__DebugDisplay(),nq}")]
  [CompilationMapping(SourceConstructFlags.SumType)]
  [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
  public sealed class BufferMode : IEquatable<BufferMode>, IStructuralEquatable, IComparable<BufferMode>, IComparable, IStructuralComparable
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly int _tag;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly BufferMode _unique_Size = new BufferMode(0);
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly BufferMode _unique_Buffer = new BufferMode(1);

    [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties | DynamicallyAccessedMemberTypes.PublicNestedTypes | DynamicallyAccessedMemberTypes.NonPublicNestedTypes, typeof(BufferMode))]
    [DebuggerNonUserCode]
    internal BufferMode(int _tag) => this._tag = _tag;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static BufferMode Size
    {
      [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
      [DebuggerNonUserCode] get => BufferMode._unique_Size;
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsSize
    {
      [DebuggerNonUserCode] get => this.Tag == 0;
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static BufferMode Buffer
    {
      [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
      [DebuggerNonUserCode] get => BufferMode._unique_Buffer;
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsBuffer
    {
      [DebuggerNonUserCode] get => this.Tag == 1;
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public int Tag
    {
      [DebuggerNonUserCode] get => this._tag;
    }

    [SpecialName]
    [DebuggerNonUserCode]
    internal object __DebugDisplay() => ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<BufferMode, string>>(new PrintfFormat<FSharpFunc<BufferMode, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);

    public override string ToString() => ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<BufferMode, string>>(new PrintfFormat<FSharpFunc<BufferMode, string>, Unit, string, string, BufferMode>("%+A")).Invoke(this);

    /// <summary>
    /// Orders by tag only, so Size sorts before Buffer. The difference of the tags is returned
    /// directly, for example Size against Buffer gives 0 - 1 = -1.
    /// </summary>
    public int CompareTo(BufferMode obj)
    {
      if (this == null)
        return obj == null ? 0 : -1;

      if (obj == null)
        return 1;

      int num = _tag;
      int tag = obj._tag;
      return num == tag ? 0 : num - tag;
    }

    public int CompareTo(object obj) => this.CompareTo((BufferMode)obj);

    public int CompareTo(object obj, IComparer comp)
    {
      BufferMode bufferMode = (BufferMode)obj;
      if (this == null)
        return (BufferMode)obj == null ? 0 : -1;

      if ((BufferMode)obj == null)
        return 1;

      int num = _tag;
      int tag = bufferMode._tag;
      return num == tag ? 0 : num - tag;
    }

    /// <summary>
    /// The hash is simply the tag, 0 or 1.
    /// </summary>
    public int GetHashCode(IEqualityComparer comp) => this == null ? 0 : _tag;

    public sealed override int GetHashCode() => this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);

    public bool Equals(BufferMode obj, IEqualityComparer comp)
    {
      if (this == null)
        return obj == null;

      return obj != null && _tag == obj._tag;
    }

    public bool Equals(object obj, IEqualityComparer comp) => obj is BufferMode bufferMode ? this.Equals(bufferMode, comp) : false;

    public bool Equals(BufferMode obj)
    {
      if (this == null)
        return obj == null;

      return obj != null && _tag == obj._tag;
    }

    public sealed override bool Equals(object obj) => obj is BufferMode bufferMode ? this.Equals(bufferMode) : false;
  }

  /// <summary>
  /// Incoming message decoded from one frame. Type and Message are required strings. Context is the
  /// optional request id that links a reply to the callback waiting for it in
  /// ServicePipe.pipeEventMap.
  /// </summary>
  [Serializable]
  [CompilationMapping(SourceConstructFlags.RecordType)]
  public sealed class PipeMessage : IEquatable<PipeMessage>, IStructuralEquatable, IComparable<PipeMessage>, IComparable, IStructuralComparable
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal string typeValue;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpOption<ulong> contextValue;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal string messageValue;

    [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(PipeMessage))]
    public PipeMessage(string type, FSharpOption<ulong> context, string message)
    {
      this.typeValue = type;
      this.contextValue = context;
      this.messageValue = message;
    }

    [CompilationMapping(SourceConstructFlags.Field, 0)]
    public string Type
    {
      [DebuggerNonUserCode]
      get => this.typeValue;
    }

    [CompilationMapping(SourceConstructFlags.Field, 1)]
    public FSharpOption<ulong> Context
    {
      [DebuggerNonUserCode]
      get => this.contextValue;
    }

    [CompilationMapping(SourceConstructFlags.Field, 2)]
    public string Message
    {
      [DebuggerNonUserCode]
      get => this.messageValue;
    }

    public override string ToString() => ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<PipeMessage, string>>(new PrintfFormat<FSharpFunc<PipeMessage, string>, Unit, string, string, PipeMessage>("%+A")).Invoke(this);

    /// <summary>
    /// Orders by Type, then by Context, then by Message. The F# generic comparison on Context sorts
    /// None before any Some, and Some values by their number.
    /// </summary>
    public int CompareTo(PipeMessage obj)
    {
      if (this == null)
        return obj == null ? 0 : -1;

      if (obj == null)
        return 1;

      int num = string.CompareOrdinal(typeValue, obj.typeValue);
      if (num < 0)
        return num;

      if (num > 0)
        return num;

      // The default generic comparer is used here. The IComparer overload below passes its own
      // comparer instead.
      int c = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(LanguagePrimitives.GenericComparer, contextValue, obj.contextValue);
      if (c < 0)
        return c;

      if (c > 0)
        return c;

      return string.CompareOrdinal(messageValue, obj.messageValue);
    }

    public int CompareTo(object obj) => CompareTo((PipeMessage)obj);

    /// <summary>
    /// Same order as CompareTo(PipeMessage), but Context is compared with the supplied comparer.
    /// </summary>
    public int CompareTo(object obj, IComparer comp)
    {
      PipeMessage objTyped = (PipeMessage)obj;

      if (this == null)
        return (PipeMessage)obj == null ? 0 : -1;

      if ((PipeMessage)obj == null)
        return 1;

      int num = string.CompareOrdinal(typeValue, objTyped.typeValue);
      if (num < 0)
        return num;

      if (num > 0)
        return num;

      int c = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, contextValue, objTyped.contextValue);
      if (c < 0)
        return c;

      if (c > 0)
        return c;

      return string.CompareOrdinal(messageValue, objTyped.messageValue);
    }

    /// <summary>
    /// Mixes the field hashes in the reverse of declaration order, Message, Context, Type, with the
    /// same shift-and-add step as ServiceMessage. The Context hash uses the supplied comparer.
    /// </summary>
    public int GetHashCode(IEqualityComparer comp)
    {
      if (this == null)
        return 0;

      int num = 0;
      num = -1640531527 + ((messageValue == null ? 0 : messageValue.GetHashCode()) + ((num << 6) + (num >> 2)));
      num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, contextValue) + ((num << 6) + (num >> 2)));
      num = -1640531527 + ((typeValue == null ? 0 : typeValue.GetHashCode()) + ((num << 6) + (num >> 2)));
      return num;
    }

    public sealed override int GetHashCode() => this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);

    public bool Equals(object obj, IEqualityComparer comp) => obj is PipeMessage pipeMessage ? this.Equals(pipeMessage, comp) : false;

    public bool Equals(PipeMessage obj, IEqualityComparer comp)
    {
      if (this == null)
        return obj == null;

      if (obj == null || !string.Equals(typeValue, obj.typeValue) || !LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, contextValue, obj.contextValue))
        return false;

      return string.Equals(messageValue, obj.messageValue);
    }

    /// <summary>
    /// Thoth decoder used by OnInput. It requires string fields "Type" and "Message" and reads
    /// "Context" as an optional uint64. Any failure gives Error with the path and reason, and no
    /// PipeMessage is built.
    /// </summary>
    public static FSharpFunc<string, FSharpFunc<JToken, FSharpResult<PipeMessage, Tuple<string, ErrorReason>>>> Decoder
    {
      get
      {
        // Curried constructor so that map3 can apply the three decoded values one at a time.
        var ctor = FSharpFunc<string, FSharpFunc<FSharpOption<ulong>, FSharpFunc<string, PipeMessage>>>.FromConverter((type) => FSharpFunc<FSharpOption<ulong>, FSharpFunc<string, PipeMessage>>.FromConverter((context) => FSharpFunc<string, PipeMessage>.FromConverter((message) => new PipeMessage(type, context, message))));
        var typeStringDecoder = FSharpFunc<string, FSharpFunc<JToken, FSharpResult<string, Tuple<string, ErrorReason>>>>.FromConverter((path) => FSharpFunc<JToken, FSharpResult<string, Tuple<string, ErrorReason>>>.FromConverter((token) => Decode.@string(path, token)));
        var typeDecoder = FSharpFunc<string, FSharpFunc<JToken, FSharpResult<string, Tuple<string, ErrorReason>>>>.FromConverter((path) => FSharpFunc<JToken, FSharpResult<string, Tuple<string, ErrorReason>>>.FromConverter((value) => Decode.@field("Type", typeStringDecoder, path, value)));
        // Decode.optional gives None when "Context" is absent. A Context that is present but not a
        // valid uint64 still fails the decode.
        var contextDecoder = FSharpFunc<string, FSharpFunc<JToken, FSharpResult<FSharpOption<ulong>, Tuple<string, ErrorReason>>>>.FromConverter((path) => FSharpFunc<JToken, FSharpResult<FSharpOption<ulong>, Tuple<string, ErrorReason>>>.FromConverter((value) => Decode.optional("Context", Decode.uint64, path, value)));
        var messageStringDecoder = FSharpFunc<string, FSharpFunc<JToken, FSharpResult<string, Tuple<string, ErrorReason>>>>.FromConverter((path) => FSharpFunc<JToken, FSharpResult<string, Tuple<string, ErrorReason>>>.FromConverter((token) => Decode.@string(path, token)));
        var messageDecoder = FSharpFunc<string, FSharpFunc<JToken, FSharpResult<string, Tuple<string, ErrorReason>>>>.FromConverter((path) => FSharpFunc<JToken, FSharpResult<string, Tuple<string, ErrorReason>>>.FromConverter((value) => Decode.@field("Message", messageStringDecoder, path, value)));
        // map3 runs the three field decoders on the same object and calls ctor only when all three
        // succeed. Otherwise the first error is returned.
        return FSharpFunc<string, FSharpFunc<JToken, FSharpResult<PipeMessage, Tuple<string, ErrorReason>>>>.FromConverter((path) => FSharpFunc<JToken, FSharpResult<PipeMessage, Tuple<string, ErrorReason>>>.FromConverter((value) => Decode.map3(ctor, typeDecoder, contextDecoder, messageDecoder, path, value)));
      }
    }

    /// <summary>
    /// Uses F#'s ER (structural) equality for Context, so two None values are equal and Some values
    /// compare by number.
    /// </summary>
    public bool Equals(PipeMessage obj)
    {
      if (this == null)
        return obj == null;

      if (obj == null || !string.Equals(typeValue, obj.typeValue) || !LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(contextValue, obj.contextValue))
        return false;

      return string.Equals(messageValue, obj.messageValue);
    }

    public sealed override bool Equals(object obj) => obj is PipeMessage pipeMessage ? this.Equals(pipeMessage) : false;
  }

  /// <summary>
  /// Set of handlers a ServicePipe reports through, one for each kind of pipe event. T is the pipe
  /// type given to Initialized. In this file ConnectToService uses ConnectResult, OnDisconnected
  /// uses Disconnected, and OnInput uses Message for messages that have no Context.
  /// </summary>
  [Serializable]
  [CompilationMapping(SourceConstructFlags.RecordType)]
  public sealed class ServicePipeEvents<T>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpFunc<T, Unit> initializedHandler;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpFunc<FSharpResult<Unit, string>, Unit> connectResultHandler;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpFunc<Unit, Unit> connectedHandler;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpFunc<uint, Unit> errorHandler;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpFunc<Unit, Unit> disconnectedHandler;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpFunc<FSharpResult<PipeMessage, string>, Unit> messageHandler;

    [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ServicePipeEvents<>))]
    public ServicePipeEvents(FSharpFunc<T, Unit> initialized, FSharpFunc<FSharpResult<Unit, string>, Unit> connectResult, FSharpFunc<Unit, Unit> connected, FSharpFunc<uint, Unit> error, FSharpFunc<Unit, Unit> disconnected, FSharpFunc<FSharpResult<PipeMessage, string>, Unit> message)
    {
      this.initializedHandler = initialized;
      this.connectResultHandler = connectResult;
      this.connectedHandler = connected;
      this.errorHandler = error;
      this.disconnectedHandler = disconnected;
      this.messageHandler = message;
    }

    [CompilationMapping(SourceConstructFlags.Field, 0)]
    public FSharpFunc<T, Unit> Initialized
    {
      [DebuggerNonUserCode]
      get => this.initializedHandler;
    }

    [CompilationMapping(SourceConstructFlags.Field, 1)]
    public FSharpFunc<FSharpResult<Unit, string>, Unit> ConnectResult
    {
      [DebuggerNonUserCode]
      get => this.connectResultHandler;
    }

    [CompilationMapping(SourceConstructFlags.Field, 2)]
    public FSharpFunc<Unit, Unit> Connected
    {
      [DebuggerNonUserCode]
      get => this.connectedHandler;
    }

    [CompilationMapping(SourceConstructFlags.Field, 3)]
    public FSharpFunc<uint, Unit> Error
    {
      [DebuggerNonUserCode]
      get => this.errorHandler;
    }

    [CompilationMapping(SourceConstructFlags.Field, 4)]
    public FSharpFunc<Unit, Unit> Disconnected
    {
      [DebuggerNonUserCode]
      get => this.disconnectedHandler;
    }

    [CompilationMapping(SourceConstructFlags.Field, 5)]
    public FSharpFunc<FSharpResult<PipeMessage, string>, Unit> Message
    {
      [DebuggerNonUserCode]
      get => this.messageHandler;
    }

    public override string ToString() => ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<ServicePipeEvents<T>, string>>(new PrintfFormat<FSharpFunc<ServicePipeEvents<T>, string>, Unit, string, string, ServicePipeEvents<T>>("%+A")).Invoke(this);
  }

  [Serializable]
  [CompilationMapping(SourceConstructFlags.ObjectType)]
  public partial class ServicePipe : PipeConnection
  {
    /// <summary>
    /// Last issued request id. It only ever changes through Interlocked.Increment, so concurrent
    /// senders always get distinct ids.
    /// </summary>
    internal ulong pipeEventID;
    /// <summary>
    /// Pending replies: request id to the callback that receives that reply. An entry is added on
    /// send and removed when its reply arrives or the pipe disconnects.
    /// </summary>
    internal ConcurrentDictionary<ulong, FSharpFunc<FSharpResult<PipeMessage, string>, Unit>> pipeEventMap;
    /// <summary>
    /// Frame-reader state shared across OnBufferRead calls. It is always reset to Size once a body
    /// has been taken.
    /// </summary>
    internal BufferMode bufferMode;
    /// <summary>
    /// Length of the body being waited for. It is only meaningful while bufferMode is Buffer.
    /// </summary>
    internal ulong sizeValue;
    internal FSharpOption<byte[]> bufferData;
    /// <summary>
    /// Handlers that connection results, disconnects and messages without a Context are reported
    /// to.
    /// </summary>
    internal ServicePipeEvents<ServicePipe> serviceEvents;

    /// <summary>
    /// Fails every pending request when the pipe drops. Each callback is started on its own async
    /// with Error "Service pipe disconnected" and then removed from the map. After that the
    /// Disconnected handler runs once.
    /// </summary>
    public override void OnDisconnected()
    {
      var events = this.pipeEventMap;
      foreach (var ev in events)
      {
        var key = ev.Key;
        FSharpFunc<FSharpResult<PipeMessage, string>, Unit> fn = ev.Value;
        // The callback runs inside TryWith, so an exception from it is logged by
        // OnDisconnectException instead of being lost on the thread pool.
        FSharpAsync<Unit> computation = ExtraTopLevelOperators.DefaultAsyncBuilder.Delay<Unit>(FSharpFunc<Unit, FSharpAsync<Unit>>.FromConverter(unitVar =>
          ExtraTopLevelOperators.DefaultAsyncBuilder.TryWith<Unit>(
            ExtraTopLevelOperators.DefaultAsyncBuilder.Delay<Unit>(FSharpFunc<Unit, FSharpAsync<Unit>>.FromConverter(innerUnitVar =>
            {
              fn.Invoke(FSharpResult<PipeMessage, string>.NewError("Service pipe disconnected"));
              return ExtraTopLevelOperators.DefaultAsyncBuilder.Zero();
            })),
            FSharpFunc<Exception, FSharpAsync<Unit>>.FromConverter(OnDisconnectException))));
        // FSharpAsync.Start does not wait. These callbacks may therefore still be running after
        // the Disconnected handler below has run.
        FSharpAsync.Start(computation, null);
        // Removing while enumerating is allowed here because ConcurrentDictionary's enumerator
        // permits changes during enumeration.
        this.pipeEventMap.TryRemove(key, out _);
      }
      // Runs only after every pending entry has been scheduled and removed.
      serviceEvents.disconnectedHandler.Invoke((Unit)null);
    }

    /// <summary>
    /// Handles one decoded frame body. Invalid JSON or a missing field is logged and the text
    /// dropped. A message with a Context is a reply and goes to its stored callback. A message
    /// without a Context goes to the general Message handler.
    /// </summary>
    internal void OnInput(string input)
    {
      var inputResult = Decode.fromString(PipeMessage.Decoder, input);

      // A decode failure is only logged. No handler is told about it.
      if (inputResult.IsError)
      {
        var err = inputResult.ErrorValue;
        Log.Write("Failed to parse service message: " + err);

        return;
      }

      var inputJson = inputResult.ResultValue;

      var inputContext = inputJson.contextValue;
      // A null FSharpOption is None, so this branch handles replies only.
      if (inputContext != null)
      {
        var ctxt = inputContext.Value;
        FSharpFunc<FSharpResult<PipeMessage, string>, Unit> fn;
        bool success = pipeEventMap.TryGetValue(ctxt, out fn);

        if (success)
        {
          try
          {
            // The entry is removed so that each callback gets at most one reply. If the same id
            // arrives again, it goes to the not-found path below.
            bool success2 = pipeEventMap.TryRemove(ctxt, out fn);
          }
          catch (Exception x)
          {
            Log.Write("Unable to remove pipe message context: " + ctxt + " Exception: " + x);
          }

          // Runs the reply callback asynchronously inside TryWith, so a slow or throwing callback
          // does not block or break the frame loop in OnBufferRead.
          FSharpAsync<Unit> computation = ExtraTopLevelOperators.DefaultAsyncBuilder.Delay<Unit>(FSharpFunc<Unit, FSharpAsync<Unit>>.FromConverter(unitVar =>
            ExtraTopLevelOperators.DefaultAsyncBuilder.TryWith<Unit>(
              ExtraTopLevelOperators.DefaultAsyncBuilder.Delay<Unit>(FSharpFunc<Unit, FSharpAsync<Unit>>.FromConverter(innerUnitVar =>
              {
                fn.Invoke(FSharpResult<PipeMessage, string>.NewOk(inputJson));
                return ExtraTopLevelOperators.DefaultAsyncBuilder.Zero();
              })),
              FSharpFunc<Exception, FSharpAsync<Unit>>.FromConverter(OnResponseException))));
          FSharpAsync.Start(computation, null);
        }
        else
        {
          // A reply whose id is not in the map, for example one already answered or cleared by a
          // disconnect, is logged and dropped.
          Log.Write("Unable to find context: " + ctxt);
        }

        return;
      }

      // Messages without a Context go to the Message handler synchronously, on the caller's
      // thread.
      serviceEvents.messageHandler.Invoke(FSharpResult<PipeMessage, string>.NewOk(inputJson));
    }

    /// <summary>
    /// Returns the incremented value, so after n calls the id is n more than its starting value.
    /// </summary>
    internal ulong NextID() => Interlocked.Increment(ref pipeEventID);

    /// <summary>
    /// Sends a request and registers cb to receive the reply whose Context matches. On a connected
    /// pipe it writes the JSON at once. On a closed pipe it hands the message to ConnectToService,
    /// which connects and then calls this method again.
    /// </summary>
    public void SendWithCallback(ServiceMessage msg, FSharpFunc<FSharpResult<PipeMessage, string>, Unit> cb)
    {
      if (this.IsConnected())
      {
        // Atomic increment, so concurrent sends cannot share an id.
        ulong id = Interlocked.Increment(ref this.pipeEventID);
        // The request is written only if the callback was stored, so any reply has somewhere to
        // go.
        if (this.pipeEventMap.TryAdd(id, cb))
        {
          // Fields are in the order Type, Context, Message. Context carries the id as an
          // invariant-culture decimal string, so a number like 1000 is never written with group
          // separators.
          var req = ListModule.OfArray(new[]
          {
            new Tuple<string, JToken>("Type", new JValue(msg.dataTypeValue)),
            new Tuple<string, JToken>("Context", new JValue(id.ToString(CultureInfo.InvariantCulture))),
            new Tuple<string, JToken>("Message", new JValue(msg.messageValue))
          });

          // A space argument of 0 makes Thoth emit compact JSON with no indentation.
          string request = Encode.toString(0, Encode.@object(req));

          var outgoingData = Encoding.UTF8.GetBytes(request);
          // The UTF-8 bytes are passed to WritePacket as one packet.
          this.WritePacket(outgoingData);
        }
      }
      else
      {
        // msg is wrapped in Some so that ConnectToService sends it once connected. cb receives
        // either that reply or the connection error.
        this.ConnectToService(FSharpOption<ServiceMessage>.Some(msg), cb);
      }
    }

    /// <summary>
    /// Checks whether the service is running by trying to open its named mutex. If the mutex
    /// exists, it is opened and disposed at once, and the method returns true.
    /// </summary>
    public static bool ServiceAvailable()
    {
      try
      {
        var mutex = System.Threading.Mutex.OpenExisting(EndPointVars.SyroFenMutexName);
        // Operators.Using disposes the mutex after the lambda returns, so this check does not keep
        // the handle open.
        return mutex != null ? Operators.Using(mutex, FSharpFunc<System.Threading.Mutex, bool>.FromConverter(_arg3 => true)) : false;
      }
      catch (Exception)
      {
        // OpenExisting throws when no mutex of that name exists. Any exception here is read as
        // "service not running".
        return false;
      }
    }

    /// <summary>
    /// Connects to the service pipe, reports the outcome to the ConnectResult handler and then
    /// settles cb. With Some msg the message is sent after a successful connect. With None, cb gets
    /// Error "No data sent.". On failure both the handler and cb get the same error text.
    /// </summary>
    [CompilationArgumentCounts(new int[] {1, 1})]
    public void ConnectToService(FSharpOption<ServiceMessage> msg, FSharpFunc<FSharpResult<PipeMessage, string>, Unit> cb)
    {
      if (ServiceAvailable())
      {
        // Connect returns null on success and an error string on failure. This code only treats
        // null as a successful connection.
        var connectResult = this.Connect(EndPointVars.SyroFenPipeName, 60000U);
        if (connectResult == null)
        {
          // A null FSharpOption is None: the caller only wanted a connection, and there is no
          // reply for cb to wait for.
          if (msg == null)
          {
            serviceEvents.connectResultHandler.Invoke((FSharpResult<Unit, string>)FSharpResult<Unit, string>.NewOk((Unit)null));
            cb.Invoke((FSharpResult<PipeMessage, string>)FSharpResult<PipeMessage, string>.NewError("No data sent."));
            return;
          }

          var msgVal = msg.Value;
          serviceEvents.connectResultHandler.Invoke((FSharpResult<Unit, string>)FSharpResult<Unit, string>.NewOk((Unit)null));
          // With the pipe now connected, SendWithCallback takes its write path and registers cb
          // for the reply.
          this.SendWithCallback(msgVal, cb);
        }
        else
        {
          // The error text from Connect is passed unchanged to both the handler and cb.
          serviceEvents.connectResultHandler.Invoke((FSharpResult<Unit, string>)FSharpResult<Unit, string>.NewError(connectResult));
          cb.Invoke((FSharpResult<PipeMessage, string>)FSharpResult<PipeMessage, string>.NewError(connectResult));
        }
      }
      else
      {
        // No mutex was found, so Connect is not attempted.
        serviceEvents.connectResultHandler.Invoke((FSharpResult<Unit, string>)FSharpResult<Unit, string>.NewError("Service not running."));
        cb.Invoke((FSharpResult<PipeMessage, string>)FSharpResult<PipeMessage, string>.NewError("Service not running."));
      }
    }
  }

  /// <summary>
  /// Union of pipe events. Each case carries the same payload as one ServicePipeEvents handler:
  /// Initialized(ServicePipe)=0, ConnectionResult=1, Connected=2, Disconnected=3,
  /// PipeError(uint)=4, Message=5. Tag selects the case, and each case with data is a nested
  /// subclass.
  /// </summary>
  [Serializable]
  [DebuggerDisplay("{__DebugDisplay(),nq}")]
  [CompilationMapping(SourceConstructFlags.SumType)]
  [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
  public class ServicePipeAction : IEquatable<ServicePipeAction>, IStructuralEquatable
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly int _tag;
    /// <summary>
    /// Connected and Disconnected carry no data, so each has one shared instance.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly ServicePipeAction _unique_Connected = new ServicePipeAction(2);
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly ServicePipeAction _unique_Disconnected = new ServicePipeAction(3);

    [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties | DynamicallyAccessedMemberTypes.PublicNestedTypes | DynamicallyAccessedMemberTypes.NonPublicNestedTypes, typeof(ServicePipeAction))]
    [DebuggerNonUserCode]
    internal ServicePipeAction(int _tag) => this._tag = _tag;

    /// <summary>
    /// Builds the Initialized case. The other cases with data have matching New* factories.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
    [DebuggerNonUserCode]
    public static ServicePipeAction NewInitialized(ServicePipe item) => (ServicePipeAction)new ServicePipeAction.Initialized(item);

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsInitialized
    {
      [DebuggerNonUserCode] get => this.Tag == 0;
    }

    [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
    [DebuggerNonUserCode]
    public static ServicePipeAction NewConnectionResult(FSharpResult<Unit, string> item) => (ServicePipeAction)new ServicePipeAction.ConnectionResult(item);

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsConnectionResult
    {
      [DebuggerNonUserCode] get => this.Tag == 1;
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static ServicePipeAction Connected
    {
      [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
      [DebuggerNonUserCode] get => ServicePipeAction._unique_Connected;
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsConnected
    {
      [DebuggerNonUserCode] get => this.Tag == 2;
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static ServicePipeAction Disconnected
    {
      [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
      [DebuggerNonUserCode] get => ServicePipeAction._unique_Disconnected;
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsDisconnected
    {
      [DebuggerNonUserCode] get => this.Tag == 3;
    }

    [CompilationMapping(SourceConstructFlags.UnionCase, 4)]
    [DebuggerNonUserCode]
    public static ServicePipeAction NewPipeError(uint item) => (ServicePipeAction)new ServicePipeAction.PipeError(item);

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsPipeError
    {
      [DebuggerNonUserCode] get => this.Tag == 4;
    }

    [CompilationMapping(SourceConstructFlags.UnionCase, 5)]
    [DebuggerNonUserCode]
    public static ServicePipeAction NewMessage(FSharpResult<PipeMessage, string> item) => (ServicePipeAction)new ServicePipeAction.Message(item);

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsMessage
    {
      [DebuggerNonUserCode] get => this.Tag == 5;
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public int Tag
    {
      [DebuggerNonUserCode] get => this._tag;
    }

    [SpecialName]
    [DebuggerNonUserCode]
    internal object __DebugDisplay() => ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<ServicePipeAction, string>>(new PrintfFormat<FSharpFunc<ServicePipeAction, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);

    public override string ToString() => ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<ServicePipeAction, string>>(new PrintfFormat<FSharpFunc<ServicePipeAction, string>, Unit, string, string, ServicePipeAction>("%+A")).Invoke(this);

    /// <summary>
    /// For a case with data, the hash seeds the mixing step with the tag and then adds the payload
    /// hash, so equal payloads in different cases hash differently.
    /// </summary>
    public int GetHashCode(IEqualityComparer comp)
    {
      if (this == null)
        return 0;

      int hash = 0;

      switch (Tag)
      {
        case 0:
          ServicePipeAction.Initialized initialized = (ServicePipeAction.Initialized)(object)this;
          hash = 0;
          return -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, initialized.item) + ((hash << 6) + (hash >> 2)));

        case 1:
          ServicePipeAction.ConnectionResult connectionResult = (ServicePipeAction.ConnectionResult)(object)this;
          hash = 1;
          return -1640531527 + (connectionResult.item.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));

        case 4:
          ServicePipeAction.PipeError pipeError = (ServicePipeAction.PipeError)(object)this;
          hash = 4;
          // Example: PipeError 7 has hash = 4, so (4 << 6) + (4 >> 2) = 256 + 1 = 257, and the
          // result is C + 7 + 257 = C + 264.
          return -1640531527 + ((int)pipeError.item + ((hash << 6) + (hash >> 2)));

        case 5:
          ServicePipeAction.Message message = (ServicePipeAction.Message)(object)this;
          hash = 5;
          return -1640531527 + (message.item.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));

        // Connected and Disconnected have no payload, so their hash is just the tag, 2 or 3.
        default:
          return _tag;
      }
    }

    public sealed override int GetHashCode() => this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);

    /// <summary>
    /// Two actions are equal only when their tags match and, for cases with data, their payloads
    /// are equal under comp. Connected and Disconnected are equal by tag alone.
    /// </summary>
    public bool Equals(ServicePipeAction obj, IEqualityComparer comp)
    {
      if (this != null)
      {
        if (obj != null)
        {
          int num = _tag;
          int tag = obj._tag;
          if (num == tag)
          {
            switch (Tag)
            {
              case 0:
                ServicePipeAction.Initialized initialized1 = (ServicePipeAction.Initialized)(object)this;
                ServicePipeAction.Initialized initialized2 = (ServicePipeAction.Initialized)(object)obj;
                return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<ServicePipe>(comp, initialized1.item, initialized2.item);
              case 1:
                ServicePipeAction.ConnectionResult connectionResult1 = (ServicePipeAction.ConnectionResult)(object)this;
                ServicePipeAction.ConnectionResult connectionResult2 = (ServicePipeAction.ConnectionResult)(object)obj;
                FSharpResult<Unit, string> fsharpResult1 = connectionResult1.item;
                FSharpResult<Unit, string> fsharpResult2 = connectionResult2.item;
                return fsharpResult1.Equals((object)fsharpResult2, comp);
              case 4:
                ServicePipeAction.PipeError pipeError1 = (ServicePipeAction.PipeError)(object)this;
                ServicePipeAction.PipeError pipeError2 = (ServicePipeAction.PipeError)(object)obj;
                // Both uint values are cast to int, and equal uints stay equal after the cast.
                return (int)pipeError1.item == (int)pipeError2.item;
              case 5:
                ServicePipeAction.Message message1 = (ServicePipeAction.Message)(object)this;
                ServicePipeAction.Message message2 = (ServicePipeAction.Message)(object)obj;
                FSharpResult<PipeMessage, string> fsharpResult3 = message1.item;
                FSharpResult<PipeMessage, string> fsharpResult4 = message2.item;
                return fsharpResult3.Equals((object)fsharpResult4, comp);
              default:
                // Tags 2 and 3 reach this point. Having the same tag is enough for equality.
                return true;
            }
          }
          else
            return false;
        }
        else
          return false;
      }
      else
        return obj == null;
    }

    public bool Equals(object obj, IEqualityComparer comp) => obj is ServicePipeAction servicePipeAction && this.Equals(servicePipeAction, comp);

    /// <summary>
    /// Same structure as the comparer overload, but payloads are compared with F# structural (ER)
    /// equality.
    /// </summary>
    public bool Equals(ServicePipeAction obj)
    {
      if (this != null)
      {
        if (obj != null)
        {
          int num1 = _tag;
          int tag = obj._tag;
          if (num1 == tag)
          {
            switch (Tag)
            {
              case 0:
                ServicePipeAction.Initialized initialized1 = (ServicePipeAction.Initialized)(object)this;
                ServicePipeAction.Initialized initialized2 = (ServicePipeAction.Initialized)(object)obj;
                // The ServicePipe payloads are compared with F# generic equality.
                return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<ServicePipe>(initialized1.item, initialized2.item);
              case 1:
                ServicePipeAction.ConnectionResult connectionResult1 = (ServicePipeAction.ConnectionResult)(object)this;
                ServicePipeAction.ConnectionResult connectionResult2 = (ServicePipeAction.ConnectionResult)(object)obj;
                return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpResult<Unit, string>>(connectionResult1.item, connectionResult2.item);
              case 4:
                ServicePipeAction.PipeError pipeError1 = (ServicePipeAction.PipeError)(object)this;
                ServicePipeAction.PipeError pipeError2 = (ServicePipeAction.PipeError)(object)obj;
                return (int)pipeError1.item == (int)pipeError2.item;
              case 5:
                ServicePipeAction.Message message1 = (ServicePipeAction.Message)(object)this;
                ServicePipeAction.Message message2 = (ServicePipeAction.Message)(object)obj;
                return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpResult<PipeMessage, string>>(message1.item, message2.item);
              default:
                return true;
            }
          }
          else
            return false;
        }
        else
          return false;
      }
      else
        return obj == null;
    }

    public sealed override bool Equals(object obj) => obj is ServicePipeAction servicePipeAction && this.Equals(servicePipeAction);

    /// <summary>
    /// Case 0: carries the ServicePipe that was initialized.
    /// </summary>
    [Serializable]
    [SpecialName]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [DebuggerTypeProxy(typeof (ServicePipeAction.InitializedDebugView))]
    public class Initialized : ServicePipeAction
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly ServicePipe item;

      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof (ServicePipeAction))]
      [DebuggerNonUserCode]
      internal Initialized(ServicePipe item)
        : base(0)
      {
        this.item = item;
      }

      [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
      [DebuggerNonUserCode]
      public ServicePipe Item => this.item;
    }

    /// <summary>
    /// Case 1: carries the connection outcome, Ok or an error string, as given to the ConnectResult
    /// handler.
    /// </summary>
    [Serializable]
    [SpecialName]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [DebuggerTypeProxy(typeof (ServicePipeAction.ConnectionResultDebugView))]
    public class ConnectionResult : ServicePipeAction
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly FSharpResult<Unit, string> item;

      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof (ServicePipeAction))]
      [DebuggerNonUserCode]
      internal ConnectionResult(FSharpResult<Unit, string> item)
        : base(1)
      {
        this.item = item;
      }

      [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
      [DebuggerNonUserCode]
      public FSharpResult<Unit, string> Item => this.item;
    }

    /// <summary>
    /// Case 4: carries the uint error value that the Error handler receives.
    /// </summary>
    [Serializable]
    [SpecialName]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [DebuggerTypeProxy(typeof (ServicePipeAction.PipeErrorDebugView))]
    public class PipeError : ServicePipeAction
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly uint item;

      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof (ServicePipeAction))]
      [DebuggerNonUserCode]
      internal PipeError(uint item)
        : base(4)
      {
        this.item = item;
      }

      [CompilationMapping(SourceConstructFlags.Field, 4, 0)]
      [DebuggerNonUserCode]
      public uint Item => this.item;
    }

    /// <summary>
    /// Case 5: carries a decoded PipeMessage or an error string, as given to the Message handler.
    /// </summary>
    [Serializable]
    [SpecialName]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [DebuggerTypeProxy(typeof (ServicePipeAction.MessageDebugView))]
    public class Message : ServicePipeAction
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly FSharpResult<PipeMessage, string> item;

      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof (ServicePipeAction))]
      [DebuggerNonUserCode]
      internal Message(FSharpResult<PipeMessage, string> item)
        : base(5)
      {
        this.item = item;
      }

      [CompilationMapping(SourceConstructFlags.Field, 5, 0)]
      [DebuggerNonUserCode]
      public FSharpResult<PipeMessage, string> Item => this.item;
    }

    /// <summary>
    /// Debugger proxy that shows only the Item of an Initialized case. The three views that follow
    /// do the same for ConnectionResult, PipeError and Message.
    /// </summary>
    [SpecialName]
    internal class InitializedDebugView
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal ServicePipeAction.Initialized _obj;

      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof (ServicePipeAction))]
      [DebuggerNonUserCode]
      public InitializedDebugView(ServicePipeAction.Initialized obj) => this._obj = obj;

      [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
      [DebuggerNonUserCode]
      public ServicePipe Item => this._obj.item;
    }

    [SpecialName]
    internal class ConnectionResultDebugView
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal ServicePipeAction.ConnectionResult _obj;

      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof (ServicePipeAction))]
      [DebuggerNonUserCode]
      public ConnectionResultDebugView(ServicePipeAction.ConnectionResult obj) => this._obj = obj;

      [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
      [DebuggerNonUserCode]
      public FSharpResult<Unit, string> Item => this._obj.item;
    }

    [SpecialName]
    internal class PipeErrorDebugView
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal ServicePipeAction.PipeError _obj;

      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof (ServicePipeAction))]
      [DebuggerNonUserCode]
      public PipeErrorDebugView(ServicePipeAction.PipeError obj) => this._obj = obj;

      [CompilationMapping(SourceConstructFlags.Field, 4, 0)]
      [DebuggerNonUserCode]
      public uint Item => this._obj.item;
    }

    [SpecialName]
    internal class MessageDebugView
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal ServicePipeAction.Message _obj;

      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof (ServicePipeAction))]
      [DebuggerNonUserCode]
      public MessageDebugView(ServicePipeAction.Message obj) => this._obj = obj;

      [CompilationMapping(SourceConstructFlags.Field, 5, 0)]
      [DebuggerNonUserCode]
      public FSharpResult<PipeMessage, string> Item => this._obj.item;
    }
  }
}
