/*
 * Declares reducers and optics for a refresh flow whose state is optional. Each optic pairs two
 * singleton functions taken from DLRefreshAzureReducer. ComposedRefreshReducer builds one reducer
 * from a base refresh reducer plus a user-validation reducer and a publish reducer, each pulled
 * back onto the refresh state and action.
 */
using Microsoft.FSharp.Core;
using JalriTro;
using DaldaBex;
using static DaldaBex.Reducer;
using static DaldaBex.Optics;

namespace AppStateHolders
{
    internal static class RefreshAzureReducers
    {
        /// <summary>
        /// Wraps only the refresh-start function, so unlike ComposedRefreshReducer it does not
        /// include the user-validation or publish reducers.
        /// </summary>
        internal static readonly Reducer<FSharpOption<DLRefreshAzureState>, DLRefreshAzureAction> RefreshReducer
            = new Reducer<FSharpOption<DLRefreshAzureState>, DLRefreshAzureAction>(DLRefreshAzureReducer.RefreshStartReducerFunction.Instance);

        /// <summary>
        /// A prism, built from a wrapper and a splitter, that lifts a user action into a refresh
        /// action and picks it back out.
        /// </summary>
        internal static readonly PrismP<DLRefreshAzureAction, DLRefreshAzureAction, DLUserAction, DLUserAction> UserActionPrism
            = new PrismP<DLRefreshAzureAction, DLRefreshAzureAction, DLUserAction, DLUserAction>(
                DLRefreshAzureReducer.ValidateUserActionWrapper.Instance,
                DLRefreshAzureReducer.ValidateUserActionSplitter.Instance);

        /// <summary>
        /// Reads and replaces the optional enrollment-user state inside the optional refresh state.
        /// </summary>
        internal static readonly LensP<FSharpOption<DLRefreshAzureState>, FSharpOption<DLRefreshAzureState>, FSharpOption<DLEnrollmentUserState>, FSharpOption<DLEnrollmentUserState>> EnrollmentUserLens
            = new LensP<FSharpOption<DLRefreshAzureState>, FSharpOption<DLRefreshAzureState>, FSharpOption<DLEnrollmentUserState>, FSharpOption<DLEnrollmentUserState>>(
                DLRefreshAzureReducer.EnrollmentUserSelector.Instance,
                DLRefreshAzureReducer.EnrollmentUserSetter.Instance);

        internal static readonly PrismP<DLRefreshAzureAction, DLRefreshAzureAction, DLAzurePublishAction, DLAzurePublishAction> AzurePublishActionPrism
            = new PrismP<DLRefreshAzureAction, DLRefreshAzureAction, DLAzurePublishAction, DLAzurePublishAction>(
                DLRefreshAzureReducer.PublishCertActionWrapper.Instance,
                DLRefreshAzureReducer.PublishCertActionSplitter.Instance);

        internal static readonly LensP<FSharpOption<DLRefreshAzureState>, FSharpOption<DLRefreshAzureState>, FSharpOption<DLAzurePublishState>, FSharpOption<DLAzurePublishState>> AzurePublishStateLens
            = new LensP<FSharpOption<DLRefreshAzureState>, FSharpOption<DLRefreshAzureState>, FSharpOption<DLAzurePublishState>, FSharpOption<DLAzurePublishState>>(
                DLRefreshAzureReducer.PublishStateSelector.Instance,
                DLRefreshAzureReducer.PublishStateSetter.Instance);

        /// <summary>
        /// The current user is read once, when this class's static fields are initialized. Both
        /// sub-reducers are pulled back through the underscored optics rather than the fields
        /// above, and are composed in the order written.
        /// </summary>
        internal static readonly Reducer<FSharpOption<DLRefreshAzureState>, DLRefreshAzureAction> ComposedRefreshReducer = DLRefreshAzureReducer.baseDLRefreshAzureReducer.Compose(DLUserValidate.DLUserValidateReducer(KmEnvironment.Environment.Current.user).Pullback(DLRefreshAzureReducer._DLRefreshUserState, DLRefreshAzureReducer._DLRefreshUserAction))
                .Compose(DLAzurePublish.DLAzurePublishReducer.Pullback(DLRefreshAzureReducer._DLRefreshAzurePublishState, DLRefreshAzureReducer._DLRefreshAzurePublishAction));
    }
}
