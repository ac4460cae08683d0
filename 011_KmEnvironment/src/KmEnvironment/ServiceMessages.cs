/*
 * Client side of a request/reply exchange with a background service over
 * ServiceConnection.servicePipe. Each public operation builds a typed request, most of them
 * stamped with the current Windows user's SID. It serializes the request to JSON and sends it
 * along with a reply handler made for that call. parseResult checks each reply for a
 * Result/Error/Success envelope, a parser for that operation checks the type tag and decodes the
 * payload, and resultIter routes the outcome through small closure classes to the caller's
 * callback, often tagged with a handle or credential id. Failures, including a missing pipe and
 * thrown exceptions, reach that callback as Error values rather than as exceptions.
 */
using ZendaLix;
using EltaRio;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Claims;
using System.Security.Cryptography.X509Certificates;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Security;
using System.DirectoryServices.AccountManagement;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Newtonsoft.Json.Linq;
using Thoth.Json.Net;
using System.Runtime.InteropServices;
using BILogging;
using ZendaLix.ServiceMessages;
namespace KmEnvironment;

public static partial class ServiceMessages
{

    /// <summary>
    /// Dispatches on the result case: c receives the Ok value and d receives the Error value, and
    /// only one of them runs. The reply handlers below pass parseResult's output here, so c gets
    /// the inner Result, which may itself be an Error reported by the service, while d gets
    /// envelope faults and payload parse failures.
    /// </summary>
    public static void resultIter<a, b>(FSharpFunc<a, Unit> c, FSharpFunc<b, Unit> d, FSharpResult<a, b> result)
    {
        if (result.IsOk)
        {
            c.Invoke(result.ResultValue);
        }
        else
        {
            d.Invoke(result.ErrorValue);
        }
    }


    /// <summary>
    /// Decodes a reply in two stages. First, s must be a JSON object whose values are all strings,
    /// and it becomes a dictionary. Then the Result key selects the case: "Error" needs an Error
    /// key, and "Success" needs Type and Success keys. The outer Result is Error for a malformed
    /// envelope or when pcb rejects the payload, Ok(Error msg) carries an error reported by the
    /// service, and Ok(Ok v) carries the parsed payload. Example:
    /// {"Result":"Success","Type":"Unit","Success":"x"} with a Unit parser gives Ok(Ok ()).
    /// </summary>
    public static FSharpResult<FSharpResult<a, string>, string> parseResult<a>(string s, FSharpFunc<string, FSharpFunc<string, FSharpResult<a, string>>> pcb)
    {
        // Shared singleton decoder that accepts only JSON strings. Combined with the key/value
        // decoder, it makes decoding fail if any property value is a number, object, array or
        // other non-string.
        FSharpFunc<string, FSharpFunc<JToken, FSharpResult<string, Tuple<string, ErrorReason>>>> stringDecoder = StringDecoder.Instance;
        FSharpFunc<string, FSharpFunc<JToken, FSharpResult<FSharpList<Tuple<string, string>>, Tuple<string, ErrorReason>>>> decoder = new KeyValuePairsDecoder(stringDecoder);
        // A decode failure comes back as a message string, which is carried unchanged into the
        // outer Error at the end.
        FSharpResult<FSharpList<Tuple<string, string>>, string> decoded = Thoth.Json.Net.Decode.fromString(decoder, s);
        // Turns the list of key/value pairs into a dictionary so the checks below can look keys
        // up; a decode failure passes its message through.
        FSharpResult<IDictionary<string, string>, string> fIP0 = decoded.IsOk
            ? FSharpResult<IDictionary<string, string>, string>.NewOk(Microsoft.FSharp.Core.ExtraTopLevelOperators.CreateDictionary(decoded.ResultValue))
            : FSharpResult<IDictionary<string, string>, string>.NewError(decoded.ErrorValue);
        FSharpResult<Tuple<string, IDictionary<string, string>>, string> fIP1;
        if (!fIP0.IsError)
        {
            IDictionary<string, string> dictionary = fIP0.ResultValue;
            string Result = "Result";
            // Every envelope needs a Result key, and its value decides which other keys are
            // mandatory.
            if (!dictionary.ContainsKey(Result))
                fIP1 = FSharpResult<Tuple<string, IDictionary<string, string>>, string>.NewError("Result type missing 'Result'.");

            else
            {
                string dictItem = dictionary[Result];
                // string.Equals is ordinal and case-sensitive, so values such as "error" or
                // "SUCCESS" fall through to the invalid-result branch.
                if (string.Equals(dictItem, "Error"))
                {
                    // An Error reply needs only the Error text; Type and Success are not checked
                    // in this case.
                    if (dictionary.ContainsKey("Error"))
                        fIP1 = FSharpResult<Tuple<string, IDictionary<string, string>>, string>.NewOk(new Tuple<string, IDictionary<string, string>>(dictItem, dictionary));
                    else
                        fIP1 = FSharpResult<Tuple<string, IDictionary<string, string>>, string>.NewError("Result type missing 'Error'.");
                }
                else if (string.Equals(dictItem, "Success"))
                {
                    // Type is checked before Success, so a reply missing both reports the missing
                    // Type.
                    if (!dictionary.ContainsKey("Type"))
                        fIP1 = FSharpResult<Tuple<string, IDictionary<string, string>>, string>.NewError("Result type missing 'Type'.");
                    else if (dictionary.ContainsKey("Success"))
                        fIP1 = FSharpResult<Tuple<string, IDictionary<string, string>>, string>.NewOk(new Tuple<string, IDictionary<string, string>>(dictItem, dictionary));
                    else
                        fIP1 = FSharpResult<Tuple<string, IDictionary<string, string>>, string>.NewError("Result type missing 'Success'.");
                }
                else
                    fIP1 = FSharpResult<Tuple<string, IDictionary<string, string>>, string>.NewError("Invalid result type: " + dictItem);
            }
        }
        else
            fIP1 = FSharpResult<Tuple<string, IDictionary<string, string>>, string>.NewError(fIP0.ErrorValue);
        // Second stage: if the first stage succeeded, the dictionary is known to hold every key
        // the chosen case needs, so the indexer lookups below find their keys.
        FSharpResult<Tuple<string, IDictionary<string, string>>, string> fIP2 = fIP1;
        if (fIP2.IsOk)
        {
            Tuple<string, IDictionary<string, string>> dIP = fIP2.ResultValue;
            string result = dIP.Item1;
            IDictionary<string, string> dictionary = dIP.Item2;
            // Error reported by the service: the outer Ok says the envelope was well formed, and
            // the inner Error carries the service's message text.
            if (string.Equals(result, "Error"))
                return FSharpResult<FSharpResult<a, string>, string>.NewOk(FSharpResult<a, string>.NewError(dictionary["Error"]));

            if (string.Equals(result, "Success"))
            {
                // pcb receives the type tag first and the raw Success string second; each parser
                // passed in here checks the tag before decoding the string.
                FSharpResult<a, string> parsed = FSharpFunc<string, string>.InvokeFast(pcb, dictionary["Type"], dictionary["Success"]);
                // A payload that pcb rejects becomes an outer Error, at the same level as envelope
                // faults, not an inner Error.
                return parsed.IsOk
                    ? FSharpResult<FSharpResult<a, string>, string>.NewOk(FSharpResult<a, string>.NewOk(parsed.ResultValue))
                    : FSharpResult<FSharpResult<a, string>, string>.NewError(parsed.ErrorValue);
            }

            return FSharpResult<FSharpResult<a, string>, string>.NewError("Invalid result type: " + result);
        }

        // Message from the first stage, either a JSON decode failure or a missing or invalid
        // envelope key.
        return FSharpResult<FSharpResult<a, string>, string>.NewError(fIP2.ErrorValue);
    }

    /// <summary>
    /// Parser for operations whose success carries no data. Only the type tag t is checked against
    /// "Unit", the payload s is ignored, and Ok holds null because F# represents the unit value as
    /// null.
    /// </summary>
    public static FSharpResult<Unit, string> parseUnit<a>(string t, a s) => string.Equals(t, "Unit")
        ? FSharpResult<Unit, string>.NewOk(null)
        : FSharpResult<Unit, string>.NewError("Unexpected type '" + t + "' while parsing 'Unit'");

    /// <summary>
    /// Checks the tag exactly and then decodes s with QueryEnrollmentResponse.FromJSON. If FromJSON
    /// yields null, the result is reported as a parse failure. The other parse...Response methods
    /// below follow the same pattern with their own response type and tag.
    /// </summary>
    public static FSharpResult<QueryEnrollmentResponse, string> parseQueryEnrollmentResponse(string t, string s)
    {
        if (!string.Equals(t, "QueryEnrollmentResponse"))
            return FSharpResult<QueryEnrollmentResponse, string>.NewError("Unexpected type '" + t + "' while parsing 'QueryEnrollmentResponse'");

        QueryEnrollmentResponse queryEnrollmentResponse = QueryEnrollmentResponse.FromJSON(s);
        // GenericEqualityIntrinsic against null tests whether FromJSON produced an object at all.
        return Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityIntrinsic(queryEnrollmentResponse, null!)
            ? FSharpResult<QueryEnrollmentResponse, string>.NewError("Failed to parse 'QueryEnrollmentResponse'")
            : FSharpResult<QueryEnrollmentResponse, string>.NewOk(queryEnrollmentResponse);
    }

    /// <summary>
    /// Asks the service about the enrollment of one credential. The reply, or any failure, reaches
    /// cb paired with credentialId, so a caller with several queries in flight can tell the answers
    /// apart.
    /// </summary>
    public static void queryEnrollment(string profileHandle, string credentialId, FSharpFunc<Tuple<string, FSharpResult<QueryEnrollmentResponse, string>>, Unit> cb)
    {
        // The reply handler is created before the try and is only handed to the pipe when the
        // message is actually sent.
        FSharpFunc<FSharpResult<ServiceConnection.PipeMessage, string>, Unit> func = new QueryEnrollmentReplyHandler(credentialId, cb);
        try
        {
            // The request carries the SID of the process's current Windows identity.
            string? sid = WindowsIdentity.GetCurrent().User.Value;

            QueryEnrollment t = new(profileHandle, credentialId, sid);
            // F# represents None as null, so null here means no pipe has been set up; the caller
            // is then answered at once with an Error rather than the request being queued.
            FSharpOption<ServiceConnection.ServicePipe>? servicePipe = ServiceConnection.servicePipe;
            if (servicePipe == null)
                cb.Invoke(new Tuple<string, FSharpResult<QueryEnrollmentResponse, string>>(credentialId, FSharpResult<QueryEnrollmentResponse, string>.NewError("Pipe not initialized.")));

            else
            {
                // Some case: unwrap the pipe held in the option.
                FSharpOption<ServiceConnection.ServicePipe> fsharpOption = servicePipe;
                ServiceConnection.ServicePipe valueOrDefault = fsharpOption.Value;
                // The first argument names the message type and the second is the JSON body built
                // from the request.
                ServiceConnection.ServiceMessage serviceMessage = new("QueryEnrollment", QueryEnrollment.ToJSON(t));
                // The method returns without waiting for a reply; the reply is handled later by
                // func, which parses it and calls cb.
                valueOrDefault.SendWithCallback(serviceMessage, func);
            }
        }

        catch (Exception ex)
        {
            // Exceptions from reading the identity, serializing or sending become an Error tagged
            // with this credential id instead of escaping to the caller.
            cb.Invoke(new Tuple<string, FSharpResult<QueryEnrollmentResponse, string>>(credentialId, FSharpResult<QueryEnrollmentResponse, string>.NewError(ex.Message)));
        }
    }

    /// <summary>
    /// Same tag check, FromJSON decode and null test as parseQueryEnrollmentResponse, for the
    /// per-user enrollment reply.
    /// </summary>
    public static FSharpResult<QueryUserEnrollmentResponse, string> parseQueryUserEnrollmentResponse(string t, string s)
    {
        if (!string.Equals(t, "QueryUserEnrollmentResponse"))
            return FSharpResult<QueryUserEnrollmentResponse, string>.NewError("Unexpected type '" + t + "' while parsing 'QueryUserEnrollmentResponse'");

        QueryUserEnrollmentResponse queryUserEnrollmentResponse = QueryUserEnrollmentResponse.FromJSON(s);
        return Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityIntrinsic(queryUserEnrollmentResponse, null!)
            ? FSharpResult<QueryUserEnrollmentResponse, string>.NewError("Failed to parse 'QueryUserEnrollmentResponse'")
            : FSharpResult<QueryUserEnrollmentResponse, string>.NewOk(queryUserEnrollmentResponse);
    }

    /// <summary>
    /// Same flow as queryEnrollment but for the current user as a whole: the request holds only the
    /// SID, and cb receives the result with no id attached.
    /// </summary>
    public static void queryUserEnrollment(FSharpFunc<FSharpResult<QueryUserEnrollmentResponse, string>, Unit> cb)
    {
        FSharpFunc<FSharpResult<ServiceConnection.PipeMessage, string>, Unit> func = new QueryUserEnrollmentReplyHandler(cb);
        try
        {
            // SID of the current Windows identity; it is the only field of the request.
            string? sid = WindowsIdentity.GetCurrent().User.Value;

            QueryUserEnrollment t = new(sid);
            FSharpOption<ServiceConnection.ServicePipe>? servicePipe = ServiceConnection.servicePipe;
            // No pipe: answer immediately with an Error instead of sending.
            if (servicePipe == null)
                cb.Invoke(FSharpResult<QueryUserEnrollmentResponse, string>.NewError("Pipe not initialized."));

            else
            {
                FSharpOption<ServiceConnection.ServicePipe> fsharpOption = servicePipe;
                ServiceConnection.ServicePipe valueOrDefault = fsharpOption.Value;
                // Message type name "QueryUserEnrollment" plus the serialized request.
                ServiceConnection.ServiceMessage serviceMessage = new("QueryUserEnrollment", QueryUserEnrollment.ToJSON(t));
                valueOrDefault.SendWithCallback(serviceMessage, func);
            }
        }

        catch (Exception ex)
        {
            // Failures while building or sending reach cb as an Error carrying the exception
            // message.
            cb.Invoke(FSharpResult<QueryUserEnrollmentResponse, string>.NewError(ex.Message));
        }
    }

    /// <summary>
    /// One-way notification: it uses Send without a reply handler, so there is no callback, and
    /// problems appear only as log lines prefixed "DL Enrollment: ".
    /// </summary>
    public static void mockPasswordChanged()
    {
        try
        {
            string? sid = WindowsIdentity.GetCurrent().User.Value;

            MockPasswordChanged t = new(sid);
            FSharpOption<ServiceConnection.ServicePipe>? servicePipe = ServiceConnection.servicePipe;

            // Without a pipe the notification is dropped and only a log line records it.
            if (servicePipe == null)
                Log.Write("DL Enrollment: " + "Pipe not initialized.");

            else
                servicePipe.Value.Send(new ServiceConnection.ServiceMessage("MockPasswordChanged", MockPasswordChanged.ToJSON(t)));
        }

        catch (Exception ex)
        {
            // Exceptions are logged and not rethrown, so callers never see a failure from this
            // method.
            string s = "Exception: " + ex.Message;
            Log.Write("DL Enrollment: " + s);
        }
    }

    /// <summary>
    /// Asks the service to cancel an update for the current user. A successful reply carries no
    /// data and is checked by CancelUpdateParser through parseUnit.
    /// </summary>
    public static void cancelUpdate(FSharpFunc<FSharpResult<Unit, string>, Unit> cb)
    {
        FSharpFunc<FSharpResult<ServiceConnection.PipeMessage, string>, Unit> func = new CancelUpdateReplyHandler(cb);
        try
        {
            string? sid = WindowsIdentity.GetCurrent().User.Value;

            CancelUpdate t = new(sid);
            FSharpOption<ServiceConnection.ServicePipe>? servicePipe = ServiceConnection.servicePipe;
            // This message has no trailing period, unlike the matching messages of the other
            // operations.
            if (servicePipe == null)
                cb.Invoke(FSharpResult<Unit, string>.NewError("Pipe not initialized"));

            else
            {
                FSharpOption<ServiceConnection.ServicePipe> fsharpOption = servicePipe;
                ServiceConnection.ServicePipe valueOrDefault = fsharpOption.Value;
                ServiceConnection.ServiceMessage serviceMessage = new("CancelUpdate", CancelUpdate.ToJSON(t));
                valueOrDefault.SendWithCallback(serviceMessage, func);
            }
        }

        catch (Exception ex)
        {
            // Failures while building or sending reach cb as an Error carrying the exception
            // message.
            cb.Invoke(FSharpResult<Unit, string>.NewError(ex.Message));
        }
    }

    /// <summary>
    /// Asks the service to start an update to version for the current user; errorType is placed
    /// unchanged in the StartUpdate request alongside the SID. A successful reply carries no data.
    /// </summary>
    public static void startUpdate(
        string version,
        DalriLio.ForceUpdateErrorType errorType,
        FSharpFunc<FSharpResult<Unit, string>, Unit> cb)
    {
        FSharpFunc<FSharpResult<ServiceConnection.PipeMessage, string>, Unit> func = new StartUpdateReplyHandler(cb);
        try
        {
            string? sid = WindowsIdentity.GetCurrent().User.Value;

            // Argument order is SID, then version, then errorType.
            StartUpdate t = new(sid, version, errorType);
            FSharpOption<ServiceConnection.ServicePipe>? servicePipe = ServiceConnection.servicePipe;
            if (servicePipe == null)
                cb.Invoke(FSharpResult<Unit, string>.NewError("Pipe not initialized."));

            else
            {
                FSharpOption<ServiceConnection.ServicePipe> fsharpOption = servicePipe;
                ServiceConnection.ServicePipe valueOrDefault = fsharpOption.Value;
                ServiceConnection.ServiceMessage serviceMessage = new("StartUpdate", StartUpdate.ToJSON(t));
                valueOrDefault.SendWithCallback(serviceMessage, func);
            }
        }

        catch (Exception ex)
        {
            // Failures while building or sending reach cb as an Error carrying the exception
            // message.
            cb.Invoke(FSharpResult<Unit, string>.NewError(ex.Message));
        }
    }


    /// <summary>
    /// Asks the service to roll back the credential with credentialId for the current user. The
    /// reply, or any failure, reaches cb tagged with that id, and success carries no data.
    /// </summary>
    public static void rollback(string credentialId, FSharpFunc<Tuple<string, FSharpResult<Unit, string>>, Unit> cb)
    {
        FSharpFunc<FSharpResult<ServiceConnection.PipeMessage, string>, Unit> func = new RollbackReplyHandler(credentialId, cb);
        try
        {
            string? sid = WindowsIdentity.GetCurrent().User.Value;
            // The request holds the credential id and the SID, in that order.
            Rollback t = new(credentialId, sid);
            FSharpOption<ServiceConnection.ServicePipe>? servicePipe = ServiceConnection.servicePipe;
            if (servicePipe == null)
                cb.Invoke(new Tuple<string, FSharpResult<Unit, string>>(credentialId, FSharpResult<Unit, string>.NewError("Pipe not initialized.")));

            else
            {
                FSharpOption<ServiceConnection.ServicePipe> fsharpOption = servicePipe;
                ServiceConnection.ServicePipe valueOrDefault = fsharpOption.Value;
                ServiceConnection.ServiceMessage serviceMessage = new("Rollback", Rollback.ToJSON(t));
                valueOrDefault.SendWithCallback(serviceMessage, func);
            }
        }

        catch (Exception ex)
        {
            // Failures while building or sending keep the credential id tag.
            cb.Invoke(new Tuple<string, FSharpResult<Unit, string>>(credentialId, FSharpResult<Unit, string>.NewError(ex.Message)));
        }
    }

    /// <summary>
    /// Copies the SecureString into an unmanaged UTF-16 buffer, builds a managed string from it,
    /// and in finally zeroes and frees that buffer whether or not the copy succeeded. The returned
    /// value is an ordinary managed string.
    /// </summary>
    public static string secureStringToString(SecureString value)
    {
        IntPtr valuePtr = IntPtr.Zero;
        try
        {
            // Allocates the unmanaged buffer and decrypts the secure contents into it.
            valuePtr = Marshal.SecureStringToGlobalAllocUnicode(value);
            return Marshal.PtrToStringUni(valuePtr);
        }

        finally
        {
            // Overwrites the buffer with zeros before freeing it, so the plain text does not stay
            // in unmanaged memory.
            System.Runtime.InteropServices.Marshal.ZeroFreeGlobalAllocUnicode(valuePtr);
        }
    }

    /// <summary>
    /// Writes one log line per request field, each prefixed "DL Enrollment: ". The pin carried
    /// inside the request is not among the fields logged. An Error input only logs that the request
    /// could not be built.
    /// </summary>
    public static void logCertRequest(FSharpResult<ZendaLix.ServiceMessages.CertificateRequest, string> request)
    {
        if (request.IsError)
        {
            Log.Write("DL Enrollment: Unable to generate CertificateRequest");
        }

        else
        {
            var x = request.ResultValue;
            Log.Write("DL Enrollment: Handle=" + x.Handle);
            Log.Write("DL Enrollment: SID=" + x.SID);
            Log.Write("DL Enrollment: UserName=" + x.UserName);
            Log.Write("DL Enrollment: DName=" + x.DName);
            Log.Write("DL Enrollment: UserPrincipalName=" + x.UserPrincipalName);
            Log.Write("DL Enrollment: DeviceId=" + x.DeviceId);
            Log.Write("DL Enrollment: DomainName=" + x.DomainName);
            Log.Write("DL Enrollment: AzureTenantId=" + x.AzureTenantId);
            Log.Write("DL Enrollment: CredentialId=" + x.CredentialId);
            // Type is an enum value and is logged by name through ToString.
            Log.Write($"DL Enrollment: RequestType={x.Type.ToString()}");
        }
    }

    /// <summary>
    /// Builds the CertificateRequest that certificateRequest sends. It always returns Ok, so the
    /// error type parameter a can be anything. Domain and dName options that are None become empty
    /// strings. When the user has a tenant id, the request form with a tenant id argument is used,
    /// otherwise the form without it; both use CertificateRequestType.FidoIdPv1.
    /// </summary>
    public static FSharpResult<ZendaLix.ServiceMessages.CertificateRequest, a> mkCertificateRequest<a>(
        string handle,
        string credentialId,
        SecureString pinSecure,
        User.DirectoryUser userInfo)
    {
        // The pin leaves the SecureString here and travels as a plain string inside the request.
        string pin = secureStringToString(pinSecure);
        // F# options are null for None, so these null checks choose the empty default.
        string domainName = userInfo.domainValue == null ? "" : userInfo.domainValue.Value;
        string dName = userInfo.dNameValue == null ? "" : userInfo.dNameValue.Value;

        // Some(request with tenant id) when tenantIdValue is set, and null, meaning None,
        // otherwise.
        FSharpOption<ZendaLix.ServiceMessages.CertificateRequest>? request =
            userInfo.tenantIdValue == null
                ? null
                : FSharpOption<ZendaLix.ServiceMessages.CertificateRequest>.Some(new ZendaLix.ServiceMessages.CertificateRequest(
                    userInfo.sidValue,
                    userInfo.upnValue,
                    userInfo.userNameValue,
                    domainName,
                    userInfo.deviceIdValue,
                    pin,
                    dName,
                    handle, 
                    credentialId,
                    userInfo.tenantIdValue.Value,
                    ZendaLix.ServiceMessages.CertificateRequestType.FidoIdPv1));
        // The request without a tenant id is built in every case and used only when the option
        // above is None.
        var requests = new ZendaLix.ServiceMessages.CertificateRequest(
            userInfo.sidValue,
            userInfo.upnValue,
            userInfo.userNameValue,
            domainName,
            userInfo.deviceIdValue,
            pin,
            dName,
            handle,
            credentialId,
            ZendaLix.ServiceMessages.CertificateRequestType.FidoIdPv1);
        // Prefers the request that includes the tenant id when one was built.
        var request2 = request == null ? requests : request.Value;
        return FSharpResult<ZendaLix.ServiceMessages.CertificateRequest, a>.NewOk(request2);
    }

    /// <summary>
    /// Same tag check, FromJSON decode and null test as the other response parsers, for the
    /// certificate request reply.
    /// </summary>
    public static FSharpResult<CertificateRequestResponse, string> parseCertificateRequestResponse(string t, string s)
    {
        if (!string.Equals(t, "CertificateRequestResponse"))
            return FSharpResult<CertificateRequestResponse, string>.NewError("Unexpected type '" + t + "' while parsing 'CertificateRequestResponse'");

        CertificateRequestResponse certificateRequestResponse = CertificateRequestResponse.FromJSON(s);
        return Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityIntrinsic(certificateRequestResponse, null!)
            ? FSharpResult<CertificateRequestResponse, string>.NewError("Failed to parse 'CertificateRequestResponse'")
            : FSharpResult<CertificateRequestResponse, string>.NewOk(certificateRequestResponse);
    }

    /// <summary>
    /// Second half of CertInfo ordering, after pubKey and enrollmentKey: compares salt, deviceId,
    /// subject, pin and recoveryKeys in that order and returns the first non-zero result, so
    /// earlier fields decide before later ones. Arrays go through F# generic comparison with the
    /// default comparer; strings use ordinal comparison, where null sorts before any string.
    /// </summary>
    internal static int CompareCertInfo(CertInfo @this, CertInfo obj, Unit unitVar)
    {
        int num = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer, @this.salt, obj.salt);
        if (num != 0)
            return num;
        num = string.CompareOrdinal(@this.deviceId, obj.deviceId);
        if (num != 0)
            return num;
        num = string.CompareOrdinal(@this.subject, obj.subject);
        if (num != 0)
            return num;
        num = string.CompareOrdinal(@this.pin, obj.pin);
        if (num != 0)
            return num;
        return Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer, @this.recoveryKeys, obj.recoveryKeys);
    }

    /// <summary>
    /// Same field order as CompareCertInfo, but the arrays are compared with the comparer passed
    /// in, which is what IStructuralComparable callers supply.
    /// </summary>
    internal static int CompareCertInfoWithComparer(IComparer comp, CertInfo @this, CertInfo objTemp, Unit unitVar)
    {
        int num = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, @this.salt, objTemp.salt);
        if (num != 0)
            return num;
        num = string.CompareOrdinal(@this.deviceId, objTemp.deviceId);
        if (num != 0)
            return num;
        num = string.CompareOrdinal(@this.subject, objTemp.subject);
        if (num != 0)
            return num;
        num = string.CompareOrdinal(@this.pin, objTemp.pin);
        if (num != 0)
            return num;
        return Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, @this.recoveryKeys, objTemp.recoveryKeys);
    }

    /// <summary>
    /// Folds all seven fields into one int, from recoveryKeys back to pubKey. Each step computes
    /// hash = -1640531527 + (fieldHash + ((hash &lt;&lt; 6) + (hash &gt;&gt; 2))), so each field's
    /// contribution is shifted and mixed again by every later step. Starting from 0, the first step
    /// gives -1640531527 + hash(recoveryKeys). A null string contributes 0, and arrays are hashed
    /// through comp, so their element contents count.
    /// </summary>
    internal static int HashCertInfoWithComparer(IEqualityComparer comp, CertInfo @this, Unit unitVar)
    {
        int hash = 0;
        hash = -1640531527 + (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, @this.recoveryKeys) + ((hash << 6) + (hash >> 2)));
        hash = -1640531527 + ((@this.pin == null ? 0 : @this.pin.GetHashCode()) + ((hash << 6) + (hash >> 2)));
        hash = -1640531527 + ((@this.subject == null ? 0 : @this.subject.GetHashCode()) + ((hash << 6) + (hash >> 2)));
        hash = -1640531527 + ((@this.deviceId == null ? 0 : @this.deviceId.GetHashCode()) + ((hash << 6) + (hash >> 2)));
        hash = -1640531527 + (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, @this.salt) + ((hash << 6) + (hash >> 2)));
        hash = -1640531527 + ((@this.enrollmentKey == null ? 0 : @this.enrollmentKey.GetHashCode()) + ((hash << 6) + (hash >> 2)));
        hash = -1640531527 + (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, @this.pubKey) + ((hash << 6) + (hash >> 2)));
        return hash;
    }

    /// <summary>
    /// Requests a certificate for the user described by userInfo. The request is built by
    /// mkCertificateRequest, logged, and then sent; it holds handle, credentialId and the pin. The
    /// reply, or any failure, reaches cb tagged with handle rather than credentialId, and a
    /// successful reply is turned into a CertInfo.
    /// </summary>
    public static void certificateRequest(string handle, string credentialId, SecureString pin, User.DirectoryUser userInfo, FSharpFunc<Tuple<string, FSharpResult<CertInfo, string>>, Unit> cb)
    {
        FSharpFunc<FSharpResult<ServiceConnection.PipeMessage, string>, Unit> func = new CertificateRequestReplyHandler(handle, cb);
        try
        {
            FSharpResult<ZendaLix.ServiceMessages.CertificateRequest, string> request = mkCertificateRequest<string>(handle, credentialId, pin, userInfo);
            // Logging happens before the pipe check, so the request is logged even when it is
            // never sent.
            logCertRequest(request);
            // Error from building the request is forwarded with the handle tag.
            if (request.IsError)
                cb.Invoke(new Tuple<string, FSharpResult<CertInfo, string>>(handle, FSharpResult<CertInfo, string>.NewError(request.ErrorValue)));

            else
            {
                FSharpOption<ServiceConnection.ServicePipe>? servicePipe = ServiceConnection.servicePipe;
                if (servicePipe == null)
                    cb.Invoke(new Tuple<string, FSharpResult<CertInfo, string>>(handle, FSharpResult<CertInfo, string>.NewError("Pipe not initialized.")));

                else
                {
                    ServiceConnection.ServicePipe valueOrDefault = servicePipe.Value;
                    // Message type "CertificateRequest" with the request serialized to JSON.
                    ServiceConnection.ServiceMessage serviceMessage = new("CertificateRequest", ZendaLix.ServiceMessages.CertificateRequest.ToJSON(request.ResultValue));
                    valueOrDefault.SendWithCallback(serviceMessage, func);
                }
            }
        }

        catch (Exception ex)
        {
            // Failures while building, logging or sending keep the handle tag.
            cb.Invoke(new Tuple<string, FSharpResult<CertInfo, string>>(handle, FSharpResult<CertInfo, string>.NewError(ex.Message)));
        }
    }

    /// <summary>
    /// Sends a PIN change for the current user, with the new pin as plain text and resetSalt as
    /// Base64. handle is not part of the request; it only tags the result passed to cb.
    /// </summary>
    public static void changePin(string handle, SecureString pinSecure, byte[] resetSalt, FSharpFunc<Tuple<string, FSharpResult<Unit, string>>, Unit> cb)
    {
        FSharpFunc<FSharpResult<ServiceConnection.PipeMessage, string>, Unit> func = new ChangePinReplyHandler(handle, cb);
        try
        {
            string? sid = WindowsIdentity.GetCurrent().User.Value;
            string pin = secureStringToString(pinSecure);
            // Base64 keeps the binary salt intact inside the JSON text; for example the bytes 1,
            // 2, 3 become "AQID".
            string salt = Convert.ToBase64String(resetSalt);
            // Argument order is SID, then pin, then salt.
            ChangePIN t = new(sid, pin, salt);
            FSharpOption<ServiceConnection.ServicePipe>? servicePipe = ServiceConnection.servicePipe;
            if (servicePipe == null)
                cb.Invoke(new Tuple<string, FSharpResult<Unit, string>>(handle, FSharpResult<Unit, string>.NewError("Pipe not initialized.")));

            else
            {
                ServiceConnection.ServicePipe valueOrDefault = servicePipe.Value;
                ServiceConnection.ServiceMessage serviceMessage = new("ChangePIN", ChangePIN.ToJSON(t));
                valueOrDefault.SendWithCallback(serviceMessage, func);
            }
        }

        catch (Exception ex)
        {
            // Failures while building or sending keep the handle tag.
            cb.Invoke(new Tuple<string, FSharpResult<Unit, string>>(handle, FSharpResult<Unit, string>.NewError(ex.Message)));
        }
    }

    /// <summary>
    /// Same tag check, FromJSON decode and null test as the other response parsers, for the PIN
    /// verification reply.
    /// </summary>
    public static FSharpResult<VerifyPINResponse, string> parseVerifyPINResponse(string t, string s)
    {
        if (!string.Equals(t, "VerifyPINResponse"))
            return FSharpResult<VerifyPINResponse, string>.NewError("Unexpected type '" + t + "' while parsing 'VerifyPINResponse'");

        VerifyPINResponse verifyPinResponse = VerifyPINResponse.FromJSON(s);
        return Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityIntrinsic(verifyPinResponse, null!)
            ? FSharpResult<VerifyPINResponse, string>.NewError("Failed to parse 'VerifyPINResponse'")
            : FSharpResult<VerifyPINResponse, string>.NewOk(verifyPinResponse);
    }

    /// <summary>
    /// Asks the service to check pin for the current user. The VerifyPINResponse, or any failure,
    /// reaches cb tagged with handle, which is not itself sent.
    /// </summary>
    public static void verifyPin(string handle, SecureString pinSecure, FSharpFunc<Tuple<string, FSharpResult<VerifyPINResponse, string>>, Unit> cb)
    {
        FSharpFunc<FSharpResult<ServiceConnection.PipeMessage, string>, Unit> func = new VerifyPinReplyHandler(handle, cb);
        try
        {
            string? sid = WindowsIdentity.GetCurrent().User.Value;
            // The pin is turned into a plain string just before it is placed in the request.
            string pin = secureStringToString(pinSecure);
            VerifyPIN t = new(sid, pin);
            FSharpOption<ServiceConnection.ServicePipe>? servicePipe = ServiceConnection.servicePipe;
            if (servicePipe == null)
                cb.Invoke(new Tuple<string, FSharpResult<VerifyPINResponse, string>>(handle, FSharpResult<VerifyPINResponse, string>.NewError("Pipe not initialized.")));

            else
            {
                ServiceConnection.ServicePipe valueOrDefault = servicePipe.Value;
                ServiceConnection.ServiceMessage serviceMessage = new("VerifyPIN", VerifyPIN.ToJSON(t));
                valueOrDefault.SendWithCallback(serviceMessage, func);
            }
        }

        catch (Exception ex)
        {
            // Failures while building or sending keep the handle tag.
            cb.Invoke(new Tuple<string, FSharpResult<VerifyPINResponse, string>>(handle, FSharpResult<VerifyPINResponse, string>.NewError(ex.Message)));
        }
    }

    /// <summary>
    /// Asks the service to cache the current user's credential. Success carries no data, and handle
    /// only tags the result passed to cb.
    /// </summary>
    public static void cacheCredential(string handle, FSharpFunc<Tuple<string, FSharpResult<Unit, string>>, Unit> cb)
    {
        FSharpFunc<FSharpResult<ServiceConnection.PipeMessage, string>, Unit> func = new CacheCredentialReplyHandler(handle, cb);
        try
        {
            string? sid = WindowsIdentity.GetCurrent().User.Value;
            CacheCredential t = new(sid);
            FSharpOption<ServiceConnection.ServicePipe>? servicePipe = ServiceConnection.servicePipe;
            if (servicePipe == null)
                cb.Invoke(new Tuple<string, FSharpResult<Unit, string>>(handle, FSharpResult<Unit, string>.NewError("Pipe not initialized.")));

            else
            {
                ServiceConnection.ServicePipe valueOrDefault = servicePipe.Value;
                ServiceConnection.ServiceMessage serviceMessage = new("CacheCredential", CacheCredential.ToJSON(t));
                valueOrDefault.SendWithCallback(serviceMessage, func);
            }
        }

        catch (Exception ex)
        {
            // Failures while building or sending keep the handle tag.
            cb.Invoke(new Tuple<string, FSharpResult<Unit, string>>(handle, FSharpResult<Unit, string>.NewError(ex.Message)));
        }
    }

    /// <summary>
    /// Same tag check, FromJSON decode and null test as the other response parsers, for the signing
    /// reply.
    /// </summary>
    public static FSharpResult<SignWithDeviceKeyResponse, string> parseSignWithDeviceKeyResponse(string t, string s)
    {
        if (!string.Equals(t, "SignWithDeviceKeyResponse"))
            return FSharpResult<SignWithDeviceKeyResponse, string>.NewError("Unexpected type '" + t + "' while parsing 'SignWithDeviceKeyResponse'");

        SignWithDeviceKeyResponse signWithDeviceKeyResponse = SignWithDeviceKeyResponse.FromJSON(s);
        return Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityIntrinsic(signWithDeviceKeyResponse, null!)
            ? FSharpResult<SignWithDeviceKeyResponse, string>.NewError("Failed to parse 'SignWithDeviceKeyResponse'")
            : FSharpResult<SignWithDeviceKeyResponse, string>.NewOk(signWithDeviceKeyResponse);
    }

    /// <summary>
    /// Has the service sign payload with the device key. No SID is attached to this request, and on
    /// success cb receives only the Signature string from the response.
    /// </summary>
    public static void signWithDeviceKey(string payload, FSharpFunc<FSharpResult<string, string>, Unit> cb)
    {
        FSharpFunc<FSharpResult<ServiceConnection.PipeMessage, string>, Unit> func = new SignWithDeviceKeyReplyHandler(cb);
        try
        {
            SignWithDeviceKey t = new(payload);
            FSharpOption<ServiceConnection.ServicePipe>? servicePipe = ServiceConnection.servicePipe;
            if (servicePipe == null)
                cb.Invoke(FSharpResult<string, string>.NewError("Pipe not initialized."));

            else
            {
                ServiceConnection.ServicePipe valueOrDefault = servicePipe.Value;
                ServiceConnection.ServiceMessage serviceMessage = new("SignWithDeviceKey", SignWithDeviceKey.ToJSON(t));
                valueOrDefault.SendWithCallback(serviceMessage, func);
            }
        }

        catch (Exception ex)
        {
            // Failures while building or sending reach cb as an Error carrying the exception
            // message.
            cb.Invoke(FSharpResult<string, string>.NewError(ex.Message));
        }
    }

    public static FSharpResult<GetDeviceKeyCertifcateResponse, string> parseGetDeviceKeyCertificateResponse(string t, string s)
    {
        if (!string.Equals(t, "GetDeviceKeyCertifcateResponse"))
            return FSharpResult<GetDeviceKeyCertifcateResponse, string>.NewError("Unexpected type '" + t + "' while parsing 'GetDeviceKeyCertificateResponse'");

        // The wire type name is spelled "GetDeviceKeyCertifcateResponse", matching the
        // ZendaLix type. The check above must keep that spelling, while the error text uses
        // the other spelling.
        GetDeviceKeyCertifcateResponse getDeviceKeyCertificateResponse = GetDeviceKeyCertifcateResponse.FromJSON(s);
        return Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityIntrinsic(getDeviceKeyCertificateResponse, null!)
            ? FSharpResult<GetDeviceKeyCertifcateResponse, string>.NewError("Failed to parse 'GetDeviceKeyCertificateResponse'")
            : FSharpResult<GetDeviceKeyCertifcateResponse, string>.NewOk(getDeviceKeyCertificateResponse);
    }

    /// <summary>
    /// Fetches the device key certificate. The request has no fields, and on success cb receives
    /// only the Certificate string from the response.
    /// </summary>
    public static void getDeviceKeyCertificate(FSharpFunc<FSharpResult<string, string>, Unit> cb)
    {
        FSharpFunc<FSharpResult<ServiceConnection.PipeMessage, string>, Unit> func = new GetDeviceKeyCertificateReplyHandler(cb);
        try
        {
            GetDeviceKeyCertificate t = new();
            FSharpOption<ServiceConnection.ServicePipe>? servicePipe = ServiceConnection.servicePipe;
            if (servicePipe == null)
                cb.Invoke(FSharpResult<string, string>.NewError("Pipe not initialized."));

            else
            {
                ServiceConnection.ServicePipe valueOrDefault = servicePipe.Value;
                ServiceConnection.ServiceMessage serviceMessage = new("GetDeviceKeyCertificate", GetDeviceKeyCertificate.ToJSON(t));
                valueOrDefault.SendWithCallback(serviceMessage, func);
            }
        }

        catch (Exception ex)
        {
            // Failures while building or sending reach cb as an Error carrying the exception
            // message.
            cb.Invoke(FSharpResult<string, string>.NewError(ex.Message));
        }
    }

    /// <summary>
    /// Same tag check, FromJSON decode and null test as the other response parsers, for the UPN
    /// lookup reply.
    /// </summary>
    public static FSharpResult<QueryUPNFromSIDResponse, string> parseQueryUPNFromSIDResponse(string t, string s)
    {
        if (!string.Equals(t, "QueryUPNFromSIDResponse"))
            return FSharpResult<QueryUPNFromSIDResponse, string>.NewError("Unexpected type '" + t + "' while parsing 'QueryUPNFromSIDResponse'");

        QueryUPNFromSIDResponse queryUpnFromSidResponse = QueryUPNFromSIDResponse.FromJSON(s);
        return Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityIntrinsic(queryUpnFromSidResponse, null!)
            ? FSharpResult<QueryUPNFromSIDResponse, string>.NewError("Failed to parse 'QueryUPNFromSIDResponse'")
            : FSharpResult<QueryUPNFromSIDResponse, string>.NewOk(queryUpnFromSidResponse);
    }

    /// <summary>
    /// Looks up the UPN for the current user's SID through the service; on success cb receives just
    /// the UPN string.
    /// </summary>
    public static void queryUPNForCurrentUser(FSharpFunc<FSharpResult<string, string>, Unit> cb)
    {
        FSharpFunc<FSharpResult<ServiceConnection.PipeMessage, string>, Unit> func = new QueryUpnReplyHandler(cb);
        try
        {
            string? sid = WindowsIdentity.GetCurrent().User.Value;
            QueryUPNFromSID t = new(sid);
            FSharpOption<ServiceConnection.ServicePipe>? servicePipe = ServiceConnection.servicePipe;
            if (servicePipe == null)
                cb.Invoke(FSharpResult<string, string>.NewError("Pipe not initialized."));

            else
            {
                ServiceConnection.ServicePipe valueOrDefault = servicePipe.Value;
                ServiceConnection.ServiceMessage serviceMessage = new("QueryUPNFromSID", QueryUPNFromSID.ToJSON(t));
                valueOrDefault.SendWithCallback(serviceMessage, func);
            }
        }

        catch (Exception ex)
        {
            // Failures while building or sending reach cb as an Error carrying the exception
            // message.
            cb.Invoke(FSharpResult<string, string>.NewError(ex.Message));
        }
    }

    /// <summary>
    /// Immutable record built from certificate request replies: public key and salt bytes, an
    /// enrollment key, device id, subject, pin and recovery keys. The fields are set only by the
    /// constructor. Equality, ordering and hashing are structural over all seven fields, so two
    /// instances with equal contents are equal even when they are separate objects with separate
    /// arrays.
    /// </summary>
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
    [Serializable]
    public sealed class CertInfo : IEquatable<CertInfo>, System.Collections.IStructuralEquatable, IComparable<CertInfo>, IComparable, System.Collections.IStructuralComparable
    {

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly byte[] pubKey;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly string enrollmentKey;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly byte[] salt;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly string deviceId;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly string subject;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly string pin;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly string[] recoveryKeys;

        /// <summary>
        /// CompilationMapping field indices 0 to 6 give the record field order that F# reflection
        /// and printing use.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
        public byte[] PubKey => pubKey;

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 1)]
        public string EnrollmentKey => enrollmentKey;

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 2)]
        public byte[] Salt => salt;

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 3)]
        public string DeviceId => deviceId;

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 4)]
        public string Subject => subject;

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 5)]
        public string Pin => pin;

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 6)]
        public string[] RecoveryKeys => recoveryKeys;

        /// <summary>
        /// Stores each argument as given, without copying the arrays.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields, typeof(CertInfo))]
        public CertInfo(byte[] pubKey, string enrollmentKey, byte[] salt, string deviceId, string subject, string pin, string[] recoveryKeys)
        {
            this.pubKey = pubKey;
            this.enrollmentKey = enrollmentKey;
            this.salt = salt;
            this.deviceId = deviceId;
            this.subject = subject;
            this.pin = pin;
            this.recoveryKeys = recoveryKeys;
        }

        /// <summary>
        /// Formats with F#'s %+A, which prints the record with its field names.
        /// </summary>
        public override string ToString() => Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<CertInfo, string>, Microsoft.FSharp.Core.Unit, string, string, CertInfo>("%+A")).Invoke(this);
        /// <summary>
        /// Orders by pubKey, then enrollmentKey, then the remaining fields through CompareCertInfo.
        /// Any instance sorts after null.
        /// </summary>
        public int CompareTo(CertInfo? obj)
        {
            if (obj != null)
            {
                int num = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer, pubKey, obj.pubKey);
                if (num != 0)
                    return num;
                num = string.CompareOrdinal(enrollmentKey, obj.enrollmentKey);
                if (num != 0)
                    return num;
                return CompareCertInfo(this, obj, null);
            }
            return 1;
        }

        /// <summary>
        /// A non-null argument that is not a CertInfo makes the cast throw InvalidCastException,
        /// while null compares as 1.
        /// </summary>
        public int CompareTo(object? obj) => CompareTo((CertInfo?)obj);

        /// <summary>
        /// Comparer-aware ordering for IStructuralComparable: the same field order as
        /// CompareTo(CertInfo), with the arrays compared through comp.
        /// </summary>
        public int CompareTo(object? obj, IComparer comp)
        {
            CertInfo? certInfo = (CertInfo?)obj;
            if (certInfo != null)
            {
                int num = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, pubKey, certInfo.pubKey);
                if (num != 0)
                    return num;
                num = string.CompareOrdinal(enrollmentKey, certInfo.enrollmentKey);
                if (num != 0)
                    return num;
                return CompareCertInfoWithComparer(comp, this, certInfo, null);
            }
            return 1;
        }

        /// <summary>
        /// Delegates to HashCertInfoWithComparer with the given comparer.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp) => this == null ? 0 : HashCertInfoWithComparer(comp, this, null);

        /// <summary>
        /// Uses F#'s generic equality comparer, so hashes agree with Equals, under which arrays
        /// compare by contents.
        /// </summary>
        public sealed override int GetHashCode() => GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);

        /// <summary>
        /// All seven fields must match; arrays are compared by contents through comp, and strings
        /// are compared ordinally, with null equal only to null.
        /// </summary>
        public bool Equals(CertInfo? obj, IEqualityComparer comp) => this != null ? obj != null && Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, pubKey, obj.pubKey) && string.Equals(enrollmentKey, obj.enrollmentKey) && Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, salt, obj.salt) && string.Equals(deviceId, obj.deviceId) && string.Equals(subject, obj.subject) && string.Equals(pin, obj.pin) && Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, recoveryKeys, obj.recoveryKeys) : obj == null;

        /// <summary>
        /// Returns false for any object that is not a CertInfo, including null.
        /// </summary>
        public bool Equals(object? obj, IEqualityComparer comp) => obj is CertInfo certInfo && Equals(certInfo, comp);

        /// <summary>
        /// Same field checks as the comparer overload, with arrays compared through F# generic
        /// equality.
        /// </summary>
        public bool Equals(CertInfo? obj) => this != null ? obj != null && Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(pubKey, obj.pubKey) && string.Equals(enrollmentKey, obj.enrollmentKey) && Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(salt, obj.salt) && string.Equals(deviceId, obj.deviceId) && string.Equals(subject, obj.subject) && string.Equals(pin, obj.pin) && Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(recoveryKeys, obj.recoveryKeys) : obj == null;

        public sealed override bool Equals(object? obj) => obj is CertInfo certInfo && Equals(certInfo);
    }

    /// <summary>
    /// Singleton closure that wraps Thoth's string decoder in the F# function shape that
    /// keyValuePairs expects for its value decoder.
    /// </summary>
    [System.Serializable]
    internal sealed class StringDecoder : OptimizedClosures.FSharpFunc<string, JToken, FSharpResult<string, Tuple<string, ErrorReason>>>
    {
        internal static readonly StringDecoder Instance;

        static StringDecoder() => Instance = new StringDecoder();

        public override FSharpResult<string, Tuple<string, ErrorReason>> Invoke(string path, JToken token) => Thoth.Json.Net.Decode.@string(path, token);
    }

    /// <summary>
    /// Closure that applies Thoth's keyValuePairs with the stored value decoder, turning a JSON
    /// object into a list of (key, value) pairs in property order; parseResult uses it with
    /// StringDecoder.
    /// </summary>
    [System.Serializable]
    internal sealed class KeyValuePairsDecoder : OptimizedClosures.FSharpFunc<string, JToken, FSharpResult<FSharpList<Tuple<string, string>>, Tuple<string, ErrorReason>>>
    {
        public FSharpFunc<string, FSharpFunc<JToken, FSharpResult<string, Tuple<string, ErrorReason>>>> decoder;

        [System.Diagnostics.DebuggerNonUserCode]
        internal KeyValuePairsDecoder(FSharpFunc<string, FSharpFunc<JToken, FSharpResult<string, Tuple<string, ErrorReason>>>> decoder)
        {
            this.decoder = decoder;
        }

        public override FSharpResult<FSharpList<Tuple<string, string>>, Tuple<string, ErrorReason>> Invoke(string path, JToken value) => Thoth.Json.Net.Decode.keyValuePairs(decoder, path, value);
    }

    /// <summary>
    /// Success-side continuation for queryEnrollment: forwards the inner result, which may still be
    /// an Error reported by the service, to cb paired with credentialId.
    /// </summary>
    [System.Serializable]
    internal sealed class EnrollmentResultHandler : FSharpFunc<FSharpResult<QueryEnrollmentResponse, string>, Unit>
    {
        public string credentialId;
        public FSharpFunc<Tuple<string, FSharpResult<QueryEnrollmentResponse, string>>, Unit> cb;
        
        [System.Diagnostics.DebuggerNonUserCode]
        internal EnrollmentResultHandler(string credentialId, FSharpFunc<Tuple<string, FSharpResult<QueryEnrollmentResponse, string>>, Unit> cb)
        {
            this.credentialId = credentialId;
            this.cb = cb;
        }

        public override Unit Invoke(FSharpResult<QueryEnrollmentResponse, string> v) => cb.Invoke(new Tuple<string, FSharpResult<QueryEnrollmentResponse, string>>(credentialId, v));
    }

    /// <summary>
    /// Error-side continuation for queryEnrollment: wraps an envelope or payload parse failure as
    /// Error and pairs it with credentialId.
    /// </summary>
    [System.Serializable]
    internal sealed class EnrollmentErrorHandler : FSharpFunc<string, Unit>
    {
        public string credentialId;
        public FSharpFunc<Tuple<string, FSharpResult<QueryEnrollmentResponse, string>>, Unit> cb;

        [System.Diagnostics.DebuggerNonUserCode]
        internal EnrollmentErrorHandler(string credentialId, FSharpFunc<Tuple<string, FSharpResult<QueryEnrollmentResponse, string>>, Unit> cb)
        {
            this.credentialId = credentialId;
            this.cb = cb;
        }

        public override Unit Invoke(string v) => cb.Invoke(new Tuple<string, FSharpResult<QueryEnrollmentResponse, string>>(credentialId, FSharpResult<QueryEnrollmentResponse, string>.NewError(v)));
    }

    /// <summary>
    /// Singleton adapter that gives parseQueryEnrollmentResponse the two-argument F# function shape
    /// that parseResult takes as pcb.
    /// </summary>
    [System.Serializable]
    internal sealed class QueryEnrollmentParser : OptimizedClosures.FSharpFunc<string, string, FSharpResult<QueryEnrollmentResponse, string>>
    {
        internal static readonly QueryEnrollmentParser Instance;

        static QueryEnrollmentParser() => Instance = new QueryEnrollmentParser();

        public override FSharpResult<QueryEnrollmentResponse, string> Invoke(string t, string s) => parseQueryEnrollmentResponse(t, s);
    }

    /// <summary>
    /// Callback handed to the pipe for a QueryEnrollment request. A pipe-level error is forwarded
    /// straight to cb; a received message is run through parseResult and then resultIter with the
    /// two continuations above. The other ...ReplyHandler classes below follow this same shape.
    /// </summary>
    [System.Serializable]
    internal sealed class QueryEnrollmentReplyHandler : FSharpFunc<FSharpResult<ServiceConnection.PipeMessage, string>, Unit>
    {
        public string credentialId;
        public FSharpFunc<Tuple<string, FSharpResult<QueryEnrollmentResponse, string>>, Unit> cb;

        [System.Diagnostics.DebuggerNonUserCode]
        internal QueryEnrollmentReplyHandler(string credentialId, FSharpFunc<Tuple<string, FSharpResult<QueryEnrollmentResponse, string>>, Unit> cb)
        {
            this.credentialId = credentialId;
            this.cb = cb;
        }

        public override Unit Invoke(FSharpResult<ServiceConnection.PipeMessage, string> msg)
        {
            // Ok means the pipe delivered a message; Error carries the pipe's own failure text.
            if (msg.IsOk)
            {
                ServiceConnection.PipeMessage resultValue = msg.ResultValue;
                try
                {
                    // messageValue is the reply text that parseResult decodes; the parser
                    // singleton supplies the tag check for this operation.
                    resultIter(new EnrollmentResultHandler(credentialId, cb), new EnrollmentErrorHandler(credentialId, cb), parseResult(resultValue.messageValue, QueryEnrollmentParser.Instance));
                }

                catch (Exception e)
                {
                    // Any exception during parsing or in the continuations becomes an Error for
                    // this credential and is not thrown back to whoever invoked the handler.
                    cb.Invoke(new Tuple<string, FSharpResult<QueryEnrollmentResponse, string>>(credentialId, FSharpResult<QueryEnrollmentResponse, string>.NewError(e.Message)));
                }
            }

            else
            {
                string errorValue = msg.ErrorValue;
                return cb.Invoke(new Tuple<string, FSharpResult<QueryEnrollmentResponse, string>>(credentialId, FSharpResult<QueryEnrollmentResponse, string>.NewError(errorValue)));
            }
            // null is F#'s unit value, the return value Invoke needs after the Ok branch.
            return null;
        }
    }

    /// <summary>
    /// Forwards the inner result unchanged, since a per-user query has no id to attach.
    /// </summary>
    [System.Serializable]
    internal sealed class QueryUserEnrollmentResultHandler : FSharpFunc<FSharpResult<QueryUserEnrollmentResponse, string>, Unit>
    {
        public FSharpFunc<FSharpResult<QueryUserEnrollmentResponse, string>, Unit> cb;

        [System.Diagnostics.DebuggerNonUserCode]
        internal QueryUserEnrollmentResultHandler(FSharpFunc<FSharpResult<QueryUserEnrollmentResponse, string>, Unit> cb)
        {
            this.cb = cb;
        }

        public override Unit Invoke(FSharpResult<QueryUserEnrollmentResponse, string> v) => cb.Invoke(v);
    }

    /// <summary>
    /// Turns an envelope or payload parse failure into an Error result for cb.
    /// </summary>
    [System.Serializable]
    internal sealed class QueryUserEnrollmentErrorHandler : FSharpFunc<string, Unit>
    {
        public FSharpFunc<FSharpResult<QueryUserEnrollmentResponse, string>, Unit> cb;

        [System.Diagnostics.DebuggerNonUserCode]
        internal QueryUserEnrollmentErrorHandler(FSharpFunc<FSharpResult<QueryUserEnrollmentResponse, string>, Unit> cb)
        {
            this.cb = cb;
        }

        public override Unit Invoke(string v) => cb.Invoke(FSharpResult<QueryUserEnrollmentResponse, string>.NewError(v));
    }

    /// <summary>
    /// Singleton adapter that gives parseQueryUserEnrollmentResponse the two-argument shape that
    /// parseResult takes as pcb.
    /// </summary>
    [System.Serializable]
    internal sealed class QueryUserEnrollmentParser : OptimizedClosures.FSharpFunc<string, string, FSharpResult<QueryUserEnrollmentResponse, string>>
    {
        internal static readonly QueryUserEnrollmentParser Instance;

        static QueryUserEnrollmentParser() => Instance = new QueryUserEnrollmentParser();

        public override FSharpResult<QueryUserEnrollmentResponse, string> Invoke(string t, string s) => parseQueryUserEnrollmentResponse(t, s);
    }

    /// <summary>
    /// Reply handler for QueryUserEnrollment: pipe errors go straight to cb, and messages go
    /// through parseResult and resultIter, with exceptions turned into Error results.
    /// </summary>
    [System.Serializable]
    internal sealed class QueryUserEnrollmentReplyHandler : FSharpFunc<FSharpResult<ServiceConnection.PipeMessage, string>, Unit>
    {
        public FSharpFunc<FSharpResult<QueryUserEnrollmentResponse, string>, Unit> cb;

        [System.Diagnostics.DebuggerNonUserCode]
        internal QueryUserEnrollmentReplyHandler(FSharpFunc<FSharpResult<QueryUserEnrollmentResponse, string>, Unit> cb)
        {
            this.cb = cb;
        }

        public override Unit Invoke(FSharpResult<ServiceConnection.PipeMessage, string> msg)
        {
            if (msg.IsOk)
            {
                ServiceConnection.PipeMessage resultValue = msg.ResultValue;
                try
                {
                    resultIter(new QueryUserEnrollmentResultHandler(cb), new QueryUserEnrollmentErrorHandler(cb), parseResult(resultValue.messageValue, QueryUserEnrollmentParser.Instance));
                }

                catch (Exception e)
                {
                    cb.Invoke(FSharpResult<QueryUserEnrollmentResponse, string>.NewError(e.Message));
                }
            }

            else
            {
                string errorValue = msg.ErrorValue;
                return cb.Invoke(FSharpResult<QueryUserEnrollmentResponse, string>.NewError(errorValue));
            }
            return null;
        }
    }

    /// <summary>
    /// Forwards a unit result to cb unchanged; cancelUpdate's reply handler uses it for the success
    /// side.
    /// </summary>
    [System.Serializable]
    internal sealed class UnitResultHandler : FSharpFunc<FSharpResult<Unit, string>, Unit>
    {
        public FSharpFunc<FSharpResult<Unit, string>, Unit> cb;

        [System.Diagnostics.DebuggerNonUserCode]
        internal UnitResultHandler(FSharpFunc<FSharpResult<Unit, string>, Unit> cb)
        {
            this.cb = cb;
        }

        public override Unit Invoke(FSharpResult<Unit, string> v) => cb.Invoke(v);
    }

    /// <summary>
    /// Turns an envelope or payload parse failure into an Error unit result for cb.
    /// </summary>
    [System.Serializable]
    internal sealed class UnitErrorHandler : FSharpFunc<string, Unit>
    {
        public FSharpFunc<FSharpResult<Unit, string>, Unit> cb;

        [System.Diagnostics.DebuggerNonUserCode]
        internal UnitErrorHandler(FSharpFunc<FSharpResult<Unit, string>, Unit> cb)
        {
            this.cb = cb;
        }

        public override Unit Invoke(string v) => cb.Invoke(FSharpResult<Unit, string>.NewError(v));
    }

    /// <summary>
    /// The Success case of a CancelUpdate reply must carry the type tag "Unit", and its payload is
    /// not read.
    /// </summary>
    [System.Serializable]
    internal sealed class CancelUpdateParser : OptimizedClosures.FSharpFunc<string, string, FSharpResult<Unit, string>>
    {
        internal static readonly CancelUpdateParser Instance;

        static CancelUpdateParser() => Instance = new CancelUpdateParser();

        public override FSharpResult<Unit, string> Invoke(string t, string s) => parseUnit(t, s);
    }

    /// <summary>
    /// Reply handler for CancelUpdate: pipe errors go straight to cb, and messages go through
    /// parseResult with CancelUpdateParser, with exceptions turned into Error results.
    /// </summary>
    [System.Serializable]
    internal sealed class CancelUpdateReplyHandler : FSharpFunc<FSharpResult<ServiceConnection.PipeMessage, string>, Unit>
    {
        public FSharpFunc<FSharpResult<Unit, string>, Unit> cb;

        [System.Diagnostics.DebuggerNonUserCode]
        internal CancelUpdateReplyHandler(FSharpFunc<FSharpResult<Unit, string>, Unit> cb)
        {
            this.cb = cb;
        }

        public override Unit Invoke(FSharpResult<ServiceConnection.PipeMessage, string> msg)
        {
            if (msg.IsOk)
            {
                ServiceConnection.PipeMessage resultValue = msg.ResultValue;
                try
                {
                    resultIter(new UnitResultHandler(cb), new UnitErrorHandler(cb), parseResult(resultValue.messageValue, CancelUpdateParser.Instance));
                }

                catch (Exception e4)
                {
                    cb.Invoke(FSharpResult<Unit, string>.NewError(e4.Message));
                }
            }

            else
            {
                string errorValue = msg.ErrorValue;
                return cb.Invoke(FSharpResult<Unit, string>.NewError(errorValue));
            }
            return null;
        }
    }

    /// <summary>
    /// Forwards the unit result of StartUpdate to cb unchanged.
    /// </summary>
    [System.Serializable]
    internal sealed class StartUpdateResultHandler : FSharpFunc<FSharpResult<Unit, string>, Unit>
    {
        public FSharpFunc<FSharpResult<Unit, string>, Unit> cb;

        [System.Diagnostics.DebuggerNonUserCode]
        internal StartUpdateResultHandler(FSharpFunc<FSharpResult<Unit, string>, Unit> cb)
        {
            this.cb = cb;
        }

        public override Unit Invoke(FSharpResult<Unit, string> v) => cb.Invoke(v);
    }

    /// <summary>
    /// Turns an envelope or payload parse failure for StartUpdate into an Error result for cb.
    /// </summary>
    [System.Serializable]
    internal sealed class StartUpdateErrorHandler : FSharpFunc<string, Unit>
    {
        public FSharpFunc<FSharpResult<Unit, string>, Unit> cb;

        [System.Diagnostics.DebuggerNonUserCode]
        internal StartUpdateErrorHandler(FSharpFunc<FSharpResult<Unit, string>, Unit> cb)
        {
            this.cb = cb;
        }

        public override Unit Invoke(string v) => cb.Invoke(FSharpResult<Unit, string>.NewError(v));
    }

    /// <summary>
    /// The Success case of a StartUpdate reply must carry the type tag "Unit", and its payload is
    /// not read.
    /// </summary>
    [System.Serializable]
    internal sealed class StartUpdateParser : OptimizedClosures.FSharpFunc<string, string, FSharpResult<Unit, string>>
    {
        internal static readonly StartUpdateParser Instance;

        static StartUpdateParser() => Instance = new StartUpdateParser();

        public override FSharpResult<Unit, string> Invoke(string t, string s) => parseUnit(t, s);
    }

    /// <summary>
    /// Reply handler for StartUpdate, with the same shape as the CancelUpdate handler but its own
    /// continuation and parser classes.
    /// </summary>
    [System.Serializable]
    internal sealed class StartUpdateReplyHandler : FSharpFunc<FSharpResult<ServiceConnection.PipeMessage, string>, Unit>
    {
        public FSharpFunc<FSharpResult<Unit, string>, Unit> cb;

        [System.Diagnostics.DebuggerNonUserCode]
        internal StartUpdateReplyHandler(FSharpFunc<FSharpResult<Unit, string>, Unit> cb)
        {
            this.cb = cb;
        }

        public override Unit Invoke(FSharpResult<ServiceConnection.PipeMessage, string> msg)
        {
            if (msg.IsOk)
            {
                ServiceConnection.PipeMessage resultValue = msg.ResultValue;
                try
                {
                    resultIter(new StartUpdateResultHandler(cb), new StartUpdateErrorHandler(cb), parseResult(resultValue.messageValue, StartUpdateParser.Instance));
                }

                catch (Exception e3)
                {
                    cb.Invoke(FSharpResult<Unit, string>.NewError(e3.Message));
                }
            }

            else
            {
                string errorValue = msg.ErrorValue;
                return cb.Invoke(FSharpResult<Unit, string>.NewError(errorValue));
            }
            return null;
        }
    }

    /// <summary>
    /// Forwards the unit result of a rollback to cb, paired with the credential id it was made for.
    /// </summary>
    [System.Serializable]
    internal sealed class RollbackResultHandler : FSharpFunc<FSharpResult<Unit, string>, Unit>
    {
        public string credentialId;
        public FSharpFunc<Tuple<string, FSharpResult<Unit, string>>, Unit> cb;

        [System.Diagnostics.DebuggerNonUserCode]
        internal RollbackResultHandler(string credentialId, FSharpFunc<Tuple<string, FSharpResult<Unit, string>>, Unit> cb)
        {
            this.credentialId = credentialId;
            this.cb = cb;
        }

        public override Unit Invoke(FSharpResult<Unit, string> v) => cb.Invoke(new Tuple<string, FSharpResult<Unit, string>>(credentialId, v));
    }

    /// <summary>
    /// Turns an envelope or payload parse failure into an Error paired with the credential id.
    /// </summary>
    [System.Serializable]
    internal sealed class RollbackErrorHandler : FSharpFunc<string, Unit>
    {
        public string credentialId;
        public FSharpFunc<Tuple<string, FSharpResult<Unit, string>>, Unit> cb;

        [System.Diagnostics.DebuggerNonUserCode]
        internal RollbackErrorHandler(string credentialId, FSharpFunc<Tuple<string, FSharpResult<Unit, string>>, Unit> cb)
        {
            this.credentialId = credentialId;
            this.cb = cb;
        }

        public override Unit Invoke(string v) => cb.Invoke(new Tuple<string, FSharpResult<Unit, string>>(credentialId, FSharpResult<Unit, string>.NewError(v)));
    }

    /// <summary>
    /// The Success case of a Rollback reply must carry the type tag "Unit", and its payload is not
    /// read.
    /// </summary>
    [System.Serializable]
    internal sealed class RollbackParser : OptimizedClosures.FSharpFunc<string, string, FSharpResult<Unit, string>>
    {
        internal static readonly RollbackParser Instance;

        static RollbackParser() => Instance = new RollbackParser();

        public override FSharpResult<Unit, string> Invoke(string t, string s) => parseUnit(t, s);
    }

    /// <summary>
    /// Reply handler for Rollback: every path, including pipe errors and exceptions, reaches cb
    /// tagged with credentialId.
    /// </summary>
    [System.Serializable]
    internal sealed class RollbackReplyHandler : FSharpFunc<FSharpResult<ServiceConnection.PipeMessage, string>, Unit>
    {
        public string credentialId;
        public FSharpFunc<Tuple<string, FSharpResult<Unit, string>>, Unit> cb;

        [System.Diagnostics.DebuggerNonUserCode]
        internal RollbackReplyHandler(string credentialId, FSharpFunc<Tuple<string, FSharpResult<Unit, string>>, Unit> cb)
        {
            this.credentialId = credentialId;
            this.cb = cb;
        }

        public override Unit Invoke(FSharpResult<ServiceConnection.PipeMessage, string> msg)
        {
            if (msg.IsOk)
            {
                ServiceConnection.PipeMessage resultValue = msg.ResultValue;
                try
                {
                    resultIter(new RollbackResultHandler(credentialId, cb), new RollbackErrorHandler(credentialId, cb), parseResult(resultValue.messageValue, RollbackParser.Instance));
                }

                catch (Exception e)
                {
                    cb.Invoke(new Tuple<string, FSharpResult<Unit, string>>(credentialId, FSharpResult<Unit, string>.NewError(e.Message)));
                }
            }

            else
            {
                string errorValue = msg.ErrorValue;
                return cb.Invoke(new Tuple<string, FSharpResult<Unit, string>>(credentialId, FSharpResult<Unit, string>.NewError(errorValue)));
            }
            return null;
        }
    }

    /// <summary>
    /// Turns a successful CertificateRequestResponse into a CertInfo through mkCertInfo and pairs
    /// the outcome with handle; an inner Error passes through with its message.
    /// </summary>
    [System.Serializable]
    internal sealed class CertificateRequestResultHandler : FSharpFunc<FSharpResult<CertificateRequestResponse, string>, Unit>
    {
        public string handle;
        public FSharpFunc<Tuple<string, FSharpResult<CertInfo, string>>, Unit> cb;

        [System.Diagnostics.DebuggerNonUserCode]
        internal CertificateRequestResultHandler(string handle, FSharpFunc<Tuple<string, FSharpResult<CertInfo, string>>, Unit> cb)
        {
            this.handle = handle;
            this.cb = cb;
        }

        public override Unit Invoke(FSharpResult<CertificateRequestResponse, string> v) =>
            cb.Invoke(new Tuple<string, FSharpResult<CertInfo, string>>(handle, v.IsError
                    ? FSharpResult<CertInfo, string>.NewError(v.ErrorValue)
                    : FSharpResult<CertInfo, string>.NewOk(mkCertInfo(v.ResultValue))));
    }

    /// <summary>
    /// Turns an envelope or payload parse failure into an Error CertInfo result tagged with handle.
    /// </summary>
    [System.Serializable]
    internal sealed class CertificateRequestErrorHandler : FSharpFunc<string, Unit>
    {
        public string handle;
        public FSharpFunc<Tuple<string, FSharpResult<CertInfo, string>>, Unit> cb;

        [System.Diagnostics.DebuggerNonUserCode]
        internal CertificateRequestErrorHandler(string handle, FSharpFunc<Tuple<string, FSharpResult<CertInfo, string>>, Unit> cb)
        {
            this.handle = handle;
            this.cb = cb;
        }

        public override Unit Invoke(string v) => cb.Invoke(new Tuple<string, FSharpResult<CertInfo, string>>(handle, FSharpResult<CertInfo, string>.NewError(v)));
    }

    /// <summary>
    /// Singleton adapter that gives parseCertificateRequestResponse the two-argument shape that
    /// parseResult takes as pcb.
    /// </summary>
    [System.Serializable]
    internal sealed class CertificateRequestParser : OptimizedClosures.FSharpFunc<string, string, FSharpResult<CertificateRequestResponse, string>>
    {
        internal static readonly CertificateRequestParser Instance;

        static CertificateRequestParser() => Instance = new CertificateRequestParser();

        public override FSharpResult<CertificateRequestResponse, string> Invoke(string t, string s) => parseCertificateRequestResponse(t, s);
    }

    /// <summary>
    /// Reply handler for CertificateRequest: every path, including pipe errors and exceptions,
    /// including any thrown while building the CertInfo, reaches cb tagged with handle.
    /// </summary>
    [System.Serializable]
    internal sealed class CertificateRequestReplyHandler : FSharpFunc<FSharpResult<ServiceConnection.PipeMessage, string>, Unit>
    {
        public string handle;
        public FSharpFunc<Tuple<string, FSharpResult<CertInfo, string>>, Unit> cb;

        [System.Diagnostics.DebuggerNonUserCode]
        internal CertificateRequestReplyHandler(string handle, FSharpFunc<Tuple<string, FSharpResult<CertInfo, string>>, Unit> cb)
        {
            this.handle = handle;
            this.cb = cb;
        }

        public override Unit Invoke(FSharpResult<ServiceConnection.PipeMessage, string> msg)
        {
            if (msg.IsOk)
            {
                ServiceConnection.PipeMessage resultValue = msg.ResultValue;
                try
                {
                    resultIter(new CertificateRequestResultHandler(handle, cb), new CertificateRequestErrorHandler(handle, cb), parseResult(resultValue.messageValue, CertificateRequestParser.Instance));
                }

                catch (Exception e3)
                {
                    cb.Invoke(new Tuple<string, FSharpResult<CertInfo, string>>(handle, FSharpResult<CertInfo, string>.NewError(e3.Message)));
                }
            }

            else
            {
                string errorValue = msg.ErrorValue;
                return cb.Invoke(new Tuple<string, FSharpResult<CertInfo, string>>(handle, FSharpResult<CertInfo, string>.NewError(errorValue)));
            }
            return null;
        }
    }

    /// <summary>
    /// Forwards the unit result of a PIN change to cb, tagged with handle.
    /// </summary>
    [System.Serializable]
    internal sealed class ChangePinResultHandler : FSharpFunc<FSharpResult<Unit, string>, Unit>
    {
        public string handle;
        public FSharpFunc<Tuple<string, FSharpResult<Unit, string>>, Unit> cb;

        [System.Diagnostics.DebuggerNonUserCode]
        internal ChangePinResultHandler(string handle, FSharpFunc<Tuple<string, FSharpResult<Unit, string>>, Unit> cb)
        {
            this.handle = handle;
            this.cb = cb;
        }

        public override Unit Invoke(FSharpResult<Unit, string> v) => cb.Invoke(new Tuple<string, FSharpResult<Unit, string>>(handle, v));
    }

    /// <summary>
    /// Turns an envelope or payload parse failure into an Error tagged with handle.
    /// </summary>
    [System.Serializable]
    internal sealed class ChangePinErrorHandler : FSharpFunc<string, Unit>
    {
        public string handle;
        public FSharpFunc<Tuple<string, FSharpResult<Unit, string>>, Unit> cb;

        [System.Diagnostics.DebuggerNonUserCode]
        internal ChangePinErrorHandler(string handle, FSharpFunc<Tuple<string, FSharpResult<Unit, string>>, Unit> cb)
        {
            this.handle = handle;
            this.cb = cb;
        }

        public override Unit Invoke(string v) => cb.Invoke(new Tuple<string, FSharpResult<Unit, string>>(handle, FSharpResult<Unit, string>.NewError(v)));
    }

    /// <summary>
    /// The Success case of a ChangePIN reply must carry the type tag "Unit", and its payload is not
    /// read.
    /// </summary>
    [System.Serializable]
    internal sealed class ChangePinParser : OptimizedClosures.FSharpFunc<string, string, FSharpResult<Unit, string>>
    {
        internal static readonly ChangePinParser Instance;

        static ChangePinParser() => Instance = new ChangePinParser();

        public override FSharpResult<Unit, string> Invoke(string t, string s) => parseUnit(t, s);
    }

    /// <summary>
    /// Reply handler for ChangePIN: every path reaches cb tagged with handle.
    /// </summary>
    [System.Serializable]
    internal sealed class ChangePinReplyHandler : FSharpFunc<FSharpResult<ServiceConnection.PipeMessage, string>, Unit>
    {
        public string handle;
        public FSharpFunc<Tuple<string, FSharpResult<Unit, string>>, Unit> cb;

        [System.Diagnostics.DebuggerNonUserCode]
        internal ChangePinReplyHandler(string handle, FSharpFunc<Tuple<string, FSharpResult<Unit, string>>, Unit> cb)
        {
            this.handle = handle;
            this.cb = cb;
        }

        public override Unit Invoke(FSharpResult<ServiceConnection.PipeMessage, string> msg)
        {
            if (msg.IsOk)
            {
                ServiceConnection.PipeMessage resultValue = msg.ResultValue;
                try
                {
                    resultIter(new ChangePinResultHandler(handle, cb), new ChangePinErrorHandler(handle, cb), parseResult(resultValue.messageValue, ChangePinParser.Instance));
                }

                catch (Exception e3)
                {
                    cb.Invoke(new Tuple<string, FSharpResult<Unit, string>>(handle, FSharpResult<Unit, string>.NewError(e3.Message)));
                }
            }

            else
            {
                string errorValue = msg.ErrorValue;
                return cb.Invoke(new Tuple<string, FSharpResult<Unit, string>>(handle, FSharpResult<Unit, string>.NewError(errorValue)));
            }
            return null;
        }
    }

    /// <summary>
    /// Forwards the VerifyPINResponse result, whether Ok or an Error reported by the service, to cb
    /// tagged with handle.
    /// </summary>
    [System.Serializable]
    internal sealed class VerifyPinResultHandler : FSharpFunc<FSharpResult<VerifyPINResponse, string>, Unit>
    {
        public string handle;
        public FSharpFunc<Tuple<string, FSharpResult<VerifyPINResponse, string>>, Unit> cb;

        [System.Diagnostics.DebuggerNonUserCode]
        internal VerifyPinResultHandler(string handle, FSharpFunc<Tuple<string, FSharpResult<VerifyPINResponse, string>>, Unit> cb)
        {
            this.handle = handle;
            this.cb = cb;
        }

        public override Unit Invoke(FSharpResult<VerifyPINResponse, string> v) => cb.Invoke(new Tuple<string, FSharpResult<VerifyPINResponse, string>>(handle, v));
    }

    /// <summary>
    /// Turns an envelope or payload parse failure into an Error tagged with handle.
    /// </summary>
    [System.Serializable]
    internal sealed class VerifyPinErrorHandler : FSharpFunc<string, Unit>
    {
        public string handle;
        public FSharpFunc<Tuple<string, FSharpResult<VerifyPINResponse, string>>, Unit> cb;

        [System.Diagnostics.DebuggerNonUserCode]
        internal VerifyPinErrorHandler(string handle, FSharpFunc<Tuple<string, FSharpResult<VerifyPINResponse, string>>, Unit> cb)
        {
            this.handle = handle;
            this.cb = cb;
        }

        public override Unit Invoke(string v) => cb.Invoke(new Tuple<string, FSharpResult<VerifyPINResponse, string>>(handle, FSharpResult<VerifyPINResponse, string>.NewError(v)));
    }

    /// <summary>
    /// Singleton adapter that gives parseVerifyPINResponse the two-argument shape that parseResult
    /// takes as pcb.
    /// </summary>
    [System.Serializable]
    internal sealed class VerifyPinParser : OptimizedClosures.FSharpFunc<string, string, FSharpResult<VerifyPINResponse, string>>
    {
        internal static readonly VerifyPinParser Instance;

        static VerifyPinParser() => Instance = new VerifyPinParser();

        public override FSharpResult<VerifyPINResponse, string> Invoke(string t, string s) => parseVerifyPINResponse(t, s);
    }

    /// <summary>
    /// Reply handler for VerifyPIN: every path reaches cb tagged with handle.
    /// </summary>
    [System.Serializable]
    internal sealed class VerifyPinReplyHandler : FSharpFunc<FSharpResult<ServiceConnection.PipeMessage, string>, Unit>
    {
        public string handle;
        public FSharpFunc<Tuple<string, FSharpResult<VerifyPINResponse, string>>, Unit> cb;

        [System.Diagnostics.DebuggerNonUserCode]
        internal VerifyPinReplyHandler(string handle, FSharpFunc<Tuple<string, FSharpResult<VerifyPINResponse, string>>, Unit> cb)
        {
            this.handle = handle;
            this.cb = cb;
        }

        public override Unit Invoke(FSharpResult<ServiceConnection.PipeMessage, string> msg)
        {
            if (msg.IsOk)
            {
                ServiceConnection.PipeMessage resultValue = msg.ResultValue;
                try
                {
                    resultIter(new VerifyPinResultHandler(handle, cb), new VerifyPinErrorHandler(handle, cb), parseResult(resultValue.messageValue, VerifyPinParser.Instance));
                }

                catch (Exception e)
                {
                    cb.Invoke(new Tuple<string, FSharpResult<VerifyPINResponse, string>>(handle, FSharpResult<VerifyPINResponse, string>.NewError(e.Message)));
                }
            }

            else
            {
                string errorValue = msg.ErrorValue;
                return cb.Invoke(new Tuple<string, FSharpResult<VerifyPINResponse, string>>(handle, FSharpResult<VerifyPINResponse, string>.NewError(errorValue)));
            }
            return null;
        }
    }

    /// <summary>
    /// Forwards the unit result of CacheCredential to cb, tagged with handle.
    /// </summary>
    [System.Serializable]
    internal sealed class CacheCredentialResultHandler : FSharpFunc<FSharpResult<Unit, string>, Unit>
    {
        public string handle;
        public FSharpFunc<Tuple<string, FSharpResult<Unit, string>>, Unit> cb;

        [System.Diagnostics.DebuggerNonUserCode]
        internal CacheCredentialResultHandler(string handle, FSharpFunc<Tuple<string, FSharpResult<Unit, string>>, Unit> cb)
        {
            this.handle = handle;
            this.cb = cb;
        }

        public override Unit Invoke(FSharpResult<Unit, string> v) => cb.Invoke(new Tuple<string, FSharpResult<Unit, string>>(handle, v));
    }

    /// <summary>
    /// Turns an envelope or payload parse failure into an Error tagged with handle.
    /// </summary>
    [System.Serializable]
    internal sealed class CacheCredentialErrorHandler : FSharpFunc<string, Unit>
    {
        public string handle;
        public FSharpFunc<Tuple<string, FSharpResult<Unit, string>>, Unit> cb;

        [System.Diagnostics.DebuggerNonUserCode]
        internal CacheCredentialErrorHandler(string handle, FSharpFunc<Tuple<string, FSharpResult<Unit, string>>, Unit> cb)
        {
            this.handle = handle;
            this.cb = cb;
        }

        public override Unit Invoke(string v) => cb.Invoke(new Tuple<string, FSharpResult<Unit, string>>(handle, FSharpResult<Unit, string>.NewError(v)));
    }

    /// <summary>
    /// The Success case of a CacheCredential reply must carry the type tag "Unit", and its payload
    /// is not read.
    /// </summary>
    [System.Serializable]
    internal sealed class CacheCredentialParser : OptimizedClosures.FSharpFunc<string, string, FSharpResult<Unit, string>>
    {
        internal static readonly CacheCredentialParser Instance;

        static CacheCredentialParser() => Instance = new CacheCredentialParser();

        public override FSharpResult<Unit, string> Invoke(string t, string s) => parseUnit(t, s);
    }

    /// <summary>
    /// Reply handler for CacheCredential: every path reaches cb tagged with handle.
    /// </summary>
    [System.Serializable]
    internal sealed class CacheCredentialReplyHandler : FSharpFunc<FSharpResult<ServiceConnection.PipeMessage, string>, Unit>
    {
        public string handle;
        public FSharpFunc<Tuple<string, FSharpResult<Unit, string>>, Unit> cb;

        [System.Diagnostics.DebuggerNonUserCode]
        internal CacheCredentialReplyHandler(string handle, FSharpFunc<Tuple<string, FSharpResult<Unit, string>>, Unit> cb)
        {
            this.handle = handle;
            this.cb = cb;
        }

        public override Unit Invoke(FSharpResult<ServiceConnection.PipeMessage, string> msg)
        {
            if (msg.IsOk)
            {
                ServiceConnection.PipeMessage resultValue = msg.ResultValue;
                try
                {
                    resultIter(new CacheCredentialResultHandler(handle, cb), new CacheCredentialErrorHandler(handle, cb), parseResult(resultValue.messageValue, CacheCredentialParser.Instance));
                }

                catch (Exception e3)
                {
                    cb.Invoke(new Tuple<string, FSharpResult<Unit, string>>(handle, FSharpResult<Unit, string>.NewError(e3.Message)));
                }
            }

            else
            {
                string errorValue = msg.ErrorValue;
                return cb.Invoke(new Tuple<string, FSharpResult<Unit, string>>(handle, FSharpResult<Unit, string>.NewError(errorValue)));
            }
            return null;
        }
    }

    /// <summary>
    /// Reduces a successful SignWithDeviceKeyResponse to its Signature string; an inner Error
    /// passes through with its message.
    /// </summary>
    [System.Serializable]
    internal sealed class SignWithDeviceKeyResultHandler : FSharpFunc<FSharpResult<SignWithDeviceKeyResponse, string>, Unit>
    {
        public FSharpFunc<FSharpResult<string, string>, Unit> cb;

        [System.Diagnostics.DebuggerNonUserCode]
        internal SignWithDeviceKeyResultHandler(FSharpFunc<FSharpResult<string, string>, Unit> cb)
        {
            this.cb = cb;
        }

        public override Unit Invoke(FSharpResult<SignWithDeviceKeyResponse, string> v) => cb.Invoke(v.IsError
                ? FSharpResult<string, string>.NewError(v.ErrorValue)
                : FSharpResult<string, string>.NewOk(v.ResultValue.Signature));
    }

    /// <summary>
    /// Turns an envelope or payload parse failure into an Error string result.
    /// </summary>
    [System.Serializable]
    internal sealed class SignWithDeviceKeyErrorHandler : FSharpFunc<string, Unit>
    {
        public FSharpFunc<FSharpResult<string, string>, Unit> cb;

        [System.Diagnostics.DebuggerNonUserCode]
        internal SignWithDeviceKeyErrorHandler(FSharpFunc<FSharpResult<string, string>, Unit> cb)
        {
            this.cb = cb;
        }

        public override Unit Invoke(string v) => cb.Invoke(FSharpResult<string, string>.NewError(v));
    }

    /// <summary>
    /// Singleton adapter that gives parseSignWithDeviceKeyResponse the two-argument shape that
    /// parseResult takes as pcb.
    /// </summary>
    [System.Serializable]
    internal sealed class SignWithDeviceKeyParser : OptimizedClosures.FSharpFunc<string, string, FSharpResult<SignWithDeviceKeyResponse, string>>
    {
        internal static readonly SignWithDeviceKeyParser Instance;

        static SignWithDeviceKeyParser() => Instance = new SignWithDeviceKeyParser();

        public override FSharpResult<SignWithDeviceKeyResponse, string> Invoke(string t, string s) => parseSignWithDeviceKeyResponse(t, s);
    }

    /// <summary>
    /// Reply handler for SignWithDeviceKey: pipe errors go straight to cb, and messages go through
    /// parseResult and resultIter, with exceptions turned into Error results.
    /// </summary>
    [System.Serializable]
    internal sealed class SignWithDeviceKeyReplyHandler : FSharpFunc<FSharpResult<ServiceConnection.PipeMessage, string>, Unit>
    {
        public FSharpFunc<FSharpResult<string, string>, Unit> cb;

        [System.Diagnostics.DebuggerNonUserCode]
        internal SignWithDeviceKeyReplyHandler(FSharpFunc<FSharpResult<string, string>, Unit> cb)
        {
            this.cb = cb;
        }

        public override Unit Invoke(FSharpResult<ServiceConnection.PipeMessage, string> msg)
        {
            if (msg.IsOk)
            {
                ServiceConnection.PipeMessage resultValue = msg.ResultValue;
                try
                {
                    resultIter(new SignWithDeviceKeyResultHandler(cb), new SignWithDeviceKeyErrorHandler(cb), parseResult(resultValue.messageValue, SignWithDeviceKeyParser.Instance));
                }

                catch (Exception e3)
                {
                    cb.Invoke(FSharpResult<string, string>.NewError(e3.Message));
                }
            }

            else
            {
                string errorValue = msg.ErrorValue;
                return cb.Invoke(FSharpResult<string, string>.NewError(errorValue));
            }
            return null;
        }
    }

    /// <summary>
    /// Reduces a successful certificate response to its Certificate string; an inner Error passes
    /// through with its message.
    /// </summary>
    [System.Serializable]
    internal sealed class GetDeviceKeyCertificateResultHandler : FSharpFunc<FSharpResult<GetDeviceKeyCertifcateResponse, string>, Unit>
    {
        public FSharpFunc<FSharpResult<string, string>, Unit> cb;

        [System.Diagnostics.DebuggerNonUserCode]
        internal GetDeviceKeyCertificateResultHandler(FSharpFunc<FSharpResult<string, string>, Unit> cb)
        {
            this.cb = cb;
        }

        public override Unit Invoke(FSharpResult<GetDeviceKeyCertifcateResponse, string> v) => cb.Invoke(v.IsError
                ? FSharpResult<string, string>.NewError(v.ErrorValue)
                : FSharpResult<string, string>.NewOk(v.ResultValue.Certificate));
    }

    /// <summary>
    /// Turns an envelope or payload parse failure into an Error string result.
    /// </summary>
    [System.Serializable]
    internal sealed class GetDeviceKeyCertificateErrorHandler : FSharpFunc<string, Unit>
    {
        public FSharpFunc<FSharpResult<string, string>, Unit> cb;

        [System.Diagnostics.DebuggerNonUserCode]
        internal GetDeviceKeyCertificateErrorHandler(FSharpFunc<FSharpResult<string, string>, Unit> cb)
        {
            this.cb = cb;
        }

        public override Unit Invoke(string v) => cb.Invoke(FSharpResult<string, string>.NewError(v));
    }

    /// <summary>
    /// Singleton adapter that gives parseGetDeviceKeyCertificateResponse the two-argument shape
    /// that parseResult takes as pcb.
    /// </summary>
    [System.Serializable]
    internal sealed class GetDeviceKeyCertificateParser : OptimizedClosures.FSharpFunc<string, string, FSharpResult<GetDeviceKeyCertifcateResponse, string>>
    {
        internal static readonly GetDeviceKeyCertificateParser Instance;

        static GetDeviceKeyCertificateParser() => Instance = new GetDeviceKeyCertificateParser();

        public override FSharpResult<GetDeviceKeyCertifcateResponse, string> Invoke(string t, string s) => parseGetDeviceKeyCertificateResponse(t, s);
    }

    /// <summary>
    /// Reply handler for GetDeviceKeyCertificate, with the same shape as the other reply handlers
    /// and an untagged string result.
    /// </summary>
    [System.Serializable]
    internal sealed class GetDeviceKeyCertificateReplyHandler : FSharpFunc<FSharpResult<ServiceConnection.PipeMessage, string>, Unit>
    {
        public FSharpFunc<FSharpResult<string, string>, Unit> cb;

        [System.Diagnostics.DebuggerNonUserCode]
        internal GetDeviceKeyCertificateReplyHandler(FSharpFunc<FSharpResult<string, string>, Unit> cb)
        {
            this.cb = cb;
        }

        public override Unit Invoke(FSharpResult<ServiceConnection.PipeMessage, string> msg)
        {
            if (msg.IsOk)
            {
                ServiceConnection.PipeMessage resultValue = msg.ResultValue;
                try
                {
                    resultIter(new GetDeviceKeyCertificateResultHandler(cb), new GetDeviceKeyCertificateErrorHandler(cb), parseResult(resultValue.messageValue, GetDeviceKeyCertificateParser.Instance));
                }

                catch (Exception e3)
                {
                    cb.Invoke(FSharpResult<string, string>.NewError(e3.Message));
                }
            }

            else
            {
                string errorValue = msg.ErrorValue;
                return cb.Invoke(FSharpResult<string, string>.NewError(errorValue));
            }
            return null;
        }
    }

    /// <summary>
    /// Reduces a successful QueryUPNFromSIDResponse to its UPN string; an inner Error passes
    /// through with its message.
    /// </summary>
    [System.Serializable]
    internal sealed class QueryUpnResultHandler : FSharpFunc<FSharpResult<QueryUPNFromSIDResponse, string>, Unit>
    {
        public FSharpFunc<FSharpResult<string, string>, Unit> cb;

        [System.Diagnostics.DebuggerNonUserCode]
        internal QueryUpnResultHandler(FSharpFunc<FSharpResult<string, string>, Unit> cb)
        {
            this.cb = cb;
        }

        public override Unit Invoke(FSharpResult<QueryUPNFromSIDResponse, string> v) => cb.Invoke(v.IsError
                ? FSharpResult<string, string>.NewError(v.ErrorValue)
                : FSharpResult<string, string>.NewOk(v.ResultValue.UPN));
    }

    /// <summary>
    /// Turns an envelope or payload parse failure into an Error string result.
    /// </summary>
    [System.Serializable]
    internal sealed class QueryUpnErrorHandler : FSharpFunc<string, Unit>
    {
        public FSharpFunc<FSharpResult<string, string>, Unit> cb;

        [System.Diagnostics.DebuggerNonUserCode]
        internal QueryUpnErrorHandler(FSharpFunc<FSharpResult<string, string>, Unit> cb)
        {
            this.cb = cb;
        }

        public override Unit Invoke(string v) => cb.Invoke(FSharpResult<string, string>.NewError(v));
    }

    /// <summary>
    /// Singleton adapter that gives parseQueryUPNFromSIDResponse the two-argument shape that
    /// parseResult takes as pcb.
    /// </summary>
    [System.Serializable]
    internal sealed class QueryUpnParser : OptimizedClosures.FSharpFunc<string, string, FSharpResult<QueryUPNFromSIDResponse, string>>
    {
        internal static readonly QueryUpnParser Instance;

        static QueryUpnParser() => Instance = new QueryUpnParser();

        public override FSharpResult<QueryUPNFromSIDResponse, string> Invoke(string t, string s) => parseQueryUPNFromSIDResponse(t, s);
    }

    /// <summary>
    /// Reply handler for QueryUPNFromSID: pipe errors, parse failures and exceptions all reach cb
    /// as Error strings.
    /// </summary>
    [System.Serializable]
    internal sealed class QueryUpnReplyHandler : FSharpFunc<FSharpResult<ServiceConnection.PipeMessage, string>, Unit>
    {
        public FSharpFunc<FSharpResult<string, string>, Unit> cb;

        [System.Diagnostics.DebuggerNonUserCode]
        internal QueryUpnReplyHandler(FSharpFunc<FSharpResult<string, string>, Unit> cb)
        {
            this.cb = cb;
        }

        public override Unit Invoke(FSharpResult<ServiceConnection.PipeMessage, string> msg)
        {
            if (msg.IsOk)
            {
                ServiceConnection.PipeMessage resultValue = msg.ResultValue;
                try
                {
                    resultIter(new QueryUpnResultHandler(cb), new QueryUpnErrorHandler(cb), parseResult(resultValue.messageValue, QueryUpnParser.Instance));
                }

                catch (Exception e3)
                {
                    cb.Invoke(FSharpResult<string, string>.NewError(e3.Message));
                }
            }

            else
            {
                string errorValue = msg.ErrorValue;
                return cb.Invoke(FSharpResult<string, string>.NewError(errorValue));
            }
            return null;
        }
    }
}
