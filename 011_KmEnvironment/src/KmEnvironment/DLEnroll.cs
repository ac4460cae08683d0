using System;
using System.Security;
using BIDB;
using EltaRio;
using Microsoft.FSharp.Core;
using ZendaLix.ServiceMessages;
using static DaldaBex.Effect;
using static KmEnvironment.User.UserEnvironment;
using EndPointVars = DorraFen.EndPointVars.EndPointVars;
using DirectoryUser = KmEnvironment.User.DirectoryUser;
using AzureToken = KmEnvironment.User.AzureToken;
using CertInfo = KmEnvironment.ServiceMessages.CertInfo;
using Sent = Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>;

namespace KmEnvironment
{
    /// <summary>
    /// The desktop login enrolment effects: the service's pipe requests, and the core's enrol and
    /// unenrol through the app's delegates.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Module)]
    public static class DLEnroll
    {
        /// <summary>Set by the developer menu while it drives enrolment by hand.</summary>
        public static bool inTesting;

        /// <summary>The salt kept for the profile in the client database at clientStoreDbPath.</summary>
        public static FSharpResult<byte[], string> GetResetSalt(string handle, string clientStoreDbPath)
        {
            // The database is disposed when the method returns, after the salt has already been
            // read.
            using var db = new ClientDatabase();
            var opened = db.Open(clientStoreDbPath).ToFSharp();
            if (opened.IsError)
                return FSharpResult<byte[], string>.NewError(opened.ErrorValue);
            var salt = db.ReadProfileSalt(handle).ToFSharp();
            // A profile with no stored salt reads back as Ok holding a null array. It is turned
            // into an error here so callers never receive a null salt. An error from the read
            // itself passes through unchanged.
            if (salt.IsOk && salt.ResultValue == null)
                return FSharpResult<byte[], string>.NewError("No salt for profile " + handle);
            return salt;
        }

        /// <summary>
        /// Wraps a callback-style request as an Effect. Nothing is sent when the Effect is built.
        /// Each run calls send again, and send decides when cb is invoked. The converter returns
        /// null, the C# form of Unit.
        /// </summary>
        static Effect<T> pipe<T>(Action<FSharpFunc<T, Unit>> send) =>
            new Effect<T>(FSharpFunc<FSharpFunc<T, Unit>, Unit>.FromConverter(cb => { send(cb); return null; }));

        /// <summary>
        /// The argument is captured when the function is applied. The request goes out only when
        /// the resulting Effect runs.
        /// </summary>
        static FSharpFunc<A, Effect<T>> pipeFunc<A, T>(Action<A, FSharpFunc<T, Unit>> send) =>
            FSharpFunc<A, Effect<T>>.FromConverter(a => pipe<T>(cb => send(a, cb)));

        /// <summary>A delegate's answer: null is success, anything else the error text.</summary>
        static Sent sent(string error) => error == null ? Sent.NewOk(null) : Sent.NewError(error);

        /// <summary>
        /// Keeps the card's reset salt for the profile in the client database (GetResetSalt reads
        /// it back to change the PIN), then enrolls the public key with the desktop login service.
        /// </summary>
        static Sent publishCert(string handle, string credentialId, DirectoryUser user, CertInfo cert, string clientStoreDbPath)
        {
            // The salt is written and the database closed before the desktop login service is
            // called. If the open or the write fails, that error is returned and the key is not
            // enrolled. If the enrol fails, the salt already written stays in place.
            using (var db = new ClientDatabase())
            {
                // Bind runs the write only after the open succeeds, so the first error is the one
                // reported.
                var saved = db.Open(clientStoreDbPath).Bind(_ => db.WriteProfileSalt(handle, cert.Salt)).ToFSharp();
                if (saved.IsError)
                    return Sent.NewError(saved.ErrorValue);
            }
            // The public key goes to the service as Base64. A user with no domain is sent an empty
            // string rather than null.
            return sent(ApplicationDelegates.dlEnroll.Invoke(Convert.ToBase64String(cert.PubKey), credentialId, user.Upn, user.Domain?.Value ?? "", EndPointVars.DesktopLoginUrl));
        }

        /// <summary>
        /// A credential may be enrolled when the service holds no enrolment for the user (the user
        /// environment's SID) or holds it with this credential; an enrolment with another
        /// credential, or no answer, refuses it.
        /// </summary>
        static void validateCredential(QuavaLin.ICredential credential, FSharpFunc<bool, Unit> cb) =>
            Environment.Current.user.getSID.run.Invoke(FSharpFunc<FSharpResult<string, string>, Unit>.FromConverter(sid =>
            {
                // servicePipe is an F# option, whose None is represented as null. A missing pipe
                // and a failed SID lookup therefore both answer false without sending any request.
                if (sid.IsError || ServiceConnection.servicePipe == null)
                    return cb.Invoke(false);
                // The query carries the user environment's SID. Only a successful reply whose
                // state is NotEnrolled or EnrolledWithThisProfile gives true. An error reply, or
                // any other state, gives false.
                ServiceConnection.servicePipe.Value.SendWithCallback(new ServiceConnection.ServiceMessage("QueryEnrollment", QueryEnrollment.ToJSON(new QueryEnrollment(credential.Handle, credential.ID, sid.ResultValue))),
                    new ServiceMessages.QueryEnrollmentReplyHandler(credential.ID, FSharpFunc<Tuple<string, FSharpResult<QueryEnrollmentResponse, string>>, Unit>.FromConverter(r =>
                        cb.Invoke(r.Item2.IsOk && r.Item2.ResultValue.Enrollment is BIEnrollmentState.NotEnrolled or BIEnrollmentState.EnrolledWithThisProfile))));
                // This returns before any reply arrives. cb is invoked later, from the reply
                // handler.
                return null;
            }));

        /// <summary>
        /// The live environment fills all four Azure slots with this error, while the mock answers
        /// them with Ok.
        /// </summary>
        static FSharpResult<T, string> noAzure<T>() => FSharpResult<T, string>.NewError("Azure AD is not available on this device");

        [Serializable]
        public sealed class DLEnrollEnvironment
        {
            /// <summary>
            /// Arguments are taken by position, and several share one type (cacheCredential,
            /// rollback and unEnroll, for example). Live and mock must therefore list them in the
            /// same order, since a swap between same-typed slots still compiles.
            /// </summary>
            public DLEnrollEnvironment(FSharpFunc<Tuple<string, string>, Effect<Tuple<string, FSharpResult<QueryEnrollmentResponse, string>>>> queryEnrollment,
                Effect<FSharpResult<QueryUserEnrollmentResponse, string>> getUserEnrollment,
                FSharpFunc<Tuple<string, SecureString>, Effect<Tuple<string, FSharpResult<VerifyPINResponse, string>>>> verifyPIN,
                FSharpFunc<Tuple<string, SecureString, byte[]>, Effect<Tuple<string, Sent>>> changePIN,
                FSharpFunc<string, Effect<Tuple<string, Sent>>> cacheCredential,
                FSharpFunc<string, Effect<Tuple<string, Sent>>> rollback,
                FSharpFunc<string, Effect<FSharpResult<string, string>>> signWithDeviceKey,
                Effect<FSharpResult<string, string>> getDeviceKeyCertificate,
                FSharpFunc<Tuple<string, string, SecureString, DirectoryUser>, Effect<Tuple<string, FSharpResult<CertInfo, string>>>> generateCert,
                FSharpFunc<Tuple<string, string, DirectoryUser, CertInfo, string>, Effect<Sent>> publishCert,
                FSharpFunc<Tuple<DirectoryUser, byte[]>, Effect<Sent>> publishCertToAzure,
                FSharpFunc<DirectoryUser, Effect<Sent>> removeCertFromAzure,
                FSharpFunc<Tuple<AzureToken, string>, Effect<FSharpResult<Tuple<string, string>, string>>> getAzureJwtToSign,
                FSharpFunc<Tuple<AzureToken, string, string, string>, Effect<FSharpResult<AzureToken, string>>> addClaimsToAzureAccessToken,
                FSharpFunc<QuavaLin.ICredential, Effect<bool>> validateCredential,
                FSharpFunc<string, Effect<Tuple<string, Sent>>> unEnroll,
                FSharpFunc<Tuple<string, string, string>, Effect<Sent>> dlUnenroll)
            {
                this.queryEnrollment = queryEnrollment;
                this.getUserEnrollment = getUserEnrollment;
                this.verifyPIN = verifyPIN;
                this.changePIN = changePIN;
                this.cacheCredential = cacheCredential;
                this.rollback = rollback;
                this.signWithDeviceKey = signWithDeviceKey;
                this.getDeviceKeyCertificate = getDeviceKeyCertificate;
                this.generateCert = generateCert;
                this.publishCert = publishCert;
                this.publishCertToAzure = publishCertToAzure;
                this.removeCertFromAzure = removeCertFromAzure;
                this.getAzureJwtToSign = getAzureJwtToSign;
                this.addClaimsToAzureAccessToken = addClaimsToAzureAccessToken;
                this.validateCredential = validateCredential;
                this.unEnroll = unEnroll;
                this.dlUnenroll = dlUnenroll;
            }

            /// <summary>
            /// The slots are get-only, so each one is fixed when the environment is built.
            /// </summary>
            public FSharpFunc<Tuple<string, string>, Effect<Tuple<string, FSharpResult<QueryEnrollmentResponse, string>>>> queryEnrollment { get; }
            public Effect<FSharpResult<QueryUserEnrollmentResponse, string>> getUserEnrollment { get; }
            public FSharpFunc<Tuple<string, SecureString>, Effect<Tuple<string, FSharpResult<VerifyPINResponse, string>>>> verifyPIN { get; }
            public FSharpFunc<Tuple<string, SecureString, byte[]>, Effect<Tuple<string, Sent>>> changePIN { get; }
            public FSharpFunc<string, Effect<Tuple<string, Sent>>> cacheCredential { get; }
            public FSharpFunc<string, Effect<Tuple<string, Sent>>> rollback { get; }
            public FSharpFunc<string, Effect<FSharpResult<string, string>>> signWithDeviceKey { get; }
            public Effect<FSharpResult<string, string>> getDeviceKeyCertificate { get; }
            public FSharpFunc<Tuple<string, string, SecureString, DirectoryUser>, Effect<Tuple<string, FSharpResult<CertInfo, string>>>> generateCert { get; }
            public FSharpFunc<Tuple<string, string, DirectoryUser, CertInfo, string>, Effect<Sent>> publishCert { get; }
            public FSharpFunc<Tuple<DirectoryUser, byte[]>, Effect<Sent>> publishCertToAzure { get; }
            public FSharpFunc<DirectoryUser, Effect<Sent>> removeCertFromAzure { get; }
            public FSharpFunc<Tuple<AzureToken, string>, Effect<FSharpResult<Tuple<string, string>, string>>> getAzureJwtToSign { get; }
            public FSharpFunc<Tuple<AzureToken, string, string, string>, Effect<FSharpResult<AzureToken, string>>> addClaimsToAzureAccessToken { get; }
            public FSharpFunc<QuavaLin.ICredential, Effect<bool>> validateCredential { get; }
            public FSharpFunc<string, Effect<Tuple<string, Sent>>> unEnroll { get; }
            public FSharpFunc<Tuple<string, string, string>, Effect<Sent>> dlUnenroll { get; }

            /// <summary>
            /// The service's requests over its pipe; the desktop login service's enrol and unenrol
            /// through the core. A profile is unenrolled here by rolling its smart card back.
            /// </summary>
            public static DLEnrollEnvironment live => new DLEnrollEnvironment(
                pipeFunc<Tuple<string, string>, Tuple<string, FSharpResult<QueryEnrollmentResponse, string>>>((a, cb) => ServiceMessages.queryEnrollment(a.Item1, a.Item2, cb)),
                pipe<FSharpResult<QueryUserEnrollmentResponse, string>>(ServiceMessages.queryUserEnrollment),
                pipeFunc<Tuple<string, SecureString>, Tuple<string, FSharpResult<VerifyPINResponse, string>>>((a, cb) => ServiceMessages.verifyPin(a.Item1, a.Item2, cb)),
                pipeFunc<Tuple<string, SecureString, byte[]>, Tuple<string, Sent>>((a, cb) => ServiceMessages.changePin(a.Item1, a.Item2, a.Item3, cb)),
                pipeFunc<string, Tuple<string, Sent>>(ServiceMessages.cacheCredential),
                pipeFunc<string, Tuple<string, Sent>>(ServiceMessages.rollback),
                pipeFunc<string, FSharpResult<string, string>>(ServiceMessages.signWithDeviceKey),
                pipe<FSharpResult<string, string>>(ServiceMessages.getDeviceKeyCertificate),
                pipeFunc<Tuple<string, string, SecureString, DirectoryUser>, Tuple<string, FSharpResult<CertInfo, string>>>((a, cb) => ServiceMessages.certificateRequest(a.Item1, a.Item2, a.Item3, a.Item4, cb)),
                effectFunc((Tuple<string, string, DirectoryUser, CertInfo, string> a) => publishCert(a.Item1, a.Item2, a.Item3, a.Item4, a.Item5)),
                effectFunc((Tuple<DirectoryUser, byte[]> _) => noAzure<Unit>()),
                effectFunc((DirectoryUser _) => noAzure<Unit>()),
                effectFunc((Tuple<AzureToken, string> _) => noAzure<Tuple<string, string>>()),
                effectFunc((Tuple<AzureToken, string, string, string> _) => noAzure<AzureToken>()),
                pipeFunc<QuavaLin.ICredential, bool>(DLEnroll.validateCredential),
                pipeFunc<string, Tuple<string, Sent>>(ServiceMessages.rollback),
                effectFunc((Tuple<string, string, string> a) => sent(ApplicationDelegates.dlUnenroll.Invoke(a.Item1, a.Item2, a.Item3, EndPointVars.DesktopLoginUrl))));

            /// <summary>Every request succeeds at once, with empty answers.</summary>
            public static DLEnrollEnvironment mock => new DLEnrollEnvironment(
                effectFunc((Tuple<string, string> a) => Tuple.Create(a.Item2, FSharpResult<QueryEnrollmentResponse, string>.NewError("mock"))),
                pureEffect(FSharpResult<QueryUserEnrollmentResponse, string>.NewError("mock")),
                effectFunc((Tuple<string, SecureString> a) => Tuple.Create(a.Item1, FSharpResult<VerifyPINResponse, string>.NewError("mock"))),
                effectFunc((Tuple<string, SecureString, byte[]> a) => Tuple.Create(a.Item1, Sent.NewOk(null))),
                effectFunc((string h) => Tuple.Create(h, Sent.NewOk(null))),
                effectFunc((string c) => Tuple.Create(c, Sent.NewOk(null))),
                effectFunc((string payload) => FSharpResult<string, string>.NewOk(payload)),
                pureEffect(FSharpResult<string, string>.NewOk("")),
                effectFunc((Tuple<string, string, SecureString, DirectoryUser> a) => Tuple.Create(a.Item1, FSharpResult<CertInfo, string>.NewError("mock"))),
                effectFunc((Tuple<string, string, DirectoryUser, CertInfo, string> _) => Sent.NewOk(null)),
                effectFunc((Tuple<DirectoryUser, byte[]> _) => Sent.NewOk(null)),
                effectFunc((DirectoryUser _) => Sent.NewOk(null)),
                effectFunc((Tuple<AzureToken, string> a) => FSharpResult<Tuple<string, string>, string>.NewOk(Tuple.Create("", a.Item2))),
                effectFunc((Tuple<AzureToken, string, string, string> a) => FSharpResult<AzureToken, string>.NewOk(a.Item1)),
                effectFunc((QuavaLin.ICredential _) => true),
                effectFunc((string c) => Tuple.Create(c, Sent.NewOk(null))),
                effectFunc((Tuple<string, string, string> _) => Sent.NewOk(null)));
        }
    }
}
