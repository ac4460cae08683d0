/*
 * Exposes the remote-config feature named "toast_duration" as a lens over ApplicationState, and
 * holds a static reducer built from the user verification stepper. Reading through the lens builds
 * a Feature<ToastDuration> from the session and latest feature sets found at s.alm.akz, with a
 * default of 5000. The lens's setter returns the state it is given. ToastDuration is a record
 * around one int, and all of its equality, ordering and hashing depend on that int alone.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using KmEnvironment.RemoteConfig;
using JalriTro;
using Microsoft.FSharp.Core;

namespace AppStateHolders
{
  internal static class UserVerificationReducers
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly DaldaBex.Reducer.Reducer<Unit, UserVerificationAction> UserVerificationReducer = new DaldaBex.Reducer.Reducer<Unit, UserVerificationAction>(JalriTro.UserVerificationReducer.UserVerificationStepper.Instance);

    [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
    internal static int Version;
  }
}

namespace JalriTro
{
  [CompilationMapping(SourceConstructFlags.Module)]
  public static class Features
  {
    [CompilationMapping(SourceConstructFlags.Value)]
    public static DaldaBex.Optics.LensP<ApplicationState, ApplicationState, Feature<ToastDuration>, Feature<ToastDuration>> toastDuration
    {
	   get
	   {
		  return AppStateHolders.ToastDurationLenses.ToastDurationLens;
	   }
    }

    [Serializable]
    [DataContract]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class ToastDuration : IEquatable<ToastDuration>, IStructuralEquatable, IComparable<ToastDuration>, IComparable, IStructuralComparable
    {
	   /// <summary>
	   /// The value is serialized under the data member name duration_ms, while the public
	   /// read-only property is named duration.
	   /// </summary>
	   [DataMember(Name = "duration_ms")]
	   [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	   internal int durationMs;

	   [CompilationMapping(SourceConstructFlags.Field, 0)]
	   public int duration
	   {
		  [DebuggerNonUserCode]
		  get
		  {
			 return durationMs;
		  }
	   }

	   [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ToastDuration))]
	   public ToastDuration(int duration)
	   {
		  durationMs = duration;
	   }

	   public override string ToString()
	   {
		  return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<ToastDuration, string>>(new PrintfFormat<FSharpFunc<ToastDuration, string>, Unit, string, string, ToastDuration>("%+A")).Invoke(this);
	   }

	   /// <summary>
	   /// Orders by durationMs ascending, so 3000 against 5000 gives -1. A null argument sorts
	   /// below any instance and gives 1.
	   /// </summary>
	   public int CompareTo(ToastDuration obj)
	   {
		  if (this == null)
		  {
			 if (obj == null)
			 {
				return 0;
			 }
			 else
			 {
				return -1;
			 }
		  }
		  else
		  {
			 if (obj != null)
			 {
				var num = durationMs;
				var num2 = obj.durationMs;
				if (num > num2)
				{
				    return 1;
				}
				if (num < num2)
				{
				    return -1;
				}
				return 0;
			 }
			 else
			 {
				return 1;
			 }
		  }
	   }

	   public int CompareTo(object obj)
	   {
		  // A null argument passes the cast and gives 1. A non-null object of another type makes
		  // the cast throw InvalidCastException.
		  return CompareTo((ToastDuration)obj);
	   }

	   /// <summary>
	   /// The comparer argument is not consulted, so the result matches the single-argument
	   /// CompareTo.
	   /// </summary>
	   public int CompareTo(object obj, IComparer comp)
	   {
		  var o = (ToastDuration)obj;
		  if (this == null)
		  {
			 if ((ToastDuration)obj == null)
			 {
				return 0;
			 }
			 else
			 {
				return -1;
			 }
		  }
		  else
		  {
			 if ((ToastDuration)obj != null)
			 {
				var num = durationMs;
				var num2 = o.durationMs;
				if (num > num2)
				{
				    return 1;
				}
				if (num < num2)
				{
				    return -1;
				}
				return 0;
			 }
			 else
			 {
				return 1;
			 }
		  }
	   }

	   public int GetHashCode(IEqualityComparer comp)
	   {
		  if (this == null)
		  {
			 return 0;
		  }
		  else
		  {
			 var num = 0;
			 // Because num starts at 0, both shifts add nothing, and the hash is durationMs plus
			 // the constant with int wraparound. For example, 5000 hashes to -1640526527.
			 num = -1640531527 + (durationMs + ((num << 6) + (num >> 2)));
			 return num;
		  }
	   }

	   public sealed override int GetHashCode()
	   {
		  // Equal durations give equal hashes, which keeps this consistent with Equals for use as
		  // a dictionary key.
		  return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
	   }

	   /// <summary>
	   /// Two instances are equal exactly when their durationMs match. The comparer is not used,
	   /// and a null argument gives false.
	   /// </summary>
	   public bool Equals(ToastDuration obj, IEqualityComparer comp)
	   {
		  if (this == null)
		  {
			 return obj == null;
		  }
		  else
		  {
			 if (obj != null)
			 {
				return durationMs == obj.durationMs;
			 }
			 else
			 {
				return false;
			 }
		  }
	   }

	   public bool Equals(object obj, IEqualityComparer comp)
	   {
		  // Null or any object that is not a ToastDuration gives false, with no exception.
		  if (obj is ToastDuration obj2)
		  {
			 return Equals(obj2, comp);
		  }
		  return false;
	   }

	   public bool Equals(ToastDuration obj)
	   {
		  if (this == null)
		  {
			 return obj == null;
		  }
		  else
		  {
			 if (obj != null)
			 {
				return durationMs == obj.durationMs;
			 }
			 else
			 {
				return false;
			 }
		  }
	   }

	   public sealed override bool Equals(object obj)
	   {
		  if (obj is ToastDuration obj2)
		  {
			 return Equals(obj2);
		  }
		  return false;
	   }
    }

    [Serializable]
    internal sealed class ToastDurationFactory : FSharpFunc<ApplicationState, Feature<ToastDuration>>
    {
	   [DebuggerNonUserCode]
	   internal ToastDurationFactory()
	   {
	   }

	   /// <summary>
	   /// Each call builds a new Feature and a new default ToastDuration of 5000, keyed by the name
	   /// toast_duration. It reads the session and latest feature sets from the given state, so the
	   /// result follows whatever that state holds at the time of the call.
	   /// </summary>
	   public override Feature<ToastDuration> Invoke(ApplicationState s)
	   {
		  return new Feature<ToastDuration>("toast_duration", s.alm.akz.sessionFeatures, s.alm.akz.latestFeatures, new ToastDuration(5000));
	   }

	   internal static readonly ToastDurationFactory Instance = new ToastDurationFactory();
    }

    [Serializable]
    internal sealed class ToastDurationSetter : OptimizedClosures.FSharpFunc<ApplicationState, Feature<ToastDuration>, ApplicationState>
    {
	   [DebuggerNonUserCode]
	   internal ToastDurationSetter()
	   {
	   }

	   /// <summary>
	   /// Returns the given state as it is, without using the feature argument.
	   /// </summary>
	   public override ApplicationState Invoke(ApplicationState s, Feature<ToastDuration> a)
	   {
		  return s;
	   }

	   internal static readonly ToastDurationSetter Instance = new ToastDurationSetter();
    }
  }
}

namespace AppStateHolders
{
  internal static class ToastDurationLenses
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly DaldaBex.Optics.LensP<JalriTro.ApplicationState, JalriTro.ApplicationState, KmEnvironment.RemoteConfig.Feature<JalriTro.Features.ToastDuration>, KmEnvironment.RemoteConfig.Feature<JalriTro.Features.ToastDuration>> ToastDurationLens = new DaldaBex.Optics.LensP<JalriTro.ApplicationState, JalriTro.ApplicationState, KmEnvironment.RemoteConfig.Feature<JalriTro.Features.ToastDuration>, KmEnvironment.RemoteConfig.Feature<JalriTro.Features.ToastDuration>>(JalriTro.Features.ToastDurationFactory.Instance, JalriTro.Features.ToastDurationSetter.Instance);

    [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
    internal static int Revision;
  }
}
