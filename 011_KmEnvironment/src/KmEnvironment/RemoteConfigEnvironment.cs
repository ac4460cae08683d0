/*
 * Puts remote configuration, in the form of an Optimizely client and a local JSON data file,
 * behind a record of callback-style effects, so callers can swap the live implementation for a
 * canned one. Each handler takes its arguments, often as a tuple, and returns a DaldaBex Effect.
 * That Effect wraps a function which receives a callback and passes it a result, either an
 * FSharpResult or one of the event unions defined here. Listening registers a config-update
 * notification on the client; every notification then runs a fresh download and republishes it as
 * an update event. The attributes record supplies the user id and attribute map used when feature
 * variables are read.
 */
namespace KmEnvironment
{
  using Microsoft.FSharp.Core;
  using System;
  using System.Diagnostics;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Collections;
  using System.Collections.Generic;
  using System.IO;
  using OptimizelySDK;
  using OptimizelySDK.Notifications;
  using System.Diagnostics.CodeAnalysis;

  [CompilationMapping(SourceConstructFlags.Module)]
  public static partial class RemoteConfigEnvironment
  {
    /// <summary>
    /// Runs the client's download and forwards the outcome to cb as an update event: an Error
    /// becomes RemoteConfigUpdateEvent.Exception and an Ok becomes
    /// RemoteConfigUpdateEvent.DataFile. It is called once per config-update notification through
    /// ConfigUpdateCallback, so cb may receive many events over the client's lifetime.
    /// </summary>
    internal static void PublishDownloadResult(RemoteConfigEnvironment.RemoteConfigClient client, FSharpFunc<RemoteConfigEnvironment.RemoteConfigUpdateEvent, Unit> cb, Unit unitVar0)
    {
      // Reading downloadConfig builds a new DownloadConfigFunction bound to this client. The null
      // argument is the F# unit value.
      FSharpResult<string, Exception> result = client.downloadConfig.Invoke(null);
      // FSharpResult puts Ok at tag 0 and Error at tag 1, so this branch handles a failed
      // download.
      if (result.Tag == 1)
      {
        cb.Invoke(RemoteConfigEnvironment.RemoteConfigUpdateEvent.NewException(result.ErrorValue));
      }
      else
      {
        cb.Invoke(RemoteConfigEnvironment.RemoteConfigUpdateEvent.NewDataFile(result.ResultValue));
      }
    }

    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public partial class RemoteConfigClient
    {
      /// <summary>
      /// Passed in when CreateClientFunction or CreateClientInvoker builds a client.
      /// downloadInterval is a double as given by the caller; nothing here checks its range.
      /// </summary>
      internal string sdkKey;
      internal double downloadInterval;
      internal string _sdkKey;
      /// <summary>
      /// StartListeningFunction registers its config-update callback on this notification center,
      /// so it must be set before listening starts, or AddNotification is called on null.
      /// </summary>
      internal NotificationCenter _rawNotificationCenter;
      /// <summary>
      /// An F# option: null means None. DestroyClientFunction clears notifications only when this
      /// holds Some.
      /// </summary>
      internal FSharpOption<Optimizely> rawClientValue;

      /// <summary>
      /// Plain read/write access to rawClientValue with no side effects. Setting None (null) makes
      /// a later destroy do nothing.
      /// </summary>
      public FSharpOption<Optimizely> rawClient
      {
        [DebuggerNonUserCode] get
        {
          return this.rawClientValue;
        }

        [DebuggerNonUserCode] set
        {
          this.rawClientValue = value;
        }
      }

      /// <summary>
      /// Each read returns a new function object over this client, so holding one and reading the
      /// property again do not share state.
      /// </summary>
      public FSharpFunc<Unit, FSharpResult<string, Exception>> downloadConfig
      {
        get
        {
          return new RemoteConfigEnvironment.DownloadConfigFunction(this);
        }
      }
    }

    /// <summary>
    /// A closed union for the outcome of starting a client: Started (tag 0, one shared instance),
    /// DataFile carrying a JSON string (tag 1), or Exception carrying the failure (tag 2). Equality
    /// and hashing compare the case first and then its payload.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public abstract class RemoteConfigStartEvent : IEquatable<RemoteConfigEnvironment.RemoteConfigStartEvent>, IStructuralEquatable
    {
      /// <summary>
      /// The only Started instance. Every read of Started returns it, so Started values are also
      /// reference-equal.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly RemoteConfigEnvironment.RemoteConfigStartEvent._Started _unique_Started = new RemoteConfigEnvironment.RemoteConfigStartEvent._Started();

      /// <summary>
      /// Internal, so the three nested case classes are the only subclasses outside this assembly
      /// and Tag can rely on three cases.
      /// </summary>
      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields|DynamicallyAccessedMemberTypes.NonPublicFields|DynamicallyAccessedMemberTypes.PublicNestedTypes|DynamicallyAccessedMemberTypes.NonPublicNestedTypes|DynamicallyAccessedMemberTypes.PublicProperties|DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(RemoteConfigEnvironment.RemoteConfigStartEvent))]
      [DebuggerNonUserCode]
      internal RemoteConfigStartEvent()
      {
      }

      /// <summary>
      /// Returns the shared singleton rather than allocating, in contrast to NewDataFile and
      /// NewException.
      /// </summary>
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public static RemoteConfigEnvironment.RemoteConfigStartEvent Started
      {
        [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
        [DebuggerNonUserCode] get
        {
          return RemoteConfigEnvironment.RemoteConfigStartEvent._unique_Started;
        }
      }

      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public bool IsStarted
      {
        [DebuggerNonUserCode] get
        {
          // A type test on the runtime class. Only _Started passes, whichever way the value was
          // obtained.
          return (object)this is RemoteConfigEnvironment.RemoteConfigStartEvent._Started;
        }
      }

      /// <summary>
      /// Wraps the string as given. A null string is accepted, and hashing and equality both handle
      /// it.
      /// </summary>
      [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
      [DebuggerNonUserCode]
      public static RemoteConfigEnvironment.RemoteConfigStartEvent NewDataFile(string item)
      {
        return new RemoteConfigEnvironment.RemoteConfigStartEvent.DataFile(item);
      }

      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public bool IsDataFile
      {
        [DebuggerNonUserCode] get
        {
          return (object)this is RemoteConfigEnvironment.RemoteConfigStartEvent.DataFile;
        }
      }

      /// <summary>
      /// Stores the exception object itself. Equality later compares these objects through F#
      /// generic equality, not by message text.
      /// </summary>
      [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
      [DebuggerNonUserCode]
      public static RemoteConfigEnvironment.RemoteConfigStartEvent NewException(System.Exception item)
      {
        return new RemoteConfigEnvironment.RemoteConfigStartEvent.Exception(item);
      }

      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public bool IsException
      {
        [DebuggerNonUserCode] get
        {
          return (object)this is RemoteConfigEnvironment.RemoteConfigStartEvent.Exception;
        }
      }

      /// <summary>
      /// Maps the case to 0, 1 or 2, matching the UnionCase numbers on the factories. The hash and
      /// equality methods recompute it the same way.
      /// </summary>
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public int Tag
      {
        [DebuggerNonUserCode] get
        {
          int res;
          // Exception is tested first, then DataFile. Anything else, which can only be _Started,
          // falls to 0.
          if ((object)this is RemoteConfigEnvironment.RemoteConfigStartEvent.Exception)
          {
            res = 2;
          }
          else if ((object)this is RemoteConfigEnvironment.RemoteConfigStartEvent.DataFile)
          {
            res = 1;
          }
          else
          {
            res = 0;
          }
          return res;
        }
      }

      /// <summary>
      /// Debugger display text: the value formatted by F# sprintf with a structured %A format.
      /// </summary>
      [SpecialName]
      [DebuggerNonUserCode]
      internal object __DebugDisplay()
      {
        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<RemoteConfigEnvironment.RemoteConfigStartEvent, string>>(new PrintfFormat<FSharpFunc<RemoteConfigEnvironment.RemoteConfigStartEvent, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
      }

      /// <summary>
      /// Renders the case and payload with F# structured %A formatting, for example a DataFile
      /// shows its case name and string.
      /// </summary>
      public override string ToString()
      {
        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<RemoteConfigEnvironment.RemoteConfigStartEvent, string>>(new PrintfFormat<FSharpFunc<RemoteConfigEnvironment.RemoteConfigStartEvent, string>, Unit, string, string, RemoteConfigEnvironment.RemoteConfigStartEvent>("%+A")).Invoke(this);
      }

      /// <summary>
      /// Hash mixes a per-case seed with the payload hash. For DataFile, res starts at 1, so the
      /// mix term is (1&lt;&lt;6)+(1&gt;&gt;2)=64. A null item hashes to 0, giving -1640531527+0+64
      /// = -1640531463.
      /// </summary>
      public int GetHashCode(IEqualityComparer comp)
      {
        if (this != null)
        {
          int res = 0;
          RemoteConfigEnvironment.RemoteConfigStartEvent obj = this;
          if ((object)obj is RemoteConfigEnvironment.RemoteConfigStartEvent.DataFile)
          {
            RemoteConfigEnvironment.RemoteConfigStartEvent.DataFile x = (RemoteConfigEnvironment.RemoteConfigStartEvent.DataFile)(object)this;
            res = 1;
            // The step is seed + payloadHash + (res<<6) + (res>>2), in unchecked int arithmetic,
            // so overflow wraps instead of throwing.
            int arg00_ = -1640531527;
            string arg10_ = x.item;
            int arg20_;
            // A null payload hashes to 0 instead of throwing, which keeps this consistent with
            // string.Equals treating two nulls as equal.
            if (arg10_ == null)
            {
              arg20_ = 0;
            }
            else
            {
              arg20_ = ((object)arg10_).GetHashCode();
            }
            res = arg00_ + (arg20_ + ((res << 6) + (res >> 2)));
            return res;
          }
          if ((object)obj is RemoteConfigEnvironment.RemoteConfigStartEvent.Exception)
          {
            RemoteConfigEnvironment.RemoteConfigStartEvent.Exception x = (RemoteConfigEnvironment.RemoteConfigStartEvent.Exception)(object)this;
            res = 2;
            // With res=2 the mix term is (2<<6)+(2>>2)=128. The exception's hash comes from F#
            // generic hashing with the supplied comparer.
            res = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<System.Exception>(comp, x.item) + ((res << 6) + (res >> 2)));
            return res;
          }
          // Reached only for Started, which has no payload, so the hash is just its tag, 0.
          RemoteConfigEnvironment.RemoteConfigStartEvent obj_ = this;
          int res__;
          if ((object)obj_ is RemoteConfigEnvironment.RemoteConfigStartEvent.Exception)
          {
            res__ = 2;
          }
          else if ((object)obj_ is RemoteConfigEnvironment.RemoteConfigStartEvent.DataFile)
          {
            res__ = 1;
          }
          else
          {
            res__ = 0;
          }
          return res__;
        }
        return 0;
      }

      /// <summary>
      /// Delegates to the comparer overload with F# generic equality semantics, so both overloads
      /// give the same result for these payloads.
      /// </summary>
      public sealed override int GetHashCode()
      {
        return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
      }

      /// <summary>
      /// Two values are equal only when their tags match and their payloads compare equal. A null
      /// argument against a live instance gives false.
      /// </summary>
      public bool Equals(RemoteConfigEnvironment.RemoteConfigStartEvent obj, IEqualityComparer comp)
      {
        if (this != null)
        {
          if (obj != null)
          {
            int arg20_;
            RemoteConfigEnvironment.RemoteConfigStartEvent obj_ = this;
            int arg20__;
            if ((object)obj_ is RemoteConfigEnvironment.RemoteConfigStartEvent.Exception)
            {
              arg20__ = 2;
            }
            else if ((object)obj_ is RemoteConfigEnvironment.RemoteConfigStartEvent.DataFile)
            {
              arg20__ = 1;
            }
            else
            {
              arg20__ = 0;
            }
            arg20_ = arg20__;
            int arg21_;
            RemoteConfigEnvironment.RemoteConfigStartEvent obj__ = obj;
            int arg21__;
            if ((object)obj__ is RemoteConfigEnvironment.RemoteConfigStartEvent.Exception)
            {
              arg21__ = 2;
            }
            else if ((object)obj__ is RemoteConfigEnvironment.RemoteConfigStartEvent.DataFile)
            {
              arg21__ = 1;
            }
            else
            {
              arg21__ = 0;
            }
            arg21_ = arg21__;
            // Different cases are never equal, for example Started against DataFile gives 0 vs 1,
            // so false.
            if (arg20_ == arg21_)
            {
              RemoteConfigEnvironment.RemoteConfigStartEvent obj___ = this;
              if ((object)obj___ is RemoteConfigEnvironment.RemoteConfigStartEvent.DataFile)
              {
                RemoteConfigEnvironment.RemoteConfigStartEvent.DataFile x = (RemoteConfigEnvironment.RemoteConfigStartEvent.DataFile)(object)this;
                RemoteConfigEnvironment.RemoteConfigStartEvent.DataFile y = (RemoteConfigEnvironment.RemoteConfigStartEvent.DataFile)(object)obj;
                // Ordinal string comparison: case-sensitive, and two null payloads count as equal.
                return string.Equals(x.item, y.item);
              }
              if ((object)obj___ is RemoteConfigEnvironment.RemoteConfigStartEvent.Exception)
              {
                RemoteConfigEnvironment.RemoteConfigStartEvent.Exception x = (RemoteConfigEnvironment.RemoteConfigStartEvent.Exception)(object)this;
                RemoteConfigEnvironment.RemoteConfigStartEvent.Exception y = (RemoteConfigEnvironment.RemoteConfigStartEvent.Exception)(object)obj;
                // Uses the caller's comparer for the exception payload, so structural-equality
                // callers decide how exceptions match.
                return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<System.Exception>(comp, x.item, y.item);
              }
              // Both sides are Started, which has no payload, so matching tags are enough.
              return true;
            }
            return false;
          }
          return false;
        }
        // Only reachable when called with a null receiver. It is true exactly when obj is also
        // null.
        return !(obj != null);
      }

      /// <summary>
      /// Accepts any object. Anything that is not a RemoteConfigStartEvent, including null, returns
      /// false without calling the typed overload.
      /// </summary>
      public bool Equals(object obj, IEqualityComparer comp)
      {
        RemoteConfigEnvironment.RemoteConfigStartEvent obj_ = obj as RemoteConfigEnvironment.RemoteConfigStartEvent;
        if (obj_ != null)
        {
          return this.Equals(obj_, comp);
        }
        return false;
      }

      /// <summary>
      /// Same case-then-payload logic as the comparer overload, but for exceptions it uses F# ER
      /// (equivalence-relation) equality with no caller comparer.
      /// </summary>
      public bool Equals(RemoteConfigEnvironment.RemoteConfigStartEvent obj)
      {
        if (this != null)
        {
          if (obj != null)
          {
            int arg20_;
            RemoteConfigEnvironment.RemoteConfigStartEvent obj_ = this;
            int arg20__;
            if ((object)obj_ is RemoteConfigEnvironment.RemoteConfigStartEvent.Exception)
            {
              arg20__ = 2;
            }
            else if ((object)obj_ is RemoteConfigEnvironment.RemoteConfigStartEvent.DataFile)
            {
              arg20__ = 1;
            }
            else
            {
              arg20__ = 0;
            }
            arg20_ = arg20__;
            int arg21_;
            RemoteConfigEnvironment.RemoteConfigStartEvent obj__ = obj;
            int arg21__;
            if ((object)obj__ is RemoteConfigEnvironment.RemoteConfigStartEvent.Exception)
            {
              arg21__ = 2;
            }
            else if ((object)obj__ is RemoteConfigEnvironment.RemoteConfigStartEvent.DataFile)
            {
              arg21__ = 1;
            }
            else
            {
              arg21__ = 0;
            }
            arg21_ = arg21__;
            if (arg20_ == arg21_)
            {
              RemoteConfigEnvironment.RemoteConfigStartEvent obj___ = this;
              if ((object)obj___ is RemoteConfigEnvironment.RemoteConfigStartEvent.DataFile)
              {
                RemoteConfigEnvironment.RemoteConfigStartEvent.DataFile x = (RemoteConfigEnvironment.RemoteConfigStartEvent.DataFile)(object)this;
                RemoteConfigEnvironment.RemoteConfigStartEvent.DataFile y = (RemoteConfigEnvironment.RemoteConfigStartEvent.DataFile)(object)obj;
                return string.Equals(x.item, y.item);
              }
              if ((object)obj___ is RemoteConfigEnvironment.RemoteConfigStartEvent.Exception)
              {
                RemoteConfigEnvironment.RemoteConfigStartEvent.Exception x = (RemoteConfigEnvironment.RemoteConfigStartEvent.Exception)(object)this;
                RemoteConfigEnvironment.RemoteConfigStartEvent.Exception y = (RemoteConfigEnvironment.RemoteConfigStartEvent.Exception)(object)obj;
                // The only line that differs from the comparer overload: F# ER equality here
                // instead of the supplied comparer.
                return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<System.Exception>(x.item, y.item);
              }
              return true;
            }
            return false;
          }
          return false;
        }
        return !(obj != null);
      }

      /// <summary>
      /// Overrides object equality so collections and == via Equals see structural equality.
      /// Non-union objects give false.
      /// </summary>
      public sealed override bool Equals(object obj)
      {
        RemoteConfigEnvironment.RemoteConfigStartEvent obj_ = obj as RemoteConfigEnvironment.RemoteConfigStartEvent;
        if (obj_ != null)
        {
          return this.Equals(obj_);
        }
        return false;
      }

      /// <summary>
      /// The payload-less Started case. Its one instance is _unique_Started.
      /// </summary>
      [Serializable]
      [SpecialName]
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      [DebuggerTypeProxy(typeof(RemoteConfigEnvironment.RemoteConfigStartEvent.StartedDebugView))]
      internal class _Started : RemoteConfigEnvironment.RemoteConfigStartEvent
      {
        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields|DynamicallyAccessedMemberTypes.NonPublicFields|DynamicallyAccessedMemberTypes.PublicProperties|DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(RemoteConfigEnvironment.RemoteConfigStartEvent))]
        [DebuggerNonUserCode]
        internal _Started()
        {
        }
      }

      /// <summary>
      /// The DataFile case holds a JSON string. Its readonly item cannot change after construction,
      /// which keeps the hash stable.
      /// </summary>
      [Serializable]
      [SpecialName]
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      [DebuggerTypeProxy(typeof(RemoteConfigEnvironment.RemoteConfigStartEvent.DataFileDebugView))]
      public class DataFile : RemoteConfigEnvironment.RemoteConfigStartEvent
      {
        /// <summary>
        /// Hidden from the debugger; the Item property and DataFileDebugView expose it instead.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly string item;

        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields|DynamicallyAccessedMemberTypes.NonPublicFields|DynamicallyAccessedMemberTypes.PublicProperties|DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(RemoteConfigEnvironment.RemoteConfigStartEvent))]
        [DebuggerNonUserCode]
        internal DataFile(string item)
        {
          this.item = item;
        }

        [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
        [DebuggerNonUserCode]
        public string Item
        {
          [DebuggerNonUserCode] get
          {
            return this.item;
          }
        }
      }

      /// <summary>
      /// Named Exception, so inside RemoteConfigStartEvent the plain name refers to this case. That
      /// is why the payload type is written as System.Exception throughout.
      /// </summary>
      [Serializable]
      [SpecialName]
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      [DebuggerTypeProxy(typeof(RemoteConfigEnvironment.RemoteConfigStartEvent.ExceptionDebugView))]
      public class Exception : RemoteConfigEnvironment.RemoteConfigStartEvent
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly System.Exception item;

        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields|DynamicallyAccessedMemberTypes.NonPublicFields|DynamicallyAccessedMemberTypes.PublicProperties|DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(RemoteConfigEnvironment.RemoteConfigStartEvent))]
        [DebuggerNonUserCode]
        internal Exception(System.Exception item)
        {
          this.item = item;
        }

        [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
        [DebuggerNonUserCode]
        public System.Exception Item
        {
          [DebuggerNonUserCode] get
          {
            return this.item;
          }
        }
      }

      /// <summary>
      /// Debugger type proxies, one per case. Each keeps the case object and, for the two cases
      /// that carry data, shows its payload as Item.
      /// </summary>
      [SpecialName]
      internal class StartedDebugView
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal RemoteConfigEnvironment.RemoteConfigStartEvent._Started _obj;

        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields|DynamicallyAccessedMemberTypes.NonPublicFields|DynamicallyAccessedMemberTypes.PublicProperties|DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(RemoteConfigEnvironment.RemoteConfigStartEvent))]
        [DebuggerNonUserCode]
        public StartedDebugView(RemoteConfigEnvironment.RemoteConfigStartEvent._Started obj)
        {
          this._obj = obj;
        }
      }

      [SpecialName]
      internal class DataFileDebugView
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal RemoteConfigEnvironment.RemoteConfigStartEvent.DataFile _obj;

        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields|DynamicallyAccessedMemberTypes.NonPublicFields|DynamicallyAccessedMemberTypes.PublicProperties|DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(RemoteConfigEnvironment.RemoteConfigStartEvent))]
        [DebuggerNonUserCode]
        public DataFileDebugView(RemoteConfigEnvironment.RemoteConfigStartEvent.DataFile obj)
        {
          this._obj = obj;
        }

        [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
        [DebuggerNonUserCode]
        public string Item
        {
          [DebuggerNonUserCode] get
          {
            return this._obj.item;
          }
        }
      }

      [SpecialName]
      internal class ExceptionDebugView
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal RemoteConfigEnvironment.RemoteConfigStartEvent.Exception _obj;

        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields|DynamicallyAccessedMemberTypes.NonPublicFields|DynamicallyAccessedMemberTypes.PublicProperties|DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(RemoteConfigEnvironment.RemoteConfigStartEvent))]
        [DebuggerNonUserCode]
        public ExceptionDebugView(RemoteConfigEnvironment.RemoteConfigStartEvent.Exception obj)
        {
          this._obj = obj;
        }

        [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
        [DebuggerNonUserCode]
        public System.Exception Item
        {
          [DebuggerNonUserCode] get
          {
            return this._obj.item;
          }
        }
      }
    }

    /// <summary>
    /// A closed union for what a listening client reports: NotificationId with the registration id
    /// (tag 0), DataFile with freshly downloaded JSON (tag 1), or Exception for a failed download
    /// (tag 2). StartListeningFunction emits a NotificationId first, then one DataFile or Exception
    /// per config update.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public abstract class RemoteConfigUpdateEvent : IEquatable<RemoteConfigEnvironment.RemoteConfigUpdateEvent>, IStructuralEquatable
    {
      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields|DynamicallyAccessedMemberTypes.NonPublicFields|DynamicallyAccessedMemberTypes.PublicNestedTypes|DynamicallyAccessedMemberTypes.NonPublicNestedTypes|DynamicallyAccessedMemberTypes.PublicProperties|DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(RemoteConfigEnvironment.RemoteConfigUpdateEvent))]
      [DebuggerNonUserCode]
      internal RemoteConfigUpdateEvent()
      {
      }

      /// <summary>
      /// Wraps the int returned by NotificationCenter.AddNotification. Any int is accepted, with no
      /// range check.
      /// </summary>
      [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
      [DebuggerNonUserCode]
      public static RemoteConfigEnvironment.RemoteConfigUpdateEvent NewNotificationId(int item)
      {
        return new RemoteConfigEnvironment.RemoteConfigUpdateEvent.NotificationId(item);
      }

      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public bool IsNotificationId
      {
        [DebuggerNonUserCode] get
        {
          return (object)this is RemoteConfigEnvironment.RemoteConfigUpdateEvent.NotificationId;
        }
      }

      [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
      [DebuggerNonUserCode]
      public static RemoteConfigEnvironment.RemoteConfigUpdateEvent NewDataFile(string item)
      {
        return new RemoteConfigEnvironment.RemoteConfigUpdateEvent.DataFile(item);
      }

      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public bool IsDataFile
      {
        [DebuggerNonUserCode] get
        {
          return (object)this is RemoteConfigEnvironment.RemoteConfigUpdateEvent.DataFile;
        }
      }

      [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
      [DebuggerNonUserCode]
      public static RemoteConfigEnvironment.RemoteConfigUpdateEvent NewException(System.Exception item)
      {
        return new RemoteConfigEnvironment.RemoteConfigUpdateEvent.Exception(item);
      }

      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public bool IsException
      {
        [DebuggerNonUserCode] get
        {
          return (object)this is RemoteConfigEnvironment.RemoteConfigUpdateEvent.Exception;
        }
      }

      /// <summary>
      /// NotificationId has no explicit test: it is the only case that is neither Exception nor
      /// DataFile, so it falls to 0.
      /// </summary>
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public int Tag
      {
        [DebuggerNonUserCode] get
        {
          int res;
          if ((object)this is RemoteConfigEnvironment.RemoteConfigUpdateEvent.Exception)
          {
            res = 2;
          }
          else if ((object)this is RemoteConfigEnvironment.RemoteConfigUpdateEvent.DataFile)
          {
            res = 1;
          }
          else
          {
            res = 0;
          }
          return res;
        }
      }

      [SpecialName]
      [DebuggerNonUserCode]
      internal object __DebugDisplay()
      {
        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<RemoteConfigEnvironment.RemoteConfigUpdateEvent, string>>(new PrintfFormat<FSharpFunc<RemoteConfigEnvironment.RemoteConfigUpdateEvent, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
      }

      public override string ToString()
      {
        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<RemoteConfigEnvironment.RemoteConfigUpdateEvent, string>>(new PrintfFormat<FSharpFunc<RemoteConfigEnvironment.RemoteConfigUpdateEvent, string>, Unit, string, string, RemoteConfigEnvironment.RemoteConfigUpdateEvent>("%+A")).Invoke(this);
      }

      /// <summary>
      /// Each case uses a per-case seed. For NotificationId, res is 0, so the mix term is 0 and the
      /// hash is -1640531527 + item. For example, item 7 gives -1640531520.
      /// </summary>
      public int GetHashCode(IEqualityComparer comp)
      {
        if (this != null)
        {
          int res = 0;
          RemoteConfigEnvironment.RemoteConfigUpdateEvent obj = this;
          if ((object)obj is RemoteConfigEnvironment.RemoteConfigUpdateEvent.NotificationId)
          {
            RemoteConfigEnvironment.RemoteConfigUpdateEvent.NotificationId x = (RemoteConfigEnvironment.RemoteConfigUpdateEvent.NotificationId)(object)this;
            res = 0;
            res = -1640531527 + (x.item + ((res << 6) + (res >> 2)));
            return res;
          }
          if ((object)obj is RemoteConfigEnvironment.RemoteConfigUpdateEvent.DataFile)
          {
            RemoteConfigEnvironment.RemoteConfigUpdateEvent.DataFile x = (RemoteConfigEnvironment.RemoteConfigUpdateEvent.DataFile)(object)this;
            res = 1;
            int arg00_ = -1640531527;
            string arg10_ = x.item;
            int arg20_;
            if (arg10_ == null)
            {
              arg20_ = 0;
            }
            else
            {
              arg20_ = ((object)arg10_).GetHashCode();
            }
            // Same formula as the DataFile case of RemoteConfigStartEvent: with res=1 the term is
            // 64, so a null item gives -1640531463.
            res = arg00_ + (arg20_ + ((res << 6) + (res >> 2)));
            return res;
          }
          if ((object)obj is RemoteConfigEnvironment.RemoteConfigUpdateEvent.Exception)
          {
            RemoteConfigEnvironment.RemoteConfigUpdateEvent.Exception x = (RemoteConfigEnvironment.RemoteConfigUpdateEvent.Exception)(object)this;
            res = 2;
            // With res=2 the term is (2<<6)+(2>>2)=128, added to the exception's hash taken
            // through the supplied comparer.
            res = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<System.Exception>(comp, x.item) + ((res << 6) + (res >> 2)));
            return res;
          }
        }
        // Only reachable with a null receiver, since every instance matches one of the three cases
        // above.
        return 0;
      }

      public sealed override int GetHashCode()
      {
        return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
      }

      /// <summary>
      /// Compares tags first, then the payload: plain int equality for NotificationId, ordinal
      /// strings for DataFile, comparer-based F# equality for Exception.
      /// </summary>
      public bool Equals(RemoteConfigEnvironment.RemoteConfigUpdateEvent obj, IEqualityComparer comp)
      {
        if (this != null)
        {
          if (obj != null)
          {
            int arg20_;
            RemoteConfigEnvironment.RemoteConfigUpdateEvent obj_ = this;
            int arg20__;
            if ((object)obj_ is RemoteConfigEnvironment.RemoteConfigUpdateEvent.Exception)
            {
              arg20__ = 2;
            }
            else if ((object)obj_ is RemoteConfigEnvironment.RemoteConfigUpdateEvent.DataFile)
            {
              arg20__ = 1;
            }
            else
            {
              arg20__ = 0;
            }
            arg20_ = arg20__;
            int arg21_;
            RemoteConfigEnvironment.RemoteConfigUpdateEvent obj__ = obj;
            int arg21__;
            if ((object)obj__ is RemoteConfigEnvironment.RemoteConfigUpdateEvent.Exception)
            {
              arg21__ = 2;
            }
            else if ((object)obj__ is RemoteConfigEnvironment.RemoteConfigUpdateEvent.DataFile)
            {
              arg21__ = 1;
            }
            else
            {
              arg21__ = 0;
            }
            arg21_ = arg21__;
            if (arg20_ == arg21_)
            {
              RemoteConfigEnvironment.RemoteConfigUpdateEvent obj___ = this;
              if ((object)obj___ is RemoteConfigEnvironment.RemoteConfigUpdateEvent.NotificationId)
              {
                RemoteConfigEnvironment.RemoteConfigUpdateEvent.NotificationId x = (RemoteConfigEnvironment.RemoteConfigUpdateEvent.NotificationId)(object)this;
                RemoteConfigEnvironment.RemoteConfigUpdateEvent.NotificationId y = (RemoteConfigEnvironment.RemoteConfigUpdateEvent.NotificationId)(object)obj;
                // Registration ids are equal when the ints match, so two events from the same
                // registration compare equal.
                return x.item == y.item;
              }
              if ((object)obj___ is RemoteConfigEnvironment.RemoteConfigUpdateEvent.DataFile)
              {
                RemoteConfigEnvironment.RemoteConfigUpdateEvent.DataFile x = (RemoteConfigEnvironment.RemoteConfigUpdateEvent.DataFile)(object)this;
                RemoteConfigEnvironment.RemoteConfigUpdateEvent.DataFile y = (RemoteConfigEnvironment.RemoteConfigUpdateEvent.DataFile)(object)obj;
                return string.Equals(x.item, y.item);
              }
              if ((object)obj___ is RemoteConfigEnvironment.RemoteConfigUpdateEvent.Exception)
              {
                RemoteConfigEnvironment.RemoteConfigUpdateEvent.Exception x = (RemoteConfigEnvironment.RemoteConfigUpdateEvent.Exception)(object)this;
                RemoteConfigEnvironment.RemoteConfigUpdateEvent.Exception y = (RemoteConfigEnvironment.RemoteConfigUpdateEvent.Exception)(object)obj;
                return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<System.Exception>(comp, x.item, y.item);
              }
            }
            // Reached when the tags differ.
            return false;
          }
          return false;
        }
        return !(obj != null);
      }

      public bool Equals(object obj, IEqualityComparer comp)
      {
        RemoteConfigEnvironment.RemoteConfigUpdateEvent obj_ = obj as RemoteConfigEnvironment.RemoteConfigUpdateEvent;
        if (obj_ != null)
        {
          return this.Equals(obj_, comp);
        }
        return false;
      }

      /// <summary>
      /// Same logic as the comparer overload, but the exception payload is compared with F# ER
      /// equality instead of a caller-supplied comparer.
      /// </summary>
      public bool Equals(RemoteConfigEnvironment.RemoteConfigUpdateEvent obj)
      {
        if (this != null)
        {
          if (obj != null)
          {
            int arg20_;
            RemoteConfigEnvironment.RemoteConfigUpdateEvent obj_ = this;
            int arg20__;
            if ((object)obj_ is RemoteConfigEnvironment.RemoteConfigUpdateEvent.Exception)
            {
              arg20__ = 2;
            }
            else if ((object)obj_ is RemoteConfigEnvironment.RemoteConfigUpdateEvent.DataFile)
            {
              arg20__ = 1;
            }
            else
            {
              arg20__ = 0;
            }
            arg20_ = arg20__;
            int arg21_;
            RemoteConfigEnvironment.RemoteConfigUpdateEvent obj__ = obj;
            int arg21__;
            if ((object)obj__ is RemoteConfigEnvironment.RemoteConfigUpdateEvent.Exception)
            {
              arg21__ = 2;
            }
            else if ((object)obj__ is RemoteConfigEnvironment.RemoteConfigUpdateEvent.DataFile)
            {
              arg21__ = 1;
            }
            else
            {
              arg21__ = 0;
            }
            arg21_ = arg21__;
            if (arg20_ == arg21_)
            {
              RemoteConfigEnvironment.RemoteConfigUpdateEvent obj___ = this;
              if ((object)obj___ is RemoteConfigEnvironment.RemoteConfigUpdateEvent.NotificationId)
              {
                RemoteConfigEnvironment.RemoteConfigUpdateEvent.NotificationId x = (RemoteConfigEnvironment.RemoteConfigUpdateEvent.NotificationId)(object)this;
                RemoteConfigEnvironment.RemoteConfigUpdateEvent.NotificationId y = (RemoteConfigEnvironment.RemoteConfigUpdateEvent.NotificationId)(object)obj;
                return x.item == y.item;
              }
              if ((object)obj___ is RemoteConfigEnvironment.RemoteConfigUpdateEvent.DataFile)
              {
                RemoteConfigEnvironment.RemoteConfigUpdateEvent.DataFile x = (RemoteConfigEnvironment.RemoteConfigUpdateEvent.DataFile)(object)this;
                RemoteConfigEnvironment.RemoteConfigUpdateEvent.DataFile y = (RemoteConfigEnvironment.RemoteConfigUpdateEvent.DataFile)(object)obj;
                return string.Equals(x.item, y.item);
              }
              if ((object)obj___ is RemoteConfigEnvironment.RemoteConfigUpdateEvent.Exception)
              {
                RemoteConfigEnvironment.RemoteConfigUpdateEvent.Exception x = (RemoteConfigEnvironment.RemoteConfigUpdateEvent.Exception)(object)this;
                RemoteConfigEnvironment.RemoteConfigUpdateEvent.Exception y = (RemoteConfigEnvironment.RemoteConfigUpdateEvent.Exception)(object)obj;
                // The only step that differs from the comparer overload.
                return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<System.Exception>(x.item, y.item);
              }
            }
            return false;
          }
          return false;
        }
        return !(obj != null);
      }

      /// <summary>
      /// Object equality override; non-union objects, including null, give false.
      /// </summary>
      public sealed override bool Equals(object obj)
      {
        RemoteConfigEnvironment.RemoteConfigUpdateEvent obj_ = obj as RemoteConfigEnvironment.RemoteConfigUpdateEvent;
        if (obj_ != null)
        {
          return this.Equals(obj_);
        }
        return false;
      }

      /// <summary>
      /// The NotificationId case holds the int id that NotificationCenter returned when the
      /// config-update callback was registered.
      /// </summary>
      [Serializable]
      [SpecialName]
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      [DebuggerTypeProxy(typeof(RemoteConfigEnvironment.RemoteConfigUpdateEvent.NotificationIdDebugView))]
      public class NotificationId : RemoteConfigEnvironment.RemoteConfigUpdateEvent
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly int item;

        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields|DynamicallyAccessedMemberTypes.NonPublicFields|DynamicallyAccessedMemberTypes.PublicProperties|DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(RemoteConfigEnvironment.RemoteConfigUpdateEvent))]
        [DebuggerNonUserCode]
        internal NotificationId(int item)
        {
          this.item = item;
        }

        [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
        [DebuggerNonUserCode]
        public int Item
        {
          [DebuggerNonUserCode] get
          {
            return this.item;
          }
        }
      }

      /// <summary>
      /// The DataFile case for updates: the JSON string from a successful download after a
      /// config-update notification.
      /// </summary>
      [Serializable]
      [SpecialName]
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      [DebuggerTypeProxy(typeof(RemoteConfigEnvironment.RemoteConfigUpdateEvent.DataFileUpdateDebugView))]
      public class DataFile : RemoteConfigEnvironment.RemoteConfigUpdateEvent
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly string item;

        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields|DynamicallyAccessedMemberTypes.NonPublicFields|DynamicallyAccessedMemberTypes.PublicProperties|DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(RemoteConfigEnvironment.RemoteConfigUpdateEvent))]
        [DebuggerNonUserCode]
        internal DataFile(string item)
        {
          this.item = item;
        }

        [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
        [DebuggerNonUserCode]
        public string Item
        {
          [DebuggerNonUserCode] get
          {
            return this.item;
          }
        }
      }

      /// <summary>
      /// The Exception case for updates holds the error from a failed download. As in the start
      /// union, the payload is written System.Exception to avoid this nested name.
      /// </summary>
      [Serializable]
      [SpecialName]
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      [DebuggerTypeProxy(typeof(RemoteConfigEnvironment.RemoteConfigUpdateEvent.ExceptionUpdateDebugView))]
      public class Exception : RemoteConfigEnvironment.RemoteConfigUpdateEvent
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly System.Exception item;

        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields|DynamicallyAccessedMemberTypes.NonPublicFields|DynamicallyAccessedMemberTypes.PublicProperties|DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(RemoteConfigEnvironment.RemoteConfigUpdateEvent))]
        [DebuggerNonUserCode]
        internal Exception(System.Exception item)
        {
          this.item = item;
        }

        [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
        [DebuggerNonUserCode]
        public System.Exception Item
        {
          [DebuggerNonUserCode] get
          {
            return this.item;
          }
        }
      }

      /// <summary>
      /// Debugger proxies for the update cases, each exposing the wrapped payload as Item.
      /// </summary>
      [SpecialName]
      internal class NotificationIdDebugView
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal RemoteConfigEnvironment.RemoteConfigUpdateEvent.NotificationId _obj;

        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields|DynamicallyAccessedMemberTypes.NonPublicFields|DynamicallyAccessedMemberTypes.PublicProperties|DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(RemoteConfigEnvironment.RemoteConfigUpdateEvent))]
        [DebuggerNonUserCode]
        public NotificationIdDebugView(RemoteConfigEnvironment.RemoteConfigUpdateEvent.NotificationId obj)
        {
          this._obj = obj;
        }

        [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
        [DebuggerNonUserCode]
        public int Item
        {
          [DebuggerNonUserCode] get
          {
            return this._obj.item;
          }
        }
      }

      [SpecialName]
      internal class DataFileUpdateDebugView
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal RemoteConfigEnvironment.RemoteConfigUpdateEvent.DataFile _obj;

        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields|DynamicallyAccessedMemberTypes.NonPublicFields|DynamicallyAccessedMemberTypes.PublicProperties|DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(RemoteConfigEnvironment.RemoteConfigUpdateEvent))]
        [DebuggerNonUserCode]
        public DataFileUpdateDebugView(RemoteConfigEnvironment.RemoteConfigUpdateEvent.DataFile obj)
        {
          this._obj = obj;
        }

        [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
        [DebuggerNonUserCode]
        public string Item
        {
          [DebuggerNonUserCode] get
          {
            return this._obj.item;
          }
        }
      }

      [SpecialName]
      internal class ExceptionUpdateDebugView
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal RemoteConfigEnvironment.RemoteConfigUpdateEvent.Exception _obj;

        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields|DynamicallyAccessedMemberTypes.NonPublicFields|DynamicallyAccessedMemberTypes.PublicProperties|DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(RemoteConfigEnvironment.RemoteConfigUpdateEvent))]
        [DebuggerNonUserCode]
        public ExceptionUpdateDebugView(RemoteConfigEnvironment.RemoteConfigUpdateEvent.Exception obj)
        {
          this._obj = obj;
        }

        [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
        [DebuggerNonUserCode]
        public System.Exception Item
        {
          [DebuggerNonUserCode] get
          {
            return this._obj.item;
          }
        }
      }
    }

    /// <summary>
    /// Immutable user context for feature lookups. appInstanceId is the user id passed to
    /// Optimizely, and ToDictionary turns all four fields into the attribute map. Equality compares
    /// every field. Ordering is ordinal and follows field order.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class RemoteConfigAttributes : IEquatable<RemoteConfigEnvironment.RemoteConfigAttributes>, IStructuralEquatable, IComparable<RemoteConfigEnvironment.RemoteConfigAttributes>, IComparable, IStructuralComparable
    {
      /// <summary>
      /// Backing fields, written only by the constructor. Nothing rejects null strings.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal string appInstanceIdValue;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal bool isInternalVariantValue;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal string platformValue;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal string versionValue;

      [CompilationMapping(SourceConstructFlags.Field, 0)]
      public string AppInstanceId
      {
        [DebuggerNonUserCode] get
        {
          return this.appInstanceIdValue;
        }
      }

      [CompilationMapping(SourceConstructFlags.Field, 1)]
      public bool IsInternalVariant
      {
        [DebuggerNonUserCode] get
        {
          return this.isInternalVariantValue;
        }
      }

      [CompilationMapping(SourceConstructFlags.Field, 2)]
      public string Platform
      {
        [DebuggerNonUserCode] get
        {
          return this.platformValue;
        }
      }

      [CompilationMapping(SourceConstructFlags.Field, 3)]
      public string Version
      {
        [DebuggerNonUserCode] get
        {
          return this.versionValue;
        }
      }

      /// <summary>
      /// Stores the four values as given, with no validation, so empty or null strings pass through
      /// to ToDictionary and to the Optimizely user id.
      /// </summary>
      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields|DynamicallyAccessedMemberTypes.NonPublicFields|DynamicallyAccessedMemberTypes.PublicProperties|DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(RemoteConfigEnvironment.RemoteConfigAttributes))]
      public RemoteConfigAttributes(string appInstanceId, bool isInternalVariant, string platform, string version)
      {
        this.appInstanceIdValue = appInstanceId;
        this.isInternalVariantValue = isInternalVariant;
        this.platformValue = platform;
        this.versionValue = version;
      }

      /// <summary>
      /// Structured %A rendering of the record, listing each field and its value.
      /// </summary>
      public override string ToString()
      {
        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<RemoteConfigEnvironment.RemoteConfigAttributes, string>>(new PrintfFormat<FSharpFunc<RemoteConfigEnvironment.RemoteConfigAttributes, string>, Unit, string, string, RemoteConfigEnvironment.RemoteConfigAttributes>("%+A")).Invoke(this);
      }

      /// <summary>
      /// Lexicographic order by appInstanceId, then isInternalVariant, then platform, then version;
      /// the first non-zero difference decides. A null argument sorts before any instance, so the
      /// result is 1.
      /// </summary>
      public int CompareTo(RemoteConfigEnvironment.RemoteConfigAttributes obj)
      {
        if (this != null)
        {
          if (obj != null)
          {
            int res;
            IComparer _unnamed = LanguagePrimitives.GenericComparer;
            // string.CompareOrdinal compares character codes, so only the sign matters: "a" versus
            // "c" is negative, though not necessarily -1. A null string sorts before any non-null
            // one.
            res = string.CompareOrdinal(this.appInstanceIdValue, obj.appInstanceIdValue);
            if (res < 0)
            {
              return res;
            }
            if (res > 0)
            {
              return res;
            }
            IComparer _unnamed_ = LanguagePrimitives.GenericComparer;
            int res_;
            bool arg10_ = this.isInternalVariantValue;
            bool arg11_ = obj.isInternalVariantValue;
            // The booleans become 0 or 1 and are subtracted, so false sorts before true. For
            // example this=true, other=false gives 1-0 = 1.
            res_ = (arg10_ ? 1 : 0) - (arg11_ ? 1 : 0);
            if (res_ < 0)
            {
              return res_;
            }
            if (res_ > 0)
            {
              return res_;
            }
            IComparer _unnamed__ = LanguagePrimitives.GenericComparer;
            int res__;
            res__ = string.CompareOrdinal(this.platformValue, obj.platformValue);
            if (res__ < 0)
            {
              return res__;
            }
            if (res__ > 0)
            {
              return res__;
            }
            IComparer _unnamed___ = LanguagePrimitives.GenericComparer;
            int res___;
            res___ = string.CompareOrdinal(this.versionValue, obj.versionValue);
            // The last field decides outright once every earlier field is equal, so identical
            // records give 0.
            return res___;
          }
          // A live instance compared with null gives 1.
          return 1;
        }
        if (obj != null)
        {
          return -1;
        }
        return 0;
      }

      /// <summary>
      /// Casts without a type check, so an object of another type throws InvalidCastException. A
      /// null argument casts to null and gives 1.
      /// </summary>
      public int CompareTo(object obj)
      {
        return this.CompareTo((RemoteConfigEnvironment.RemoteConfigAttributes)obj);
      }

      /// <summary>
      /// The comparer is not consulted: the same ordinal and boolean rules as the typed CompareTo
      /// apply, and the same cast applies to obj.
      /// </summary>
      public int CompareTo(object obj, IComparer comp)
      {
        RemoteConfigEnvironment.RemoteConfigAttributes y = (RemoteConfigEnvironment.RemoteConfigAttributes)obj;
        if (this != null)
        {
          if ((RemoteConfigEnvironment.RemoteConfigAttributes)obj != null)
          {
            int res;
            res = string.CompareOrdinal(this.appInstanceIdValue, y.appInstanceIdValue);
            if (res < 0)
            {
              return res;
            }
            if (res > 0)
            {
              return res;
            }
            int res_;
            bool arg10_ = this.isInternalVariantValue;
            bool arg11_ = y.isInternalVariantValue;
            res_ = (arg10_ ? 1 : 0) - (arg11_ ? 1 : 0);
            if (res_ < 0)
            {
              return res_;
            }
            if (res_ > 0)
            {
              return res_;
            }
            int res__;
            res__ = string.CompareOrdinal(this.platformValue, y.platformValue);
            if (res__ < 0)
            {
              return res__;
            }
            if (res__ > 0)
            {
              return res__;
            }
            int res___;
            res___ = string.CompareOrdinal(this.versionValue, y.versionValue);
            return res___;
          }
          return 1;
        }
        if ((RemoteConfigEnvironment.RemoteConfigAttributes)obj != null)
        {
          return -1;
        }
        return 0;
      }

      /// <summary>
      /// Folds the fields in reverse order (version, platform, isInternalVariant, appInstanceId),
      /// applying seed + fieldHash + (res&lt;&lt;6) + (res&gt;&gt;2) at each step, with unchecked
      /// wrap-around.
      /// </summary>
      public int GetHashCode(IEqualityComparer comp)
      {
        if (this != null)
        {
          int res = 0;
          int arg00_ = -1640531527;
          string arg10_ = this.versionValue;
          int arg20_;
          if (arg10_ == null)
          {
            arg20_ = 0;
          }
          else
          {
            arg20_ = ((object)arg10_).GetHashCode();
          }
          // First step starts from res = 0, so a null version gives exactly -1640531527. Later
          // steps mix in the running value.
          res = arg00_ + (arg20_ + ((res << 6) + (res >> 2)));
          int arg00__ = -1640531527;
          arg10_ = this.platformValue;
          int arg20__;
          if (arg10_ == null)
          {
            arg20__ = 0;
          }
          else
          {
            arg20__ = ((object)arg10_).GetHashCode();
          }
          res = arg00__ + (arg20__ + ((res << 6) + (res >> 2)));
          int arg00___ = -1640531527;
          bool arg10__ = this.isInternalVariantValue;
          // The flag counts as 1 or 0 in the mix, so two records that differ only in the flag
          // almost surely hash differently.
          res = arg00___ + ((arg10__ ? 1 : 0) + ((res << 6) + (res >> 2)));
          int arg00____ = -1640531527;
          arg10_ = this.appInstanceIdValue;
          int arg20___;
          if (arg10_ == null)
          {
            arg20___ = 0;
          }
          else
          {
            arg20___ = ((object)arg10_).GetHashCode();
          }
          res = arg00____ + (arg20___ + ((res << 6) + (res >> 2)));
          return res;
        }
        return 0;
      }

      /// <summary>
      /// Uses F# generic equality semantics. The comparer overload does not actually consult the
      /// comparer, so both give the same hash.
      /// </summary>
      public sealed override int GetHashCode()
      {
        return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
      }

      /// <summary>
      /// Field-by-field equality with ordinal string comparison; the comparer argument is not used.
      /// Short-circuits on the first differing field.
      /// </summary>
      public bool Equals(RemoteConfigEnvironment.RemoteConfigAttributes obj, IEqualityComparer comp)
      {
        if (this != null)
        {
          if (obj != null)
          {
            if (string.Equals(this.appInstanceIdValue, obj.appInstanceIdValue))
            {
              if (this.isInternalVariantValue == obj.isInternalVariantValue)
              {
                if (string.Equals(this.platformValue, obj.platformValue))
                {
                  return string.Equals(this.versionValue, obj.versionValue);
                }
                return false;
              }
              return false;
            }
            return false;
          }
          return false;
        }
        return !(obj != null);
      }

      public bool Equals(object obj, IEqualityComparer comp)
      {
        RemoteConfigEnvironment.RemoteConfigAttributes _this = this;
        RemoteConfigEnvironment.RemoteConfigAttributes obj_ = obj as RemoteConfigEnvironment.RemoteConfigAttributes;
        if (obj_ != null)
        {
          return _this.Equals(obj_, comp);
        }
        return false;
      }

      /// <summary>
      /// Builds a new dictionary on each call, keyed by snake_case names.
      /// FeatureVariableCollector's attribute object is derived from values like these, and callers
      /// get a fresh copy they may mutate.
      /// </summary>
      public Dictionary<string, object> ToDictionary()
      {
        Dictionary<string, object> res = new Dictionary<string, object>();
        res.Add("app_instance_id", this.appInstanceIdValue);
        // The bool is boxed into the object value, so consumers see a System.Boolean, not a
        // string.
        res.Add("is_internal_variant", this.isInternalVariantValue);
        res.Add("platform", this.platformValue);
        res.Add("version", this.versionValue);
        return res;
      }

      /// <summary>
      /// The same field-by-field ordinal comparison as the comparer overload.
      /// </summary>
      public bool Equals(RemoteConfigEnvironment.RemoteConfigAttributes obj)
      {
        if (this != null)
        {
          if (obj != null)
          {
            if (string.Equals(this.appInstanceIdValue, obj.appInstanceIdValue))
            {
              if (this.isInternalVariantValue == obj.isInternalVariantValue)
              {
                if (string.Equals(this.platformValue, obj.platformValue))
                {
                  return string.Equals(this.versionValue, obj.versionValue);
                }
                return false;
              }
              return false;
            }
            return false;
          }
          return false;
        }
        return !(obj != null);
      }

      /// <summary>
      /// Object equality override; any non-RemoteConfigAttributes object gives false.
      /// </summary>
      public sealed override bool Equals(object obj)
      {
        RemoteConfigEnvironment.RemoteConfigAttributes obj_ = obj as RemoteConfigEnvironment.RemoteConfigAttributes;
        if (obj_ != null)
        {
          return this.Equals(obj_);
        }
        return false;
      }
    }

    /// <summary>
    /// A record of the nine remote-config operations, each returning an Effect, so code can run
    /// against live or mock without change. Fields are set once by the constructor and exposed
    /// through read-only properties.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class RemoteConfigEffects
    {
      /// <summary>
      /// Tuple of sdk key and download interval, then a unit argument, then an Effect producing a
      /// new RemoteConfigClient each time the effect runs.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal FSharpFunc<Tuple<string, double>, FSharpFunc<Unit, DaldaBex.Effect.Effect<RemoteConfigEnvironment.RemoteConfigClient>>> createClientFunc;
      /// <summary>
      /// Takes an optional client; None (null) must be accepted. The Effect of Nothing is for side
      /// effects only.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal FSharpFunc<FSharpOption<RemoteConfigEnvironment.RemoteConfigClient>, DaldaBex.Effect.Effect<Nothing>> destroyClientFunc;
      /// <summary>
      /// A ready Effect rather than a function: running it computes the data file path each time.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal DaldaBex.Effect.Effect<FSharpResult<string, Exception>> dataFileUrlEffect;
      /// <summary>
      /// File path in, Effect of Ok file contents or Error.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal FSharpFunc<string, DaldaBex.Effect.Effect<FSharpResult<string, Exception>>> loadDataFileFunc;
      /// <summary>
      /// Tuple of file path and JSON text; the Effect yields Ok unit on success or Error.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal FSharpFunc<Tuple<string, string>, DaldaBex.Effect.Effect<FSharpResult<Unit, Exception>>> saveDataFileFunc;
      /// <summary>
      /// The Effect may call its callback many times: once with NotificationId, then once per
      /// config update.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal FSharpFunc<RemoteConfigEnvironment.RemoteConfigClient, DaldaBex.Effect.Effect<RemoteConfigEnvironment.RemoteConfigUpdateEvent>> startListeningFunc;
      /// <summary>
      /// Starts the client from supplied data-file JSON and reports Started.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal FSharpFunc<Tuple<RemoteConfigEnvironment.RemoteConfigClient, string>, DaldaBex.Effect.Effect<RemoteConfigEnvironment.RemoteConfigStartEvent>> startWithDataFileFunc;
      /// <summary>
      /// Starts the client with no data file, then downloads; reports DataFile or Exception instead
      /// of Started.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal FSharpFunc<RemoteConfigEnvironment.RemoteConfigClient, DaldaBex.Effect.Effect<RemoteConfigEnvironment.RemoteConfigStartEvent>> startWithoutDataFileFunc;
      /// <summary>
      /// Client plus attributes in; the Effect yields a map from feature key to that feature's
      /// variables rendered as a string.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal FSharpFunc<Tuple<RemoteConfigEnvironment.RemoteConfigClient, RemoteConfigEnvironment.RemoteConfigAttributes>, DaldaBex.Effect.Effect<Dictionary<string, string>>> getEnabledFeaturesFunc;

      [CompilationMapping(SourceConstructFlags.Field, 0)]
      public FSharpFunc<Tuple<string, double>, FSharpFunc<Unit, DaldaBex.Effect.Effect<RemoteConfigEnvironment.RemoteConfigClient>>> CreateClient
      {
        [DebuggerNonUserCode] get
        {
          return this.createClientFunc;
        }
      }

      [CompilationMapping(SourceConstructFlags.Field, 1)]
      public FSharpFunc<FSharpOption<RemoteConfigEnvironment.RemoteConfigClient>, DaldaBex.Effect.Effect<Nothing>> DestroyClient
      {
        [DebuggerNonUserCode] get
        {
          return this.destroyClientFunc;
        }
      }

      [CompilationMapping(SourceConstructFlags.Field, 2)]
      public DaldaBex.Effect.Effect<FSharpResult<string, Exception>> DataFileURL
      {
        [DebuggerNonUserCode] get
        {
          return this.dataFileUrlEffect;
        }
      }

      [CompilationMapping(SourceConstructFlags.Field, 3)]
      public FSharpFunc<string, DaldaBex.Effect.Effect<FSharpResult<string, Exception>>> LoadDataFile
      {
        [DebuggerNonUserCode] get
        {
          return this.loadDataFileFunc;
        }
      }

      [CompilationMapping(SourceConstructFlags.Field, 4)]
      public FSharpFunc<Tuple<string, string>, DaldaBex.Effect.Effect<FSharpResult<Unit, Exception>>> SaveDataFile
      {
        [DebuggerNonUserCode] get
        {
          return this.saveDataFileFunc;
        }
      }

      [CompilationMapping(SourceConstructFlags.Field, 5)]
      public FSharpFunc<RemoteConfigEnvironment.RemoteConfigClient, DaldaBex.Effect.Effect<RemoteConfigEnvironment.RemoteConfigUpdateEvent>> StartListeningForUpdates
      {
        [DebuggerNonUserCode] get
        {
          return this.startListeningFunc;
        }
      }

      [CompilationMapping(SourceConstructFlags.Field, 6)]
      public FSharpFunc<Tuple<RemoteConfigEnvironment.RemoteConfigClient, string>, DaldaBex.Effect.Effect<RemoteConfigEnvironment.RemoteConfigStartEvent>> StartWithDataFile
      {
        [DebuggerNonUserCode] get
        {
          return this.startWithDataFileFunc;
        }
      }

      [CompilationMapping(SourceConstructFlags.Field, 7)]
      public FSharpFunc<RemoteConfigEnvironment.RemoteConfigClient, DaldaBex.Effect.Effect<RemoteConfigEnvironment.RemoteConfigStartEvent>> StartWithoutDataFile
      {
        [DebuggerNonUserCode] get
        {
          return this.startWithoutDataFileFunc;
        }
      }

      [CompilationMapping(SourceConstructFlags.Field, 8)]
      public FSharpFunc<Tuple<RemoteConfigEnvironment.RemoteConfigClient, RemoteConfigEnvironment.RemoteConfigAttributes>, DaldaBex.Effect.Effect<Dictionary<string, string>>> GetEnabledFeatures
      {
        [DebuggerNonUserCode] get
        {
          return this.getEnabledFeaturesFunc;
        }
      }

      /// <summary>
      /// Stores each function as given, without null checks; a null here would fail only when that
      /// operation is used.
      /// </summary>
      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields|DynamicallyAccessedMemberTypes.NonPublicFields|DynamicallyAccessedMemberTypes.PublicProperties|DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(RemoteConfigEnvironment.RemoteConfigEffects))]
      public RemoteConfigEffects(FSharpFunc<Tuple<string, double>, FSharpFunc<Unit, DaldaBex.Effect.Effect<RemoteConfigEnvironment.RemoteConfigClient>>> createClient, FSharpFunc<FSharpOption<RemoteConfigEnvironment.RemoteConfigClient>, DaldaBex.Effect.Effect<Nothing>> destroyClient, DaldaBex.Effect.Effect<FSharpResult<string, Exception>> dataFileURL, FSharpFunc<string, DaldaBex.Effect.Effect<FSharpResult<string, Exception>>> loadDataFile, FSharpFunc<Tuple<string, string>, DaldaBex.Effect.Effect<FSharpResult<Unit, Exception>>> saveDataFile, FSharpFunc<RemoteConfigEnvironment.RemoteConfigClient, DaldaBex.Effect.Effect<RemoteConfigEnvironment.RemoteConfigUpdateEvent>> startListeningForUpdates, FSharpFunc<Tuple<RemoteConfigEnvironment.RemoteConfigClient, string>, DaldaBex.Effect.Effect<RemoteConfigEnvironment.RemoteConfigStartEvent>> startWithDataFile, FSharpFunc<RemoteConfigEnvironment.RemoteConfigClient, DaldaBex.Effect.Effect<RemoteConfigEnvironment.RemoteConfigStartEvent>> startWithoutDataFile, FSharpFunc<Tuple<RemoteConfigEnvironment.RemoteConfigClient, RemoteConfigEnvironment.RemoteConfigAttributes>, DaldaBex.Effect.Effect<Dictionary<string, string>>> getEnabledFeatures)
      {
        this.createClientFunc = createClient;
        this.destroyClientFunc = destroyClient;
        this.dataFileUrlEffect = dataFileURL;
        this.loadDataFileFunc = loadDataFile;
        this.saveDataFileFunc = saveDataFile;
        this.startListeningFunc = startListeningForUpdates;
        this.startWithDataFileFunc = startWithDataFile;
        this.startWithoutDataFileFunc = startWithoutDataFile;
        this.getEnabledFeaturesFunc = getEnabledFeatures;
      }

      /// <summary>
      /// Structured %A rendering; the fields are function objects, so the output shows them as
      /// function values.
      /// </summary>
      public override string ToString()
      {
        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<RemoteConfigEnvironment.RemoteConfigEffects, string>>(new PrintfFormat<FSharpFunc<RemoteConfigEnvironment.RemoteConfigEffects, string>, Unit, string, string, RemoteConfigEnvironment.RemoteConfigEffects>("%+A")).Invoke(this);
      }

      /// <summary>
      /// Builds a new record on each read, wiring the shared singleton handlers for the real file
      /// system, the Optimizely notification center and the schedulers.
      /// </summary>
      public static RemoteConfigEnvironment.RemoteConfigEffects live
      {
        get
        {
          return new RemoteConfigEnvironment.RemoteConfigEffects(RemoteConfigEnvironment.CreateClientHandler.CreateClientInstance, RemoteConfigEnvironment.DestroyClientHandler.DestroyClientInstance, new DaldaBex.Effect.Effect<FSharpResult<string, Exception>>(RemoteConfigEnvironment.DataFileUrlResolver.DataFileUrlInstance), RemoteConfigEnvironment.LoadDataFileHandler.LoadDataFileInstance, RemoteConfigEnvironment.SaveDataFileHandler.SaveDataFileInstance, RemoteConfigEnvironment.StartListeningHandler.StartListeningInstance, RemoteConfigEnvironment.StartWithDataFileHandler.StartWithDataFileInstance, RemoteConfigEnvironment.StartWithoutDataFileHandler.StartWithoutDataFileInstance, RemoteConfigEnvironment.EnabledFeaturesHandler.EnabledFeaturesInstance);
        }
      }

      /// <summary>
      /// Builds a new record each read with canned handlers: a fixed path, fixed JSON, Started for
      /// both start modes, one DataFile update, an empty feature map, and empty effects for save
      /// and destroy.
      /// </summary>
      public static RemoteConfigEnvironment.RemoteConfigEffects mock
      {
        get
        {
          return new RemoteConfigEnvironment.RemoteConfigEffects(RemoteConfigEnvironment.CreateClientCurried.CreateClientCurriedInstance, RemoteConfigEnvironment.NoopDestroyClient.NoopDestroyInstance, new DaldaBex.Effect.Effect<FSharpResult<string, Exception>>(RemoteConfigEnvironment.MockDataFileUrlResolver.MockDataFileUrlInstance), RemoteConfigEnvironment.MockLoadDataFileHandler.MockLoadDataFileInstance, RemoteConfigEnvironment.MockSaveDataFileHandler.MockSaveDataFileInstance, RemoteConfigEnvironment.MockStartListeningHandler.MockStartListeningInstance, RemoteConfigEnvironment.MockStartWithDataFileHandler.MockStartWithDataFileInstance, RemoteConfigEnvironment.MockStartWithoutDataFileHandler.MockStartWithoutDataFileInstance, RemoteConfigEnvironment.MockEnabledFeaturesHandler.MockEnabledFeaturesInstance);
        }
      }
    }

    /// <summary>
    /// Callback body of the live CreateClient effect. It carries the key and interval captured when
    /// the handler ran.
    /// </summary>
    [Serializable]
    internal sealed class CreateClientFunction : FSharpFunc<FSharpFunc<RemoteConfigEnvironment.RemoteConfigClient, Unit>, Unit>
    {
      public string sdkKey;
      public double downloadInterval;

      [DebuggerNonUserCode]
      internal CreateClientFunction(string sdkKey, double downloadInterval)
      {
        this.sdkKey = sdkKey;
        this.downloadInterval = downloadInterval;
      }

      /// <summary>
      /// A new RemoteConfigClient is built on every invocation, so running the same effect twice
      /// yields two distinct clients.
      /// </summary>
      public override Unit Invoke(FSharpFunc<RemoteConfigEnvironment.RemoteConfigClient, Unit> cb)
      {
        return cb.Invoke(new RemoteConfigEnvironment.RemoteConfigClient(sdkKey, downloadInterval));
      }
    }

    /// <summary>
    /// The live CreateClient, written as a two-argument closure taking the tuple and the unit.
    /// Nothing is created until the returned Effect runs.
    /// </summary>
    [Serializable]
    internal sealed class CreateClientHandler : OptimizedClosures.FSharpFunc<Tuple<string, double>, Unit, DaldaBex.Effect.Effect<RemoteConfigEnvironment.RemoteConfigClient>>
    {
      [DebuggerNonUserCode]
      internal CreateClientHandler()
      {
      }

      /// <summary>
      /// Only unpacks the tuple and defers the work; the unit argument is ignored.
      /// </summary>
      public override DaldaBex.Effect.Effect<RemoteConfigEnvironment.RemoteConfigClient> Invoke(Tuple<string, double> tupledArg, Unit unitVar0)
      {
        string sdkKey = tupledArg.Item1;
        double downloadInterval = tupledArg.Item2;
        return new DaldaBex.Effect.Effect<RemoteConfigEnvironment.RemoteConfigClient>(new RemoteConfigEnvironment.CreateClientFunction(sdkKey, downloadInterval));
      }

      /// <summary>
      /// Shared singleton used by RemoteConfigEffects.live. The handler has no fields, so sharing
      /// it is harmless.
      /// </summary>
      internal static readonly RemoteConfigEnvironment.CreateClientHandler CreateClientInstance = new RemoteConfigEnvironment.CreateClientHandler();
    }

    /// <summary>
    /// Callback body of the live DestroyClient effect, capturing the optional client to tear down.
    /// </summary>
    [Serializable]
    internal sealed class DestroyClientFunction : FSharpFunc<FSharpFunc<Nothing, Unit>, Unit>
    {
      public FSharpOption<RemoteConfigEnvironment.RemoteConfigClient> client;

      [DebuggerNonUserCode]
      internal DestroyClientFunction(FSharpOption<RemoteConfigEnvironment.RemoteConfigClient> client)
      {
        this.client = client;
      }

      /// <summary>
      /// The continuation _arg1 is never called, so a subscriber to this Effect receives no value.
      /// With a result type of Nothing, there is no value to send.
      /// </summary>
      public override Unit Invoke(FSharpFunc<Nothing, Unit> _arg1)
      {
        // A null option is None: with no client there is nothing to clear.
        if (client != null)
        {
          // Reads the field directly, bypassing the rawClient property.
          FSharpOption<Optimizely> rawClient = client.Value.rawClientValue;
          if (rawClient != null)
          {
            // Removes every notification registered on the raw client's own NotificationCenter,
            // including any config-update listener.
            rawClient.Value.NotificationCenter.ClearAllNotifications();
          }
        }
        // Returns the unit value (null) to the invoker without calling the continuation.
        return null;
      }
    }

    /// <summary>
    /// The live DestroyClient: wraps the optional client in a deferred effect; no work happens
    /// until the effect runs.
    /// </summary>
    [Serializable]
    internal sealed class DestroyClientHandler : FSharpFunc<FSharpOption<RemoteConfigEnvironment.RemoteConfigClient>, DaldaBex.Effect.Effect<Nothing>>
    {
      [DebuggerNonUserCode]
      internal DestroyClientHandler()
      {
      }

      public override DaldaBex.Effect.Effect<Nothing> Invoke(FSharpOption<RemoteConfigEnvironment.RemoteConfigClient> client)
      {
        return new DaldaBex.Effect.Effect<Nothing>(new RemoteConfigEnvironment.DestroyClientFunction(client));
      }

      internal static readonly RemoteConfigEnvironment.DestroyClientHandler DestroyClientInstance = new RemoteConfigEnvironment.DestroyClientHandler();
    }

    /// <summary>
    /// The live DataFileURL: returns the path of remoteConfigDataFile.json inside a folder under
    /// the user's ApplicationData directory, creating that folder if it is missing.
    /// </summary>
    [Serializable]
    internal sealed class DataFileUrlResolver : FSharpFunc<FSharpFunc<FSharpResult<string, Exception>, Unit>, Unit>
    {
      [DebuggerNonUserCode]
      internal DataFileUrlResolver()
      {
      }

      public override Unit Invoke(FSharpFunc<FSharpResult<string, Exception>, Unit> cb)
      {
        // The folder name comes from EndPointVars.KeyMakerFolder; the result has the form
        // ApplicationData\<folder>.
        string folder = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), DorraFen.EndPointVars.EndPointVars.KeyMakerFolder);
        FSharpResult<string, Exception> result;
        // When the folder already exists, only the path is built and nothing is written to disk.
        if (Directory.Exists(folder))
        {
          result = FSharpResult<string, Exception>.NewOk(Path.Combine(folder, "remoteConfigDataFile.json"));
        }
        else
        {
          // CreateDirectory can fail, for example on access or I/O errors. The try turns such
          // failures into an Error result instead of letting them escape the callback.
          try
          {
            DirectoryInfo directory = Directory.CreateDirectory(folder);
            result = FSharpResult<string, Exception>.NewOk(Path.Combine(directory.FullName, "remoteConfigDataFile.json"));
          }
          catch (Exception e)
          {
            // Error carries the original exception, so callers can inspect its type and message.
            result = FSharpResult<string, Exception>.NewError(e);
          }
        }
        // The callback is invoked once, on both paths.
        return cb.Invoke(result);
      }

      internal static readonly RemoteConfigEnvironment.DataFileUrlResolver DataFileUrlInstance = new RemoteConfigEnvironment.DataFileUrlResolver();
    }

    [Serializable]
    internal sealed partial class LoadDataFileFunction : FSharpFunc<FSharpFunc<FSharpResult<string, Exception>, Unit>, Unit>
    {
      /// <summary>
      /// Path captured by LoadDataFileHandler for the deferred read; it is passed through without
      /// checks.
      /// </summary>
      public string filePath;

      [DebuggerNonUserCode]
      internal LoadDataFileFunction(string filePath)
      {
        this.filePath = filePath;
      }
    }

    /// <summary>
    /// The live LoadDataFile: captures the path in a LoadDataFileFunction and returns it as an
    /// Effect, so nothing is read until the effect runs.
    /// </summary>
    [Serializable]
    internal sealed class LoadDataFileHandler : FSharpFunc<string, DaldaBex.Effect.Effect<FSharpResult<string, Exception>>>
    {
      [DebuggerNonUserCode]
      internal LoadDataFileHandler()
      {
      }

      public override DaldaBex.Effect.Effect<FSharpResult<string, Exception>> Invoke(string filePath)
      {
        return new DaldaBex.Effect.Effect<FSharpResult<string, Exception>>(new RemoteConfigEnvironment.LoadDataFileFunction(filePath));
      }

      internal static readonly RemoteConfigEnvironment.LoadDataFileHandler LoadDataFileInstance = new RemoteConfigEnvironment.LoadDataFileHandler();
    }

    [Serializable]
    internal sealed partial class SaveDataFileFunction : FSharpFunc<FSharpFunc<FSharpResult<Unit, Exception>, Unit>, Unit>
    {
      /// <summary>
      /// Destination path and JSON text captured for the deferred write.
      /// </summary>
      public string filePath;
      public string json;

      [DebuggerNonUserCode]
      internal SaveDataFileFunction(string filePath, string json)
      {
        this.filePath = filePath;
        this.json = json;
      }
    }

    /// <summary>
    /// The live SaveDataFile: unpacks path and JSON and defers the write into a
    /// SaveDataFileFunction effect.
    /// </summary>
    [Serializable]
    internal sealed class SaveDataFileHandler : FSharpFunc<Tuple<string, string>, DaldaBex.Effect.Effect<FSharpResult<Unit, Exception>>>
    {
      [DebuggerNonUserCode]
      internal SaveDataFileHandler()
      {
      }

      public override DaldaBex.Effect.Effect<FSharpResult<Unit, Exception>> Invoke(Tuple<string, string> tupledArg)
      {
        string filePath = tupledArg.Item1;
        string json = tupledArg.Item2;
        return new DaldaBex.Effect.Effect<FSharpResult<Unit, Exception>>(new RemoteConfigEnvironment.SaveDataFileFunction(filePath, json));
      }

      internal static readonly RemoteConfigEnvironment.SaveDataFileHandler SaveDataFileInstance = new RemoteConfigEnvironment.SaveDataFileHandler();
    }

    /// <summary>
    /// Closure state for one config-update registration: the client to download from and the
    /// callback to publish to. Its Invoke is bound as the OptimizelyConfigUpdateCallback delegate.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [SpecialName]
    [CompilationMapping(SourceConstructFlags.Closure)]
    internal sealed class ConfigUpdateCallback
    {
      public RemoteConfigEnvironment.RemoteConfigClient client;
      public FSharpFunc<RemoteConfigEnvironment.RemoteConfigUpdateEvent, Unit> cb;

      public ConfigUpdateCallback(RemoteConfigEnvironment.RemoteConfigClient client, FSharpFunc<RemoteConfigEnvironment.RemoteConfigUpdateEvent, Unit> cb)
      {
        this.client = client;
        this.cb = cb;
      }

      /// <summary>
      /// Takes no arguments, as the delegate requires, and runs a full download on every
      /// notification. Each update costs one download and produces one event for cb.
      /// </summary>
      internal void Invoke()
      {
        RemoteConfigEnvironment.PublishDownloadResult(client, cb, null);
      }
    }

    /// <summary>
    /// Callback body of the live StartListeningForUpdates. It registers on the client's
    /// notification center and immediately reports the registration id.
    /// </summary>
    [Serializable]
    internal sealed class StartListeningFunction : FSharpFunc<FSharpFunc<RemoteConfigEnvironment.RemoteConfigUpdateEvent, Unit>, Unit>
    {
      public RemoteConfigEnvironment.RemoteConfigClient client;

      [DebuggerNonUserCode]
      internal StartListeningFunction(RemoteConfigEnvironment.RemoteConfigClient client)
      {
        this.client = client;
      }

      public override Unit Invoke(FSharpFunc<RemoteConfigEnvironment.RemoteConfigUpdateEvent, Unit> cb)
      {
        // Registers a new ConfigUpdateCallback for OptimizelyConfigUpdate notifications. Running
        // the effect twice registers two callbacks, and each update would then be published twice.
        int item = client._rawNotificationCenter.AddNotification(NotificationCenter.NotificationType.OptimizelyConfigUpdate, new NotificationCenter.OptimizelyConfigUpdateCallback(new RemoteConfigEnvironment.ConfigUpdateCallback(client, cb).Invoke));
        // The NotificationId event reaches cb before any DataFile or Exception update from the
        // registered callback.
        return cb.Invoke(RemoteConfigEnvironment.RemoteConfigUpdateEvent.NewNotificationId(item));
      }
    }

    /// <summary>
    /// The live StartListeningForUpdates: wraps the listener effect so its events are observed on
    /// the main dispatcher of AsyncEnvironment.live.
    /// </summary>
    [Serializable]
    internal sealed class StartListeningHandler : FSharpFunc<RemoteConfigEnvironment.RemoteConfigClient, DaldaBex.Effect.Effect<RemoteConfigEnvironment.RemoteConfigUpdateEvent>>
    {
      [DebuggerNonUserCode]
      internal StartListeningHandler()
      {
      }

      public override DaldaBex.Effect.Effect<RemoteConfigEnvironment.RemoteConfigUpdateEvent> Invoke(RemoteConfigEnvironment.RemoteConfigClient client)
      {
        // Only observeOn is applied, not subscribeOn, so registration runs on whatever thread runs
        // the effect while emitted events go to the main dispatcher.
        return Scheduler.observeOn<RemoteConfigEnvironment.RemoteConfigUpdateEvent>(Scheduler.Dispatcher.main(AsyncEnvironment.live), new DaldaBex.Effect.Effect<RemoteConfigEnvironment.RemoteConfigUpdateEvent>(new RemoteConfigEnvironment.StartListeningFunction(client)));
      }

      internal static readonly RemoteConfigEnvironment.StartListeningHandler StartListeningInstance = new RemoteConfigEnvironment.StartListeningHandler();
    }

    /// <summary>
    /// Callback body of the live StartWithDataFile; it holds the client and the data-file JSON to
    /// start it with.
    /// </summary>
    [Serializable]
    internal sealed class StartWithDataFileFunction : FSharpFunc<FSharpFunc<RemoteConfigEnvironment.RemoteConfigStartEvent, Unit>, Unit>
    {
      public RemoteConfigEnvironment.RemoteConfigClient client;
      public string dataFile;

      [DebuggerNonUserCode]
      internal StartWithDataFileFunction(RemoteConfigEnvironment.RemoteConfigClient client, string dataFile)
      {
        this.client = client;
        this.dataFile = dataFile;
      }

      public override Unit Invoke(FSharpFunc<RemoteConfigEnvironment.RemoteConfigStartEvent, Unit> cb)
      {
        // Runs synchronously before the callback. If it throws, the exception escapes and Started
        // is never sent.
        client.startWithDataFile(dataFile);
        // Success is reported as the shared Started value, with no payload.
        return cb.Invoke(RemoteConfigEnvironment.RemoteConfigStartEvent.Started);
      }
    }

    /// <summary>
    /// The live StartWithDataFile: defers the start into an effect with no scheduler wrapping, so
    /// it runs and reports on the thread that runs the effect.
    /// </summary>
    [Serializable]
    internal sealed class StartWithDataFileHandler : FSharpFunc<Tuple<RemoteConfigEnvironment.RemoteConfigClient, string>, DaldaBex.Effect.Effect<RemoteConfigEnvironment.RemoteConfigStartEvent>>
    {
      [DebuggerNonUserCode]
      internal StartWithDataFileHandler()
      {
      }

      public override DaldaBex.Effect.Effect<RemoteConfigEnvironment.RemoteConfigStartEvent> Invoke(Tuple<RemoteConfigEnvironment.RemoteConfigClient, string> tupledArg)
      {
        RemoteConfigEnvironment.RemoteConfigClient client = tupledArg.Item1;
        string dataFile = tupledArg.Item2;
        return new DaldaBex.Effect.Effect<RemoteConfigEnvironment.RemoteConfigStartEvent>(new RemoteConfigEnvironment.StartWithDataFileFunction(client, dataFile));
      }

      internal static readonly RemoteConfigEnvironment.StartWithDataFileHandler StartWithDataFileInstance = new RemoteConfigEnvironment.StartWithDataFileHandler();
    }

    /// <summary>
    /// Callback body of the live StartWithoutDataFile: starts the client without a data file, then
    /// fetches one.
    /// </summary>
    [Serializable]
    internal sealed class StartWithoutDataFileFunction : FSharpFunc<FSharpFunc<RemoteConfigEnvironment.RemoteConfigStartEvent, Unit>, Unit>
    {
      public RemoteConfigEnvironment.RemoteConfigClient client;

      [DebuggerNonUserCode]
      internal StartWithoutDataFileFunction(RemoteConfigEnvironment.RemoteConfigClient client)
      {
        this.client = client;
      }

      public override Unit Invoke(FSharpFunc<RemoteConfigEnvironment.RemoteConfigStartEvent, Unit> cb)
      {
        // A null argument means no local data file is supplied.
        client.startWithDataFile(null);
        // The download runs after the start; its result decides which start event the caller sees.
        FSharpResult<string, Exception> result = client.downloadConfig.Invoke(null);
        Unit arg;
        // Tag 1 is Error: the failure becomes the Exception start event. Otherwise the downloaded
        // JSON is sent as DataFile, not as Started.
        if (result.Tag == 1)
        {
          arg = cb.Invoke(RemoteConfigEnvironment.RemoteConfigStartEvent.NewException(result.ErrorValue));
        }
        else
        {
          arg = cb.Invoke(RemoteConfigEnvironment.RemoteConfigStartEvent.NewDataFile(result.ResultValue));
        }
        return arg;
      }
    }

    /// <summary>
    /// The live StartWithoutDataFile: the download-bearing work is subscribed on a background
    /// dispatcher and its result observed on the main dispatcher.
    /// </summary>
    [Serializable]
    internal sealed class StartWithoutDataFileHandler : FSharpFunc<RemoteConfigEnvironment.RemoteConfigClient, DaldaBex.Effect.Effect<RemoteConfigEnvironment.RemoteConfigStartEvent>>
    {
      [DebuggerNonUserCode]
      internal StartWithoutDataFileHandler()
      {
      }

      public override DaldaBex.Effect.Effect<RemoteConfigEnvironment.RemoteConfigStartEvent> Invoke(RemoteConfigEnvironment.RemoteConfigClient client)
      {
        // subscribeOn wraps the observeOn effect, so the start and download run on background and
        // cb is called on main.
        return Scheduler.subscribeOn<RemoteConfigEnvironment.RemoteConfigStartEvent>(Scheduler.Dispatcher.background(AsyncEnvironment.live), Scheduler.observeOn<RemoteConfigEnvironment.RemoteConfigStartEvent>(Scheduler.Dispatcher.main(AsyncEnvironment.live), new DaldaBex.Effect.Effect<RemoteConfigEnvironment.RemoteConfigStartEvent>(new RemoteConfigEnvironment.StartWithoutDataFileFunction(client))));
      }

      internal static readonly RemoteConfigEnvironment.StartWithoutDataFileHandler StartWithoutDataFileInstance = new RemoteConfigEnvironment.StartWithoutDataFileHandler();
    }

    /// <summary>
    /// Closure state for collecting feature variables: the attributes supply the user id, rawClient
    /// answers the lookups, and localAttributes is the Optimizely attribute object passed with each
    /// lookup.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [SpecialName]
    [CompilationMapping(SourceConstructFlags.Closure)]
    internal sealed class FeatureVariableCollector
    {
      public RemoteConfigEnvironment.RemoteConfigAttributes attributes;
      public Optimizely rawClient;
      /// <summary>
      /// Passed unchanged to every GetAllFeatureVariables call, so every feature is evaluated for
      /// the same user attributes.
      /// </summary>
      public OptimizelySDK.Entity.UserAttributes localAttributes;

      public FeatureVariableCollector(RemoteConfigEnvironment.RemoteConfigAttributes attributes, Optimizely rawClient, OptimizelySDK.Entity.UserAttributes localAttributes)
      {
        this.attributes = attributes;
        this.rawClient = rawClient;
        this.localAttributes = localAttributes;
      }

      /// <summary>
      /// A fold step: stores one feature's variables in the accumulator and returns that same
      /// dictionary, so a sequence of feature keys builds one shared map.
      /// </summary>
      internal Dictionary<string, string> Invoke(Dictionary<string, string> all, string featureKey)
      {
        // Uses appInstanceId as the Optimizely user id. The indexer overwrites an existing entry,
        // so a duplicate feature key keeps only the last value.
        all[featureKey] = rawClient.GetAllFeatureVariables(featureKey, attributes.appInstanceIdValue, localAttributes).ToString();
        return all;
      }
    }

    [Serializable]
    internal sealed partial class EnabledFeaturesFunction : FSharpFunc<FSharpFunc<Dictionary<string, string>, Unit>, Unit>
    {
      /// <summary>
      /// Client and attributes captured by EnabledFeaturesHandler for the deferred feature lookup.
      /// </summary>
      public RemoteConfigEnvironment.RemoteConfigClient client;
      public RemoteConfigEnvironment.RemoteConfigAttributes attributes;

      [DebuggerNonUserCode]
      internal EnabledFeaturesFunction(RemoteConfigEnvironment.RemoteConfigClient client, RemoteConfigEnvironment.RemoteConfigAttributes attributes)
      {
        this.client = client;
        this.attributes = attributes;
      }
    }

    /// <summary>
    /// The live GetEnabledFeatures: unpacks the tuple and returns a deferred
    /// EnabledFeaturesFunction effect; no lookup happens until it runs.
    /// </summary>
    [Serializable]
    internal sealed class EnabledFeaturesHandler : FSharpFunc<Tuple<RemoteConfigEnvironment.RemoteConfigClient, RemoteConfigEnvironment.RemoteConfigAttributes>, DaldaBex.Effect.Effect<Dictionary<string, string>>>
    {
      [DebuggerNonUserCode]
      internal EnabledFeaturesHandler()
      {
      }

      public override DaldaBex.Effect.Effect<Dictionary<string, string>> Invoke(Tuple<RemoteConfigEnvironment.RemoteConfigClient, RemoteConfigEnvironment.RemoteConfigAttributes> tupledArg)
      {
        RemoteConfigEnvironment.RemoteConfigClient client = tupledArg.Item1;
        RemoteConfigEnvironment.RemoteConfigAttributes attributes = tupledArg.Item2;
        return new DaldaBex.Effect.Effect<Dictionary<string, string>>(new RemoteConfigEnvironment.EnabledFeaturesFunction(client, attributes));
      }

      internal static readonly RemoteConfigEnvironment.EnabledFeaturesHandler EnabledFeaturesInstance = new RemoteConfigEnvironment.EnabledFeaturesHandler();
    }

    /// <summary>
    /// Callback body for the mock CreateClient. Like the live one, it constructs a real
    /// RemoteConfigClient on every run.
    /// </summary>
    [Serializable]
    internal sealed class CreateClientInvoker : FSharpFunc<FSharpFunc<RemoteConfigEnvironment.RemoteConfigClient, Unit>, Unit>
    {
      public string sdkKey;
      public double downloadInterval;

      [DebuggerNonUserCode]
      internal CreateClientInvoker(string sdkKey, double downloadInterval)
      {
        this.sdkKey = sdkKey;
        this.downloadInterval = downloadInterval;
      }

      public override Unit Invoke(FSharpFunc<RemoteConfigEnvironment.RemoteConfigClient, Unit> cb)
      {
        return cb.Invoke(new RemoteConfigEnvironment.RemoteConfigClient(sdkKey, downloadInterval));
      }
    }

    /// <summary>
    /// Second stage of the mock CreateClient: the key and interval are already captured, and the
    /// unit call produces the effect.
    /// </summary>
    [Serializable]
    internal sealed class CreateClientEffectFactory : FSharpFunc<Unit, DaldaBex.Effect.Effect<RemoteConfigEnvironment.RemoteConfigClient>>
    {
      public string sdkKey;
      public double downloadInterval;

      [DebuggerNonUserCode]
      internal CreateClientEffectFactory(string sdkKey, double downloadInterval)
      {
        this.sdkKey = sdkKey;
        this.downloadInterval = downloadInterval;
      }

      /// <summary>
      /// Each unit call builds a new effect, and each run of that effect builds a new client.
      /// </summary>
      public override DaldaBex.Effect.Effect<RemoteConfigEnvironment.RemoteConfigClient> Invoke(Unit unitVar0)
      {
        return new DaldaBex.Effect.Effect<RemoteConfigEnvironment.RemoteConfigClient>(new RemoteConfigEnvironment.CreateClientInvoker(sdkKey, downloadInterval));
      }
    }

    /// <summary>
    /// The mock CreateClient, curried in two separate steps (tuple, then unit) instead of the
    /// two-argument closure used by CreateClientHandler; both give the same field type.
    /// </summary>
    [Serializable]
    internal sealed class CreateClientCurried : FSharpFunc<Tuple<string, double>, FSharpFunc<Unit, DaldaBex.Effect.Effect<RemoteConfigEnvironment.RemoteConfigClient>>>
    {
      [DebuggerNonUserCode]
      internal CreateClientCurried()
      {
      }

      /// <summary>
      /// Captures the arguments into a factory without creating anything yet.
      /// </summary>
      public override FSharpFunc<Unit, DaldaBex.Effect.Effect<RemoteConfigEnvironment.RemoteConfigClient>> Invoke(Tuple<string, double> tupledArg)
      {
        string sdkKey = tupledArg.Item1;
        double downloadInterval = tupledArg.Item2;
        return new RemoteConfigEnvironment.CreateClientEffectFactory(sdkKey, downloadInterval);
      }

      internal static readonly RemoteConfigEnvironment.CreateClientCurried CreateClientCurriedInstance = new RemoteConfigEnvironment.CreateClientCurried();
    }

    /// <summary>
    /// The mock DestroyClient: ignores the option and returns the library's empty effect, so no
    /// notifications are cleared.
    /// </summary>
    [Serializable]
    internal sealed class NoopDestroyClient : FSharpFunc<FSharpOption<RemoteConfigEnvironment.RemoteConfigClient>, DaldaBex.Effect.Effect<Nothing>>
    {
      [DebuggerNonUserCode]
      internal NoopDestroyClient()
      {
      }

      public override DaldaBex.Effect.Effect<Nothing> Invoke(FSharpOption<RemoteConfigEnvironment.RemoteConfigClient> _arg3)
      {
        return DaldaBex.Effect.Effect<Nothing>.empty;
      }

      internal static readonly RemoteConfigEnvironment.NoopDestroyClient NoopDestroyInstance = new RemoteConfigEnvironment.NoopDestroyClient();
    }

    /// <summary>
    /// The mock DataFileURL: always yields Ok with one fixed path string and touches no file
    /// system.
    /// </summary>
    [Serializable]
    internal sealed class MockDataFileUrlResolver : FSharpFunc<FSharpFunc<FSharpResult<string, Exception>, Unit>, Unit>
    {
      [DebuggerNonUserCode]
      internal MockDataFileUrlResolver()
      {
      }

      public override Unit Invoke(FSharpFunc<FSharpResult<string, Exception>, Unit> cb)
      {
        return cb.Invoke(FSharpResult<string, Exception>.NewOk("some\u000Cile\\path\to\remote\\config\u000Cile.json"));
      }

      internal static readonly RemoteConfigEnvironment.MockDataFileUrlResolver MockDataFileUrlInstance = new RemoteConfigEnvironment.MockDataFileUrlResolver();
    }

    /// <summary>
    /// Fixed JSON content used as the mock's loaded data file.
    /// </summary>
    [Serializable]
    internal sealed class MockDataFileLoader : FSharpFunc<FSharpFunc<FSharpResult<string, Exception>, Unit>, Unit>
    {
      [DebuggerNonUserCode]
      internal MockDataFileLoader()
      {
      }

      public override Unit Invoke(FSharpFunc<FSharpResult<string, Exception>, Unit> cb)
      {
        // The same literal JSON that MockUpdateEventFunction sends as its single update.
        return cb.Invoke(FSharpResult<string, Exception>.NewOk("{ \"someDataFile\": \"value\" }"));
      }

      internal static readonly RemoteConfigEnvironment.MockDataFileLoader MockDataFileContentInstance = new RemoteConfigEnvironment.MockDataFileLoader();
    }

    /// <summary>
    /// The mock LoadDataFile: ignores the requested path and always returns the fixed JSON.
    /// </summary>
    [Serializable]
    internal sealed class MockLoadDataFileHandler : FSharpFunc<string, DaldaBex.Effect.Effect<FSharpResult<string, Exception>>>
    {
      [DebuggerNonUserCode]
      internal MockLoadDataFileHandler()
      {
      }

      public override DaldaBex.Effect.Effect<FSharpResult<string, Exception>> Invoke(string _arg4)
      {
        return new DaldaBex.Effect.Effect<FSharpResult<string, Exception>>(RemoteConfigEnvironment.MockDataFileLoader.MockDataFileContentInstance);
      }

      internal static readonly RemoteConfigEnvironment.MockLoadDataFileHandler MockLoadDataFileInstance = new RemoteConfigEnvironment.MockLoadDataFileHandler();
    }

    /// <summary>
    /// The mock SaveDataFile: ignores path and JSON and returns the empty effect. Nothing is
    /// written, and unlike the live handler it yields no Ok result to the callback.
    /// </summary>
    [Serializable]
    internal sealed class MockSaveDataFileHandler : FSharpFunc<Tuple<string, string>, DaldaBex.Effect.Effect<FSharpResult<Unit, Exception>>>
    {
      [DebuggerNonUserCode]
      internal MockSaveDataFileHandler()
      {
      }

      public override DaldaBex.Effect.Effect<FSharpResult<Unit, Exception>> Invoke(Tuple<string, string> tupledArg)
      {
        string path = tupledArg.Item1;
        string json = tupledArg.Item2;
        return DaldaBex.Effect.Effect<FSharpResult<Unit, Exception>>.empty;
      }

      internal static readonly RemoteConfigEnvironment.MockSaveDataFileHandler MockSaveDataFileInstance = new RemoteConfigEnvironment.MockSaveDataFileHandler();
    }

    /// <summary>
    /// Sends exactly one DataFile update with the fixed JSON. There is no NotificationId first,
    /// unlike the live listener.
    /// </summary>
    [Serializable]
    internal sealed class MockUpdateEventFunction : FSharpFunc<FSharpFunc<RemoteConfigEnvironment.RemoteConfigUpdateEvent, Unit>, Unit>
    {
      [DebuggerNonUserCode]
      internal MockUpdateEventFunction()
      {
      }

      public override Unit Invoke(FSharpFunc<RemoteConfigEnvironment.RemoteConfigUpdateEvent, Unit> cb)
      {
        return cb.Invoke(RemoteConfigEnvironment.RemoteConfigUpdateEvent.NewDataFile("{ \"someDataFile\": \"value\" }"));
      }

      internal static readonly RemoteConfigEnvironment.MockUpdateEventFunction MockUpdateEventInstance = new RemoteConfigEnvironment.MockUpdateEventFunction();
    }

    /// <summary>
    /// The mock StartListeningForUpdates: ignores the client and emits the single canned update
    /// with no scheduler wrapping.
    /// </summary>
    [Serializable]
    internal sealed class MockStartListeningHandler : FSharpFunc<RemoteConfigEnvironment.RemoteConfigClient, DaldaBex.Effect.Effect<RemoteConfigEnvironment.RemoteConfigUpdateEvent>>
    {
      [DebuggerNonUserCode]
      internal MockStartListeningHandler()
      {
      }

      public override DaldaBex.Effect.Effect<RemoteConfigEnvironment.RemoteConfigUpdateEvent> Invoke(RemoteConfigEnvironment.RemoteConfigClient _arg7)
      {
        return new DaldaBex.Effect.Effect<RemoteConfigEnvironment.RemoteConfigUpdateEvent>(RemoteConfigEnvironment.MockUpdateEventFunction.MockUpdateEventInstance);
      }

      internal static readonly RemoteConfigEnvironment.MockStartListeningHandler MockStartListeningInstance = new RemoteConfigEnvironment.MockStartListeningHandler();
    }

    /// <summary>
    /// Reports the shared Started value at once.
    /// </summary>
    [Serializable]
    internal sealed class MockStartedFunction : FSharpFunc<FSharpFunc<RemoteConfigEnvironment.RemoteConfigStartEvent, Unit>, Unit>
    {
      [DebuggerNonUserCode]
      internal MockStartedFunction()
      {
      }

      public override Unit Invoke(FSharpFunc<RemoteConfigEnvironment.RemoteConfigStartEvent, Unit> cb)
      {
        return cb.Invoke(RemoteConfigEnvironment.RemoteConfigStartEvent.Started);
      }

      internal static readonly RemoteConfigEnvironment.MockStartedFunction MockStartedInstance = new RemoteConfigEnvironment.MockStartedFunction();
    }

    /// <summary>
    /// The mock StartWithDataFile: ignores client and data file and reports Started without
    /// touching Optimizely.
    /// </summary>
    [Serializable]
    internal sealed class MockStartWithDataFileHandler : FSharpFunc<Tuple<RemoteConfigEnvironment.RemoteConfigClient, string>, DaldaBex.Effect.Effect<RemoteConfigEnvironment.RemoteConfigStartEvent>>
    {
      [DebuggerNonUserCode]
      internal MockStartWithDataFileHandler()
      {
      }

      public override DaldaBex.Effect.Effect<RemoteConfigEnvironment.RemoteConfigStartEvent> Invoke(Tuple<RemoteConfigEnvironment.RemoteConfigClient, string> tupledArg)
      {
        RemoteConfigEnvironment.RemoteConfigClient _arg8 = tupledArg.Item1;
        string _arg9 = tupledArg.Item2;
        return new DaldaBex.Effect.Effect<RemoteConfigEnvironment.RemoteConfigStartEvent>(RemoteConfigEnvironment.MockStartedFunction.MockStartedInstance);
      }

      internal static readonly RemoteConfigEnvironment.MockStartWithDataFileHandler MockStartWithDataFileInstance = new RemoteConfigEnvironment.MockStartWithDataFileHandler();
    }

    /// <summary>
    /// Also reports Started; it is a separate singleton from MockStartedFunction but behaves the
    /// same.
    /// </summary>
    [Serializable]
    internal sealed class MockStartedEventFunction : FSharpFunc<FSharpFunc<RemoteConfigEnvironment.RemoteConfigStartEvent, Unit>, Unit>
    {
      [DebuggerNonUserCode]
      internal MockStartedEventFunction()
      {
      }

      public override Unit Invoke(FSharpFunc<RemoteConfigEnvironment.RemoteConfigStartEvent, Unit> cb)
      {
        return cb.Invoke(RemoteConfigEnvironment.RemoteConfigStartEvent.Started);
      }

      internal static readonly RemoteConfigEnvironment.MockStartedEventFunction MockStartedEventInstance = new RemoteConfigEnvironment.MockStartedEventFunction();
    }

    /// <summary>
    /// The mock StartWithoutDataFile: reports Started, whereas the live version reports DataFile or
    /// Exception after downloading.
    /// </summary>
    [Serializable]
    internal sealed class MockStartWithoutDataFileHandler : FSharpFunc<RemoteConfigEnvironment.RemoteConfigClient, DaldaBex.Effect.Effect<RemoteConfigEnvironment.RemoteConfigStartEvent>>
    {
      [DebuggerNonUserCode]
      internal MockStartWithoutDataFileHandler()
      {
      }

      public override DaldaBex.Effect.Effect<RemoteConfigEnvironment.RemoteConfigStartEvent> Invoke(RemoteConfigEnvironment.RemoteConfigClient _arg10)
      {
        return new DaldaBex.Effect.Effect<RemoteConfigEnvironment.RemoteConfigStartEvent>(RemoteConfigEnvironment.MockStartedEventFunction.MockStartedEventInstance);
      }

      internal static readonly RemoteConfigEnvironment.MockStartWithoutDataFileHandler MockStartWithoutDataFileInstance = new RemoteConfigEnvironment.MockStartWithoutDataFileHandler();
    }

    /// <summary>
    /// Gives each run a new empty dictionary, so callers mutating one result do not affect later
    /// runs.
    /// </summary>
    [Serializable]
    internal sealed class MockFeaturesFunction : FSharpFunc<FSharpFunc<Dictionary<string, string>, Unit>, Unit>
    {
      [DebuggerNonUserCode]
      internal MockFeaturesFunction()
      {
      }

      public override Unit Invoke(FSharpFunc<Dictionary<string, string>, Unit> cb)
      {
        return cb.Invoke(new Dictionary<string, string>());
      }

      internal static readonly RemoteConfigEnvironment.MockFeaturesFunction MockFeaturesInstance = new RemoteConfigEnvironment.MockFeaturesFunction();
    }

    /// <summary>
    /// The mock GetEnabledFeatures: ignores client and attributes and yields an empty feature map.
    /// </summary>
    [Serializable]
    internal sealed class MockEnabledFeaturesHandler : FSharpFunc<Tuple<RemoteConfigEnvironment.RemoteConfigClient, RemoteConfigEnvironment.RemoteConfigAttributes>, DaldaBex.Effect.Effect<Dictionary<string, string>>>
    {
      [DebuggerNonUserCode]
      internal MockEnabledFeaturesHandler()
      {
      }

      public override DaldaBex.Effect.Effect<Dictionary<string, string>> Invoke(Tuple<RemoteConfigEnvironment.RemoteConfigClient, RemoteConfigEnvironment.RemoteConfigAttributes> tupledArg)
      {
        RemoteConfigEnvironment.RemoteConfigClient _arg11 = tupledArg.Item1;
        RemoteConfigEnvironment.RemoteConfigAttributes _arg12 = tupledArg.Item2;
        return new DaldaBex.Effect.Effect<Dictionary<string, string>>(RemoteConfigEnvironment.MockFeaturesFunction.MockFeaturesInstance);
      }

      internal static readonly RemoteConfigEnvironment.MockEnabledFeaturesHandler MockEnabledFeaturesInstance = new RemoteConfigEnvironment.MockEnabledFeaturesHandler();
    }

    [Serializable]
    internal sealed partial class DownloadConfigFunction : FSharpFunc<Unit, FSharpResult<string, Exception>>
    {
      /// <summary>
      /// The client this download function was created for by RemoteConfigClient.downloadConfig.
      /// </summary>
      public RemoteConfigEnvironment.RemoteConfigClient @this;
    }
  }
}
