/*
 * Defines stateless F# function objects that ignore their arguments and return fixed DaldaBex
 * effects. Some effects are built from a callback-taking body that calls the callback at once with
 * a fixed value: Ok unit, Ok with a new RetirementResponse, or None. Others come from a body that
 * returns without ever calling its callback. The rest are the Effect type's shared empty value, or
 * come from its __n0e9efe4d1b1b67cd996719c2 member. Every class is sealed, serializable and
 * exposes a static readonly Instance, so callers share one object; the effect classes reuse the
 * callback classes' Instance fields as their bodies.
 */
using System;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;

namespace KmEnvironment {
  public static partial class Environment {
    /// <summary>
    /// Maps any token string to a unit effect; the token is never read, so every call yields an
    /// equivalent effect built around CompleteAction.Instance.
    /// </summary>
    [Serializable] internal sealed class TokenToUnitEffect : FSharpFunc<string, DaldaBex.Effect.Effect<Microsoft.FSharp.Core.Unit>> {
      [System.Diagnostics.DebuggerNonUserCodeAttribute] internal TokenToUnitEffect() { }
      public override DaldaBex.Effect.Effect<Microsoft.FSharp.Core.Unit> Invoke(string token) {
        // A new Effect is allocated on each call, but it carries the shared CompleteAction
        // instance, so no per-token state exists.
        return new DaldaBex.Effect.Effect<Microsoft.FSharp.Core.Unit>(
          CompleteAction.Instance);
      }
      internal static readonly TokenToUnitEffect Instance = new TokenToUnitEffect();
    }

    /// <summary>
    /// Effect body that takes a callback and returns without invoking it, so an effect built on it
    /// never delivers a value to its consumer.
    /// </summary>
    [Serializable] internal sealed class IgnoreUnitCallback : FSharpFunc<FSharpFunc<Nothing, Microsoft.FSharp.Core.Unit>, Microsoft.FSharp.Core.Unit> {
      [System.Diagnostics.DebuggerNonUserCodeAttribute] internal IgnoreUnitCallback() { }
      public override Microsoft.FSharp.Core.Unit Invoke(
        FSharpFunc<Nothing, Microsoft.FSharp.Core.Unit> callback) {
        // F# compiles unit as null, so returning null is the unit result; the callback is simply
        // dropped.
        return null;
      }
      internal static readonly IgnoreUnitCallback Instance = new IgnoreUnitCallback();
    }

    /// <summary>
    /// Effect body that reports an absent credential array to whichever callback it receives.
    /// </summary>
    [Serializable] internal sealed class NullCredentialsCallback : FSharpFunc<FSharpFunc<FSharpOption<QuavaLin.ICredential[]>, Microsoft.FSharp.Core.Unit>, Microsoft.FSharp.Core.Unit> {
      [System.Diagnostics.DebuggerNonUserCodeAttribute] internal NullCredentialsCallback() { }
      public override Microsoft.FSharp.Core.Unit Invoke(
        FSharpFunc<FSharpOption<QuavaLin.ICredential[]>, Microsoft.FSharp.Core.Unit> cb) {
        // FSharpOption None is represented as null, so this delivers None synchronously, inside
        // this Invoke call.
        return cb.Invoke(null);
      }
      internal static readonly NullCredentialsCallback Instance = new NullCredentialsCallback();
    }

    /// <summary>
    /// Effect body that always reports success, carrying a freshly constructed RetirementResponse.
    /// </summary>
    [Serializable] internal sealed class RetirementOkCallback : FSharpFunc<FSharpFunc<FSharpResult<EltaRio.Basic.RetirementResponse, string>, Microsoft.FSharp.Core.Unit>, Microsoft.FSharp.Core.Unit> {
      [System.Diagnostics.DebuggerNonUserCodeAttribute] internal RetirementOkCallback() { }
      public override Microsoft.FSharp.Core.Unit Invoke(
        FSharpFunc<FSharpResult<EltaRio.Basic.RetirementResponse, string>, Microsoft.FSharp.Core.Unit>
          cb) {
        // A new response object is built on each call, so consumers never share one instance; its
        // contents are whatever the parameterless constructor sets.
        return
          cb.Invoke(
            FSharpResult<EltaRio.Basic.RetirementResponse, string>.NewOk(
              new EltaRio.Basic.RetirementResponse()));
      }
      internal static readonly RetirementOkCallback Instance = new RetirementOkCallback();
    }

    /// <summary>
    /// Same shape as NullCredentialsCallback, but for a dictionary from string to GPGKey arrays.
    /// </summary>
    [Serializable] internal sealed class NullGpgKeysCallback : FSharpFunc<FSharpFunc<FSharpOption<System.Collections.Generic.Dictionary<string, QuavaLin.GPGKey[]> >, Microsoft.FSharp.Core.Unit>, Microsoft.FSharp.Core.Unit> {
      [System.Diagnostics.DebuggerNonUserCodeAttribute] internal NullGpgKeysCallback() { }
      public override Microsoft.FSharp.Core.Unit Invoke(
        FSharpFunc<FSharpOption<System.Collections.Generic.Dictionary<string, QuavaLin.GPGKey[]> >,
          Microsoft.FSharp.Core.Unit> cb) {
        // null is None here, so the callback is told that no dictionary exists at all, which
        // differs from receiving an empty one.
        return cb.Invoke(null);
      }
      internal static readonly NullGpgKeysCallback Instance = new NullGpgKeysCallback();
    }

    /// <summary>
    /// Effect body that drops its callback and returns unit; IgnoreWebRequestFlow wraps this
    /// instance.
    /// </summary>
    [Serializable] internal sealed class IgnoreNothingCallback : FSharpFunc<FSharpFunc<Nothing, Microsoft.FSharp.Core.Unit>, Microsoft.FSharp.Core.Unit> {
      [System.Diagnostics.DebuggerNonUserCodeAttribute] internal IgnoreNothingCallback() { }
      public override Microsoft.FSharp.Core.Unit Invoke(
        FSharpFunc<Nothing, Microsoft.FSharp.Core.Unit> callback) {
        return null;
      }
      internal static readonly IgnoreNothingCallback Instance = new IgnoreNothingCallback();
    }

    /// <summary>
    /// Three-argument curried function; deriving from OptimizedClosures.FSharpFunc lets F# callers
    /// supply all three arguments in one Invoke instead of chaining partial applications.
    /// </summary>
    [Serializable] internal sealed class IgnoreWebRequestFlow : OptimizedClosures.FSharpFunc<EltaRio.Basic.WebServerRequest, EltaRio.Basic.FlowType, EltaRio.Basic.TrustedSource, DaldaBex.Effect.Effect<Nothing>> {
      [System.Diagnostics.DebuggerNonUserCodeAttribute] internal IgnoreWebRequestFlow() { }
      /// <summary>
      /// The request, flow type and trusted source are all ignored.
      /// </summary>
      public override DaldaBex.Effect.Effect<Nothing> Invoke(
        EltaRio.Basic.WebServerRequest url, EltaRio.Basic.FlowType flowType,
        EltaRio.Basic.TrustedSource trustedSource) {
        // The resulting effect never calls its consumer's callback, because IgnoreNothingCallback
        // returns at once.
        return new DaldaBex.Effect.Effect<Nothing>(
          IgnoreNothingCallback.Instance);
      }
      internal static readonly IgnoreWebRequestFlow Instance = new IgnoreWebRequestFlow();
    }

    /// <summary>
    /// Ignores the retirement response and yields the shared empty effect.
    /// </summary>
    [Serializable] internal sealed class EmptyRetirementEffect : FSharpFunc<EltaRio.Basic.RetirementResponse, DaldaBex.Effect.Effect<Nothing>> {
      [System.Diagnostics.DebuggerNonUserCodeAttribute] internal EmptyRetirementEffect() { }
      public override DaldaBex.Effect.Effect<Nothing> Invoke(
        EltaRio.Basic.RetirementResponse response) {
        // Returns the static empty value, so every call hands back the same Effect object.
        return DaldaBex.Effect.Effect<Nothing>.empty;
      }
      internal static readonly EmptyRetirementEffect Instance = new EmptyRetirementEffect();
    }

    /// <summary>
    /// For any string, including null, yields an effect whose result is Ok unit.
    /// </summary>
    [Serializable] internal sealed class OkUnitEffect : FSharpFunc<string, DaldaBex.Effect.Effect<FSharpResult<Microsoft.FSharp.Core.Unit, string>>> {
      [System.Diagnostics.DebuggerNonUserCodeAttribute] internal OkUnitEffect() { }
      public override DaldaBex.Effect.Effect<FSharpResult<Microsoft.FSharp.Core.Unit, string>> Invoke(
        string value) {
        // Built through the Effect type's __n0e9efe4d1b1b67cd996719c2 member from an Ok value
        // whose unit payload is null. SaveCredentialEffect instead wraps OkUnitCallback in a new
        // Effect.
        return
          DaldaBex.Effect.Effect<FSharpResult<Microsoft.FSharp.Core.Unit, string>>.__n0e9efe4d1b1b67cd996719c2(
            FSharpResult<Microsoft.FSharp.Core.Unit, string>.NewOk(null));
      }
      internal static readonly OkUnitEffect Instance = new OkUnitEffect();
    }

    /// <summary>
    /// Effect body that calls its callback exactly once with Ok unit, synchronously within this
    /// Invoke.
    /// </summary>
    [Serializable] internal sealed class OkUnitCallback : FSharpFunc<FSharpFunc<FSharpResult<Microsoft.FSharp.Core.Unit, string>, Microsoft.FSharp.Core.Unit>, Microsoft.FSharp.Core.Unit> {
      [System.Diagnostics.DebuggerNonUserCodeAttribute] internal OkUnitCallback() { }
      public override Microsoft.FSharp.Core.Unit Invoke(
        FSharpFunc<FSharpResult<Microsoft.FSharp.Core.Unit, string>, Microsoft.FSharp.Core.Unit> cb) {
        return cb.Invoke(FSharpResult<Microsoft.FSharp.Core.Unit, string>.NewOk(null));
      }
      internal static readonly OkUnitCallback Instance = new OkUnitCallback();
    }

    /// <summary>
    /// Three-argument function over a handle, a credential id and a key array. None of them is
    /// inspected, and every call gives a new effect whose body is OkUnitCallback, so its consumer
    /// receives Ok unit.
    /// </summary>
    [Serializable] internal sealed class SaveCredentialEffect : OptimizedClosures.FSharpFunc<string, string, string[], DaldaBex.Effect.Effect<FSharpResult<Microsoft.FSharp.Core.Unit, string>>> {
      [System.Diagnostics.DebuggerNonUserCodeAttribute] internal SaveCredentialEffect() { }
      public override DaldaBex.Effect.Effect<FSharpResult<Microsoft.FSharp.Core.Unit, string>> Invoke(
        string handle, string credId, string[] keys) {
        return new DaldaBex.Effect.Effect<FSharpResult<Microsoft.FSharp.Core.Unit, string>>(
          OkUnitCallback.Instance);
      }
      internal static readonly SaveCredentialEffect Instance = new SaveCredentialEffect();
    }

    /// <summary>
    /// Ignores both strings and the AuthLibConfiguration; the result is always Ok carrying the
    /// empty string, never an Error.
    /// </summary>
    [Serializable] internal sealed class OkEmptyStringEffect : OptimizedClosures.FSharpFunc<string, CoreClient.CoreMsg.AuthLibConfiguration, string, DaldaBex.Effect.Effect<FSharpResult<string, string>>> {
      [System.Diagnostics.DebuggerNonUserCodeAttribute] internal OkEmptyStringEffect() { }
      public override DaldaBex.Effect.Effect<FSharpResult<string, string>> Invoke(
        string first, CoreClient.CoreMsg.AuthLibConfiguration configuration, string last) {
        // Built through the same Effect member as OkUnitEffect, here from a fixed Ok payload of
        // "".
        return DaldaBex.Effect.Effect<FSharpResult<string, string>>.__n0e9efe4d1b1b67cd996719c2(
          FSharpResult<string, string>.NewOk(""));
      }
      internal static readonly OkEmptyStringEffect Instance = new OkEmptyStringEffect();
    }

    /// <summary>
    /// Drops the toast and returns the shared empty effect.
    /// </summary>
    [Serializable] internal sealed class IgnoreToastEffect : FSharpFunc<EltaRio.Notifications.Toast, DaldaBex.Effect.Effect<Nothing>> {
      [System.Diagnostics.DebuggerNonUserCodeAttribute] internal IgnoreToastEffect() { }
      public override DaldaBex.Effect.Effect<Nothing> Invoke(
        EltaRio.Notifications.Toast toast) {
        return DaldaBex.Effect.Effect<Nothing>.empty;
      }
      internal static readonly IgnoreToastEffect Instance = new IgnoreToastEffect();
    }

    /// <summary>
    /// Receives the string and the ForceUpdateErrorType as one tuple rather than as curried
    /// arguments. It yields the empty effect instead of any Ok or Error result.
    /// </summary>
    [Serializable] internal sealed class ForceUpdateEffect : FSharpFunc<Tuple<string, DalriLio.ForceUpdateErrorType>, DaldaBex.Effect.Effect<FSharpResult<Microsoft.FSharp.Core.Unit, string>>> {
      [System.Diagnostics.DebuggerNonUserCodeAttribute] internal ForceUpdateEffect() { }
      public override DaldaBex.Effect.Effect<FSharpResult<Microsoft.FSharp.Core.Unit, string>> Invoke(
        Tuple<string, DalriLio.ForceUpdateErrorType> arguments) {
        return DaldaBex.Effect.Effect<FSharpResult<Microsoft.FSharp.Core.Unit, string>>.empty;
      }
      internal static readonly ForceUpdateEffect Instance = new ForceUpdateEffect();
    }

    /// <summary>
    /// Ignores the string and returns the shared empty effect.
    /// </summary>
    [Serializable] internal sealed class StringEmptyEffect : FSharpFunc<string, DaldaBex.Effect.Effect<Nothing>> {
      [System.Diagnostics.DebuggerNonUserCodeAttribute] internal StringEmptyEffect() { }
      public override DaldaBex.Effect.Effect<Nothing> Invoke(string value) {
        return DaldaBex.Effect.Effect<Nothing>.empty;
      }
      internal static readonly StringEmptyEffect Instance = new StringEmptyEffect();
    }

    /// <summary>
    /// Behaves exactly as StringEmptyEffect: the string is ignored and the shared empty effect
    /// returned.
    /// </summary>
    [Serializable] internal sealed class StringIgnoreEffect : FSharpFunc<string, DaldaBex.Effect.Effect<Nothing>> {
      [System.Diagnostics.DebuggerNonUserCodeAttribute] internal StringIgnoreEffect() { }
      public override DaldaBex.Effect.Effect<Nothing> Invoke(string value) {
        return DaldaBex.Effect.Effect<Nothing>.empty;
      }
      internal static readonly StringIgnoreEffect Instance = new StringIgnoreEffect();
    }

    /// <summary>
    /// Effect body that drops its callback and returns unit, with the same behaviour as
    /// IgnoreUnitCallback.
    /// </summary>
    [Serializable] internal sealed class IgnoreCallbackS : FSharpFunc<FSharpFunc<Nothing, Microsoft.FSharp.Core.Unit>, Microsoft.FSharp.Core.Unit> {
      [System.Diagnostics.DebuggerNonUserCodeAttribute] internal IgnoreCallbackS() { }
      public override Microsoft.FSharp.Core.Unit Invoke(
        FSharpFunc<Nothing, Microsoft.FSharp.Core.Unit> callback) {
        return null;
      }
      internal static readonly IgnoreCallbackS Instance = new IgnoreCallbackS();
    }

    [Serializable] internal sealed class IgnoreCallbackT : FSharpFunc<FSharpFunc<Nothing, Microsoft.FSharp.Core.Unit>, Microsoft.FSharp.Core.Unit> {
      [System.Diagnostics.DebuggerNonUserCodeAttribute] internal IgnoreCallbackT() { }
      public override Microsoft.FSharp.Core.Unit Invoke(
        FSharpFunc<Nothing, Microsoft.FSharp.Core.Unit> callback) {
        return null;
      }
      internal static readonly IgnoreCallbackT Instance = new IgnoreCallbackT();
    }

    /// <summary>
    /// Ignores the dictionary, whether null, empty or filled, and builds a new effect around
    /// IgnoreCallbackT, so the effect never reports back to its consumer.
    /// </summary>
    [Serializable] internal sealed class DictionaryNoOpEffect : FSharpFunc<System.Collections.Generic.Dictionary<string, object>, DaldaBex.Effect.Effect<Nothing>> {
      [System.Diagnostics.DebuggerNonUserCodeAttribute] internal DictionaryNoOpEffect() { }
      public override DaldaBex.Effect.Effect<Nothing> Invoke(
        System.Collections.Generic.Dictionary<string, object> di) {
        return new DaldaBex.Effect.Effect<Nothing>(
          IgnoreCallbackT.Instance);
      }
      internal static readonly DictionaryNoOpEffect Instance = new DictionaryNoOpEffect();
    }

    /// <summary>
    /// Effect body that drops its callback and returns unit.
    /// </summary>
    [Serializable] internal sealed class IgnoreCallbackV : FSharpFunc<FSharpFunc<Nothing, Microsoft.FSharp.Core.Unit>, Microsoft.FSharp.Core.Unit> {
      [System.Diagnostics.DebuggerNonUserCodeAttribute] internal IgnoreCallbackV() { }
      public override Microsoft.FSharp.Core.Unit Invoke(
        FSharpFunc<Nothing, Microsoft.FSharp.Core.Unit> callback) {
        return null;
      }
      internal static readonly IgnoreCallbackV Instance = new IgnoreCallbackV();
    }

    /// <summary>
    /// Takes a string pair as one tuple and returns the empty effect, so no Ok, None or Error value
    /// is ever produced.
    /// </summary>
    [Serializable] internal sealed class StringPairEmptyEffect : FSharpFunc<Tuple<string, string>, DaldaBex.Effect.Effect<FSharpResult<FSharpOption<string>, string>>> {
      [System.Diagnostics.DebuggerNonUserCodeAttribute] internal StringPairEmptyEffect() { }
      public override DaldaBex.Effect.Effect<FSharpResult<FSharpOption<string>, string>> Invoke(
        Tuple<string, string> arguments) {
        return DaldaBex.Effect.Effect<FSharpResult<FSharpOption<string>, string>>.empty;
      }
      internal static readonly StringPairEmptyEffect Instance = new StringPairEmptyEffect();
    }

    /// <summary>
    /// Effect body that drops its callback and returns unit.
    /// </summary>
    [Serializable] internal sealed class IgnoreCallbackX : FSharpFunc<FSharpFunc<Nothing, Microsoft.FSharp.Core.Unit>, Microsoft.FSharp.Core.Unit> {
      [System.Diagnostics.DebuggerNonUserCodeAttribute] internal IgnoreCallbackX() { }
      public override Microsoft.FSharp.Core.Unit Invoke(
        FSharpFunc<Nothing, Microsoft.FSharp.Core.Unit> callback) {
        return null;
      }
      internal static readonly IgnoreCallbackX Instance = new IgnoreCallbackX();
    }
  }
}
