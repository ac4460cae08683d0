/*
 * Provides equality, hashing and ordering helpers for CoreMsg data types: a field-by-field
 * equality test for ClientEnvironment, a hash over ten boolean fields of UsedFactor, and
 * comparison and hashing for the CoreMsgResponse union. The CoreMsgResponse helpers branch on the
 * union's Tag and cast the value to its case class. They then hand the wrapped item to that item's
 * own CompareTo or GetHashCode, so a response's order and hash come from the OkResponse or
 * ErrResponse payload it carries. CompareResponses fixes the comparer to F#'s
 * LanguagePrimitives.GenericComparer, while CompareResponsesWith and ResponseHashCode use the
 * comparer the caller supplies. Every method is static, keeps no state between calls, and never
 * reads its trailing Unit parameter.
 */
using System;
namespace CoreClient;

public static partial class CoreMsg {
    /// <summary>
    /// Returns true only when all ten fields match. It tests them in declared order and returns
    /// false at the first mismatch, so later fields are never read once an earlier one differs. The
    /// nested if/else ladder works like a chain of &amp;&amp; conditions, so adding a field means
    /// adding one more level before the final return.
    /// </summary>
    internal static bool ClientEnvironmentEquals(CoreMsg.ClientEnvironment @this, CoreMsg.ClientEnvironment obj, Microsoft.FSharp.Core.Unit unitVar) {
        // These fields are compared with the static string.Equals rather than an instance call, so
        // a null field on either side gives a result instead of throwing.
        if(string.Equals(@this.aaz, obj.aaz)) {
            if(string.Equals(@this.aba, obj.aba)) {
                if(string.Equals(@this.abb, obj.abb)) {
                    if(string.Equals(@this.abc, obj.abc)) {
                        if(string.Equals(@this.abd, obj.abd)) {
                            if(string.Equals(@this.abe, obj.abe)) {
                                if(string.Equals(@this.abf, obj.abf)) {
                                    if(string.Equals(@this.abg, obj.abg)) {
                                        // abh is the only field tested with == instead of
                                        // string.Equals, so its equality follows whatever == means
                                        // for its declared type.
                                        if(@this.abh == obj.abh) {
                                            // Reaching this line means the nine earlier fields all
                                            // matched, so the abi check alone decides the return
                                            // value.
                                            return string.Equals(@this.abi, obj.abi);
                                        }
                                        else {
                                            return false;
                                        }
                                    }
                                    else {
                                        return false;
                                    }
                                }
                                else {
                                    return false;
                                }
                            }
                            else {
                                return false;
                            }
                        }
                        else {
                            return false;
                        }
                    }
                    else {
                        return false;
                    }
                }
                else {
                    return false;
                }
            }
            else {
                return false;
            }
        }
        else {
            // A mismatch on aaz, the first field tested, rejects at once without reading any other
            // field.
            return false;
        }
    }

    /// <summary>
    /// Mixes ten boolean fields into one int, starting from 0 and taking abv first and abm last.
    /// Each step adds the running hash shifted left by 6, the running hash shifted right by 2, the
    /// field's 0 or 1, and the fixed constant -1640531527. The shifts carry earlier bits forward,
    /// so the same number of true flags in different positions gives different hashes. Only these
    /// ten fields affect the result, so values equal in all of them always share a hash.
    /// </summary>
    internal static int UsedFactorHashCode(CoreMsg.UsedFactor @this, Microsoft.FSharp.Core.Unit unitVar) {
        int hash = 0;
        // Worked first step: hash is 0, so both shifts give 0. If abv is true the result is
        // -1640531527 + 1 = -1640531526, and if false it is -1640531527. Later additions wrap
        // silently on overflow, as C# integer arithmetic does unless overflow checking is enabled.
        // >> on a negative int is arithmetic, so it copies the sign bit in from the left.
        hash = -1640531527 + ((@this.abv ? 1 : 0) + ((hash << 6) + (hash >> 2)));
        hash = -1640531527 + ((@this.abu ? 1 : 0) + ((hash << 6) + (hash >> 2)));
        hash = -1640531527 + ((@this.abt ? 1 : 0) + ((hash << 6) + (hash >> 2)));
        hash = -1640531527 + ((@this.abs ? 1 : 0) + ((hash << 6) + (hash >> 2)));
        hash = -1640531527 + ((@this.abr ? 1 : 0) + ((hash << 6) + (hash >> 2)));
        hash = -1640531527 + ((@this.abq ? 1 : 0) + ((hash << 6) + (hash >> 2)));
        hash = -1640531527 + ((@this.abp ? 1 : 0) + ((hash << 6) + (hash >> 2)));
        hash = -1640531527 + ((@this.abo ? 1 : 0) + ((hash << 6) + (hash >> 2)));
        hash = -1640531527 + ((@this.abn ? 1 : 0) + ((hash << 6) + (hash >> 2)));
        // abm is folded in last, and swapping any two of these lines changes the hash of most
        // values, because each field's position decides how far its bit is shifted.
        hash = -1640531527 + ((@this.abm ? 1 : 0) + ((hash << 6) + (hash >> 2)));
        return hash;
    }

    internal static int CompareResponses(CoreMsg.CoreMsgResponse @this, CoreMsg.CoreMsgResponse obj, Microsoft.FSharp.Core.Unit unitVar) {
        // Tags 0 to 14 have explicit branches; any other value, including 15, which
        // ResponseHashCode also gives to this last branch, goes to default.
        switch (@this.Tag) {
            case 0: {
                var left = (CoreMsg.CoreMsgResponse.Unit)(object)@this;
                var right = (CoreMsg.CoreMsgResponse.Unit)(object)obj;
                // GenericComparer is passed into the payload's CompareTo, so the records, unions
                // and arrays nested in the payload are compared by their contents rather than by
                // reference.
                System.Collections.IComparer comparer = Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
                EltaRio.CustomJsonConverter.OkResponse<Microsoft.FSharp.Core.Unit> leftItem = left.item;
                EltaRio.CustomJsonConverter.OkResponse<Microsoft.FSharp.Core.Unit> rightItem = right.item;
                // The result is the payload's own: negative, zero or positive as the left item
                // sorts before, equal to or after the right one. The CoreMsgResponse wrapper adds
                // nothing further to the ordering.
                return leftItem.CompareTo((object)rightItem, comparer);
            }
            case 1: {
                var left = (CoreMsg.CoreMsgResponse.DeviceInfo)(object)@this;
                var right = (CoreMsg.CoreMsgResponse.DeviceInfo)(object)obj;
                System.Collections.IComparer comparer = Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
                EltaRio.CustomJsonConverter.OkResponse<CoreMsg.DeviceInfoResponse> leftItem = left.item;
                EltaRio.CustomJsonConverter.OkResponse<CoreMsg.DeviceInfoResponse> rightItem = right.item;
                return leftItem.CompareTo((object)rightItem, comparer);
            }
            case 2: {
                var left = (CoreMsg.CoreMsgResponse.Bytes)(object)@this;
                var right = (CoreMsg.CoreMsgResponse.Bytes)(object)obj;
                System.Collections.IComparer comparer = Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
                EltaRio.CustomJsonConverter.OkResponse<CoreMsg.BytesResponse> leftItem = left.item;
                EltaRio.CustomJsonConverter.OkResponse<CoreMsg.BytesResponse> rightItem = right.item;
                return leftItem.CompareTo((object)rightItem, comparer);
            }
            // Error and VerifyUserErrorString (tag 14) both wrap ErrResponse<string>, but each is
            // only ever compared against its own case, because @this's tag chooses the cast.
            case 3: {
                var left = (CoreMsg.CoreMsgResponse.Error)(object)@this;
                var right = (CoreMsg.CoreMsgResponse.Error)(object)obj;
                System.Collections.IComparer comparer = Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
                EltaRio.CustomJsonConverter.ErrResponse<string> leftItem = left.item;
                EltaRio.CustomJsonConverter.ErrResponse<string> rightItem = right.item;
                return leftItem.CompareTo((object)rightItem, comparer);
            }
            case 4: {
                var left = (CoreMsg.CoreMsgResponse.Bool)(object)@this;
                var right = (CoreMsg.CoreMsgResponse.Bool)(object)obj;
                System.Collections.IComparer comparer = Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
                EltaRio.CustomJsonConverter.OkResponse<CoreMsg.BoolResponse> leftItem = left.item;
                EltaRio.CustomJsonConverter.OkResponse<CoreMsg.BoolResponse> rightItem = right.item;
                return leftItem.CompareTo((object)rightItem, comparer);
            }
            case 5: {
                var left = (CoreMsg.CoreMsgResponse.FeatureFlagResponse)(object)@this;
                var right = (CoreMsg.CoreMsgResponse.FeatureFlagResponse)(object)obj;
                System.Collections.IComparer comparer = Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
                // This payload holds an array of FeatureFlagResponse, so the comparer passed in
                // decides how the array elements are ordered.
                EltaRio.CustomJsonConverter.OkResponse<CoreMsg.FeatureFlagResponse[]> leftItem = left.item;
                EltaRio.CustomJsonConverter.OkResponse<CoreMsg.FeatureFlagResponse[]> rightItem = right.item;
                return leftItem.CompareTo((object)rightItem, comparer);
            }
            case 6: {
                var left = (CoreMsg.CoreMsgResponse.DeviceGatewayUrl)(object)@this;
                var right = (CoreMsg.CoreMsgResponse.DeviceGatewayUrl)(object)obj;
                System.Collections.IComparer comparer = Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
                EltaRio.CustomJsonConverter.OkResponse<CoreMsg.DeviceGatewayUrlResponse> leftItem = left.item;
                EltaRio.CustomJsonConverter.OkResponse<CoreMsg.DeviceGatewayUrlResponse> rightItem = right.item;
                return leftItem.CompareTo((object)rightItem, comparer);
            }
            case 7: {
                var left = (CoreMsg.CoreMsgResponse.FilePath)(object)@this;
                var right = (CoreMsg.CoreMsgResponse.FilePath)(object)obj;
                System.Collections.IComparer comparer = Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
                EltaRio.CustomJsonConverter.OkResponse<CoreMsg.FilePathResponse> leftItem = left.item;
                EltaRio.CustomJsonConverter.OkResponse<CoreMsg.FilePathResponse> rightItem = right.item;
                return leftItem.CompareTo((object)rightItem, comparer);
            }
            case 8: {
                var left = (CoreMsg.CoreMsgResponse.ClientEnvironment)(object)@this;
                var right = (CoreMsg.CoreMsgResponse.ClientEnvironment)(object)obj;
                System.Collections.IComparer comparer = Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
                EltaRio.CustomJsonConverter.OkResponse<CoreMsg.ClientEnvironmentResponse> leftItem = left.item;
                EltaRio.CustomJsonConverter.OkResponse<CoreMsg.ClientEnvironmentResponse> rightItem = right.item;
                return leftItem.CompareTo((object)rightItem, comparer);
            }
            case 9: {
                var left = (CoreMsg.CoreMsgResponse.SelectedCredentialId)(object)@this;
                var right = (CoreMsg.CoreMsgResponse.SelectedCredentialId)(object)obj;
                System.Collections.IComparer comparer = Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
                EltaRio.CustomJsonConverter.OkResponse<CoreMsg.SelectedCredentialIdResponse> leftItem = left.item;
                EltaRio.CustomJsonConverter.OkResponse<CoreMsg.SelectedCredentialIdResponse> rightItem = right.item;
                return leftItem.CompareTo((object)rightItem, comparer);
            }
            case 10: {
                var left = (CoreMsg.CoreMsgResponse.DuplicateCredentialBehavior)(object)@this;
                var right = (CoreMsg.CoreMsgResponse.DuplicateCredentialBehavior)(object)obj;
                System.Collections.IComparer comparer = Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
                EltaRio.CustomJsonConverter.OkResponse<CoreMsg.DuplicateCredentialBehaviorRespone> leftItem = left.item;
                EltaRio.CustomJsonConverter.OkResponse<CoreMsg.DuplicateCredentialBehaviorRespone> rightItem = right.item;
                return leftItem.CompareTo((object)rightItem, comparer);
            }
            case 11: {
                var left = (CoreMsg.CoreMsgResponse.VerifyUser)(object)@this;
                var right = (CoreMsg.CoreMsgResponse.VerifyUser)(object)obj;
                System.Collections.IComparer comparer = Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
                EltaRio.CustomJsonConverter.OkResponse<CoreMsg.VerifyUserResponse> leftItem = left.item;
                EltaRio.CustomJsonConverter.OkResponse<CoreMsg.VerifyUserResponse> rightItem = right.item;
                return leftItem.CompareTo((object)rightItem, comparer);
            }
            case 12: {
                var left = (CoreMsg.CoreMsgResponse.VerifyPivPin)(object)@this;
                var right = (CoreMsg.CoreMsgResponse.VerifyPivPin)(object)obj;
                System.Collections.IComparer comparer = Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
                EltaRio.CustomJsonConverter.OkResponse<CoreMsg.VerifyPivPinResponse> leftItem = left.item;
                EltaRio.CustomJsonConverter.OkResponse<CoreMsg.VerifyPivPinResponse> rightItem = right.item;
                return leftItem.CompareTo((object)rightItem, comparer);
            }
            case 13: {
                var left = (CoreMsg.CoreMsgResponse.VerifyUserError)(object)@this;
                var right = (CoreMsg.CoreMsgResponse.VerifyUserError)(object)obj;
                System.Collections.IComparer comparer = Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
                EltaRio.CustomJsonConverter.ErrResponse<CoreMsg.VerifyUserError> leftItem = left.item;
                EltaRio.CustomJsonConverter.ErrResponse<CoreMsg.VerifyUserError> rightItem = right.item;
                return leftItem.CompareTo((object)rightItem, comparer);
            }
            case 14: {
                var left = (CoreMsg.CoreMsgResponse.VerifyUserErrorString)(object)@this;
                var right = (CoreMsg.CoreMsgResponse.VerifyUserErrorString)(object)obj;
                System.Collections.IComparer comparer = Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
                EltaRio.CustomJsonConverter.ErrResponse<string> leftItem = left.item;
                EltaRio.CustomJsonConverter.ErrResponse<string> rightItem = right.item;
                return leftItem.CompareTo((object)rightItem, comparer);
            }
            // The default branch casts to LayeredAuthUrl whatever the tag is; a tag outside 0 to
            // 15 would reach this branch and fail the cast.
            default: {
                var left = (CoreMsg.CoreMsgResponse.LayeredAuthUrl)(object)@this;
                var right = (CoreMsg.CoreMsgResponse.LayeredAuthUrl)(object)obj;
                System.Collections.IComparer comparer = Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
                EltaRio.CustomJsonConverter.OkResponse<string> leftItem = left.item;
                EltaRio.CustomJsonConverter.OkResponse<string> rightItem = right.item;
                return leftItem.CompareTo((object)rightItem, comparer);
            }
        }
    }

    /// <summary>
    /// Uses the same dispatch and the same rule that both responses share a Tag as
    /// CompareResponses. Here, though, the comparer comes from the caller and is passed unchanged
    /// to the payload's CompareTo, so an outer comparison can carry its own comparer down through
    /// the response into the nested values.
    /// </summary>
    internal static int CompareResponsesWith(System.Collections.IComparer comp, CoreMsg.CoreMsgResponse @this, CoreMsg.CoreMsgResponse objTemp, Microsoft.FSharp.Core.Unit unitVar) {
        // Branch order and case classes mirror CompareResponses one for one. A new union case must
        // be added to both comparison methods and to ResponseHashCode, with matching tag numbers
        // in all three.
        switch (@this.Tag) {
            case 0: {
                var left = (CoreMsg.CoreMsgResponse.Unit)(object)@this;
                var right = (CoreMsg.CoreMsgResponse.Unit)(object)objTemp;
                EltaRio.CustomJsonConverter.OkResponse<Microsoft.FSharp.Core.Unit> leftItem = left.item;
                EltaRio.CustomJsonConverter.OkResponse<Microsoft.FSharp.Core.Unit> rightItem = right.item;
                // Passing comp instead of GenericComparer is the only difference from the matching
                // branch of CompareResponses.
                return leftItem.CompareTo((object)rightItem, comp);
            }
            case 1: {
                var left = (CoreMsg.CoreMsgResponse.DeviceInfo)(object)@this;
                var right = (CoreMsg.CoreMsgResponse.DeviceInfo)(object)objTemp;
                EltaRio.CustomJsonConverter.OkResponse<CoreMsg.DeviceInfoResponse> leftItem = left.item;
                EltaRio.CustomJsonConverter.OkResponse<CoreMsg.DeviceInfoResponse> rightItem = right.item;
                return leftItem.CompareTo((object)rightItem, comp);
            }
            case 2: {
                var left = (CoreMsg.CoreMsgResponse.Bytes)(object)@this;
                var right = (CoreMsg.CoreMsgResponse.Bytes)(object)objTemp;
                EltaRio.CustomJsonConverter.OkResponse<CoreMsg.BytesResponse> leftItem = left.item;
                EltaRio.CustomJsonConverter.OkResponse<CoreMsg.BytesResponse> rightItem = right.item;
                return leftItem.CompareTo((object)rightItem, comp);
            }
            case 3: {
                var left = (CoreMsg.CoreMsgResponse.Error)(object)@this;
                var right = (CoreMsg.CoreMsgResponse.Error)(object)objTemp;
                EltaRio.CustomJsonConverter.ErrResponse<string> leftItem = left.item;
                EltaRio.CustomJsonConverter.ErrResponse<string> rightItem = right.item;
                return leftItem.CompareTo((object)rightItem, comp);
            }
            case 4: {
                var left = (CoreMsg.CoreMsgResponse.Bool)(object)@this;
                var right = (CoreMsg.CoreMsgResponse.Bool)(object)objTemp;
                EltaRio.CustomJsonConverter.OkResponse<CoreMsg.BoolResponse> leftItem = left.item;
                EltaRio.CustomJsonConverter.OkResponse<CoreMsg.BoolResponse> rightItem = right.item;
                return leftItem.CompareTo((object)rightItem, comp);
            }
            case 5: {
                var left = (CoreMsg.CoreMsgResponse.FeatureFlagResponse)(object)@this;
                var right = (CoreMsg.CoreMsgResponse.FeatureFlagResponse)(object)objTemp;
                EltaRio.CustomJsonConverter.OkResponse<CoreMsg.FeatureFlagResponse[]> leftItem = left.item;
                EltaRio.CustomJsonConverter.OkResponse<CoreMsg.FeatureFlagResponse[]> rightItem = right.item;
                return leftItem.CompareTo((object)rightItem, comp);
            }
            case 6: {
                var left = (CoreMsg.CoreMsgResponse.DeviceGatewayUrl)(object)@this;
                var right = (CoreMsg.CoreMsgResponse.DeviceGatewayUrl)(object)objTemp;
                EltaRio.CustomJsonConverter.OkResponse<CoreMsg.DeviceGatewayUrlResponse> leftItem = left.item;
                EltaRio.CustomJsonConverter.OkResponse<CoreMsg.DeviceGatewayUrlResponse> rightItem = right.item;
                return leftItem.CompareTo((object)rightItem, comp);
            }
            case 7: {
                var left = (CoreMsg.CoreMsgResponse.FilePath)(object)@this;
                var right = (CoreMsg.CoreMsgResponse.FilePath)(object)objTemp;
                EltaRio.CustomJsonConverter.OkResponse<CoreMsg.FilePathResponse> leftItem = left.item;
                EltaRio.CustomJsonConverter.OkResponse<CoreMsg.FilePathResponse> rightItem = right.item;
                return leftItem.CompareTo((object)rightItem, comp);
            }
            case 8: {
                var left = (CoreMsg.CoreMsgResponse.ClientEnvironment)(object)@this;
                var right = (CoreMsg.CoreMsgResponse.ClientEnvironment)(object)objTemp;
                EltaRio.CustomJsonConverter.OkResponse<CoreMsg.ClientEnvironmentResponse> leftItem = left.item;
                EltaRio.CustomJsonConverter.OkResponse<CoreMsg.ClientEnvironmentResponse> rightItem = right.item;
                return leftItem.CompareTo((object)rightItem, comp);
            }
            case 9: {
                var left = (CoreMsg.CoreMsgResponse.SelectedCredentialId)(object)@this;
                var right = (CoreMsg.CoreMsgResponse.SelectedCredentialId)(object)objTemp;
                EltaRio.CustomJsonConverter.OkResponse<CoreMsg.SelectedCredentialIdResponse> leftItem = left.item;
                EltaRio.CustomJsonConverter.OkResponse<CoreMsg.SelectedCredentialIdResponse> rightItem = right.item;
                return leftItem.CompareTo((object)rightItem, comp);
            }
            case 10: {
                var left = (CoreMsg.CoreMsgResponse.DuplicateCredentialBehavior)(object)@this;
                var right = (CoreMsg.CoreMsgResponse.DuplicateCredentialBehavior)(object)objTemp;
                EltaRio.CustomJsonConverter.OkResponse<CoreMsg.DuplicateCredentialBehaviorRespone> leftItem = left.item;
                EltaRio.CustomJsonConverter.OkResponse<CoreMsg.DuplicateCredentialBehaviorRespone> rightItem = right.item;
                return leftItem.CompareTo((object)rightItem, comp);
            }
            case 11: {
                var left = (CoreMsg.CoreMsgResponse.VerifyUser)(object)@this;
                var right = (CoreMsg.CoreMsgResponse.VerifyUser)(object)objTemp;
                EltaRio.CustomJsonConverter.OkResponse<CoreMsg.VerifyUserResponse> leftItem = left.item;
                EltaRio.CustomJsonConverter.OkResponse<CoreMsg.VerifyUserResponse> rightItem = right.item;
                return leftItem.CompareTo((object)rightItem, comp);
            }
            case 12: {
                var left = (CoreMsg.CoreMsgResponse.VerifyPivPin)(object)@this;
                var right = (CoreMsg.CoreMsgResponse.VerifyPivPin)(object)objTemp;
                EltaRio.CustomJsonConverter.OkResponse<CoreMsg.VerifyPivPinResponse> leftItem = left.item;
                EltaRio.CustomJsonConverter.OkResponse<CoreMsg.VerifyPivPinResponse> rightItem = right.item;
                return leftItem.CompareTo((object)rightItem, comp);
            }
            case 13: {
                var left = (CoreMsg.CoreMsgResponse.VerifyUserError)(object)@this;
                var right = (CoreMsg.CoreMsgResponse.VerifyUserError)(object)objTemp;
                EltaRio.CustomJsonConverter.ErrResponse<CoreMsg.VerifyUserError> leftItem = left.item;
                EltaRio.CustomJsonConverter.ErrResponse<CoreMsg.VerifyUserError> rightItem = right.item;
                return leftItem.CompareTo((object)rightItem, comp);
            }
            case 14: {
                var left = (CoreMsg.CoreMsgResponse.VerifyUserErrorString)(object)@this;
                var right = (CoreMsg.CoreMsgResponse.VerifyUserErrorString)(object)objTemp;
                EltaRio.CustomJsonConverter.ErrResponse<string> leftItem = left.item;
                EltaRio.CustomJsonConverter.ErrResponse<string> rightItem = right.item;
                return leftItem.CompareTo((object)rightItem, comp);
            }
            default: {
                var left = (CoreMsg.CoreMsgResponse.LayeredAuthUrl)(object)@this;
                var right = (CoreMsg.CoreMsgResponse.LayeredAuthUrl)(object)objTemp;
                EltaRio.CustomJsonConverter.OkResponse<string> leftItem = left.item;
                EltaRio.CustomJsonConverter.OkResponse<string> rightItem = right.item;
                // As in CompareResponses, the default branch treats the value as LayeredAuthUrl
                // without checking that its tag is 15.
                return leftItem.CompareTo((object)rightItem, comp);
            }
        }
    }

    /// <summary>
    /// Hashes a response by seeding with its tag number, then folding in the payload's hash
    /// computed under the caller's equality comparer, using the same shift-and-add step as
    /// UsedFactorHashCode. The seed keeps cases apart. Error (tag 3) and VerifyUserErrorString (tag
    /// 14) both carry ErrResponse&lt;string&gt;, so equal payloads in those two cases would
    /// otherwise get the same hash.
    /// </summary>
    internal static int ResponseHashCode(System.Collections.IEqualityComparer comp, CoreMsg.CoreMsgResponse @this, Microsoft.FSharp.Core.Unit unitVar) {
        // Every branch overwrites this initial 0 with its own seed before using it.
        int hash = 0;
        switch (@this.Tag) {
            case 0: {
                var response = (CoreMsg.CoreMsgResponse.Unit)(object)@this;
                hash = 0;
                // Worked example with seed 0: both shifts give 0, so the hash is the item's hash
                // plus -1640531527.
                hash = -1640531527 + (response.item.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
                break;
            }
            case 1: {
                var response = (CoreMsg.CoreMsgResponse.DeviceInfo)(object)@this;
                hash = 1;
                hash = -1640531527 + (response.item.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
                break;
            }
            case 2: {
                var response = (CoreMsg.CoreMsgResponse.Bytes)(object)@this;
                hash = 2;
                hash = -1640531527 + (response.item.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
                break;
            }
            case 3: {
                var response = (CoreMsg.CoreMsgResponse.Error)(object)@this;
                // With seed 3, 3 << 6 is 192 and 3 >> 2 is 0, so the hash is the item's hash + 192
                // - 1640531527, that is the item's hash - 1640531335.
                hash = 3;
                hash = -1640531527 + (response.item.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
                break;
            }
            case 4: {
                var response = (CoreMsg.CoreMsgResponse.Bool)(object)@this;
                hash = 4;
                hash = -1640531527 + (response.item.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
                break;
            }
            case 5: {
                var response = (CoreMsg.CoreMsgResponse.FeatureFlagResponse)(object)@this;
                hash = 5;
                hash = -1640531527 + (response.item.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
                break;
            }
            case 6: {
                var response = (CoreMsg.CoreMsgResponse.DeviceGatewayUrl)(object)@this;
                hash = 6;
                hash = -1640531527 + (response.item.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
                break;
            }
            case 7: {
                var response = (CoreMsg.CoreMsgResponse.FilePath)(object)@this;
                hash = 7;
                hash = -1640531527 + (response.item.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
                break;
            }
            case 8: {
                var response = (CoreMsg.CoreMsgResponse.ClientEnvironment)(object)@this;
                hash = 8;
                hash = -1640531527 + (response.item.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
                break;
            }
            case 9: {
                var response = (CoreMsg.CoreMsgResponse.SelectedCredentialId)(object)@this;
                hash = 9;
                hash = -1640531527 + (response.item.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
                break;
            }
            case 10: {
                var response = (CoreMsg.CoreMsgResponse.DuplicateCredentialBehavior)(object)@this;
                hash = 10;
                hash = -1640531527 + (response.item.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
                break;
            }
            case 11: {
                var response = (CoreMsg.CoreMsgResponse.VerifyUser)(object)@this;
                hash = 11;
                hash = -1640531527 + (response.item.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
                break;
            }
            case 12: {
                var response = (CoreMsg.CoreMsgResponse.VerifyPivPin)(object)@this;
                hash = 12;
                hash = -1640531527 + (response.item.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
                break;
            }
            case 13: {
                var response = (CoreMsg.CoreMsgResponse.VerifyUserError)(object)@this;
                hash = 13;
                hash = -1640531527 + (response.item.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
                break;
            }
            case 14: {
                var response = (CoreMsg.CoreMsgResponse.VerifyUserErrorString)(object)@this;
                // With seed 14, 14 << 6 is 896 and 14 >> 2 is 3, giving the item's hash -
                // 1640531527 + 899 = the item's hash - 1640530628. This is a different offset from
                // tag 3 for the same ErrResponse<string> payload.
                hash = 14;
                hash = -1640531527 + (response.item.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
                break;
            }
            default: {
                var response = (CoreMsg.CoreMsgResponse.LayeredAuthUrl)(object)@this;
                // Seed 15 is one past the last explicit tag: 15 << 6 is 960 and 15 >> 2 is 3, so
                // the offset is 963 - 1640531527. The seed is fixed here; the Tag is not checked
                // to be 15.
                hash = 15;
                hash = -1640531527 + (response.item.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
                break;
            }
        }
        // Responses that comp treats as equal get equal hashes only if the payload's GetHashCode
        // agrees with that equality. This method adds nothing beyond the tag seed and the mixing
        // step.
        return hash;
    }

}
