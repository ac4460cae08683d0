/*
 * Exposes the three stores as IStore values for outside callers. Each NetMap property returns a
 * field of StoreViews, and each field is built once by asIStore over the matching Stores property
 * while StoreViews initializes. Reading any NetMap property therefore first forces StoreViews, and
 * through it the store chain in Stores, to initialize.
 */
using System.Diagnostics;
using DaldaBex;
using static DaldaBex.Store;
using Microsoft.FSharp.Core;
using SyroFenLogic;


namespace SyroFenLogic
{
  [CompilationMapping(SourceConstructFlags.Module)]
  public static class NetMap
  {
    [CompilationMapping(SourceConstructFlags.Value)]
    public static IStore<FSharpOption<ApplicationState>, ProgramAction> programIStore
    {
      get { return ReducerWiring.StoreViews.ProgramStoreView; }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static IStore<UpdateState, UpdateAction> updateIStore
    {
      get { return ReducerWiring.StoreViews.UpdateStoreView; }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static IStore<ApplicationState, ApplicationAction> applicationIStore
    {
      get { return ReducerWiring.StoreViews.ApplicationStoreView; }
    }
  }
}

namespace ReducerWiring
{
  /// <summary>
  /// Each store is wrapped once, so every read of a NetMap property returns the same object instead
  /// of calling asIStore again.
  /// </summary>
  internal static class StoreViews
  {
    [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
    internal static readonly IStore<FSharpOption<ApplicationState>, ProgramAction> ProgramStoreView = asIStore(Stores.programStore);

    [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
    internal static readonly IStore<UpdateState, UpdateAction> UpdateStoreView = asIStore(Stores.updateStore);

    [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
    internal static readonly IStore<ApplicationState, ApplicationAction> ApplicationStoreView = asIStore(Stores.applicationStore);
  }
}
