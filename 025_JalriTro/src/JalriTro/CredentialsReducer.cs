/*
 * Reduces credential actions into a new optional CredentialsState and a list of effects; the state
 * holds the credential array and at most one selected credential with its enrollment status.
 * CredentialsStepFunction.Invoke dispatches on the action tag. Requests for data start effects,
 * and their results come back as further actions: the credential list, enrollment queries and
 * Azure refresh checks. The static helpers above it rebuild the state from those results.
 * Long-running queries are subscribed on the environment's background scheduler and observed on
 * its main scheduler. Enrollment replies are checked against the credential selected when they
 * arrive, so a reply for an earlier selection only produces a log effect.
 */
namespace JalriTro;

using System;
using ZendaLix;
using ZendaLix.ServiceMessages;
using QuavaLin;
using EltaRio;
using DaldaBex;
using static DaldaBex.Effect;
using static DaldaBex.Reducer;
using static KmEnvironment.Registry;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Collections;
using RetirementResponse = EltaRio.Basic.RetirementResponse;

public static partial class CredentialsReducer
{
    /// <summary>
    /// Rebuilds the state around a new selection without touching the credential array. A null
    /// state stays null. A null ID, or an ID not found in the array, leaves no selection. A match
    /// becomes the selection with its enrollment status set to null, so any earlier status for that
    /// credential is dropped.
    /// </summary>
    public static FSharpOption<CredentialsState>
    stateWithSelection(FSharpOption<CredentialsState> state, FSharpOption<string> optID)
    {
        if (state == null)
            return null;
        // Linear search using ordinal string equality on ID; if IDs repeat, the first match wins.
        FSharpOption<ICredential> optCredential = optID == null
            ? null
            : ArrayModule.TryFind(
                FSharpFunc<ICredential, bool>.FromConverter(c => String.Equals(c.ID, optID.Value)),
                state.Value.credentialArray);
        // The same array reference is reused; only the selection part of the state is replaced.
        return FSharpOption<CredentialsState>.Some(new CredentialsState(
            state.Value.credentialArray,
            optCredential == null
                ? null
                : FSharpOption<SelectedCredential>.Some(new SelectedCredential(optCredential.Value, null))));
    }

    /// <summary>
    /// Maps a handle to the ID of the credential that tryFindCredential picks for it, or null when
    /// there is none.
    /// </summary>
    public static FSharpOption<string>
    tryFindCredentialID(FSharpOption<CredentialsState> optState, string handle)
    {
        FSharpOption<ICredential> optCredential = tryFindCredential(
            FSharpFunc<ICredential, bool>.FromConverter(c => String.Equals(c.Handle, handle)), optState);
        return optCredential == null
            ? null
            : FSharpOption<string>.Some(optCredential.Value.ID);
    }

    /// <summary>
    /// Reverse lookup from ID to handle. Case 1 of the step function uses it to decide whether an
    /// enrollment query can be started.
    /// </summary>
    public static FSharpOption<string>
    tryFindCredentialHandle(FSharpOption<CredentialsState> optState, string id)
    {
        FSharpOption<ICredential> optCredential = tryFindCredential(
            FSharpFunc<ICredential, bool>.FromConverter(c => String.Equals(c.ID, id)), optState);
        // A match still passes its handle through OptionEx.ofStringEmpty, so the result depends on
        // that helper as well as on the match.
        return optCredential == null
            ? null
            : OptionEx.ofStringEmpty(optCredential.Value.Handle);
    }

    /// <summary>
    /// Expression-bodied, so each read builds a fresh Reducer, but every one wraps the same
    /// field-less CredentialsStepFunction.Default.
    /// </summary>
    public static Reducer<FSharpOption<CredentialsState>, CredentialsAction> credentialsReducer =>
        new Reducer<FSharpOption<CredentialsState>, CredentialsAction>(CredentialsStepFunction.Default);

    /// <summary>
    /// Merges a freshly fetched credential array into the state while trying to keep the current
    /// selection. Worked case: the old array is [A,B,C,D,E] with D selected at index 3, and the new
    /// array [X,Y] lacks D's ID. Then Math.Min(3, 1) = 1, so Y is selected with no enrollment
    /// status. An empty new array gives Math.Min(3, -1) = -1 and no selection.
    /// </summary>
    internal static Tuple<FSharpOption<CredentialsState>, FSharpList<Effect<CredentialsAction>>> HandleAllCredentialsResult(FSharpOption<CredentialsState> state, CredentialsAction action, Unit unitVar)
    {

        CredentialsAction.AllCredentialsResult allCredentialsResult = (CredentialsAction.AllCredentialsResult)action;
        var optCredentials =
          allCredentialsResult.item;
        // optSelected and optSelected_ are both null when the state or its selection is missing,
        // which skips the whole reconciliation block below.
        var optSelected = state == null
            ? (FSharpOption<SelectedCredential>)null
            : state.Value.selectedCredential;
        var optSelected_ = optSelected == null
            ? (FSharpOption<ICredential>)null
            : FSharpOption<ICredential>.Some(optSelected.Value.chosenCredential);

        // Stays null unless one of the two reconciliation paths below finds a credential to
        // select.
        FSharpOption<SelectedCredential> optSelected__ = null;
        if (optCredentials != null && optSelected_ != null)
        {
            ICredential previous = optSelected_.Value;
            ICredential[] credentials = optCredentials.Value;
            // First try to find the same credential by ID in the new array; the fresh object
            // replaces the old one, but the known enrollment state is carried over.
            var optMatch = ArrayModule.TryFind(
                FSharpFunc<ICredential, bool>.FromConverter(c => String.Equals(c.ID, previous.ID)), credentials);
            if (optMatch != null)
            {
                optSelected__ = FSharpOption<SelectedCredential>.Some(
                    new SelectedCredential(optMatch.Value, optSelected.Value.enrollmentState));
            }
            else if (state != null)
            {
                // Fallback when the ID is gone: locate the old selection's position in the old
                // array by F# structural equality, then clamp that position to the new array's
                // bounds.
                int previousIndex = ArrayModule.FindIndex(
                    FSharpFunc<ICredential, bool>.FromConverter(c => LanguagePrimitives.HashCompare.GenericEqualityIntrinsic(c, previous)),
                    state.Value.credentialArray);
                int index = Math.Min(previousIndex, credentials.Length - 1);
                // Because FindIndex returns a non-negative position here, index is negative only
                // when the new array is empty, which leaves no selection.
                if (index >= 0)
                {
                    optSelected__ = FSharpOption<SelectedCredential>.Some(new SelectedCredential(credentials[index], null));
                }
            }
        }

        // A null credential result sets the whole state to null, discarding the previous array and
        // selection rather than keeping them.
        var optState = optCredentials == null
          ? (FSharpOption<CredentialsState>)null
          : FSharpOption<CredentialsState>.Some(new CredentialsState(optCredentials.Value, optSelected__));
        // When a selection survives, a SelectCredential action for its ID is queued. Reducing it
        // goes through stateWithSelection, which clears the enrollment status carried over above,
        // and starts a new enrollment query if a handle is found.
        var acts = optSelected__ == null
          ? FSharpList<Effect<CredentialsAction>>.Empty
          : FSharpList<Effect<CredentialsAction>>.Cons(
              Effect.pureEffect(CredentialsAction.NewSelectCredential(
                  FSharpOption<string>.Some(optSelected__.Value.chosenCredential.ID))), FSharpList<Effect<CredentialsAction>>.Empty);
        // The CheckAzureRefresh action is queued first on every credential result, followed by the
        // optional SelectCredential.
        return new Tuple<FSharpOption<CredentialsState>, FSharpList<Effect<CredentialsAction>>>(
          optState,
          Operators.op_Append(FSharpList<Effect<CredentialsAction>>
          .Cons(Effect.pureEffect(CredentialsAction.CheckAzureRefresh), FSharpList<Effect<CredentialsAction>>.Empty), acts));
    }

    /// <summary>
    /// Turns a successful enrollment query into an EnrollmentStatus on the selected credential,
    /// plus a log effect naming the reported case. Precondition: result must be the Ok case,
    /// because ResultValue is read unconditionally; ApplyCredentialEnrollment checks this before
    /// calling. The credential array is reused unchanged.
    /// </summary>
    internal static Tuple<FSharpOption<CredentialsState>, FSharpList<Effect<CredentialsAction>>> ApplyEnrollmentStatus(FSharpResult<QueryEnrollmentResponse, string> result, string credentialId, CredentialsState credentials, SelectedCredential selected, Unit unitVar)
    {
        QueryEnrollmentResponse aResult = result.ResultValue;
        SelectedCredential mkAuthSure;
        EnrollmentStatus status;
        // NotEnrolled maps to NotEnrolled. EnrolledWithThisProfile and EnrolledWithUnknownProfile
        // map to AlreadyEnrolled. EnrolledWithKnownProfile and any other value map to Undefined.
        switch (aResult.Enrollment)
        {
            case BIEnrollmentState.NotEnrolled:
                status = EnrollmentStatus.NotEnrolled;
                mkAuthSure = new SelectedCredential(selected.chosenCredential, FSharpOption<EnrollmentStatus>.Some(status));
                // The log effect is mapped into the action type only so it can sit in the effect
                // list; its converter throws if it is ever invoked.
                return new Tuple<FSharpOption<CredentialsState>, FSharpList<Effect<CredentialsAction>>>(
                  FSharpOption<CredentialsState>.Some(new CredentialsState(credentials.credentialArray, FSharpOption<SelectedCredential>.Some(mkAuthSure))),
                  FSharpList<Effect<CredentialsAction>>.Cons(
                    KmEnvironment.Environment.Current.log.Invoke("QueryEnrollment: NotEnrolled on cred ID '" + credentialId + "'.").map<CredentialsAction>(FSharpFunc<Nothing, CredentialsAction>.FromConverter(x => throw new Exception("never called"))), FSharpList<Effect<CredentialsAction>>.Empty));

            case BIEnrollmentState.EnrolledWithThisProfile:
                status = EnrollmentStatus.AlreadyEnrolled;
                mkAuthSure = new SelectedCredential(selected.chosenCredential, FSharpOption<EnrollmentStatus>.Some(status));
                return new Tuple<FSharpOption<CredentialsState>, FSharpList<Effect<CredentialsAction>>>(
                  FSharpOption<CredentialsState>.Some(new CredentialsState(credentials.credentialArray, FSharpOption<SelectedCredential>.Some(mkAuthSure))),
                  FSharpList<Effect<CredentialsAction>>.Cons(
                    KmEnvironment.Environment.Current.log.Invoke("QueryEnrollment: EnrolledWithThisProfile on cred ID '" + credentialId + "'.").map<CredentialsAction>(FSharpFunc<Nothing, CredentialsAction>.FromConverter(x => throw new Exception("never called"))), FSharpList<Effect<CredentialsAction>>.Empty));

            case BIEnrollmentState.EnrolledWithKnownProfile:
                status = EnrollmentStatus.Undefined;
                mkAuthSure = new SelectedCredential(selected.chosenCredential, FSharpOption<EnrollmentStatus>.Some(status));
                return new Tuple<FSharpOption<CredentialsState>, FSharpList<Effect<CredentialsAction>>>(
                  FSharpOption<CredentialsState>.Some(new CredentialsState(credentials.credentialArray, FSharpOption<SelectedCredential>.Some(mkAuthSure))),
                  FSharpList<Effect<CredentialsAction>>.Cons(
                    KmEnvironment.Environment.Current.log.Invoke("QueryEnrollment: EnrolledWithKnownProfile on cred ID '" + credentialId + "'.").map<CredentialsAction>(FSharpFunc<Nothing, CredentialsAction>.FromConverter(x => throw new Exception("never called"))), FSharpList<Effect<CredentialsAction>>.Empty));

            case BIEnrollmentState.EnrolledWithUnknownProfile:
                status = EnrollmentStatus.AlreadyEnrolled;
                mkAuthSure = new SelectedCredential(selected.chosenCredential, FSharpOption<EnrollmentStatus>.Some(status));
                return new Tuple<FSharpOption<CredentialsState>, FSharpList<Effect<CredentialsAction>>>(
                  FSharpOption<CredentialsState>.Some(new CredentialsState(credentials.credentialArray, FSharpOption<SelectedCredential>.Some(mkAuthSure))),
                  FSharpList<Effect<CredentialsAction>>.Cons(
                    KmEnvironment.Environment.Current.log.Invoke("QueryEnrollment: EnrolledWithUnknownProfile on cred ID '" + credentialId + "'.").map<CredentialsAction>(FSharpFunc<Nothing, CredentialsAction>.FromConverter(x => throw new Exception("never called"))), FSharpList<Effect<CredentialsAction>>.Empty));

            // Any enum value outside the four cases above lands here. It still records Undefined
            // and logs a generic message without the credential ID.
            default:
                status = EnrollmentStatus.Undefined;
                mkAuthSure = new SelectedCredential(selected.chosenCredential, FSharpOption<EnrollmentStatus>.Some(status));
                return new Tuple<FSharpOption<CredentialsState>, FSharpList<Effect<CredentialsAction>>>(
                  FSharpOption<CredentialsState>.Some(new CredentialsState(credentials.credentialArray, FSharpOption<SelectedCredential>.Some(mkAuthSure))),
                  FSharpList<Effect<CredentialsAction>>.Cons(
                    KmEnvironment.Environment.Current.log.Invoke("Error received from QueryEnrollment: Invalid status case.").map<CredentialsAction>(FSharpFunc<Nothing, CredentialsAction>.FromConverter(x => throw new Exception("never called"))), FSharpList<Effect<CredentialsAction>>.Empty));
        }
    }
    /// <summary>
    /// Applies an enrollment reply only if its credential is still the selected one. Precondition:
    /// state is non-null, because .Value is read at once; case 4 of the step function returns early
    /// when it is null. A reply for a credential that is no longer selected, or one arriving after
    /// the selection was cleared, returns the state unchanged with a log effect. This keeps late
    /// replies from earlier selections from overwriting the current status.
    /// </summary>
    internal static Tuple<FSharpOption<CredentialsState>, FSharpList<Effect<CredentialsAction>>> ApplyCredentialEnrollment(FSharpOption<CredentialsState> state, FSharpResult<QueryEnrollmentResponse, string> result, string credentialId, Unit unitVar)
    {
        FSharpOption<CredentialsState> optCredentials_ = state;
        CredentialsState credentials = optCredentials_.Value;
        var optSelected_ = credentials.selectedCredential;
        if (optSelected_ != null)
        {
            FSharpOption<SelectedCredential> optSelected = optSelected_;
            SelectedCredential selected = optSelected.Value;
            if (String.Equals(selected.chosenCredential.ID, credentialId))
            {
                // Tag 1 is the Error case of an F# Result; any other tag is Ok and goes to
                // ApplyEnrollmentStatus.
                if (result.Tag != 1)
                {
                    return ApplyEnrollmentStatus(result, credentialId, credentials, selected, null);
                }
                // A failed query is recorded as Undefined rather than leaving the status null, and
                // the error text is logged.
                string fail = result.ErrorValue;
                SelectedCredential mkAuthSure;
                var status = EnrollmentStatus.Undefined;
                mkAuthSure = new SelectedCredential(selected.chosenCredential, FSharpOption<EnrollmentStatus>.Some(status));
                return new Tuple<FSharpOption<CredentialsState>, FSharpList<Effect<CredentialsAction>>>(
                  FSharpOption<CredentialsState>.Some(new CredentialsState(credentials.credentialArray, FSharpOption<SelectedCredential>.Some(mkAuthSure))),
                  FSharpList<Effect<CredentialsAction>>.Cons(
                    KmEnvironment.Environment.Current.log.Invoke("Error received from QueryEnrollment: " + fail).map<CredentialsAction>(FSharpFunc<Nothing, CredentialsAction>.FromConverter(x => throw new Exception("never called"))), FSharpList<Effect<CredentialsAction>>.Empty));
            }
            // Both ignore branches return the untouched state; the message is the same whether
            // another credential is selected or none is.
            return new Tuple<FSharpOption<CredentialsState>, FSharpList<Effect<CredentialsAction>>>(
              state, FSharpList<Effect<CredentialsAction>>.Cons(KmEnvironment.Environment.Current.log.Invoke("QueryEnrollment: Ignoring as '" + credentialId + "' is no longer selected.").map<CredentialsAction>(FSharpFunc<Nothing, CredentialsAction>.FromConverter(x => throw new Exception("never called"))), FSharpList<Effect<CredentialsAction>>.Empty));
        }
        return new Tuple<FSharpOption<CredentialsState>, FSharpList<Effect<CredentialsAction>>>(
          state, FSharpList<Effect<CredentialsAction>>.Cons(KmEnvironment.Environment.Current.log.Invoke("QueryEnrollment: Ignoring as '" + credentialId + "' is no longer selected.").map<CredentialsAction>(FSharpFunc<Nothing, CredentialsAction>.FromConverter(x => throw new Exception("never called"))), FSharpList<Effect<CredentialsAction>>.Empty));
    }

    /// <summary>
    /// Passes the value from InlineToastReducer through unchanged.
    /// </summary>
    public static InlineToastState mkInlineToastState =>
        InlineToastReducer.mkInlineToastState;

    /// <summary>
    /// The step function as a two-argument optimized F# closure, so the reducer can call Invoke
    /// with state and action directly. It has no fields, which lets the single Default instance
    /// serve every Reducer built by credentialsReducer.
    /// </summary>
    internal sealed class CredentialsStepFunction : OptimizedClosures.FSharpFunc<FSharpOption<CredentialsState>, CredentialsAction, Tuple<FSharpOption<CredentialsState>, FSharpList<Effect<CredentialsAction>>>>
    {
        internal static readonly CredentialsStepFunction Default = new CredentialsStepFunction();

        public override Tuple<FSharpOption<CredentialsState>, FSharpList<Effect<CredentialsAction>>> Invoke(FSharpOption<CredentialsState> state, CredentialsAction action)
        {
            // Cases are numbered by the action's union tag. Every branch returns the incoming
            // state unchanged except the selection, credential-result and enrollment-result cases.
            switch (action.Tag)
            {
                case 1:
                    // On a selection change, the state is updated first. Every branch then passes
                    // the new ID, or null, to the environment's setSelectedCredential effect.
                    CredentialsAction.SelectCredential selCredAction = (CredentialsAction.SelectCredential)action;

                    var optCredentialID = selCredAction.item;
                    FSharpOption<CredentialsState> newState = stateWithSelection(state, optCredentialID);

                    if (optCredentialID == null)
                    {
                        return new Tuple<FSharpOption<CredentialsState>, FSharpList<Effect<CredentialsAction>>>(newState,
                          FSharpList<Effect<CredentialsAction>>.Cons(
                            KmEnvironment.Environment.Current.setSelectedCredential.Invoke((FSharpOption<string>)null).map<CredentialsAction>(FSharpFunc<Nothing, CredentialsAction>.FromConverter(x => throw new Exception("never called"))), FSharpList<Effect<CredentialsAction>>.Empty));

                    }
                    else
                    {
                        FSharpOption<string> optCredentialID_ = optCredentialID;
                        string credentialID = optCredentialID_.Value;

                        // The handle is looked up in the new state. Without one, no enrollment
                        // query starts, so the selection keeps a null enrollment status until
                        // another action sets it.
                        var optHandle = tryFindCredentialHandle(newState, credentialID);
                        if (optHandle == null)
                        {
                            return new Tuple<FSharpOption<CredentialsState>, FSharpList<Effect<CredentialsAction>>>(
                              newState, FSharpList<Effect<CredentialsAction>>.Cons(
                                KmEnvironment.Environment.Current.setSelectedCredential.Invoke(FSharpOption<string>.Some(credentialID)).map<CredentialsAction>(FSharpFunc<Nothing, CredentialsAction>.FromConverter(x => throw new Exception("never called"))), FSharpList<Effect<CredentialsAction>>.Empty));

                        }
                        else
                        {
                            FSharpOption<string> optHandle_ = optHandle;
                            string handle = optHandle_.Value;

                            // Two effects: setSelectedCredential, then queryEnrollment with
                            // (handle, ID) on the background scheduler. Its result is delivered on
                            // the main scheduler and wrapped as a CredentialEnrollment action,
                            // which case 4 handles.
                            return new Tuple<FSharpOption<CredentialsState>, FSharpList<Effect<CredentialsAction>>>(
                              newState,
                              FSharpList<Effect<CredentialsAction>>.Cons(
                                KmEnvironment.Environment.Current.setSelectedCredential.Invoke(FSharpOption<string>.Some(credentialID)).map<CredentialsAction>(FSharpFunc<Nothing, CredentialsAction>.FromConverter(x => throw new Exception("never called"))),
                                FSharpList<Effect<CredentialsAction>>.Cons(
                                  Effect.effectMap(FSharpFunc<Tuple<string, FSharpResult<QueryEnrollmentResponse, string>>, CredentialsAction>.FromConverter(tupledArg =>
                                    CredentialsAction.NewCredentialEnrollment(tupledArg.Item1, tupledArg.Item2)), KmEnvironment.Scheduler.observeOn(KmEnvironment.Environment.Current.mainScheduler, KmEnvironment.Scheduler.subscribeOn(KmEnvironment.Environment.Current.backgroundScheduler, KmEnvironment.Environment.Current.dlEnroll.queryEnrollment.Invoke(new Tuple<string, string>(handle, credentialID))))), FSharpList<Effect<CredentialsAction>>.Empty)));
                        }
                    }
                // Fetches the credential list through kmc.updateCredentials and feeds it back as
                // an AllCredentialsResult action, which case 3 handles. Unlike the other queries
                // here, this effect is not moved to the background scheduler.
                case 2:
                    return new Tuple<FSharpOption<CredentialsState>, FSharpList<Effect<CredentialsAction>>>(
                        state,
                        FSharpList<Effect<CredentialsAction>>.Cons(
                            Effect.effectMap(
                                FSharpFunc<FSharpOption<ICredential[]>, CredentialsAction>.FromConverter(
                                    optCredentials => CredentialsAction.NewAllCredentialsResult(optCredentials)),
                                KmEnvironment.Environment.Current.kmc.updateCredentials), FSharpList<Effect<CredentialsAction>>.Empty));

                case 3:
                    return HandleAllCredentialsResult(state, action, null);
                case 4:
                    // An enrollment reply with no state at all cannot match a selection, so it is
                    // only logged. Otherwise ApplyCredentialEnrollment decides whether the reply
                    // still applies.
                    CredentialsAction.CredentialEnrollment aResult = (CredentialsAction.CredentialEnrollment)action;
                    FSharpResult<QueryEnrollmentResponse, string> item2 = aResult.item2;
                    string item1 = aResult.item1;
                    return state == null
                        ? new Tuple<FSharpOption<CredentialsState>, FSharpList<Effect<CredentialsAction>>>(
                            state,
                            FSharpList<Effect<CredentialsAction>>.Cons(
                                KmEnvironment.Environment.Current.log.Invoke("QueryEnrollment: Ignoring as '" + item1 + "' is no longer selected.").map<CredentialsAction>(FSharpFunc<Nothing, CredentialsAction>.FromConverter(x => throw new Exception("never called"))), FSharpList<Effect<CredentialsAction>>.Empty))
                        : ApplyCredentialEnrollment(state, item2, item1, null);

                // Re-runs the enrollment query for whichever credential is selected now, leaving
                // the state as it is. With no state or no selection, it emits no effects. The
                // reply goes through the same stale-reply check in case 4.
                case 5:
                    {
                        var optSelected = state == null
                            ? (FSharpOption<SelectedCredential>)null
                            : state.Value.selectedCredential;
                        var optCredential = optSelected == null
                            ? (FSharpOption<ICredential>)null
                            : FSharpOption<ICredential>.Some(optSelected.Value.chosenCredential);
                        var acts = optCredential == null
                            ? FSharpList<Effect<CredentialsAction>>.Empty
                            : FSharpList<Effect<CredentialsAction>>.Cons(
                                Effect.effectMap(FSharpFunc<Tuple<string, FSharpResult<QueryEnrollmentResponse, string>>, CredentialsAction>.FromConverter(tupledArg =>
                                    CredentialsAction.NewCredentialEnrollment(tupledArg.Item1, tupledArg.Item2)), KmEnvironment.Scheduler.observeOn(KmEnvironment.Environment.Current.mainScheduler, KmEnvironment.Scheduler.subscribeOn(KmEnvironment.Environment.Current.backgroundScheduler, KmEnvironment.Environment.Current.dlEnroll.queryEnrollment.Invoke(new Tuple<string, string>(optCredential.Value.Handle, optCredential.Value.ID))))), FSharpList<Effect<CredentialsAction>>.Empty);
                        return new Tuple<FSharpOption<CredentialsState>, FSharpList<Effect<CredentialsAction>>>(state, acts);
                    }

                // Starts kmc.updateAllCredentialInfo in the background and returns its result as
                // an UpdateAllCredentialInfoResponse action; the state is not changed here.
                case 6:
                    return new Tuple<FSharpOption<CredentialsState>, FSharpList<Effect<CredentialsAction>>>(
                        state,
                        FSharpList<Effect<CredentialsAction>>.Cons(
                            Effect.effectMap(
                                FSharpFunc<FSharpResult<RetirementResponse, string>, CredentialsAction>.FromConverter(
                                    update => CredentialsAction.NewUpdateAllCredentialInfoResponse(update)),
                                KmEnvironment.Scheduler.observeOn(KmEnvironment.Environment.Current.mainScheduler, KmEnvironment.Scheduler.subscribeOn(KmEnvironment.Environment.Current.backgroundScheduler, KmEnvironment.Environment.Current.kmc.updateAllCredentialInfo))), FSharpList<Effect<CredentialsAction>>.Empty));
                // No state change and no effects.
                case 7:
                    return new Tuple<FSharpOption<CredentialsState>, FSharpList<Effect<CredentialsAction>>>(
                      state, FSharpList<Effect<CredentialsAction>>.Empty);
                // Combines queryRefreshAzurePolicy and hasAzureEnrollmentBeenRefreshed with
                // effectZip in the background, then returns both flags as one
                // CheckAzureRefreshResult action, which case 9 handles.
                case 8:
                    return new Tuple<FSharpOption<CredentialsState>, FSharpList<Effect<CredentialsAction>>>(
                      state,
                      FSharpList<Effect<CredentialsAction>>.Cons(
                        Effect.effectMap(
                          FSharpFunc<Tuple<bool, bool>, CredentialsAction>.FromConverter((Tuple<bool, bool> pair) =>
                            CredentialsAction.NewCheckAzureRefreshResult(pair.Item1, pair.Item2)),
                          KmEnvironment.Scheduler.observeOn(KmEnvironment.Environment.Current.mainScheduler, KmEnvironment.Scheduler.subscribeOn(KmEnvironment.Environment.Current.backgroundScheduler, Effect.effectZip(KmEnvironment.Environment.Current.queryRefreshAzurePolicy, KmEnvironment.Environment.Current.hasAzureEnrollmentBeenRefreshed)))), FSharpList<Effect<CredentialsAction>>.Empty));

                case 9:
                    CredentialsAction.CheckAzureRefreshResult seenRefresh = (CredentialsAction.CheckAzureRefreshResult)action;
                    var refreshResult = seenRefresh.item2;
                    // Only the combination of a true first flag and a false second flag starts
                    // getUserEnrollment, whose reply comes back as an AzureRefreshEnrollmentResult
                    // action. The other three combinations do nothing.
                    if (seenRefresh.item1 && !refreshResult)
                    {
                        return new Tuple<FSharpOption<CredentialsState>, FSharpList<Effect<CredentialsAction>>>(
                          state,
                          FSharpList<Effect<CredentialsAction>>.Cons(Effect.effectMap(
                            FSharpFunc<FSharpResult<QueryUserEnrollmentResponse, string>, CredentialsAction>.FromConverter(CredentialsAction.NewAzureRefreshEnrollmentResult),
                            KmEnvironment.Scheduler.observeOn(KmEnvironment.Environment.Current.mainScheduler, KmEnvironment.Scheduler.subscribeOn(KmEnvironment.Environment.Current.backgroundScheduler, KmEnvironment.Environment.Current.dlEnroll.getUserEnrollment))), FSharpList<Effect<CredentialsAction>>.Empty));
                    }
                    return new Tuple<FSharpOption<CredentialsState>, FSharpList<Effect<CredentialsAction>>>(
                      state, FSharpList<Effect<CredentialsAction>>.Empty);

                // No state change and no effects.
                case 10:
                    return new Tuple<FSharpOption<CredentialsState>, FSharpList<Effect<CredentialsAction>>>(
                      state, FSharpList<Effect<CredentialsAction>>.Empty);

                // Tag 0 and any unknown tag share this branch. It queues UpdateCredentials, then
                // reads the stored selection through getSelectedCredential and turns it into a
                // SelectCredential action. getSelectedCredentialID receives the state captured
                // when this action was reduced, which may be null, not the state after the new
                // credential list arrives.
                case 0:
                default:
                    return new Tuple<FSharpOption<CredentialsState>, FSharpList<Effect<CredentialsAction>>>(
                      state,
                      FSharpList<Effect<CredentialsAction>>.Cons(
                        Effect.pureEffect(CredentialsAction.UpdateCredentials),
                        FSharpList<Effect<CredentialsAction>>.Cons(
                          Effect.effectMap(FSharpFunc<FSharpOption<string>, CredentialsAction>.FromConverter(Item => CredentialsAction.NewSelectCredential(Item)),
                            Effect.effectMap(FSharpFunc<FSharpOption<CredentialIdentifier>, FSharpOption<string>>.FromConverter(identifier => getSelectedCredentialID(state, identifier)), KmEnvironment.Environment.Current.getSelectedCredential)), FSharpList<Effect<CredentialsAction>>.Empty)));
            }
        }
    }
}
