/*
 * Sets up the starting wiring for an update state machine, and defines how its actions and states
 * are ordered, compared for equality and hashed. UpdateStore holds three shared static objects:
 * the initial UpdateState, an Effect wrapping a DateTime-to-UpdateAction function, and a Reducer
 * wrapping the state reducer. UpdateComparison checks which case of UpdateAction the first
 * argument is, casts the second argument to that same case, and then walks its fields in a fixed
 * order until one differs. UpdateState comparison walks five fields in the same way. Most methods
 * come in pairs: one uses F#'s default generic comparer or equality, the other passes a
 * caller-supplied comparer down to the fields that accept one; the trailing Unit argument is never
 * read.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using DaldaBex;
using TelleNex;
using DalriLio;
using ZendaLix.ServiceMessages;
using SyroFenLogic;

namespace ReducerWiring
{
    /// <summary>
    /// The static readonly fields below are created once, when the type is initialized. Every
    /// caller therefore shares the same three instances, and none of them can be replaced at run
    /// time.
    /// </summary>
    internal static class UpdateStore
    {
        /// <summary>
        /// Starting state: no pending update tuple, both optional strings None, and no force-update
        /// error. The current version is read from Update.appVersion once, during type
        /// initialization, so a later change to that value does not reach this instance.
        /// </summary>
        internal static readonly UpdateState InitialState = new UpdateState(FSharpOption<Tuple<Version, ManifestRelease, bool>>.None, Update.appVersion, FSharpOption<string>.None, ForceUpdateErrorType.NoUpdateError, FSharpOption<string>.None);
        /// <summary>
        /// Wraps UpdateReducer's singleton mapper as an effect whose payload is a function from
        /// DateTime to UpdateAction. How and when the function is called is decided by the Effect
        /// type, not here.
        /// </summary>
        internal static readonly Effect.Effect<FSharpFunc<DateTime, UpdateAction>> TimedEffect = new Effect.Effect<FSharpFunc<DateTime, UpdateAction>>(UpdateReducer.ApplyScheduleIntervalMapper.Instance);
        /// <summary>
        /// The store's reducer. It wraps UpdateReducer's singleton state reducer, which maps an
        /// UpdateState and an UpdateAction to the next state.
        /// </summary>
        internal static readonly Reducer.Reducer<UpdateState, UpdateAction> Reducer = new Reducer.Reducer<UpdateState, UpdateAction>(UpdateReducer.UpdateStateReducer.Instance);
    }

    /// <summary>
    /// Ordering, equality and hashing rules for UpdateAction and UpdateState. They compare values
    /// field by field in a fixed order, and the first field that differs decides the result.
    /// </summary>
    internal static class UpdateComparison
    {
        /// <summary>
        /// Returns a negative, zero or positive value, ordering two actions under F#'s default
        /// generic comparer. Precondition: obj must be the same union case as _this, because each
        /// branch casts obj to that case and the cast throws InvalidCastException if it is not.
        /// </summary>
        internal static int CompareActions(UpdateAction _this, UpdateAction obj, Unit unitVar)
        {
            if (_this is UpdateAction.GetDisabledResult)
            {
                UpdateAction.GetDisabledResult _getDisabledResult = (UpdateAction.GetDisabledResult)_this;
                UpdateAction.GetDisabledResult _getDisabledResult2 = (UpdateAction.GetDisabledResult)obj;
                bool item = _getDisabledResult.item;
                bool item2 = _getDisabledResult2.item;
                // Bools are mapped to 0 and 1 and subtracted, so false sorts before true. For
                // example, true against false gives 1 - 0 = 1.
                return (item ? 1 : 0) - (item2 ? 1 : 0);
            }
            else if (_this is UpdateAction.ManualCheckForUpdate)
            {
                UpdateAction.ManualCheckForUpdate _manualCheckForUpdate = (UpdateAction.ManualCheckForUpdate)_this;
                UpdateAction.ManualCheckForUpdate _manualCheckForUpdate2 = (UpdateAction.ManualCheckForUpdate)obj;
                // First key. An ordinal string comparison orders by UTF-16 code unit and puts null
                // before any non-null string; the result is returned as is and is not clamped to
                // -1 or 1.
                int num = string.CompareOrdinal(_manualCheckForUpdate.item1, _manualCheckForUpdate2.item1);
                bool flag = num < 0;
                int result;
                if (flag)
                {
                    result = num;
                }
                else
                {
                    bool flag2 = num > 0;
                    if (flag2)
                    {
                        result = num;
                    }
                    else
                    {
                        // No comparer was passed in, so F#'s default generic comparer is used when
                        // comparing the ForceUpdateErrorType field.
                        IComparer genericComparer3 = LanguagePrimitives.GenericComparer;
                        ForceUpdateErrorType item3 = _manualCheckForUpdate.item2;
                        ForceUpdateErrorType obj2 = _manualCheckForUpdate2.item2;
                        // Second key, reached only when the item1 strings compare equal.
                        num = item3.CompareTo(obj2, genericComparer3);
                        flag = (num < 0);
                        if (flag)
                        {
                            result = num;
                        }
                        else
                        {
                            bool flag3 = num > 0;
                            if (flag3)
                            {
                                result = num;
                            }
                            else
                            {
                                // Third and last key, reached only when item1 and item2 both tie.
                                result = string.CompareOrdinal(_manualCheckForUpdate.item3, _manualCheckForUpdate2.item3);
                            }
                        }
                    }
                }
                return result;
            }
            else if (_this is UpdateAction.RequestUpdateResult)
            {
                UpdateAction.RequestUpdateResult _requestUpdateResult = (UpdateAction.RequestUpdateResult)_this;
                UpdateAction.RequestUpdateResult _requestUpdateResult2 = (UpdateAction.RequestUpdateResult)obj;
                // Compares the optional strings with F# generic comparison: None sorts before any
                // Some, and two Some values are ordered by their strings.
                return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpOption<string>>(LanguagePrimitives.GenericComparer, _requestUpdateResult.item, _requestUpdateResult2.item);
            }
            else if (_this is UpdateAction.ScheduleInterval)
            {
                UpdateAction.ScheduleInterval _scheduleInterval = (UpdateAction.ScheduleInterval)_this;
                UpdateAction.ScheduleInterval _scheduleInterval2 = (UpdateAction.ScheduleInterval)obj;
                // DateTime.Compare compares tick counts only, so two instants with equal ticks but
                // different Kind are treated as equal.
                return DateTime.Compare(_scheduleInterval.item, _scheduleInterval2.item);
            }
            else if (_this is UpdateAction.ManifestError)
            {
                UpdateAction.ManifestError _manifestError = (UpdateAction.ManifestError)_this;
                UpdateAction.ManifestError _manifestError2 = (UpdateAction.ManifestError)obj;
                ProgressState item5 = _manifestError.item1;
                ProgressState progressState = _manifestError2.item1;
                // Computes the sign of the enum difference from two boolean tests instead of
                // subtracting, so the result is always -1, 0 or 1 and cannot overflow. For
                // example, 2 against 5 gives 0 - 1 = -1.
                int num = ((((int)item5 > (int)progressState) ? 1 : 0) - (((int)item5 < (int)progressState) ? 1 : 0));
                bool flag4 = num < 0;
                int result2;
                if (flag4)
                {
                    result2 = num;
                }
                else
                {
                    bool flag5 = num > 0;
                    if (flag5)
                    {
                        result2 = num;
                    }
                    else
                    {
                        // When the ProgressState values match, the ordinal comparison of the two
                        // strings breaks the tie.
                        result2 = string.CompareOrdinal(_manifestError.item2, _manifestError2.item2);
                    }
                }
                return result2;
            }
            else
            {
                // Any case not matched above compares as equal (0) without reading any fields.
                return 0;
            }
        }

        /// <summary>
        /// Same key order and same-case precondition as CompareActions, but comp is passed to the
        /// ForceUpdateErrorType and option comparisons. The string, bool, DateTime and
        /// ProgressState fields are compared the same way whatever comp is.
        /// </summary>
        internal static int CompareActionsWithComparer(IComparer comp, UpdateAction _this, UpdateAction objTemp, Unit unitVar)
        {
            if (_this is UpdateAction.GetDisabledResult)
            {
                UpdateAction.GetDisabledResult _getDisabledResult = (UpdateAction.GetDisabledResult)_this;
                UpdateAction.GetDisabledResult _getDisabledResult2 = (UpdateAction.GetDisabledResult)objTemp;
                bool item = _getDisabledResult.item;
                bool item2 = _getDisabledResult2.item;
                return (item ? 1 : 0) - (item2 ? 1 : 0);
            }
            else if (_this is UpdateAction.ManualCheckForUpdate)
            {
                UpdateAction.ManualCheckForUpdate _manualCheckForUpdate = (UpdateAction.ManualCheckForUpdate)_this;
                UpdateAction.ManualCheckForUpdate _manualCheckForUpdate2 = (UpdateAction.ManualCheckForUpdate)objTemp;
                int num = string.CompareOrdinal(_manualCheckForUpdate.item1, _manualCheckForUpdate2.item1);
                bool flag = num < 0;
                int result;
                if (flag)
                {
                    result = num;
                }
                else
                {
                    bool flag2 = num > 0;
                    if (flag2)
                    {
                        result = num;
                    }
                    else
                    {
                        ForceUpdateErrorType item3 = _manualCheckForUpdate.item2;
                        ForceUpdateErrorType obj = _manualCheckForUpdate2.item2;
                        // The caller's comparer, not the default one, orders the
                        // ForceUpdateErrorType field here.
                        num = item3.CompareTo(obj, comp);
                        flag = (num < 0);
                        if (flag)
                        {
                            result = num;
                        }
                        else
                        {
                            bool flag3 = num > 0;
                            if (flag3)
                            {
                                result = num;
                            }
                            else
                            {
                                result = string.CompareOrdinal(_manualCheckForUpdate.item3, _manualCheckForUpdate2.item3);
                            }
                        }
                    }
                }
                return result;
            }
            else if (_this is UpdateAction.RequestUpdateResult)
            {
                UpdateAction.RequestUpdateResult _requestUpdateResult = (UpdateAction.RequestUpdateResult)_this;
                UpdateAction.RequestUpdateResult _requestUpdateResult2 = (UpdateAction.RequestUpdateResult)objTemp;
                // The option comparison is done through comp, so a custom comparer decides how the
                // Some payloads are ordered.
                return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpOption<string>>(comp, _requestUpdateResult.item, _requestUpdateResult2.item);
            }
            else if (_this is UpdateAction.ScheduleInterval)
            {
                UpdateAction.ScheduleInterval _scheduleInterval = (UpdateAction.ScheduleInterval)_this;
                UpdateAction.ScheduleInterval _scheduleInterval2 = (UpdateAction.ScheduleInterval)objTemp;
                return DateTime.Compare(_scheduleInterval.item, _scheduleInterval2.item);
            }
            else if (_this is UpdateAction.ManifestError)
            {
                UpdateAction.ManifestError _manifestError = (UpdateAction.ManifestError)_this;
                UpdateAction.ManifestError _manifestError2 = (UpdateAction.ManifestError)objTemp;
                ProgressState item5 = _manifestError.item1;
                ProgressState progressState = _manifestError2.item1;
                int num = ((((int)item5 > (int)progressState) ? 1 : 0) - (((int)item5 < (int)progressState) ? 1 : 0));
                bool flag4 = num < 0;
                int result2;
                if (flag4)
                {
                    result2 = num;
                }
                else
                {
                    bool flag5 = num > 0;
                    if (flag5)
                    {
                        result2 = num;
                    }
                    else
                    {
                        result2 = string.CompareOrdinal(_manifestError.item2, _manifestError2.item2);
                    }
                }
                return result2;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Hashes an action by seeding num with a number that depends on the case, then folding in
        /// each field with num = C + (field + (num &lt;&lt; 6) + (num &gt;&gt; 2)), where C is the
        /// fixed constant below. Fields are folded in from last to first, so the ordering keys are
        /// mixed in reverse. Actions that are equal under ActionsEqualWithComparer get equal
        /// hashes.
        /// </summary>
        internal static int GetActionHashCode(IEqualityComparer comp, UpdateAction _this, Unit unitVar)
        {
            int num = 0;
            if (_this is UpdateAction.GetDisabledResult)
            {
                UpdateAction.GetDisabledResult _getDisabledResult = (UpdateAction.GetDisabledResult)_this;
                num = 1;
                int item = _getDisabledResult.item ? 1 : 0;
                // Worked example for true: seed 1, then (1 << 6) + (1 >> 2) = 64, plus the field
                // value 1 gives 65, and -1640531527 + 65 = -1640531462. The additions wrap
                // silently on overflow, because C# integer arithmetic is unchecked by default.
                num = ((-1640531527) + (item + ((num << 6) + (num >> 2))));
                return num;
            }
            else if (_this is UpdateAction.ManualCheckForUpdate)
            {
                UpdateAction.ManualCheckForUpdate _manualCheckForUpdate = (UpdateAction.ManualCheckForUpdate)_this;
                num = 4;
                string text = _manualCheckForUpdate.item3;
                // A null string adds 0 to the hash. Strings are hashed with their own GetHashCode,
                // so comp does not affect this field.
                int num2 = (text == null) ? 0 : text.GetHashCode();
                num = ((-1640531527) + (num2 + ((num << 6) + (num >> 2))));
                // Only the ForceUpdateErrorType field is hashed through comp, which keeps its hash
                // consistent with the comparer-aware equality further down.
                num = ((-1640531527) + (_manualCheckForUpdate.item2.GetHashCode(comp) + ((num << 6) + (num >> 2))));
                text = _manualCheckForUpdate.item1;
                num2 = ((text == null) ? 0 : text.GetHashCode());
                num = ((-1640531527) + (num2 + ((num << 6) + (num >> 2))));
                return num;
            }
            else if (_this is UpdateAction.RequestUpdateResult)
            {
                UpdateAction.RequestUpdateResult _requestUpdateResult = (UpdateAction.RequestUpdateResult)_this;
                num = 5;
                // The option hash is computed through comp, matching the comp-based equality that
                // ActionsEqualWithComparer uses for this case.
                num = ((-1640531527) + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<string>>(comp, _requestUpdateResult.item) + ((num << 6) + (num >> 2))));
                return num;
            }
            else if (_this is UpdateAction.ScheduleInterval)
            {
                UpdateAction.ScheduleInterval _scheduleInterval = (UpdateAction.ScheduleInterval)_this;
                num = 6;
                // The DateTime field is hashed through comp by the F# generic hash helper.
                num = ((-1640531527) + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<DateTime>(comp, _scheduleInterval.item) + ((num << 6) + (num >> 2))));
                return num;
            }
            else if (_this is UpdateAction.ManifestError)
            {
                UpdateAction.ManifestError _manifestError = (UpdateAction.ManifestError)_this;
                num = 7;
                string text2 = _manifestError.item2;
                int num3 = (text2 == null) ? 0 : text2.GetHashCode();
                num = ((-1640531527) + (num3 + ((num << 6) + (num >> 2))));
                // The enum's underlying integer value is used directly as its contribution to the
                // hash.
                num = ((-1640531527) + (((int)_manifestError.item1) + ((num << 6) + (num >> 2))));
                return num;
            }
            else
            {
                // Any other case hashes to its Tag, so all values of the same such case share one
                // hash. This agrees with the equality methods, which treat those cases as always
                // equal.
                return _this.Tag;
            }
        }

        /// <summary>
        /// Tests field-by-field equality and stops at the first mismatch. Like the comparisons, it
        /// assumes obj is the same case as _this and throws InvalidCastException if it is not. comp
        /// is used only for the ForceUpdateErrorType and option fields.
        /// </summary>
        internal static bool ActionsEqualWithComparer(UpdateAction _this, UpdateAction obj, IEqualityComparer comp, Unit unitVar)
        {
            if (_this is UpdateAction.GetDisabledResult)
            {
                UpdateAction.GetDisabledResult _getDisabledResult = (UpdateAction.GetDisabledResult)_this;
                UpdateAction.GetDisabledResult _getDisabledResult2 = (UpdateAction.GetDisabledResult)obj;
                // Bools are equal only when both are true or both are false.
                return _getDisabledResult.item == _getDisabledResult2.item;
            }
            else if (_this is UpdateAction.ManualCheckForUpdate)
            {
                UpdateAction.ManualCheckForUpdate _manualCheckForUpdate = (UpdateAction.ManualCheckForUpdate)_this;
                UpdateAction.ManualCheckForUpdate _manualCheckForUpdate2 = (UpdateAction.ManualCheckForUpdate)obj;
                // The static string.Equals is an ordinal comparison, treats two nulls as equal,
                // and returns false when only one side is null.
                if (string.Equals(_manualCheckForUpdate.item1, _manualCheckForUpdate2.item1))
                {
                    ForceUpdateErrorType item = _manualCheckForUpdate.item2;
                    ForceUpdateErrorType obj2 = _manualCheckForUpdate2.item2;
                    // The second field is checked only when the first matches, so unequal item1
                    // values are rejected without calling into comp.
                    if (item.Equals(obj2, comp))
                    {
                        return string.Equals(_manualCheckForUpdate.item3, _manualCheckForUpdate2.item3);
                    }
                    return false;
                }
                return false;
            }
            else if (_this is UpdateAction.RequestUpdateResult)
            {
                UpdateAction.RequestUpdateResult _requestUpdateResult = (UpdateAction.RequestUpdateResult)_this;
                UpdateAction.RequestUpdateResult _requestUpdateResult2 = (UpdateAction.RequestUpdateResult)obj;
                // The optional strings are equal when both are None, or both are Some with equal
                // payloads as judged by comp.
                return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<string>>(comp, _requestUpdateResult.item, _requestUpdateResult2.item);
            }
            else if (_this is UpdateAction.ScheduleInterval)
            {
                UpdateAction.ScheduleInterval _scheduleInterval = (UpdateAction.ScheduleInterval)_this;
                UpdateAction.ScheduleInterval _scheduleInterval2 = (UpdateAction.ScheduleInterval)obj;
                // DateTime equality compares ticks only, the same rule that DateTime.Compare uses
                // above.
                return DateTime.Equals(_scheduleInterval.item, _scheduleInterval2.item);
            }
            else if (_this is UpdateAction.ManifestError)
            {
                UpdateAction.ManifestError _manifestError = (UpdateAction.ManifestError)_this;
                UpdateAction.ManifestError _manifestError2 = (UpdateAction.ManifestError)obj;
                // The enum values are compared as integers. The string is checked only when those
                // values match.
                if (_manifestError.item1 == _manifestError2.item1)
                {
                    return string.Equals(_manifestError.item2, _manifestError2.item2);
                }
                return false;
            }
            else
            {
                // Any case not matched above is always equal, consistent with the Tag-only hash
                // for those cases.
                return true;
            }
        }

        /// <summary>
        /// Same checks as ActionsEqualWithComparer, but without a caller comparer.
        /// ForceUpdateErrorType uses its own Equals, and the option uses F#'s built-in structural
        /// equality. The same-case precondition still applies.
        /// </summary>
        internal static bool ActionsEqual(UpdateAction _this, UpdateAction obj, Unit unitVar)
        {
            if (_this is UpdateAction.GetDisabledResult)
            {
                UpdateAction.GetDisabledResult _getDisabledResult = (UpdateAction.GetDisabledResult)_this;
                UpdateAction.GetDisabledResult _getDisabledResult2 = (UpdateAction.GetDisabledResult)obj;
                return _getDisabledResult.item == _getDisabledResult2.item;
            }
            else if (_this is UpdateAction.ManualCheckForUpdate)
            {
                UpdateAction.ManualCheckForUpdate _manualCheckForUpdate = (UpdateAction.ManualCheckForUpdate)_this;
                UpdateAction.ManualCheckForUpdate _manualCheckForUpdate2 = (UpdateAction.ManualCheckForUpdate)obj;
                if (string.Equals(_manualCheckForUpdate.item1, _manualCheckForUpdate2.item1))
                {
                    // Uses ForceUpdateErrorType's default Equals, so no comparer is involved in
                    // this equality test.
                    if (_manualCheckForUpdate.item2.Equals(_manualCheckForUpdate2.item2))
                    {
                        return string.Equals(_manualCheckForUpdate.item3, _manualCheckForUpdate2.item3);
                    }
                    return false;
                }
                return false;
            }
            else if (_this is UpdateAction.RequestUpdateResult)
            {
                UpdateAction.RequestUpdateResult _requestUpdateResult = (UpdateAction.RequestUpdateResult)_this;
                UpdateAction.RequestUpdateResult _requestUpdateResult2 = (UpdateAction.RequestUpdateResult)obj;
                // F# structural equality on the option: None equals None, and two Some values are
                // equal when their strings are equal.
                return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpOption<string>>(_requestUpdateResult.item, _requestUpdateResult2.item);
            }
            else if (_this is UpdateAction.ScheduleInterval)
            {
                UpdateAction.ScheduleInterval _scheduleInterval = (UpdateAction.ScheduleInterval)_this;
                UpdateAction.ScheduleInterval _scheduleInterval2 = (UpdateAction.ScheduleInterval)obj;
                return DateTime.Equals(_scheduleInterval.item, _scheduleInterval2.item);
            }
            else if (_this is UpdateAction.ManifestError)
            {
                UpdateAction.ManifestError _manifestError = (UpdateAction.ManifestError)_this;
                UpdateAction.ManifestError _manifestError2 = (UpdateAction.ManifestError)obj;
                if (_manifestError.item1 == _manifestError2.item1)
                {
                    return string.Equals(_manifestError.item2, _manifestError2.item2);
                }
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Orders two states under F#'s default generic comparer, compared field by field in this
        /// order: pendingUpdate, currentVersion, sid, forceUpdateError, requestedVersion. Each
        /// later field is consulted only when every earlier field ties, and the result is the raw
        /// value of the first comparison that is not zero.
        /// </summary>
        internal static int CompareStates(UpdateState _this, UpdateState obj, Unit unitVar)
        {
            // The optional tuple compares None before any Some. Two Some tuples are compared
            // element by element: the Version, then the ManifestRelease, then the bool.
            int num = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpOption<Tuple<Version, ManifestRelease, bool>>>(LanguagePrimitives.GenericComparer, _this.pendingUpdate, obj.pendingUpdate);
            bool flag = num < 0;
            int result;
            if (flag)
            {
                result = num;
            }
            else
            {
                bool flag2 = num > 0;
                if (flag2)
                {
                    result = num;
                }
                else
                {
                    // Second key. The two Version values are ordered by the generic comparer,
                    // which relies on Version's own IComparable ordering.
                    int num2 = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Version>(LanguagePrimitives.GenericComparer, _this.currentVersion, obj.currentVersion);
                    bool flag3 = num2 < 0;
                    if (flag3)
                    {
                        result = num2;
                    }
                    else
                    {
                        bool flag4 = num2 > 0;
                        if (flag4)
                        {
                            result = num2;
                        }
                        else
                        {
                            // Third key. The optional sid string follows the same rule of None
                            // before Some, then ordering by string.
                            int num3 = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpOption<string>>(LanguagePrimitives.GenericComparer, _this.sid, obj.sid);
                            bool flag5 = num3 < 0;
                            if (flag5)
                            {
                                result = num3;
                            }
                            else
                            {
                                bool flag6 = num3 > 0;
                                if (flag6)
                                {
                                    result = num3;
                                }
                                else
                                {
                                    int num4;
                                    IComparer genericComparer = LanguagePrimitives.GenericComparer;
                                    ForceUpdateErrorType item = _this.forceUpdateError;
                                    ForceUpdateErrorType obj2 = obj.forceUpdateError;
                                    // Fourth key. The error type is compared through the default
                                    // generic comparer, just as in the action comparison.
                                    num4 = item.CompareTo(obj2, genericComparer);
                                    bool flag7 = num4 < 0;
                                    if (flag7)
                                    {
                                        result = num4;
                                    }
                                    else
                                    {
                                        bool flag8 = num4 > 0;
                                        if (flag8)
                                        {
                                            result = num4;
                                        }
                                        else
                                        {
                                            // Last key, reached only when all four earlier fields
                                            // tie. Two states that match on all five fields
                                            // compare as 0.
                                            result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpOption<string>>(LanguagePrimitives.GenericComparer, _this.requestedVersion, obj.requestedVersion);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Same five-field lexicographic order as CompareStates, but comp is passed to every field
        /// comparison, including the tuple and Version. A custom comparer can therefore change the
        /// order of any field, not only the error type.
        /// </summary>
        internal static int CompareStatesWithComparer(IComparer comp, UpdateState _this, UpdateState objTemp, Unit unitVar)
        {
            // The pending-update tuple is compared through comp. Its elements are therefore
            // ordered by the caller's rules, not the default ones.
            int num = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpOption<Tuple<Version, ManifestRelease, bool>>>(comp, _this.pendingUpdate, objTemp.pendingUpdate);
            bool flag = num < 0;
            int result;
            if (flag)
            {
                result = num;
            }
            else
            {
                bool flag2 = num > 0;
                if (flag2)
                {
                    result = num;
                }
                else
                {
                    int num2 = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Version>(comp, _this.currentVersion, objTemp.currentVersion);
                    bool flag3 = num2 < 0;
                    if (flag3)
                    {
                        result = num2;
                    }
                    else
                    {
                        bool flag4 = num2 > 0;
                        if (flag4)
                        {
                            result = num2;
                        }
                        else
                        {
                            int num3 = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpOption<string>>(comp, _this.sid, objTemp.sid);
                            bool flag5 = num3 < 0;
                            if (flag5)
                            {
                                result = num3;
                            }
                            else
                            {
                                bool flag6 = num3 > 0;
                                if (flag6)
                                {
                                    result = num3;
                                }
                                else
                                {
                                    int num4;
                                    ForceUpdateErrorType item = _this.forceUpdateError;
                                    ForceUpdateErrorType obj = objTemp.forceUpdateError;
                                    // The caller's comparer orders the ForceUpdateErrorType field,
                                    // mirroring CompareActionsWithComparer.
                                    num4 = item.CompareTo(obj, comp);
                                    bool flag7 = num4 < 0;
                                    if (flag7)
                                    {
                                        result = num4;
                                    }
                                    else
                                    {
                                        bool flag8 = num4 > 0;
                                        if (flag8)
                                        {
                                            result = num4;
                                        }
                                        else
                                        {
                                            // Final tie-break on the optional requestedVersion
                                            // string, again compared through comp.
                                            result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpOption<string>>(comp, _this.requestedVersion, objTemp.requestedVersion);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }
    }
}
