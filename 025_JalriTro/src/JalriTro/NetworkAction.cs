/*
 * Models a network step as a closed two-case union, NetworkAction, and the network's status as a
 * one-field record, NetworkState. A NetworkAction is either Initialize, a single shared instance
 * with no data, or PollConnectivity, which carries an FSharpResult<bool, string> holding either a
 * bool or an error string. Callers obtain values only through the static Initialize property and
 * NewPollConnectivity, because the base constructor is internal and the cases are nested
 * subclasses. Both types supply structural equality, hashing and ordering. NetworkAction compares
 * by case first, with Initialize before PollConnectivity, and then by payload; NetworkState
 * compares its single flag with false before true.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace JalriTro
{
  using Microsoft.FSharp;
  using Microsoft.FSharp.Core;
  using Microsoft.FSharp.Collections;
  using global::System;
  using global::System.Collections;
  using global::System.Diagnostics;
  using global::System.Runtime.CompilerServices;

  /// <summary>
  /// Abstract base of the union: every value is an instance of one of the two nested case classes,
  /// and each member finds the case by a type test on this.
  /// </summary>
  [CompilationMapping(SourceConstructFlags.SumType)]
  [global::System.Diagnostics.DebuggerDisplayAttribute("{__DebugDisplay(),nq}")]
  [global::System.Serializable]
  [global::System.Runtime.InteropServices.StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
  public abstract class NetworkAction : System.IEquatable<NetworkAction>, IStructuralEquatable, System.IComparable<NetworkAction>, System.IComparable, IStructuralComparable
  {
    /// <summary>
    /// The one Initialize instance, created when the type is initialized and returned by every read
    /// of Initialize, so all Initialize values obtained through the API are reference-equal.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly NetworkAction _unique_Initialize = new NetworkAction._Initialize();

    /// <internalonly/>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicNestedTypes | DynamicallyAccessedMemberTypes.NonPublicNestedTypes | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(NetworkAction))]
    internal NetworkAction()
    {
    }

    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public static NetworkAction Initialize
    {
      [global::System.Diagnostics.DebuggerNonUserCode, CompilationMapping(SourceConstructFlags.UnionCase, 0)] get
      {
        return NetworkAction._unique_Initialize;
      }
    }

    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool IsInitialize
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      get
      {
        // The test is by subclass, not by reference to the singleton, so any _Initialize instance
        // counts as this case.
        return (object) this is NetworkAction._Initialize;
      }
    }

    /// <summary>
    /// Create a <c>PollConnectivity(_)</c> value.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public static NetworkAction NewPollConnectivity(Microsoft.FSharp.Core.FSharpResult<bool, string> item)
    {
      // Each call allocates a new case object; two calls with equal results give distinct objects
      // that are still equal under Equals and share a hash code.
      return (NetworkAction) new NetworkAction.PollConnectivity(item);
    }

    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool IsPollConnectivity
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      get
      {
        return (object) this is NetworkAction.PollConnectivity;
      }
    }

    /// <summary>
    /// Case index matching the CompilationMapping numbers: 0 for Initialize, 1 for
    /// PollConnectivity.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public int Tag
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      get
      {
        if ((object) this is NetworkAction.PollConnectivity)
          return 1;
        // Any value that is not PollConnectivity is reported as Initialize, since the union has
        // only these two cases.
        return 0;
      }
    }

    /// <internalonly/>
    [SpecialName]
    [global::System.Diagnostics.DebuggerNonUserCode]
    internal object __DebugDisplay()
    {
      // Formats with "%+0.8A", a bounded form of FSharp.Core's structured printer, and supplies
      // the text for the DebuggerDisplay attributes on the type and its cases.
      return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<NetworkAction, string>>(new PrintfFormat<FSharpFunc<NetworkAction, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
    }

    public override string ToString()
    {
      // Uses FSharp.Core's structured "%+A" formatting, which prints the case name and, for
      // PollConnectivity, its payload.
      return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<NetworkAction, string>>(new PrintfFormat<FSharpFunc<NetworkAction, string>, Unit, string, string, NetworkAction>("%+A")).Invoke(this);
    }

    /// <summary>
    /// Orders first by case index, then by payload; e.g. Initialize against PollConnectivity gives
    /// 0 - 1 = -1, and two Initialize values give 0 because they carry nothing.
    /// </summary>
    public int CompareTo(NetworkAction obj)
    {
      // A null receiver sorts before any non-null argument and ties with a null one.
      if (this == null)
        return obj != null ? -1 : 0;
      if (obj == null)
        return 1;
      int num = this is NetworkAction.PollConnectivity ? 1 : 0;
      NetworkAction networkAction1 = obj;
      int num2 = networkAction1 is NetworkAction.PollConnectivity ? 1 : 0;
      // Differing cases decide the order at once as the difference of their indexes, so the result
      // here is -1 or 1.
      if (num != num2)
        return num - num2;
      if (!(this is NetworkAction.PollConnectivity))
        return 0;
      NetworkAction.PollConnectivity pollConnectivity = (NetworkAction.PollConnectivity) this;
      NetworkAction.PollConnectivity networkAction2 = (NetworkAction.PollConnectivity) obj;
      // Payloads are compared with FSharp.Core's generic comparer; FSharpResult orders by its own
      // case first, Ok before Error, and then by the contained bool or string.
      IComparer genericComparer = LanguagePrimitives.GenericComparer;
      FSharpResult<bool, string> fsharpResult1 = pollConnectivity.item;
      FSharpResult<bool, string> fsharpResult2 = networkAction2.item;
      int num3 = fsharpResult1.CompareTo((object) fsharpResult2, genericComparer);
      return num3;
    }

    public int CompareTo(object obj)
    {
      // A non-null argument of another type makes the cast throw InvalidCastException; a null
      // argument reaches the typed overload and yields 1.
      return this.CompareTo((NetworkAction) obj);
    }

    /// <summary>
    /// Same ordering as the typed overload, except that the payload comparison uses the caller's
    /// comparer, so IStructuralComparable callers can set the rules for the nested result.
    /// </summary>
    public int CompareTo(object obj, IComparer comp)
    {
      NetworkAction networkAction1 = (NetworkAction) obj;
      if (this == null)
        return (NetworkAction) obj != null ? -1 : 0;
      if ((NetworkAction) obj == null)
        return 1;
      int num = this is NetworkAction.PollConnectivity ? 1 : 0;
      NetworkAction networkAction2 = networkAction1;
      int num2 = networkAction2 is NetworkAction.PollConnectivity ? 1 : 0;
      if (num != num2)
        return num - num2;
      if (!(this is NetworkAction.PollConnectivity))
        return 0;
      NetworkAction.PollConnectivity pollConnectivity = (NetworkAction.PollConnectivity) this;
      NetworkAction.PollConnectivity networkAction3 = (NetworkAction.PollConnectivity) networkAction1;
      FSharpResult<bool, string> fsharpResult1 = pollConnectivity.item;
      FSharpResult<bool, string> fsharpResult2 = networkAction3.item;
      int num3 = fsharpResult1.CompareTo((object) fsharpResult2, comp);
      return num3;
    }

    /// <summary>
    /// Hashes by case: Initialize gives 0, and PollConnectivity mixes the payload hash with its
    /// case index.
    /// </summary>
    public int GetHashCode(IEqualityComparer comp)
    {
      if (this == null)
        return 0;
      int num = 0;
      if (this is NetworkAction.PollConnectivity)
      {
        NetworkAction.PollConnectivity pollConnectivity = (NetworkAction.PollConnectivity) this;
        num = 1;
        int num2 = -1640531527;
        FSharpResult<bool, string> fsharpResult = pollConnectivity.item;
        // With case index 1, (1 << 6) + (1 >> 2) is 64, so the result is the fixed constant plus
        // the payload hash plus 64; the sum wraps on overflow in C#'s default unchecked context.
        int num3 = fsharpResult.GetHashCode(comp) + ((num << 6) + (num >> 2));
        int num4 = num2 + num3;
        return num4;
      }
      // Reached only for Initialize, where the type test yields 0, so every Initialize value
      // hashes to 0.
      int num1 = this is NetworkAction.PollConnectivity ? 1 : 0;
      return num1;
    }

    public override sealed int GetHashCode()
    {
      // Routes through FSharp.Core's generic equality comparer so values equal under Equals get
      // the same hash.
      return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }

    /// <summary>
    /// Equal when both are null, or when both are the same case and, for PollConnectivity, their
    /// payloads are equal under the given comparer.
    /// </summary>
    public bool Equals(NetworkAction obj, IEqualityComparer comp)
    {
      if (this == null)
        return obj == null;
      if (obj == null)
        return false;
      int num = this is NetworkAction.PollConnectivity ? 1 : 0;
      NetworkAction networkAction = obj;
      int num2 = networkAction is NetworkAction.PollConnectivity ? 1 : 0;
      if (num != num2)
        return false;
      // Two Initialize values are always equal, because that case holds no data.
      if (!(this is NetworkAction.PollConnectivity))
        return true;
      NetworkAction.PollConnectivity pollConnectivity = (NetworkAction.PollConnectivity) this;
      NetworkAction.PollConnectivity pollConnectivity1 = (NetworkAction.PollConnectivity) obj;
      FSharpResult<bool, string> fsharpResult1 = pollConnectivity.item;
      FSharpResult<bool, string> fsharpResult2 = pollConnectivity1.item;
      int num3 = fsharpResult1.Equals((object) fsharpResult2, comp) ? 1 : 0;
      return num3 != 0;
    }

    public bool Equals(object obj, IEqualityComparer comp)
    {
      // A null or non-NetworkAction argument yields false instead of throwing.
      NetworkAction networkAction = obj as NetworkAction;
      if (networkAction != null)
        return this.Equals(networkAction, comp);
      return false;
    }

    public bool Equals(NetworkAction obj)
    {
      if (this == null)
        return obj == null;
      if (obj == null)
        return false;
      int num = this is NetworkAction.PollConnectivity ? 1 : 0;
      NetworkAction networkAction = obj;
      int num2 = networkAction is NetworkAction.PollConnectivity ? 1 : 0;
      if (num != num2)
        return false;
      if (!(this is NetworkAction.PollConnectivity))
        return true;
      NetworkAction.PollConnectivity pollConnectivity = (NetworkAction.PollConnectivity) this;
      NetworkAction.PollConnectivity pollConnectivity1 = (NetworkAction.PollConnectivity) obj;
      // Payloads are compared with FSharp.Core's ER generic equality rather than a passed-in
      // comparer.
      return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpResult<bool, string>>(pollConnectivity.item, pollConnectivity1.item);
    }

    public override sealed bool Equals(object obj)
    {
      // The as-cast turns an argument of another type into null, which the typed overload reports
      // as unequal.
      return this.Equals(obj as NetworkAction);
    }

    /// <summary>
    /// Initialize case: holds no data, and the public API hands out only the shared instance in
    /// _unique_Initialize.
    /// </summary>
    [SpecialName]
    [DebuggerTypeProxy(typeof (InitializeDebugView))]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [Serializable]
    internal class _Initialize : NetworkAction
    {
      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof (NetworkAction))]
      [DebuggerNonUserCode]
      internal _Initialize()
      {
      }
    }

    /// <summary>
    /// PollConnectivity case, carrying one payload that is fixed at construction.
    /// </summary>
    [SpecialName]
    [DebuggerTypeProxy(typeof (PollConnectivityDebugView))]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [Serializable]
    public class PollConnectivity : NetworkAction
    {
      /// <summary>
      /// Readonly, so a case value never changes after NewPollConnectivity builds it, which keeps
      /// its hash and ordering stable.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly FSharpResult<bool, string> item;

      [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
      [DebuggerNonUserCode]
      public FSharpResult<bool, string> Item
      {
        [DebuggerNonUserCode] get
        {
          return this.item;
        }
      }

      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof (NetworkAction))]
      [DebuggerNonUserCode]
      internal PollConnectivity(FSharpResult<bool, string> item)
      {
        this.item = item;
      }
    }

    /// <summary>
    /// Debugger proxy for Initialize; it exposes no members, so the debugger shows nothing beyond
    /// the case itself.
    /// </summary>
    [SpecialName]
    internal class InitializeDebugView
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal NetworkAction._Initialize _obj;

      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof (NetworkAction))]
      [DebuggerNonUserCode]
      public InitializeDebugView(NetworkAction._Initialize obj)
      {
        this._obj = obj;
      }
    }

    /// <summary>
    /// Debugger proxy for PollConnectivity that shows only the payload, through Item, in place of
    /// the raw field.
    /// </summary>
    [SpecialName]
    internal class PollConnectivityDebugView
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal NetworkAction.PollConnectivity _obj;

      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof (NetworkAction))]
      [DebuggerNonUserCode]
      public PollConnectivityDebugView(NetworkAction.PollConnectivity obj)
      {
        this._obj = obj;
      }

      [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
      [DebuggerNonUserCode]
      public FSharpResult<bool, string> Item
      {
        [DebuggerNonUserCode] get
        {
          return this._obj.item;
        }
      }
    }
  }

    /// <summary>
    /// Record holding whether the network is connected, with structural equality, hashing and
    /// ordering over that one flag.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.RecordType)]
    [Serializable]
    public sealed class NetworkState : IEquatable<NetworkState>, IStructuralEquatable, IComparable<NetworkState>, IComparable, IStructuralComparable
    {
        /// <summary>
        /// Backing field for IsConnected; the constructor is the only code here that writes it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal bool Connected;

        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public bool IsConnected
        {
            [DebuggerNonUserCode] get => this.Connected;
        }

        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields |
                    DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(NetworkState))]
        public NetworkState(bool isConnected)
        {
            this.Connected = isConnected;
        }

        public override string ToString()
        {
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<NetworkState, string>>(new PrintfFormat<FSharpFunc<NetworkState, string>, Unit, string, string, NetworkState>("%+A")).Invoke(this);
        }

        public int CompareTo(NetworkState obj)
        {
            if (this == null)
                return obj != null ? -1 : 0;
            if (obj == null)
                return 1;
            IComparer genericComparer = LanguagePrimitives.GenericComparer;
            bool isConnected = this.Connected;
            bool flag1 = obj.Connected;
            // Orders false before true: if obj is connected, the result is 0 when this is
            // connected and -1 otherwise; if obj is not connected, it is 1 when this is connected
            // and 0 otherwise.
            return !(flag1 ? true : false) ? (!isConnected ? 0 : 1) : (isConnected ? 0 : -1);
        }

        public int CompareTo(object obj)
        {
            // Same cast rule as in NetworkAction: an argument of another type throws
            // InvalidCastException, and null gives 1.
            return this.CompareTo((NetworkState)obj);
        }

        /// <summary>
        /// Gives the same result as the typed overload for any pair of NetworkState values.
        /// </summary>
        public int CompareTo(object obj, IComparer comp)
        {
            NetworkState networkState = (NetworkState)obj;
            if (this == null)
                return (NetworkState)obj != null ? -1 : 0;
            if ((NetworkState)obj == null)
                return 1;
            bool isConnected = this.Connected;
            bool flag1 = networkState.Connected;
            return !(flag1 ? true : false) ? (!isConnected ? 0 : 1) : (isConnected ? 0 : -1);
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            if (this == null)
                return 0;
            int num1 = 0;
            int num2 = this.Connected ? 1 : 0;
            // With num1 at 0 both shift terms are 0, so the hash is the constant plus the flag:
            // -1640531526 when connected and -1640531527 when not.
            return -1640531527 + (num2 + ((num1 << 6) + (num1 >> 2)));
        }

        public override sealed int GetHashCode()
        {
            return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(NetworkState obj, IEqualityComparer comp)
        {
            if (this == null)
                return obj == null;
            if (obj == null)
                return false;
            int num = this.Connected ? 1 : 0;
            int isConnected = obj.Connected ? 1 : 0;
            // Two states are equal exactly when both are connected or both are not.
            return num == isConnected;
        }

        /// <summary>
        /// A null or non-NetworkState argument yields false.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp)
        {
            NetworkState self = this;
            NetworkState networkState = obj as NetworkState;
            if (networkState != null)
                return self.Equals(networkState, comp);
            return false;
        }

        public bool Equals(NetworkState obj)
        {
            if (this == null)
                return obj == null;
            if (obj == null)
                return false;
            // Null handling matches the comparer overload; otherwise only the connection flag
            // decides.
            return this.Connected == obj.Connected;
        }

        /// <summary>
        /// The as-cast turns an argument of another type into null, which makes the typed overload
        /// return false.
        /// </summary>
        public override sealed bool Equals(object obj)
        {
            return this.Equals(obj as NetworkState);
        }
    }
}
