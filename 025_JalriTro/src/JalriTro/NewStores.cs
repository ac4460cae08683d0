/*
 * Defines ProgramAction, a two-case union that is either Initialize or Application wrapping an
 * ApplicationAction, with structural equality, hashing and F# printf formatting. The file also
 * exposes the program's stores through NetMap. Each NetMap property reads a field of
 * AppStateHolders.StoreRegistry, and each of those fields holds the result of passing a store from
 * JalriTro.Stores to asIStore, imported from DaldaBex.Store. The registry's static initializers
 * run before any of its fields is first read, so every later read returns the same wrapper.
 * ProgramAction is the action type of the program store, whose state is an optional
 * ApplicationState.
 */
using System;
using Microsoft.FSharp.Core;
using JalriTro;
using static DaldaBex.Store;
using Sec = System.Security;

namespace JalriTro
{

  /// <summary>
  /// Marked as an F# sum type: the only subclasses are the nested _Initialize and Application, and
  /// the base constructor is internal, so no other case can be added from outside the assembly.
  /// Equality and hashing compare the case first and then, for Application, the wrapped
  /// ApplicationAction.
  /// </summary>
  [System.Serializable]
  [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
  [System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
  public abstract class ProgramAction : System.IEquatable<ProgramAction>, System.Collections.IStructuralEquatable
  {
    /// <summary>
    /// Returns the single shared Initialize instance rather than allocating one, since the case
    /// carries no data.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static ProgramAction Initialize
    {
      // The mapping index 0 matches the value Tag reports for this case.
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
      [System.Diagnostics.DebuggerNonUserCode]
      get => _unique_Initialize;
    }
    /// <summary>
    /// Tests the runtime type rather than the reference, so any _Initialize instance counts, not
    /// only the shared one.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public bool IsInitialize => this is ProgramAction._Initialize;
    /// <summary>
    /// Union case 1; it wraps the given ApplicationAction in a new Application each call, so two
    /// calls with equal items give distinct objects that still compare equal through Equals.
    /// </summary>
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 1)]
    [System.Diagnostics.DebuggerNonUserCode]
    public static ProgramAction NewApplication(ApplicationAction item) => new ProgramAction.Application(item);
    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public bool IsApplication => this is ProgramAction.Application;
    /// <summary>
    /// Maps Application to 1 and every other instance to 0, which is Initialize because only two
    /// subclasses exist; the numbers match the UnionCase indices on the members above.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public int Tag => this is ProgramAction.Application ? 1 : 0;

    /// <summary>
    /// Backs the DebuggerDisplay attributes on this class and its case classes, and uses a
    /// different format string from ToString, so the debugger view and ToString text can differ.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    [System.Diagnostics.DebuggerNonUserCode]
    internal object __DebugDisplay() =>
      Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<Microsoft.FSharp.Core.FSharpFunc<ProgramAction, string>>(
      new Microsoft.FSharp.Core.PrintfFormat<
      Microsoft.FSharp.Core.FSharpFunc<ProgramAction, string>, Microsoft.FSharp.Core.Unit, string, string, string>(
      "%+0.8A")).Invoke(this);

    /// <summary>
    /// Formats the value with F# structured printing, so an Application shows its wrapped
    /// ApplicationAction as well as the case name.
    /// </summary>
    public override string ToString() =>
      Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<Microsoft.FSharp.Core.FSharpFunc<ProgramAction, string>>(
      new Microsoft.FSharp.Core.PrintfFormat<
      Microsoft.FSharp.Core.FSharpFunc<ProgramAction, string>, Microsoft.FSharp.Core.Unit, string, string, ProgramAction>(
      "%+A")).Invoke(this);

    /// <summary>
    /// Hashes with the supplied comparer, so the item's hash follows that comparer's rules rather
    /// than the item's own GetHashCode.
    /// </summary>
    public int GetHashCode(System.Collections.IEqualityComparer comp)
    {
      if (this == null)
      {
        return 0;
      }
      else
      {
        // tag1 stays 0 unless the Application branch below sets it to 1.
        int tag1 = 0;
        if (this is ProgramAction.Application)
        {
          ProgramAction.Application _unionTest = (ProgramAction.Application)this;
          tag1 = 1;
          // For Application, tag1 is 1, so (1 << 6) + (1 >> 2) is 64 + 0 = 64, and the result is
          // -1640531527 plus the item's hash plus 64; for an item hashing to 10 that is
          // -1640531453.
          return -1640531527 + (
          comp.GetHashCode(_unionTest.item) + ((tag1 << 6) + (tag1 >> 2)));
        }
        // Reached only for Initialize, so the test is false and every Initialize hashes to 0.
        ProgramAction thisTest = this;
        return thisTest is ProgramAction.Application ? 1 : 0;
      }
    }

    /// <summary>
    /// Sealed so that no case class can change the hashing; it delegates to the comparer overload
    /// using F# generic equality, which keeps it consistent with Equals(ProgramAction).
    /// </summary>
    public sealed override int GetHashCode() =>
      GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);

    /// <summary>
    /// Structural equality under a caller-supplied comparer: values of different cases are never
    /// equal, and null compares unequal to any non-null value.
    /// </summary>
    public bool Equals(ProgramAction obj, System.Collections.IEqualityComparer comp)
    {
      if (this == null)
      {
        return obj == null;
      }

      if (obj != null)
      {
        // Both tags use the same 1/0 mapping as Tag, so comparing them decides whether the two
        // values are the same case.
        int tag = this is ProgramAction.Application ? 1 : 0;
        int tag1 = obj is ProgramAction.Application ? 1 : 0;
        if (tag == tag1)
        {
          if (this is ProgramAction.Application)
          {
            ProgramAction.Application _unionTest = (ProgramAction.Application)this;
            ProgramAction.Application _unionTest1 = (ProgramAction.Application)obj;
            ApplicationAction ApplicationService = _unionTest.item, ApplicationService1 = _unionTest1.item;
            // Boxing both items lets the comparer apply its own equality to the ApplicationAction
            // values instead of reference equality.
            return comp.Equals((object)ApplicationService, (object)ApplicationService1);
          }
           // Both values are Initialize, which has no data, so any two Initialize instances are
           // equal.
           return true;
        }
        return false;
      }

      return false;
    }

    /// <summary>
    /// Returns false for null and for any object that is not a ProgramAction, instead of throwing.
    /// </summary>
    public bool Equals(object obj, System.Collections.IEqualityComparer comp)
    {
      ProgramAction _unionTest;
      return (_unionTest = (obj as ProgramAction)) != null ?
         Equals(_unionTest, comp) : false;
    }

    /// <summary>
    /// Same case-then-item logic as the comparer overload, but the item is compared with its own
    /// Equals.
    /// </summary>
    public bool Equals(ProgramAction obj)
    {
      if (this == null)
      {
        return obj == null;
      }

      if (obj != null)
      {
        int tag = this is ProgramAction.Application ? 1 : 0;
        int tag1 = obj is ProgramAction.Application ? 1 : 0;
        if (tag == tag1)
        {
          if (this is ProgramAction.Application)
          {
            ProgramAction.Application _unionTest = (ProgramAction.Application)this;
            ProgramAction.Application _unionTest1 = (ProgramAction.Application)obj;
            // Delegates to ApplicationAction.Equals, so the result depends on how that type
            // defines equality.
            return _unionTest.item.Equals(_unionTest1.item);
          }
           return true;
        }
        return false;
      }

      return false;
    }

    /// <summary>
    /// Sealed together with GetHashCode so the two stay consistent for dictionary and set lookups.
    /// </summary>
    public sealed override bool Equals(object obj)
    {
      ProgramAction _unionTest;
      return (_unionTest = (obj as ProgramAction)) != null ?
         Equals(_unionTest) : false;
    }

    /// <summary>
    /// Internal, so code outside the assembly gets values only through Initialize and
    /// NewApplication. The DynamicDependency attribute keeps ProgramAction's fields, properties and
    /// nested types from being trimmed.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.DynamicDependency(
    System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields
    | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields
    | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicNestedTypes
    | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicNestedTypes
    | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties
    | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties,
    typeof(ProgramAction))]
    [System.Diagnostics.DebuggerNonUserCode]
    internal ProgramAction() { }
    /// <summary>
    /// Created during type initialization and returned by the Initialize property.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly ProgramAction _unique_Initialize = new ProgramAction._Initialize();
    /// <summary>
    /// Carries no fields; its debugger proxy therefore exposes nothing but the instance.
    /// </summary>
    [System.Serializable]
    [System.Diagnostics.DebuggerTypeProxy(typeof(ProgramAction.InitializeProxy))]
    [System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
    [System.Runtime.CompilerServices.SpecialName]
    internal class _Initialize : ProgramAction
    {
      [System.Diagnostics.CodeAnalysis.DynamicDependency(
      System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields
      | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields
      | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties
      | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties,
      typeof(ProgramAction))]
      [System.Diagnostics.DebuggerNonUserCode]
      internal _Initialize() : base() { }
    }
    /// <summary>
    /// Public so callers can type-test for it and read Item; its constructor is internal, so
    /// instances come from NewApplication.
    /// </summary>
    [System.Serializable]
    [System.Diagnostics.DebuggerTypeProxy(typeof(ProgramAction.ApplicationProxy))]
    [System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
    [System.Runtime.CompilerServices.SpecialName]
    public class Application : ProgramAction
    {
      /// <summary>
      /// Readonly and set only in the constructor, so an Application's hash and equality do not
      /// change after creation.
      /// </summary>
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      internal readonly ApplicationAction item;
      [System.Diagnostics.CodeAnalysis.DynamicDependency(
      System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields
      | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields
      | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties
      | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties,
      typeof(ProgramAction))]
      [System.Diagnostics.DebuggerNonUserCode]
      internal Application(ApplicationAction item) : base() => this.item = item;
      /// <summary>
      /// The mapping marks Item as field 0 of union case 1, which F# code uses to match on
      /// Application.
      /// </summary>
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 1, 0)]
      [System.Diagnostics.DebuggerNonUserCode]
      public ApplicationAction Item => item;
    }
    /// <summary>
    /// Debugger proxy for Initialize; it stores the instance but shows no members, since the case
    /// has no data.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal class InitializeProxy
    {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      internal ProgramAction._Initialize _obj;
      [System.Diagnostics.CodeAnalysis.DynamicDependency(
      System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields
      | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields
      | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties
      | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties,
      typeof(ProgramAction))]
      [System.Diagnostics.DebuggerNonUserCode]
      public InitializeProxy(ProgramAction._Initialize obj) => _obj = obj;
    }
    /// <summary>
    /// Debugger proxy for Application that shows only the wrapped item through Item, while the raw
    /// field stays hidden.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal class ApplicationProxy
    {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      internal ProgramAction.Application _obj;
      [System.Diagnostics.CodeAnalysis.DynamicDependency(
      System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields
      | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields
      | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties
      | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties,
      typeof(ProgramAction))]
      [System.Diagnostics.DebuggerNonUserCode]
      public ApplicationProxy(ProgramAction.Application obj) => _obj = obj;
      /// <summary>
      /// Reads the field directly from the wrapped instance, giving the same value as
      /// Application.Item.
      /// </summary>
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 1, 0)]
      [System.Diagnostics.DebuggerNonUserCode]
      public ApplicationAction Item => _obj.item;
    }
  }

  /// <summary>
  /// Each property is an expression-bodied getter, so it reads the StoreRegistry field on every
  /// access. Reads therefore return that field's single wrapper rather than building a new one.
  /// </summary>
  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Module)]
  public static class NetMap
  {
    /// <summary>
    /// The display info of the app an import token belongs to (ImportProgressView). Nothing in the
    /// tree supplies any, so every token has none until a host sets this.
    /// </summary>
    public static Func<FSharpOption<string>, FSharpOption<string>> getAppDisplayInfo { get; set; } = token => FSharpOption<string>.None;

    /// <summary>
    /// State is optional, so the program store can hold no ApplicationState, and it is driven by
    /// ProgramAction values such as Initialize.
    /// </summary>
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static IStore<FSharpOption<ApplicationState>, ProgramAction> programIStore => AppStateHolders.StoreRegistry.ProgramStore;
        
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static IStore<CoreState, CoreAction> coreIStore => AppStateHolders.StoreRegistry.CoreStore;

    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static IStore<ImportCredentialsState, ImportCredentialsAction> importCredentialsIStore => AppStateHolders.StoreRegistry.ImportCredentialsStore;

    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static IStore<ExportCredentialState, ExportCredentialAction> exportCredentialIStore => AppStateHolders.StoreRegistry.ExportCredentialStore;

    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static IStore<ApplicationState, ApplicationAction> applicationIStore => AppStateHolders.StoreRegistry.ApplicationStore;

    /// <summary>
    /// The state pairs the main window's own state with an optional CredentialsState, so consumers
    /// read both from one store.
    /// </summary>
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static IStore<Tuple<MainWindowState, FSharpOption<CredentialsState>>, MainWindowAction> mainWindowIStore => AppStateHolders.StoreRegistry.MainWindowStore;

    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static IStore<OnboardingState, OnboardingAction> onboardingIStore => AppStateHolders.StoreRegistry.OnboardingStore;

    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static IStore<SecureFleetState, SecureFleetAction> secureFleetIStore => AppStateHolders.StoreRegistry.SecureFleetStore;

    /// <summary>
    /// Network state is optional, so subscribers must handle the case where the store holds None.
    /// </summary>
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static IStore<FSharpOption<NetworkState>, NetworkAction> networkIStore => AppStateHolders.StoreRegistry.NetworkStore;

    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static IStore<ToastState, ToastAction> toastIStore => AppStateHolders.StoreRegistry.ToastStore;

    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static IStore<UpdateState, UpdateAction> updateIStore => AppStateHolders.StoreRegistry.UpdateStore;

    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static IStore<DLState, DLAction> DesktopLoginIStore => AppStateHolders.StoreRegistry.DesktopLoginStore;

    /// <summary>
    /// DLNewPINIStore and DLEditPINIStore share the same state and action types but read separate
    /// registry fields, so a PIN captured in one store is not visible in the other. The state is
    /// None until a result exists, then either a SecureString or an error string.
    /// </summary>
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static IStore<FSharpOption<FSharpResult<Sec.SecureString, string>>, DLCapturePINAction> DLNewPINIStore => AppStateHolders.StoreRegistry.DLNewPinStore;

    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static IStore<FSharpOption<FSharpResult<Sec.SecureString, string>>, DLCapturePINAction> DLEditPINIStore => AppStateHolders.StoreRegistry.DLEditPinStore;

    /// <summary>
    /// Like the PIN stores, the new and edit fingerprint stores share types but are backed by
    /// separate stores, and each holds either enrolled fingerprints or an error string once filled.
    /// </summary>
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static IStore<FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, DLCaptureFingerprintsAction> DLNewFingerprintsIStore => AppStateHolders.StoreRegistry.DLNewFingerprintsStore;

    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static IStore<FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, DLCaptureFingerprintsAction> DLEditFingerprintsIStore => AppStateHolders.StoreRegistry.DLEditFingerprintsStore;

    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static IStore<DL2State, DL2Action> dl2IStore => AppStateHolders.StoreRegistry.DL2Store;

    /// <summary>
    /// The credentials state is optional here, matching the second element of the main window
    /// store's state.
    /// </summary>
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static IStore<FSharpOption<CredentialsState>, CredentialsAction> credentialsIStore => AppStateHolders.StoreRegistry.CredentialsStore;
  }
}

namespace AppStateHolders
{
  /// <summary>
  /// Holds one IStore wrapper for each store in JalriTro.Stores. These static readonly fields are
  /// created once, when the class is first used, and NetMap only reads them.
  /// </summary>
  internal static class StoreRegistry
  {
    /// <summary>
    /// Wraps programStore; its state and action types must match the programIStore property that
    /// returns it.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly IStore<FSharpOption<JalriTro.ApplicationState>, JalriTro.ProgramAction> ProgramStore = asIStore(JalriTro.Stores.programStore);

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly IStore<JalriTro.CoreState, JalriTro.CoreAction> CoreStore = asIStore(JalriTro.Stores.coreStore);

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly IStore<JalriTro.ImportCredentialsState, JalriTro.ImportCredentialsAction> ImportCredentialsStore = asIStore(JalriTro.Stores.importCredentialsStore);

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly IStore<JalriTro.ExportCredentialState, JalriTro.ExportCredentialAction> ExportCredentialStore = asIStore(JalriTro.Stores.exportCredentialStore);

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly IStore<JalriTro.ApplicationState, JalriTro.ApplicationAction> ApplicationStore = asIStore(JalriTro.Stores.applicationStore);

    /// <summary>
    /// The tuple state type must match mainWindowIStore exactly, because the property returns this
    /// field without conversion.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly IStore<Tuple<JalriTro.MainWindowState, FSharpOption<JalriTro.CredentialsState>>, JalriTro.MainWindowAction> MainWindowStore = asIStore(JalriTro.Stores.mainWindowStore);

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly IStore<JalriTro.OnboardingState, JalriTro.OnboardingAction> OnboardingStore = asIStore(JalriTro.Stores.onboardingStore);

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly IStore<JalriTro.SecureFleetState, JalriTro.SecureFleetAction> SecureFleetStore = asIStore(JalriTro.Stores.secureFleetStore);

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly IStore<FSharpOption<JalriTro.NetworkState>, JalriTro.NetworkAction> NetworkStore = asIStore(JalriTro.Stores.networkStore);

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly IStore<JalriTro.ToastState, JalriTro.ToastAction> ToastStore = asIStore(JalriTro.Stores.toastStore);

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly IStore<JalriTro.UpdateState, JalriTro.UpdateAction> UpdateStore = asIStore(JalriTro.Stores.updateStore);

    /// <summary>
    /// The field is named DesktopLoginStore while the NetMap property reading it is
    /// DesktopLoginIStore; the two must be renamed together.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly IStore<JalriTro.DLState, JalriTro.DLAction> DesktopLoginStore = asIStore(JalriTro.Stores.DesktopLoginStore);

    /// <summary>
    /// Backs DLNewPINIStore; DLEditPinStore below has the same type, so swapping the two
    /// initializers would still compile while mixing up the new and edit flows.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly IStore<FSharpOption<FSharpResult<Sec.SecureString, string>>, JalriTro.DLCapturePINAction> DLNewPinStore = asIStore(JalriTro.Stores.DLNewPINStore);

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly IStore<FSharpOption<FSharpResult<Sec.SecureString, string>>, JalriTro.DLCapturePINAction> DLEditPinStore = asIStore(JalriTro.Stores.DLEditPINStore);

    /// <summary>
    /// Backs DLNewFingerprintsIStore; as with the PIN stores, the edit field below has an identical
    /// type, so the compiler cannot catch a swapped source store.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly IStore<FSharpOption<FSharpResult<JalriTro.DLEnrolledFingerprints, string>>, JalriTro.DLCaptureFingerprintsAction> DLNewFingerprintsStore = asIStore(JalriTro.Stores.DLNewFingerprintsStore);

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly IStore<FSharpOption<FSharpResult<JalriTro.DLEnrolledFingerprints, string>>, JalriTro.DLCaptureFingerprintsAction> DLEditFingerprintsStore = asIStore(JalriTro.Stores.DLEditFingerprintsStore);

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly IStore<JalriTro.DL2State, JalriTro.DL2Action> DL2Store = asIStore(JalriTro.Stores.dl2Store);

    /// <summary>
    /// Wraps credentialsStore, whose optional CredentialsState is the same type as the second part
    /// of the main window store's state.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly IStore<FSharpOption<JalriTro.CredentialsState>, JalriTro.CredentialsAction> CredentialsStore = asIStore(JalriTro.Stores.credentialsStore);
  }
}
