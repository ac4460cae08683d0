/*
 * Translates a security product state into the program's own status enum, and exposes a sequence
 * of credentials as the concrete credential type.
 */
using System.Collections.Generic;
using QuavaLin;
using PelreTec;

namespace Helpers
{
    internal static class DeviceHelpers
    {
        /// <summary>
        /// Each of the four named states maps to its same-named status; any other value, including
        /// an undefined cast, becomes Unknown.
        /// </summary>
        internal static SecurityApplicationStatus MapProductState(KmClient.WSC.ProductState status)
        {
            switch (status)
            {
                case KmClient.WSC.ProductState.Off:
                    return SecurityApplicationStatus.Off;
                case KmClient.WSC.ProductState.On:
                    return SecurityApplicationStatus.On;
                case KmClient.WSC.ProductState.Snoozed:
                    return SecurityApplicationStatus.Snoozed;
                case KmClient.WSC.ProductState.Expired:
                    return SecurityApplicationStatus.Expired;
                default:
                    return SecurityApplicationStatus.Unknown;
            }
        }
        /// <summary>
        /// The cast is lazy through F# Seq.cast, so an element that is not a CredentialV0 throws
        /// InvalidCastException only when it is reached during enumeration.
        /// </summary>
        internal static IEnumerable<CredentialV0> CastCredentials(IEnumerable<ICredential> source) =>
            Microsoft.FSharp.Collections.SeqModule.Cast<CredentialV0>(source);
    }
}
