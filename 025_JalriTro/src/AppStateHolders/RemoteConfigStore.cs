/*
 * Holds the static pieces of the remote config feature: the remote config effects taken from the
 * current environment, an initial state and a reducer built on a function from JalriTro. It also
 * holds a prism between remote config actions and lifecycle actions over the client. The reducer
 * works on a pair of state and attributes rather than on the state alone.
 */
using System.Collections.Generic;
using Microsoft.FSharp.Core;
using KmEnvironment.RemoteConfig;
using static KmEnvironment.RemoteConfigEnvironment;
using JalriTro;
using static DaldaBex.Optics;
using static DaldaBex.Reducer;
using static DaldaBex.Reducer.Lifecycle;

namespace AppStateHolders
{
    internal static class RemoteConfigStore
    {
        /// <summary>
        /// Static readonly, so Environment.Current is read once when this type is initialized, and
        /// later changes to it are not seen through this field.
        /// </summary>
        internal static readonly RemoteConfigEffects remoteConfigEnvironment = KmEnvironment.Environment.Current.remoteConfig;

        /// <summary>
        /// The initial state has its first two fields null, and empty session and latest feature
        /// maps. Both flags are false and the client start type is Unknown.
        /// </summary>
        internal static readonly RemoteConfigState initialRemoteConfigState = new RemoteConfigState(
            null, 
            null, 
            new global::KmEnvironment.RemoteConfig.RemoteConfig(
                RemoteConfigFeaturesSession.NewSession(
                    new Dictionary<string, string>()
                ),
                RemoteConfigFeaturesLatest.NewLatest(
                    new Dictionary<string, string>()
                ),
                false,
                false,
                RemoteConfigClientStartType.Unknown
            )
        );

        /// <summary>
        /// The reducer's state is a tuple of RemoteConfigState and RemoteConfigAttributes, so
        /// callers must supply both.
        /// </summary>
        internal static readonly Reducer<System.Tuple<RemoteConfigState, RemoteConfigAttributes>, RemoteConfigAction> remoteConfigReducer =
            new Reducer<System.Tuple<RemoteConfigState, RemoteConfigAttributes>, RemoteConfigAction>(
                JalriTro.RemoteConfigReducer.RemoteConfigReducerFunction.Instance
            );

        /// <summary>
        /// Maps between the full remote config action and the lifecycle action over the client.
        /// Both directions are supplied by mappers in JalriTro.RemoteConfigReducer.
        /// </summary>
        internal static readonly PrismP<
                RemoteConfigAction,
                RemoteConfigAction,
                Action<Unit,RemoteConfigClient>,
                Action<Unit,RemoteConfigClient>
        > remoteConfigPrism = new PrismP<RemoteConfigAction, RemoteConfigAction, Action<Unit,RemoteConfigClient>, Action<Unit,RemoteConfigClient>>(
            JalriTro.RemoteConfigReducer.RemoteConfigLifecycleMapper.Instance,
            JalriTro.RemoteConfigReducer.RemoteConfigPrismMapper.Instance
        );
    }
}
