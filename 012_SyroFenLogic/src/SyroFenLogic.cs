/*
 * Two serializable record types hold the application's update status and the state built around
 * it, each with its own structural equality, hashing and ordering. ApplicationState pairs a
 * command-line string with one UpdateState. Its equality and ordering check the string first and
 * then defer to the nested UpdateState, while its hash folds the UpdateState in before the string.
 * UpdateState hands ordering to ReducerWiring.UpdateComparison, but its equality and hash walk its
 * five fields directly. All fields are assigned in the constructors and read back through get-only
 * properties.
 */
namespace SyroFenLogic {
  using System;
  using System.Collections;
  using System.Diagnostics.CodeAnalysis;
  using System.Diagnostics;
  using Microsoft.FSharp.Core;

  /// <summary>
  /// The RecordType mapping lets FSharp.Core's structural printing, equality and comparison treat
  /// this class as a record whose fields are ordered by the Field indices 0 to 4 on the properties
  /// below.
  /// </summary>
  [Serializable]
  [CompilationMapping(SourceConstructFlags.RecordType)]
  public sealed class UpdateState : IEquatable<UpdateState>, IStructuralEquatable, IComparable<UpdateState>, IComparable, IStructuralComparable {
    /// <summary>
    /// Fields are hidden from the debugger so that only the matching public properties appear when
    /// an instance is inspected.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpOption<Tuple<Version, TelleNex.ManifestRelease, bool>> pendingUpdate;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal Version currentVersion;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpOption<string> sid;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal DalriLio.ForceUpdateErrorType forceUpdateError;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpOption<string> requestedVersion;
    [CompilationMapping(SourceConstructFlags.Field, 0)]
    public FSharpOption<Tuple<Version, TelleNex.ManifestRelease, bool>> PendingUpdate {
      [DebuggerNonUserCode]
      get {
        return this.pendingUpdate;
      }
    }
    [CompilationMapping(SourceConstructFlags.Field, 1)]
    public Version CurrentVersion {
      [DebuggerNonUserCode]
      get {
        return this.currentVersion;
      }
    }
    [CompilationMapping(SourceConstructFlags.Field, 2)]
    public FSharpOption<string> SID {
      [DebuggerNonUserCode]
      get {
        return this.sid;
      }
    }
    [CompilationMapping(SourceConstructFlags.Field, 3)]
    public DalriLio.ForceUpdateErrorType ForceUpdateError {
      [DebuggerNonUserCode]
      get {
        return this.forceUpdateError;
      }
    }
    [CompilationMapping(SourceConstructFlags.Field, 4)]
    public FSharpOption<string> RequestedVersion {
      [DebuggerNonUserCode]
      get {
        return this.requestedVersion;
      }
    }

    /// <summary>
    /// The DynamicDependency keeps every field and property of the type from being trimmed, since
    /// formatting with %+A and structural comparison reach them by reflection.
    /// </summary>
    [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(UpdateState))]
    public UpdateState(FSharpOption<Tuple<Version, TelleNex.ManifestRelease, bool>> pendingUpdate, Version currentVersion, FSharpOption<string> sID, DalriLio.ForceUpdateErrorType forceUpdateError, FSharpOption<string> requestedVersion) {
      this.pendingUpdate = pendingUpdate;
      this.currentVersion = currentVersion;
      this.sid = sID;
      this.forceUpdateError = forceUpdateError;
      this.requestedVersion = requestedVersion;
    }
    /// <summary>
    /// The %+A format prints the record with each field's name beside its value, nesting the
    /// options and the tuple.
    /// </summary>
    public override string ToString() {
      return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<UpdateState, string>>(new PrintfFormat<FSharpFunc<UpdateState, string>, Unit, string, string, UpdateState>("%+A")).Invoke(this);
    }
    /// <summary>
    /// Ordering is not computed here; after the null cases it is delegated whole to
    /// ReducerWiring.UpdateComparison.CompareStates. A null argument sorts before any instance, so
    /// this returns 1 for it.
    /// </summary>
    public int CompareTo(UpdateState obj) {
      if (this == null) {
        if (obj == null){
          return 0;
        }
        return -1;
      }
      if (obj != null){
        return ReducerWiring.UpdateComparison.CompareStates(this, obj, null);
      }
      return 1;
    }
    /// <summary>
    /// A direct cast is used, so an object of another type throws InvalidCastException, while null
    /// is cast through and yields 1.
    /// </summary>
    public int CompareTo(object obj) {
      return this.CompareTo((UpdateState)obj);
    }
    /// <summary>
    /// This is the same as the typed CompareTo, except that the caller's comparer is passed on to
    /// the shared comparison routine.
    /// </summary>
    public int CompareTo(object obj, IComparer comp) {
      var withClauseVar = (UpdateState)obj;
      if (this == null) {
        if (withClauseVar == null){
          return 0;
        }
        return -1;
      }
      if (withClauseVar != null){
        return ReducerWiring.UpdateComparison.CompareStatesWithComparer(comp, this, withClauseVar, null);
      }
      return 1;
    }
    /// <summary>
    /// The hash starts at zero and folds the fields in reverse declaration order, ending with
    /// pendingUpdate. Each step adds a fixed constant, the field's hash and the previous value
    /// shifted left by six and right by two. With a first field hash of 5, the first step gives
    /// -1640531527 + 5 + 0 = -1640531522. Overflow wraps in C#'s default unchecked arithmetic.
    /// </summary>
    public int GetHashCode(IEqualityComparer comp) {
      if (this == null) {
        return 0;
      } else  {
        int a = 0;
       a = (-1640531527 + LanguagePrimitives.HashCompare
       .GenericHashWithComparerIntrinsic<FSharpOption<string>>(comp,
       this.requestedVersion) + ((a << 6) + (a >> 2)));
       // The error value hashes through its own structural GetHashCode overload, so the same
       // comparer reaches its contents.
       a = (-1640531527 + this.forceUpdateError.GetHashCode(comp) +
        ((a << 6) + (a >> 2)));
       a = (-1640531527 + LanguagePrimitives.HashCompare
       .GenericHashWithComparerIntrinsic<FSharpOption<string>>(comp,
       this.sid) + ((a << 6) + (a >> 2)));
       a = (-1640531527 + LanguagePrimitives.HashCompare
       .GenericHashWithComparerIntrinsic<Version>(comp, this.currentVersion) + ((a
       << 6) + (a >> 2)));
       a = (-1640531527 + LanguagePrimitives.HashCompare
       .GenericHashWithComparerIntrinsic<FSharpOption<Tuple<Version,
       TelleNex.ManifestRelease, bool>>>(comp, this.pendingUpdate) + ((a << 6) + (a
        >> 2)));
        return a;
      }
    }
    /// <summary>
    /// Plain hashing routes through FSharp.Core's generic equality comparer, so it agrees with the
    /// comp-based overload used by structural collections.
    /// </summary>
    public sealed override int GetHashCode() {
      return
                this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }
    /// <summary>
    /// Using "as" makes null or an object of another type return false instead of throwing.
    /// </summary>
    public bool Equals(object obj, IEqualityComparer comp) {
    UpdateState a = obj as UpdateState;
      if (a != null){
        return this.Equals(a, comp);
      }
      return false;
    }
    /// <summary>
    /// Fields are checked in declaration order and the first mismatch returns false, so later
    /// fields are not examined. The comparer is passed to every field, including into the options
    /// and the tuple.
    /// </summary>
    public bool Equals(UpdateState obj, IEqualityComparer comp) {
      if (this == null) {
        return obj == null;
      }
      if (obj != null){
         if (LanguagePrimitives.HashCompare
         .GenericEqualityWithComparerIntrinsic<FSharpOption<Tuple<Version,
         TelleNex.ManifestRelease, bool>>>(comp, this.pendingUpdate, obj.pendingUpdate))
          if (LanguagePrimitives.HashCompare
          .GenericEqualityWithComparerIntrinsic<Version>(comp, this.currentVersion,
          obj.currentVersion))
            if (LanguagePrimitives.HashCompare
            .GenericEqualityWithComparerIntrinsic<FSharpOption<string>>(comp,
            this.sid, obj.sid))
              if (this.forceUpdateError.Equals((object)obj.forceUpdateError, comp))
                return
                LanguagePrimitives.HashCompare
                .GenericEqualityWithComparerIntrinsic<FSharpOption<string>>(comp,
                this.requestedVersion, obj.requestedVersion);
              else
                return false;
            else
              return false;
          else
            return false;
        else
          return false;
      }
      return false;
    }
    /// <summary>
    /// This overload checks the same five fields in the same order, but uses FSharp.Core's default
    /// equality in place of a supplied comparer.
    /// </summary>
    public bool Equals(UpdateState obj) {
      if (this == null) {
        return obj == null;
      }
      if (obj != null){
         if (LanguagePrimitives.HashCompare
         .GenericEqualityERIntrinsic<FSharpOption<Tuple<Version,
         TelleNex.ManifestRelease, bool>>>(this.pendingUpdate, obj.pendingUpdate))
          if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Version>(this.currentVersion, obj.currentVersion))
            if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpOption<string>>(this.sid, obj.sid))
              if (this.forceUpdateError.Equals(obj.forceUpdateError))
                return
               LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpOption<string>>(this.requestedVersion, obj.requestedVersion);
              else
                return false;
            else
              return false;
          else
            return false;
        else
          return false;
      }
      return false;
    }
    public sealed override bool Equals(object obj) {
    UpdateState a = obj as UpdateState;
      if (a != null){
        return this.Equals(a);
      }
      return false;
    }
  }

  /// <summary>
  /// The record maps command line as field 0 and update as field 1, which matches the order its
  /// equality and comparison use.
  /// </summary>
  [Serializable]
  [CompilationMapping(SourceConstructFlags.RecordType)]
  public sealed class ApplicationState : IEquatable<ApplicationState>, IStructuralEquatable, IComparable<ApplicationState>, IComparable, IStructuralComparable {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal string commandLine;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal UpdateState update;
    [CompilationMapping(SourceConstructFlags.Field, 0)]
    public string CommandLine {
      [DebuggerNonUserCode]
      get {
        return this.commandLine;
      }
    }
    [CompilationMapping(SourceConstructFlags.Field, 1)]
    public UpdateState Update {
      [DebuggerNonUserCode]
      get {
        return this.update;
      }
    }

    [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ApplicationState))]
    public ApplicationState(string commandLine, UpdateState update) {
      this.commandLine = commandLine;
      this.update = update;
    }
    public override string ToString() {
      return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<ApplicationState, string>>(new PrintfFormat<FSharpFunc<ApplicationState, string>, Unit, string, string, ApplicationState>("%+A")).Invoke(this);
    }
    /// <summary>
    /// The command line decides first, using ordinal char-code order, so for example "B" sorts
    /// before "a". Only equal command lines fall through to the nested UpdateState's structural
    /// CompareTo.
    /// </summary>
    public int CompareTo(ApplicationState obj) {
      if (this == null) {
        if (obj == null){
          return 0;
        }
        return -1;
      }
      if (obj != null){
        IComparer comp = LanguagePrimitives.GenericComparer;
        int a = string.CompareOrdinal(this.commandLine, obj.commandLine);
        if (a != 0){
          return a;
        } else  {
          // The generic comparer is reassigned before being handed to the nested state, and the
          // shared comparison routine receives it there.
          comp = LanguagePrimitives.GenericComparer;
          return
                     this.update.CompareTo((object)obj.update, comp);
        }
      }
      return 1;
    }
    public int CompareTo(object obj) {
      return this.CompareTo((ApplicationState)obj);
    }
    /// <summary>
    /// Unlike the typed overload, this one forwards the caller's comparer to the nested UpdateState
    /// instead of FSharp.Core's generic comparer.
    /// </summary>
    public int CompareTo(object obj, IComparer comp) {
      var withClauseVar = (ApplicationState)obj;
      if (this == null) {
        if (withClauseVar == null){
          return 0;
        }
        return -1;
      }
      if (withClauseVar != null){
        int a = string.CompareOrdinal(this.commandLine,
        withClauseVar.commandLine);
        if (a != 0){
          return a;
        } else  {
          return
                         this.update.CompareTo((object)withClauseVar.update,
                         comp);
        }
      }
      return 1;
    }
    /// <summary>
    /// The nested state is hashed first, with a starting value of 0, and the command line is folded
    /// in after it.
    /// </summary>
    public int GetHashCode(IEqualityComparer comp) {
      if (this == null) {
        return 0;
      } else  {
        int a = 0;
       a = -1640531527 + (this.update.GetHashCode(comp) + ((a << 6) + (a
        >> 2)));
       // The command line uses string.GetHashCode and ignores comp, and a null command line
       // contributes 0.
       a = (-1640531527 + (this.commandLine == null ? 0 : this.commandLine.GetHashCode()) + ((a << 6) +
        (a >> 2)));
        return a;
      }
    }
    public sealed override int GetHashCode() {
      return
                this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }
    public bool Equals(object obj, IEqualityComparer comp) {
    ApplicationState a = obj as ApplicationState;
      if (a != null){
        return this.Equals(a, comp);
      }
      return false;
    }
    public bool Equals(ApplicationState obj, IEqualityComparer comp) {
      if (this == null) {
        return obj == null;
      }
      if (obj != null){
         // Command lines must match by ordinal string equality before the nested states are
         // compared with the same comparer.
         if (string.Equals(this.commandLine, obj.commandLine))
            return this.update.Equals(obj.update, comp);
          else
            return false;
      }
      return false;
    }
    public bool Equals(ApplicationState obj) {
      if (this == null) {
        return obj == null;
      }
      if (obj != null){
         // This is the same two-step check as above, but the nested UpdateState uses its default
         // typed Equals.
         if (string.Equals(this.commandLine, obj.commandLine))
            return this.update.Equals(obj.update);
          else
            return false;
      }
      return false;
    }
    /// <summary>
    /// As with UpdateState, a null or foreign object gives false rather than an exception.
    /// </summary>
    public sealed override bool Equals(object obj) {
    ApplicationState a = obj as ApplicationState;
      if (a != null){
        return this.Equals(a);
      }
      return false;
    }
  }
}
