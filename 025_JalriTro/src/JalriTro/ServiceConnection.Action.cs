/*
 * Models a four-case action in the shape of an F# union. Initialize (tag 0) and Connect (tag 1)
 * are shared instances with no payload. PipeEvent (tag 2) wraps a ServicePipeAction, and Message
 * (tag 3) wraps a pair of strings; both are nested subclasses created through NewPipeEvent and
 * NewMessage. Callers test the case with Tag or the Is properties and read payloads from the
 * subclass Item property. Equality compares tags first and then the payload of the shared case,
 * and hashing mixes the tag with the payload, so equal values hash alike; debugger proxies show
 * each payload as Item.
 */
using static KmEnvironment.ServiceConnection;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;

namespace JalriTro
{
    [Serializable]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public class ServiceConnectionAction: 
      IEquatable<ServiceConnectionAction>, 
      System.Collections.IStructuralEquatable
    {
      /// <summary>
      /// Tags 0 to 3 select the case. For tags 2 and 3 the object must also be the matching
      /// subclass, because Equals and GetHashCode cast this by tag.
      /// </summary>
      internal readonly int _tag;
      public int Tag => _tag;

      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicNestedTypes | DynamicallyAccessedMemberTypes.NonPublicNestedTypes | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ServiceConnectionAction))]
      [DebuggerNonUserCode]
      internal ServiceConnectionAction(int _tag)
      {
        this._tag = _tag;
      }

      [DebuggerNonUserCode]
      internal object __DebugDisplay()
      {
        return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<ServiceConnectionAction, string>>(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<ServiceConnectionAction, string>, Microsoft.FSharp.Core.Unit, string, string, string>("%+0.8A")).Invoke(this);
      }

      public override string ToString()
      {
        return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<ServiceConnectionAction, string>>(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<ServiceConnectionAction, string>, Microsoft.FSharp.Core.Unit, string, string, ServiceConnectionAction>("%+A")).Invoke(this);
      }

      public int GetHashCode(System.Collections.IEqualityComparer comp)
      {
        if (this is null) { return 0; }
        else
        {
          int num = 0;
          // Tags 0 and 1 break out of the switch and fall through to return the tag, so Initialize
          // hashes to 0 and Connect to 1.
          switch (this.Tag)
          {
            case 0:
              {
                break;
              }
            case 1:
              {
                break;
              }
            case 2:
              {
                ServiceConnectionAction.PipeEvent obj = (ServiceConnectionAction.PipeEvent)this;
                // The tag term is (2 << 6) + (2 >> 2) = 128. It is added to the payload's
                // structural hash, computed with comp, and to the fixed seed.
                num = 2;
                return -1640531527 + (obj.item.GetHashCode(comp) + ((num << 6) + (num >> 2)));
              }
            case 3:
              {
                ServiceConnectionAction.Message obj = (ServiceConnectionAction.Message)this;
                num = 3;
                // For Message the tag term is (3 << 6) + (3 >> 2) = 192. The first string's hash
                // is multiplied by 33 (shift by 5 plus itself) and xored with the second's. For
                // example, two null strings give seed + (0 ^ 0) + 192.
                int num2 = -1640531527;
                Tuple<string, string> item = obj.item;
                string item2 = item.Item1;
                string item3 = item.Item2;
                // A null string contributes 0, and string hashing here does not go through comp.
                int hash1 = (item2 == null) ? 0 : item2.GetHashCode();
                int hash2 = (item3 == null) ? 0 : item3.GetHashCode();
                return num2 + ((((hash1 << 5) + hash1) ^ hash2) + ((num << 6) + (num >> 2)));
              }
          }
          // This line is reached only for the payload-free tags 0 and 1.
          return this._tag;
        }
      }

      public sealed override int GetHashCode()
      {
        return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
      }

      public bool Equals(ServiceConnectionAction obj, System.Collections.IEqualityComparer comp)
      {
        if (this is null)
        {
          return obj is null;
        }
        else
        {
          if (obj is null)
          {
            return false;
          }
          else
          {
            // Values with different tags are never equal, so the subclass casts below only run
            // when both sides hold the same case.
            int _tag = this._tag;
            int _tag2 = obj._tag;
            if (_tag == _tag2)
            {
              switch (this.Tag)
              {
                case 0:
                  {
                    break;
                  }
                case 1:
                  {
                    break;
                  }
                case 2:
                  {
                    ServiceConnectionAction.PipeEvent pipeEvent = (ServiceConnectionAction.PipeEvent)this;
                    ServiceConnectionAction.PipeEvent pipeEvent2 = (ServiceConnectionAction.PipeEvent)obj;
                    KmEnvironment.ServiceConnection.ServicePipeAction item = pipeEvent.item;
                    KmEnvironment.ServiceConnection.ServicePipeAction item2 = pipeEvent2.item;
                    // PipeEvent payloads are compared structurally, passing the same comparer down
                    // to ServicePipeAction.
                    return item.Equals(item2, comp);
                  }
                case 3:
                  {
                    ServiceConnectionAction.Message message = (ServiceConnectionAction.Message)this;
                    ServiceConnectionAction.Message message2 = (ServiceConnectionAction.Message)obj;
                    Tuple<string, string> item3 = message.item;
                    Tuple<string, string> item4 = message2.item;
                    string item5 = item3.Item1;
                    string item6 = item3.Item2;
                    string item7 = item4.Item1;
                    string item8 = item4.Item2;
                    // Both strings are compared ordinally and in order, and two nulls count as
                    // equal. The second pair is checked only when the first pair matches.
                    if (string.Equals(item5, item7))
                    {
                      return string.Equals(item6, item8);
                    }
                    return false;
                  }
              }
              // Initialize and Connect carry no payload, so matching tags alone make them equal.
              return true;
            }
            return false;
          }
        }
      }

      public bool Equals(object obj, System.Collections.IEqualityComparer comp)
      {
        // A null or non-ServiceConnectionAction obj becomes null through the as cast, which gives
        // false.
        if (this.Equals(obj as ServiceConnectionAction, comp)) return true;
        return false;
      }

      public bool Equals(ServiceConnectionAction obj)
      {
        if (this is null)
        {
          return obj is null;
        }
        else
        {
          if (obj is null)
          {
            return false;
          }
          else
          {
            int _tag = this._tag;
            int _tag2 = obj._tag;
            if (_tag == _tag2)
            {
              switch (this.Tag)
              {
                case 0:
                  {
                    break;
                  }
                case 1:
                  {
                    break;
                  }
                case 2:
                  {
                    ServiceConnectionAction.PipeEvent pipeEvent = (ServiceConnectionAction.PipeEvent)this;
                    ServiceConnectionAction.PipeEvent pipeEvent2 = (ServiceConnectionAction.PipeEvent)obj;
                    // This overload uses ServicePipeAction's own Equals with no comparer, unlike
                    // the comparer-taking overload above.
                    return pipeEvent.item.Equals(pipeEvent2.item);
                  }
                case 3:
                  {
                    ServiceConnectionAction.Message message = (ServiceConnectionAction.Message)this;
                    ServiceConnectionAction.Message message2 = (ServiceConnectionAction.Message)obj;
                    // The two string tuples are compared element by element with F# generic
                    // equality.
                    return Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<System.Tuple<string, string>>(message.item, message2.item);
                  }
              }
              return true;
            }
            return false;
          }
        }
      }
      public sealed override bool Equals(object obj)
      {
        // This gives the same null and foreign-type handling as the comparer overload, routed
        // through the typed Equals.
        if (this.Equals(obj as ServiceConnectionAction)) return true;
        return false;
      }

      [Serializable]
      [DebuggerTypeProxy(typeof(PipeEventDebugView))]
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class PipeEvent: ServiceConnectionAction
      {
        /// <summary>
        /// Holds the PipeEvent payload. It is set once in the constructor and exposed read-only
        /// through Item.
        /// </summary>
        internal readonly KmEnvironment.ServiceConnection.ServicePipeAction item;

        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ServiceConnectionAction))]
        [DebuggerNonUserCode]
        internal PipeEvent(KmEnvironment.ServiceConnection.ServicePipeAction item): base(2)
        {
          this.item = item;
        }

        [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
        [DebuggerNonUserCode]
        public KmEnvironment.ServiceConnection.ServicePipeAction Item
        {
          [DebuggerNonUserCode]
          get
          {
            return this.item;
          }
        }
      }

      [Serializable]
      [DebuggerTypeProxy(typeof(MessageDebugView))]
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class Message: ServiceConnectionAction
      {
        internal readonly Tuple<string, string> item;

        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ServiceConnectionAction))]
        [DebuggerNonUserCode]
        internal Message(Tuple<string, string> item): base(3)
        {
          this.item = item;
        }

        [CompilationMapping(SourceConstructFlags.Field, 3, 0)]
        [DebuggerNonUserCode]
        public Tuple<string, string> Item
        {
          [DebuggerNonUserCode]
          get
          {
            return this.item;
          }
        }
      }

      /// <summary>
      /// The debugger shows this proxy in place of a PipeEvent, showing only the payload as Item
      /// and hiding the wrapped object itself.
      /// </summary>
      internal class PipeEventDebugView
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal ServiceConnectionAction.PipeEvent _obj;

        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ServiceConnectionAction))]
        [DebuggerNonUserCode]
        public PipeEventDebugView(ServiceConnectionAction.PipeEvent obj)
        {
          this._obj = obj;
        }

        [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
        [DebuggerNonUserCode]
        public KmEnvironment.ServiceConnection.ServicePipeAction Item
        {
          [DebuggerNonUserCode]
          get
          {
            return this._obj.item;
          }
        }
      }

      /// <summary>
      /// This proxy gives Message the same debugger view, exposing its string pair as Item.
      /// </summary>
      internal class MessageDebugView
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal ServiceConnectionAction.Message _obj;

        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ServiceConnectionAction))]
        [DebuggerNonUserCode]
        public MessageDebugView(ServiceConnectionAction.Message obj)
        {
          this._obj = obj;
        }

        [CompilationMapping(SourceConstructFlags.Field, 3, 0)]
        [DebuggerNonUserCode]
        public Tuple<string, string> Item
        {
          [DebuggerNonUserCode]
          get
          {
            return this._obj.item;
          }
        }
      }

      /// <summary>
      /// This is the single shared Initialize instance; every read of the property returns this
      /// same object.
      /// </summary>
      internal static readonly ServiceConnectionAction _unique_Initialize = new ServiceConnectionAction(0);
      [DebuggerNonUserCode]
      public static ServiceConnectionAction Initialize
      {
        [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
        [DebuggerNonUserCode]
        get
        {
          return ServiceConnectionAction._unique_Initialize;
        }
      }

      [DebuggerNonUserCode]
      public bool IsInitialize
      {
        [DebuggerNonUserCode]
        get
        {
          return this.Tag == 0;
        }
      }

      /// <summary>
      /// This is the single shared Connect instance, handed out the same way as Initialize.
      /// </summary>
      internal static readonly ServiceConnectionAction _unique_Connect = new ServiceConnectionAction(1);
      [DebuggerNonUserCode]
      public static ServiceConnectionAction Connect
      {
        [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
        [DebuggerNonUserCode]
        get
        {
          return ServiceConnectionAction._unique_Connect;
        }
      }

      [DebuggerNonUserCode]
      public bool IsConnect
      {
        [DebuggerNonUserCode]
        get
        {
          return this.Tag == 1;
        }
      }

      [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
      [DebuggerNonUserCode]
      public static ServiceConnectionAction NewPipeEvent(KmEnvironment.ServiceConnection.ServicePipeAction item)
      {
        return new ServiceConnectionAction.PipeEvent(item);
      }

      [DebuggerNonUserCode]
      public bool IsPipeEvent
      {
        [DebuggerNonUserCode]
        get
        {
          return this.Tag == 2;
        }
      }

      [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
      [DebuggerNonUserCode]
      public static ServiceConnectionAction NewMessage(Tuple<string, string> item)
      {
        return new ServiceConnectionAction.Message(item);
      }

      [DebuggerNonUserCode]
      public bool IsMessage
      {
        [DebuggerNonUserCode]
        get
        {
          // Tag 3 holds only for objects built through NewMessage or the internal Message
          // constructor.
          return this.Tag == 3;
        }
      }
    }
}
