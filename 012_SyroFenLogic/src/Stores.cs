/*
 * Builds a chain of three stores. The root program store holds an optional ApplicationState and is
 * reduced by ProgramReducer.programReducer. The application store is a view of the program store,
 * and the update store is a view of the application store. Each public property in Stores only
 * returns a static field of StoreRegistry. Each view is given a mapper from parent state to child
 * state plus an embed value from the reducer modules for its action type. The mappers are single
 * shared FSharpFunc instances, so they can be passed where F# function values are expected.
 */
using System;
using System.Diagnostics;
using Microsoft.FSharp.Core;
using static DaldaBex.Store;
using SyroFenLogic;

namespace SyroFenLogic
{
    [CompilationMapping(SourceConstructFlags.Module)]
    public static partial class Stores
    {
        [CompilationMapping(SourceConstructFlags.Value)]
        public static Store<FSharpOption<ApplicationState>, ProgramAction> programStore
        {
            get { return ReducerWiring.StoreRegistry.ProgramStore; }
        }

        [Serializable]
        internal sealed class ProgramToApplicationMapper : FSharpFunc<FSharpOption<ApplicationState>, ApplicationState>
        {
            [DebuggerNonUserCode]
            internal ProgramToApplicationMapper() { }

            /// <summary>
            /// The whole option, which may be None, is handed to programToApplication unchanged.
            /// </summary>
            public override ApplicationState Invoke(FSharpOption<ApplicationState> source) => programToApplication(source);

            internal static readonly ProgramToApplicationMapper Instance = new();
        }

        [CompilationMapping(SourceConstructFlags.Value)]
        public static Store<ApplicationState, ApplicationAction> applicationStore
        {
            get { return ReducerWiring.StoreRegistry.ApplicationStore; }
        }

        [Serializable]
        internal sealed class ApplicationToUpdateMapper : FSharpFunc<ApplicationState, UpdateState>
        {
            [DebuggerNonUserCode]
            internal ApplicationToUpdateMapper() { }

            /// <summary>
            /// Selects the update field of the application state, so the update store works on only
            /// that part.
            /// </summary>
            public override UpdateState Invoke(ApplicationState source) => source.update;

            internal static readonly ApplicationToUpdateMapper Instance = new();
        }

        [CompilationMapping(SourceConstructFlags.Value)]
        public static Store<UpdateState, UpdateAction> updateStore
        {
            get { return ReducerWiring.StoreRegistry.UpdateStore; }
        }
    }
}

namespace ReducerWiring
{
    internal static class StoreRegistry
    {
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        internal static readonly Store<FSharpOption<ApplicationState>, ProgramAction> ProgramStore =
            mkStore<FSharpOption<ApplicationState>, ProgramAction>(null, ProgramReducer.programReducer);

        /// <summary>
        /// Static initializers run in textual order, and Stores.programStore reads back into this
        /// class. ProgramStore must therefore stay declared above this field; moved below it, the
        /// getter would return null while StoreRegistry is still initializing.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        internal static readonly Store<ApplicationState, ApplicationAction> ApplicationStore =
            view<FSharpOption<ApplicationState>, ProgramAction, ApplicationState, ApplicationAction>(Stores.programStore, Stores.ProgramToApplicationMapper.Instance, ProgramReducer._ApplicationAction.embed);

        /// <summary>
        /// This store is built from applicationStore, so for the same reason it must stay below
        /// ApplicationStore.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        internal static readonly Store<UpdateState, UpdateAction> UpdateStore =
            view<ApplicationState, ApplicationAction, UpdateState, UpdateAction>(Stores.applicationStore, Stores.ApplicationToUpdateMapper.Instance, ApplicationReducer._UpdateAction.embed);
    }
}
