/*
 * Builds, once per process in the static constructor, the fingerprint enrollment defaults: a
 * ten-slot state array starting fully Available and a capture reducer. Both are read-only fields,
 * so the array reference and the reducer stay fixed after type initialisation.
 */
using System;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using static KmEnvironment.LanguageIntegration;
using JalriTro;
using static KmLocalization.Localization;


namespace AppStateHolders
{
  internal static class FingerprintReducers
  {
    /// <summary>
    /// One entry per enrollable finger slot; all ten start as Available.
    /// </summary>
    internal static readonly DLEnrollFingerprintState[] EnrollStates;
    internal static readonly DaldaBex.Reducer.Reducer<FSharpOption<FSharpResult<DLEnrolledFingerprints, String>>, DLCaptureFingerprintsAction> CaptureFingerprintsReducer;

    static FingerprintReducers()
    {
      EnrollStates = new DLEnrollFingerprintState[]
      {
        DLEnrollFingerprintState.Available,
        DLEnrollFingerprintState.Available,
        DLEnrollFingerprintState.Available,
        DLEnrollFingerprintState.Available,
        DLEnrollFingerprintState.Available,
        DLEnrollFingerprintState.Available,
        DLEnrollFingerprintState.Available,
        DLEnrollFingerprintState.Available,
        DLEnrollFingerprintState.Available,
        DLEnrollFingerprintState.Available
      };

      // Wraps the shared capture function so callers get a ready reducer over an optional Ok/Error
      // enrollment result.
      CaptureFingerprintsReducer = new DaldaBex.Reducer.Reducer<FSharpOption<FSharpResult<DLEnrolledFingerprints, String>>, DLCaptureFingerprintsAction>(DLCaptureFingerprints.CaptureReducerFunc.SharedCaptureReducer);
    }
  }
}
