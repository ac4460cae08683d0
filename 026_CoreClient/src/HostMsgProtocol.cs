/*
 * Defines equality for HostMsgRequest, a tagged union of host messages in which each case is a
 * nested subclass holding a single payload field named item, and NotImplemented is the case built
 * with tag 0 around a plain string. Two instances are equal only when their integer tags match
 * and, for the tags handled in the switch, their payloads compare equal. Equals(object) routes
 * into the typed Equals(HostMsgRequest), and Equals(object, IEqualityComparer) routes into the
 * comparer overload, so the switch logic lives in just those two methods. AuthPromptToRequest is a
 * small factory that wraps an authentication prompt payload in its union case.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace CoreClient;

public static partial class HostMsg {

public partial class HostMsgRequest : System.IEquatable<HostMsg.HostMsgRequest>, IStructuralEquatable, IComparable<HostMsg.HostMsgRequest>, IComparable, IStructuralComparable
{
  [Serializable]
  [SpecialName]
  [DebuggerDisplay("{__DebugDisplay(),nq}")]
  public partial class NotImplemented : HostMsg.HostMsgRequest
  {
    /// <summary>
    /// Hidden from debugger variable windows, so the payload is only visible through the type's
    /// DebuggerDisplay text rather than as a raw field.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly string item;
    /// <summary>
    /// Tells the trimmer that keeping this constructor also keeps every public and non-public field
    /// and property of HostMsgRequest, including the tag that the Equals methods read, so trimmed
    /// builds can still compare these values.
    /// </summary>
    [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof (HostMsg.HostMsgRequest))]
    [DebuggerNonUserCode]
    internal NotImplemented(string item) : base(0)
    {
      // The string is stored as given; a null item is allowed here, and both Equals overloads
      // treat two null items as equal through string.Equals.
      this.item = item;
    }
  }

  /// <summary>
  /// Structural equality that hands the caller's comparer down to each payload's own Equals(…,
  /// comp), so a custom comparer affects nested data but not the tag check done here.
  /// </summary>
  public bool Equals(HostMsg.HostMsgRequest obj, IEqualityComparer comp)
  {
    // A null receiver is treated as equal only to a null argument, which keeps the null rules
    // symmetric with the case below.
    if ((object) this == null)
      return (object) obj == null;
    // A non-null value never equals null, so callers get false instead of a NullReferenceException
    // from reading obj._tag.
    if ((object) obj == null)
      return false;
    // The tags are read from the raw _tag field on both sides, so the comparison costs two field
    // reads before any cast or payload work.
    int tag1 = this._tag;
    int tag2 = obj._tag;
    // Different tags end the comparison at once: for example, an Ask (tag 3) against a Sign (tag
    // 13) returns false without looking at either payload.
    if (tag1 == tag2)
    {
      // Each case below casts both operands to the same subclass, which is valid only because the
      // tags already matched and each handled tag belongs to exactly one subclass; if a tag were
      // ever paired with the wrong subclass, the cast would throw InvalidCastException rather than
      // return false.
      switch (this.Tag)
      {
        case 0:
          HostMsg.HostMsgRequest.NotImplemented notImplemented1 = (HostMsg.HostMsgRequest.NotImplemented) this;
          HostMsg.HostMsgRequest.NotImplemented notImplemented2 = (HostMsg.HostMsgRequest.NotImplemented) obj;
          // Uses ordinal string.Equals and ignores comp, so even a case-insensitive comparer
          // passed in does not change how NotImplemented texts compare; "abc" and "ABC" are
          // unequal here.
          return string.Equals(notImplemented1.item, notImplemented2.item);
        case 1:
          HostMsg.HostMsgRequest.DeleteKey deleteKey1 = (HostMsg.HostMsgRequest.DeleteKey) this;
          HostMsg.HostMsgRequest.DeleteKey deleteKey2 = (HostMsg.HostMsgRequest.DeleteKey) obj;
          DeleteKeyRequest deleteKeyRequest1 = deleteKey1.item;
          DeleteKeyRequest deleteKeyRequest2 = deleteKey2.item;
          // Delegates to the payload's comparer-aware Equals, so how DeleteKeyRequest fields are
          // matched is decided by that type, not by this switch.
          return deleteKeyRequest1.Equals(deleteKeyRequest2, comp);
        case 2:
          HostMsg.HostMsgRequest.DeleteCerts deleteCerts1 = (HostMsg.HostMsgRequest.DeleteCerts) this;
          HostMsg.HostMsgRequest.DeleteCerts deleteCerts2 = (HostMsg.HostMsgRequest.DeleteCerts) obj;
          DeleteCertsRequest deleteCertsRequest1 = deleteCerts1.item;
          DeleteCertsRequest deleteCertsRequest2 = deleteCerts2.item;
          return deleteCertsRequest1.Equals(deleteCertsRequest2, comp);
        case 3:
          HostMsg.HostMsgRequest.Ask ask1 = (HostMsg.HostMsgRequest.Ask) this;
          HostMsg.HostMsgRequest.Ask ask2 = (HostMsg.HostMsgRequest.Ask) obj;
          AskRequest askRequest1 = ask1.item;
          AskRequest askRequest2 = ask2.item;
          return askRequest1.Equals(askRequest2, comp);
        case 4:
          HostMsg.HostMsgRequest.VerifyUser verifyUser1 = (HostMsg.HostMsgRequest.VerifyUser) this;
          HostMsg.HostMsgRequest.VerifyUser verifyUser2 = (HostMsg.HostMsgRequest.VerifyUser) obj;
          VerifyUserRequest verifyUserRequest1 = verifyUser1.item;
          VerifyUserRequest verifyUserRequest2 = verifyUser2.item;
          return verifyUserRequest1.Equals(verifyUserRequest2, comp);
        case 5:
          HostMsg.HostMsgRequest.VerifyPivPin verifyPivPin1 = (HostMsg.HostMsgRequest.VerifyPivPin) this;
          HostMsg.HostMsgRequest.VerifyPivPin verifyPivPin2 = (HostMsg.HostMsgRequest.VerifyPivPin) obj;
          VerifyPivPinRequest verifyPivPinRequest1 = verifyPivPin1.item;
          VerifyPivPinRequest verifyPivPinRequest2 = verifyPivPin2.item;
          return verifyPivPinRequest1.Equals(verifyPivPinRequest2, comp);
        // The switch jumps from tag 5 to tag 8; tags 6 and 7 have no case here and fall through to
        // the final return true.
        case 8:
          HostMsg.HostMsgRequest.Log log1 = (HostMsg.HostMsgRequest.Log) this;
          HostMsg.HostMsgRequest.Log log2 = (HostMsg.HostMsgRequest.Log) obj;
          LogRequest logRequest1 = log1.item;
          LogRequest logRequest2 = log2.item;
          return logRequest1.Equals(logRequest2, comp);
        case 9:
          HostMsg.HostMsgRequest.GetCert getCert1 = (HostMsg.HostMsgRequest.GetCert) this;
          HostMsg.HostMsgRequest.GetCert getCert2 = (HostMsg.HostMsgRequest.GetCert) obj;
          GetCertRequest getCertRequest1 = getCert1.item;
          GetCertRequest getCertRequest2 = getCert2.item;
          return getCertRequest1.Equals(getCertRequest2, comp);
        case 10:
          HostMsg.HostMsgRequest.PutCert putCert1 = (HostMsg.HostMsgRequest.PutCert) this;
          HostMsg.HostMsgRequest.PutCert putCert2 = (HostMsg.HostMsgRequest.PutCert) obj;
          PutCertRequest putCertRequest1 = putCert1.item;
          PutCertRequest putCertRequest2 = putCert2.item;
          return putCertRequest1.Equals(putCertRequest2, comp);
        case 11:
          HostMsg.HostMsgRequest.AuthenticationPrompt authenticationPrompt1 = (HostMsg.HostMsgRequest.AuthenticationPrompt) this;
          HostMsg.HostMsgRequest.AuthenticationPrompt authenticationPrompt2 = (HostMsg.HostMsgRequest.AuthenticationPrompt) obj;
          AuthenticationPromptRequest authenticationPromptRequest1 = authenticationPrompt1.item;
          AuthenticationPromptRequest authenticationPromptRequest2 = authenticationPrompt2.item;
          return authenticationPromptRequest1.Equals(authenticationPromptRequest2, comp);
        case 12:
          HostMsg.HostMsgRequest.GetFilePath getFilePath1 = (HostMsg.HostMsgRequest.GetFilePath) this;
          HostMsg.HostMsgRequest.GetFilePath getFilePath2 = (HostMsg.HostMsgRequest.GetFilePath) obj;
          // GetFilePath is the one payload here named with the HostMsg prefix, which refers to the
          // type nested in HostMsg rather than to this nested case class of the same name.
          HostMsg.GetFilePath getFilePath1_1 = getFilePath1.item;
          HostMsg.GetFilePath getFilePath2_1 = getFilePath2.item;
          return getFilePath1_1.Equals(getFilePath2_1, comp);
        case 13:
          HostMsg.HostMsgRequest.Sign sign1 = (HostMsg.HostMsgRequest.Sign) this;
          HostMsg.HostMsgRequest.Sign sign2 = (HostMsg.HostMsgRequest.Sign) obj;
          SignRequest signRequest1 = sign1.item;
          SignRequest signRequest2 = sign2.item;
          return signRequest1.Equals(signRequest2, comp);
        case 14:
          HostMsg.HostMsgRequest.Encrypt encrypt1 = (HostMsg.HostMsgRequest.Encrypt) this;
          HostMsg.HostMsgRequest.Encrypt encrypt2 = (HostMsg.HostMsgRequest.Encrypt) obj;
          EncryptRequest encryptRequest1 = encrypt1.item;
          EncryptRequest encryptRequest2 = encrypt2.item;
          return encryptRequest1.Equals(encryptRequest2, comp);
        case 15:
          HostMsg.HostMsgRequest.Decrypt decrypt1 = (HostMsg.HostMsgRequest.Decrypt) this;
          HostMsg.HostMsgRequest.Decrypt decrypt2 = (HostMsg.HostMsgRequest.Decrypt) obj;
          DecryptRequest decryptRequest1 = decrypt1.item;
          DecryptRequest decryptRequest2 = decrypt2.item;
          return decryptRequest1.Equals(decryptRequest2, comp);
        case 16:
          HostMsg.HostMsgRequest.NewKey newKey1 = (HostMsg.HostMsgRequest.NewKey) this;
          HostMsg.HostMsgRequest.NewKey newKey2 = (HostMsg.HostMsgRequest.NewKey) obj;
          NewKeyRequest newKeyRequest1 = newKey1.item;
          NewKeyRequest newKeyRequest2 = newKey2.item;
          return newKeyRequest1.Equals(newKeyRequest2, comp);
        case 17:
          HostMsg.HostMsgRequest.PublicKey publicKey1 = (HostMsg.HostMsgRequest.PublicKey) this;
          HostMsg.HostMsgRequest.PublicKey publicKey2 = (HostMsg.HostMsgRequest.PublicKey) obj;
          PublicKeyRequest publicKeyRequest1 = publicKey1.item;
          PublicKeyRequest publicKeyRequest2 = publicKey2.item;
          return publicKeyRequest1.Equals(publicKeyRequest2, comp);
        case 18:
          HostMsg.HostMsgRequest.ImportStarted importStarted1 = (HostMsg.HostMsgRequest.ImportStarted) this;
          HostMsg.HostMsgRequest.ImportStarted importStarted2 = (HostMsg.HostMsgRequest.ImportStarted) obj;
          ImportStartedRequest importStartedRequest1 = importStarted1.item;
          ImportStartedRequest importStartedRequest2 = importStarted2.item;
          return importStartedRequest1.Equals(importStartedRequest2, comp);
        case 19:
          HostMsg.HostMsgRequest.ImportManifestReceived manifestReceived1 = (HostMsg.HostMsgRequest.ImportManifestReceived) this;
          HostMsg.HostMsgRequest.ImportManifestReceived manifestReceived2 = (HostMsg.HostMsgRequest.ImportManifestReceived) obj;
          ImportManifestReceivedRequest manifestReceivedRequest1 = manifestReceived1.item;
          ImportManifestReceivedRequest manifestReceivedRequest2 = manifestReceived2.item;
          return manifestReceivedRequest1.Equals(manifestReceivedRequest2, comp);
        case 20:
          HostMsg.HostMsgRequest.ImportRequestsToSign importRequestsToSign1 = (HostMsg.HostMsgRequest.ImportRequestsToSign) this;
          HostMsg.HostMsgRequest.ImportRequestsToSign importRequestsToSign2 = (HostMsg.HostMsgRequest.ImportRequestsToSign) obj;
          ImportRequestsToSignRequest requestsToSignRequest1 = importRequestsToSign1.item;
          ImportRequestsToSignRequest requestsToSignRequest2 = importRequestsToSign2.item;
          return requestsToSignRequest1.Equals(requestsToSignRequest2, comp);
        case 21:
          HostMsg.HostMsgRequest.ImportReceivedSigned importReceivedSigned1 = (HostMsg.HostMsgRequest.ImportReceivedSigned) this;
          HostMsg.HostMsgRequest.ImportReceivedSigned importReceivedSigned2 = (HostMsg.HostMsgRequest.ImportReceivedSigned) obj;
          ImportReceivedSignedRequest receivedSignedRequest1 = importReceivedSigned1.item;
          ImportReceivedSignedRequest receivedSignedRequest2 = importReceivedSigned2.item;
          return receivedSignedRequest1.Equals(receivedSignedRequest2, comp);
        case 22:
          HostMsg.HostMsgRequest.ExportStarted exportStarted1 = (HostMsg.HostMsgRequest.ExportStarted) this;
          HostMsg.HostMsgRequest.ExportStarted exportStarted2 = (HostMsg.HostMsgRequest.ExportStarted) obj;
          ExportStartedRequest exportStartedRequest1 = exportStarted1.item;
          ExportStartedRequest exportStartedRequest2 = exportStarted2.item;
          return exportStartedRequest1.Equals(exportStartedRequest2, comp);
        case 23:
          HostMsg.HostMsgRequest.ExportTokenTimeout exportTokenTimeout1 = (HostMsg.HostMsgRequest.ExportTokenTimeout) this;
          HostMsg.HostMsgRequest.ExportTokenTimeout exportTokenTimeout2 = (HostMsg.HostMsgRequest.ExportTokenTimeout) obj;
          ExportTokenTimeoutRequest tokenTimeoutRequest1 = exportTokenTimeout1.item;
          ExportTokenTimeoutRequest tokenTimeoutRequest2 = exportTokenTimeout2.item;
          return tokenTimeoutRequest1.Equals(tokenTimeoutRequest2, comp);
        case 24:
          HostMsg.HostMsgRequest.ExportRequestReceived exportRequestReceived1 = (HostMsg.HostMsgRequest.ExportRequestReceived) this;
          HostMsg.HostMsgRequest.ExportRequestReceived exportRequestReceived2 = (HostMsg.HostMsgRequest.ExportRequestReceived) obj;
          ExportRequestReceivedRequest requestReceivedRequest1 = exportRequestReceived1.item;
          ExportRequestReceivedRequest requestReceivedRequest2 = exportRequestReceived2.item;
          return requestReceivedRequest1.Equals(requestReceivedRequest2, comp);
        case 25:
          HostMsg.HostMsgRequest.CheckFeatureFlags checkFeatureFlags1 = (HostMsg.HostMsgRequest.CheckFeatureFlags) this;
          HostMsg.HostMsgRequest.CheckFeatureFlags checkFeatureFlags2 = (HostMsg.HostMsgRequest.CheckFeatureFlags) obj;
          // As with GetFilePath, the payload type is HostMsg.CheckFeatureFlags, distinct from the
          // nested case class HostMsgRequest.CheckFeatureFlags that holds it.
          HostMsg.CheckFeatureFlags checkFeatureFlags1_1 = checkFeatureFlags1.item;
          HostMsg.CheckFeatureFlags checkFeatureFlags2_1 = checkFeatureFlags2.item;
          return checkFeatureFlags1_1.Equals(checkFeatureFlags2_1, comp);
        // Tags 26 and 27 are skipped the same way as 6 and 7, so two values sharing either tag
        // compare equal with no payload check.
        case 28:
          HostMsg.HostMsgRequest.SelectCredential selectCredential1 = (HostMsg.HostMsgRequest.SelectCredential) this;
          HostMsg.HostMsgRequest.SelectCredential selectCredential2 = (HostMsg.HostMsgRequest.SelectCredential) obj;
          SelectCredentialRequest credentialRequest1 = selectCredential1.item;
          SelectCredentialRequest credentialRequest2 = selectCredential2.item;
          return credentialRequest1.Equals(credentialRequest2, comp);
        case 29:
          // The V1 variant is a separate tag (29) from SelectCredential (28), so a
          // SelectCredential and a SelectCredentialV1 never compare equal even if their payloads
          // hold the same data.
          HostMsg.HostMsgRequest.SelectCredentialV1 selectCredentialV1_1 = (HostMsg.HostMsgRequest.SelectCredentialV1) this;
          HostMsg.HostMsgRequest.SelectCredentialV1 selectCredentialV1_2 = (HostMsg.HostMsgRequest.SelectCredentialV1) obj;
          SelectCredentialV1Request credentialV1Request1 = selectCredentialV1_1.item;
          SelectCredentialV1Request credentialV1Request2 = selectCredentialV1_2.item;
          return credentialV1Request1.Equals(credentialV1Request2, comp);
        case 30:
          HostMsg.HostMsgRequest.ListenStatus listenStatus1 = (HostMsg.HostMsgRequest.ListenStatus) this;
          HostMsg.HostMsgRequest.ListenStatus listenStatus2 = (HostMsg.HostMsgRequest.ListenStatus) obj;
          ListenStatusRequest listenStatusRequest1 = listenStatus1.item;
          ListenStatusRequest listenStatusRequest2 = listenStatus2.item;
          return listenStatusRequest1.Equals(listenStatusRequest2, comp);
        case 31:
          HostMsg.HostMsgRequest.DuplicateCredentialBehavior credentialBehavior1 = (HostMsg.HostMsgRequest.DuplicateCredentialBehavior) this;
          HostMsg.HostMsgRequest.DuplicateCredentialBehavior credentialBehavior2 = (HostMsg.HostMsgRequest.DuplicateCredentialBehavior) obj;
          DuplicateCredentialBehaviorRequest behaviorRequest1 = credentialBehavior1.item;
          DuplicateCredentialBehaviorRequest behaviorRequest2 = credentialBehavior2.item;
          return behaviorRequest1.Equals(behaviorRequest2, comp);
        case 32:
          HostMsg.HostMsgRequest.AuthNCredentials authnCredentials1 = (HostMsg.HostMsgRequest.AuthNCredentials) this;
          HostMsg.HostMsgRequest.AuthNCredentials authnCredentials2 = (HostMsg.HostMsgRequest.AuthNCredentials) obj;
          AuthNCredentialsRequest credentialsRequest1 = authnCredentials1.item;
          AuthNCredentialsRequest credentialsRequest2 = authnCredentials2.item;
          return credentialsRequest1.Equals(credentialsRequest2, comp);
        case 33:
          HostMsg.HostMsgRequest.LayeredAuthUrl layeredAuthUrl1 = (HostMsg.HostMsgRequest.LayeredAuthUrl) this;
          HostMsg.HostMsgRequest.LayeredAuthUrl layeredAuthUrl2 = (HostMsg.HostMsgRequest.LayeredAuthUrl) obj;
          LayeredAuthUrlRequest authUrlRequest1 = layeredAuthUrl1.item;
          LayeredAuthUrlRequest authUrlRequest2 = layeredAuthUrl2.item;
          return authUrlRequest1.Equals(authUrlRequest2, comp);
        case 34:
          HostMsg.HostMsgRequest.ImportV3State importV3State1 = (HostMsg.HostMsgRequest.ImportV3State) this;
          HostMsg.HostMsgRequest.ImportV3State importV3State2 = (HostMsg.HostMsgRequest.ImportV3State) obj;
          HostMsg.ImportV3State importV3State1_1 = importV3State1.item;
          HostMsg.ImportV3State importV3State2_1 = importV3State2.item;
          // Both state cases (34 and 35) compare payloads of the HostMsg-level ImportV3State and
          // ExportV3State types through their comparer-aware Equals.
          return importV3State1_1.Equals(importV3State2_1, comp);
        case 35:
          HostMsg.HostMsgRequest.ExportV3State exportV3State1 = (HostMsg.HostMsgRequest.ExportV3State) this;
          HostMsg.HostMsgRequest.ExportV3State exportV3State2 = (HostMsg.HostMsgRequest.ExportV3State) obj;
          HostMsg.ExportV3State exportV3State1_1 = exportV3State1.item;
          HostMsg.ExportV3State exportV3State2_1 = exportV3State2.item;
          return exportV3State1_1.Equals(exportV3State2_1, comp);
      }
      // Reached only when the tags match but the tag has no case above (6, 7, 26, 27 or any other
      // unlisted value); such values are equal purely by tag.
      return true;
    }
    // Tags differ, so the values are different cases and can never be equal, whatever their
    // payloads.
    return false;
  }

  /// <summary>
  /// Entry point used by IStructuralEquatable callers; it accepts any object and only forwards to
  /// the typed overload when the argument is a HostMsgRequest.
  /// </summary>
  public bool Equals(object obj, IEqualityComparer comp)
  {
    // The pattern test fails for null as well as for any other type, so both give false here and
    // the typed overload never sees a non-request.
    if (!(obj is HostMsg.HostMsgRequest hostMsgRequest))
      return false;
    // Passes the same comparer on, keeping structural comparisons consistent all the way down the
    // payload tree.
    return this.Equals(hostMsgRequest, comp);
  }
  /// <summary>
  /// Wraps an authentication prompt payload as a HostMsgRequest; the result is whatever the
  /// NewAuthenticationPrompt factory builds around that payload, and equality treats it as the
  /// AuthenticationPrompt case.
  /// </summary>
  public static HostMsg.HostMsgRequest AuthPromptToRequest(HostMsg.AuthenticationPromptRequest authPrompt)
  {
    return HostMsg.HostMsgRequest.NewAuthenticationPrompt(authPrompt);
  }
  /// <summary>
  /// Default equality without a comparer: same shape as the structural overload, but each payload
  /// is compared with its own parameterless Equals, so results can differ from Equals(obj, comp)
  /// only where a payload's two Equals overloads disagree.
  /// </summary>
  public bool Equals(HostMsg.HostMsgRequest obj)
  {
    // Same null rules as the structural overload: a null receiver is equal only to null, a
    // non-null one never equals null.
    if ((object) this == null)
      return (object) obj == null;
    if ((object) obj == null)
      return false;
    // As before, the tags are compared first, and only matching tags go on to the cast-and-compare
    // switch below.
    int tag1 = this._tag;
    int tag2 = obj._tag;
    if (tag1 == tag2)
    {
      // The case list mirrors the structural overload tag for tag; a new union case has to be
      // added to both switches, or values carrying it will compare equal by tag alone in whichever
      // switch lacks it.
      switch (this.Tag)
      {
        case 0:
          HostMsg.HostMsgRequest.NotImplemented notImplemented1 = (HostMsg.HostMsgRequest.NotImplemented) this;
          HostMsg.HostMsgRequest.NotImplemented notImplemented2 = (HostMsg.HostMsgRequest.NotImplemented) obj;
          string item1 = notImplemented1.item;
          string item2 = notImplemented2.item;
          // Same ordinal, null-tolerant string comparison as in the structural overload: two null
          // items are equal, and a null against a non-null item is not.
          return string.Equals(item1, item2);
        case 1:
          HostMsg.HostMsgRequest.DeleteKey deleteKey1 = (HostMsg.HostMsgRequest.DeleteKey) this;
          HostMsg.HostMsgRequest.DeleteKey deleteKey2 = (HostMsg.HostMsgRequest.DeleteKey) obj;
          // Calls the payload's own Equals with the other payload; the result depends on how
          // DeleteKeyRequest defines equality for that argument type.
          return deleteKey1.item.Equals(deleteKey2.item);
        case 2:
          HostMsg.HostMsgRequest.DeleteCerts deleteCerts1 = (HostMsg.HostMsgRequest.DeleteCerts) this;
          HostMsg.HostMsgRequest.DeleteCerts deleteCerts2 = (HostMsg.HostMsgRequest.DeleteCerts) obj;
          return deleteCerts1.item.Equals(deleteCerts2.item);
        case 3:
          HostMsg.HostMsgRequest.Ask ask1 = (HostMsg.HostMsgRequest.Ask) this;
          HostMsg.HostMsgRequest.Ask ask2 = (HostMsg.HostMsgRequest.Ask) obj;
          return ask1.item.Equals(ask2.item);
        case 4:
          HostMsg.HostMsgRequest.VerifyUser verifyUser1 = (HostMsg.HostMsgRequest.VerifyUser) this;
          HostMsg.HostMsgRequest.VerifyUser verifyUser2 = (HostMsg.HostMsgRequest.VerifyUser) obj;
          return verifyUser1.item.Equals(verifyUser2.item);
        case 5:
          HostMsg.HostMsgRequest.VerifyPivPin verifyPivPin1 = (HostMsg.HostMsgRequest.VerifyPivPin) this;
          HostMsg.HostMsgRequest.VerifyPivPin verifyPivPin2 = (HostMsg.HostMsgRequest.VerifyPivPin) obj;
          return verifyPivPin1.item.Equals(verifyPivPin2.item);
        // Tags 6 and 7 are again absent, matching the gap in the structural overload so both
        // methods agree on those values.
        case 8:
          HostMsg.HostMsgRequest.Log log1 = (HostMsg.HostMsgRequest.Log) this;
          HostMsg.HostMsgRequest.Log log2 = (HostMsg.HostMsgRequest.Log) obj;
          return log1.item.Equals(log2.item);
        case 9:
          HostMsg.HostMsgRequest.GetCert getCert1 = (HostMsg.HostMsgRequest.GetCert) this;
          HostMsg.HostMsgRequest.GetCert getCert2 = (HostMsg.HostMsgRequest.GetCert) obj;
          return getCert1.item.Equals(getCert2.item);
        case 10:
          HostMsg.HostMsgRequest.PutCert putCert1 = (HostMsg.HostMsgRequest.PutCert) this;
          HostMsg.HostMsgRequest.PutCert putCert2 = (HostMsg.HostMsgRequest.PutCert) obj;
          return putCert1.item.Equals(putCert2.item);
        case 11:
          HostMsg.HostMsgRequest.AuthenticationPrompt authenticationPrompt1 = (HostMsg.HostMsgRequest.AuthenticationPrompt) this;
          HostMsg.HostMsgRequest.AuthenticationPrompt authenticationPrompt2 = (HostMsg.HostMsgRequest.AuthenticationPrompt) obj;
          return authenticationPrompt1.item.Equals(authenticationPrompt2.item);
        case 12:
          HostMsg.HostMsgRequest.GetFilePath getFilePath1 = (HostMsg.HostMsgRequest.GetFilePath) this;
          HostMsg.HostMsgRequest.GetFilePath getFilePath2 = (HostMsg.HostMsgRequest.GetFilePath) obj;
          return getFilePath1.item.Equals(getFilePath2.item);
        case 13:
          HostMsg.HostMsgRequest.Sign sign1 = (HostMsg.HostMsgRequest.Sign) this;
          HostMsg.HostMsgRequest.Sign sign2 = (HostMsg.HostMsgRequest.Sign) obj;
          return sign1.item.Equals(sign2.item);
        case 14:
          HostMsg.HostMsgRequest.Encrypt encrypt1 = (HostMsg.HostMsgRequest.Encrypt) this;
          HostMsg.HostMsgRequest.Encrypt encrypt2 = (HostMsg.HostMsgRequest.Encrypt) obj;
          return encrypt1.item.Equals(encrypt2.item);
        case 15:
          HostMsg.HostMsgRequest.Decrypt decrypt1 = (HostMsg.HostMsgRequest.Decrypt) this;
          HostMsg.HostMsgRequest.Decrypt decrypt2 = (HostMsg.HostMsgRequest.Decrypt) obj;
          return decrypt1.item.Equals(decrypt2.item);
        case 16:
          HostMsg.HostMsgRequest.NewKey newKey1 = (HostMsg.HostMsgRequest.NewKey) this;
          HostMsg.HostMsgRequest.NewKey newKey2 = (HostMsg.HostMsgRequest.NewKey) obj;
          return newKey1.item.Equals(newKey2.item);
        case 17:
          HostMsg.HostMsgRequest.PublicKey publicKey1 = (HostMsg.HostMsgRequest.PublicKey) this;
          HostMsg.HostMsgRequest.PublicKey publicKey2 = (HostMsg.HostMsgRequest.PublicKey) obj;
          return publicKey1.item.Equals(publicKey2.item);
        case 18:
          HostMsg.HostMsgRequest.ImportStarted importStarted1 = (HostMsg.HostMsgRequest.ImportStarted) this;
          HostMsg.HostMsgRequest.ImportStarted importStarted2 = (HostMsg.HostMsgRequest.ImportStarted) obj;
          return importStarted1.item.Equals(importStarted2.item);
        case 19:
          HostMsg.HostMsgRequest.ImportManifestReceived manifestReceived1 = (HostMsg.HostMsgRequest.ImportManifestReceived) this;
          HostMsg.HostMsgRequest.ImportManifestReceived manifestReceived2 = (HostMsg.HostMsgRequest.ImportManifestReceived) obj;
          return manifestReceived1.item.Equals(manifestReceived2.item);
        case 20:
          HostMsg.HostMsgRequest.ImportRequestsToSign importRequestsToSign1 = (HostMsg.HostMsgRequest.ImportRequestsToSign) this;
          HostMsg.HostMsgRequest.ImportRequestsToSign importRequestsToSign2 = (HostMsg.HostMsgRequest.ImportRequestsToSign) obj;
          return importRequestsToSign1.item.Equals(importRequestsToSign2.item);
        case 21:
          HostMsg.HostMsgRequest.ImportReceivedSigned importReceivedSigned1 = (HostMsg.HostMsgRequest.ImportReceivedSigned) this;
          HostMsg.HostMsgRequest.ImportReceivedSigned importReceivedSigned2 = (HostMsg.HostMsgRequest.ImportReceivedSigned) obj;
          return importReceivedSigned1.item.Equals(importReceivedSigned2.item);
        case 22:
          HostMsg.HostMsgRequest.ExportStarted exportStarted1 = (HostMsg.HostMsgRequest.ExportStarted) this;
          HostMsg.HostMsgRequest.ExportStarted exportStarted2 = (HostMsg.HostMsgRequest.ExportStarted) obj;
          return exportStarted1.item.Equals(exportStarted2.item);
        case 23:
          HostMsg.HostMsgRequest.ExportTokenTimeout exportTokenTimeout1 = (HostMsg.HostMsgRequest.ExportTokenTimeout) this;
          HostMsg.HostMsgRequest.ExportTokenTimeout exportTokenTimeout2 = (HostMsg.HostMsgRequest.ExportTokenTimeout) obj;
          return exportTokenTimeout1.item.Equals(exportTokenTimeout2.item);
        case 24:
          HostMsg.HostMsgRequest.ExportRequestReceived exportRequestReceived1 = (HostMsg.HostMsgRequest.ExportRequestReceived) this;
          HostMsg.HostMsgRequest.ExportRequestReceived exportRequestReceived2 = (HostMsg.HostMsgRequest.ExportRequestReceived) obj;
          return exportRequestReceived1.item.Equals(exportRequestReceived2.item);
        // CheckFeatureFlags at tag 25 is followed directly by tag 28, leaving 26 and 27 to the
        // tag-only rule at the end, as in the other switch.
        case 25:
          HostMsg.HostMsgRequest.CheckFeatureFlags checkFeatureFlags1 = (HostMsg.HostMsgRequest.CheckFeatureFlags) this;
          HostMsg.HostMsgRequest.CheckFeatureFlags checkFeatureFlags2 = (HostMsg.HostMsgRequest.CheckFeatureFlags) obj;
          return checkFeatureFlags1.item.Equals(checkFeatureFlags2.item);
        case 28:
          HostMsg.HostMsgRequest.SelectCredential selectCredential1 = (HostMsg.HostMsgRequest.SelectCredential) this;
          HostMsg.HostMsgRequest.SelectCredential selectCredential2 = (HostMsg.HostMsgRequest.SelectCredential) obj;
          return selectCredential1.item.Equals(selectCredential2.item);
        case 29:
          HostMsg.HostMsgRequest.SelectCredentialV1 selectCredentialV1_1 = (HostMsg.HostMsgRequest.SelectCredentialV1) this;
          HostMsg.HostMsgRequest.SelectCredentialV1 selectCredentialV1_2 = (HostMsg.HostMsgRequest.SelectCredentialV1) obj;
          return selectCredentialV1_1.item.Equals(selectCredentialV1_2.item);
        case 30:
          HostMsg.HostMsgRequest.ListenStatus listenStatus1 = (HostMsg.HostMsgRequest.ListenStatus) this;
          HostMsg.HostMsgRequest.ListenStatus listenStatus2 = (HostMsg.HostMsgRequest.ListenStatus) obj;
          return listenStatus1.item.Equals(listenStatus2.item);
        case 31:
          HostMsg.HostMsgRequest.DuplicateCredentialBehavior credentialBehavior1 = (HostMsg.HostMsgRequest.DuplicateCredentialBehavior) this;
          HostMsg.HostMsgRequest.DuplicateCredentialBehavior credentialBehavior2 = (HostMsg.HostMsgRequest.DuplicateCredentialBehavior) obj;
          return credentialBehavior1.item.Equals(credentialBehavior2.item);
        case 32:
          HostMsg.HostMsgRequest.AuthNCredentials authnCredentials1 = (HostMsg.HostMsgRequest.AuthNCredentials) this;
          HostMsg.HostMsgRequest.AuthNCredentials authnCredentials2 = (HostMsg.HostMsgRequest.AuthNCredentials) obj;
          return authnCredentials1.item.Equals(authnCredentials2.item);
        case 33:
          HostMsg.HostMsgRequest.LayeredAuthUrl layeredAuthUrl1 = (HostMsg.HostMsgRequest.LayeredAuthUrl) this;
          HostMsg.HostMsgRequest.LayeredAuthUrl layeredAuthUrl2 = (HostMsg.HostMsgRequest.LayeredAuthUrl) obj;
          return layeredAuthUrl1.item.Equals(layeredAuthUrl2.item);
        case 34:
          HostMsg.HostMsgRequest.ImportV3State importV3State1 = (HostMsg.HostMsgRequest.ImportV3State) this;
          HostMsg.HostMsgRequest.ImportV3State importV3State2 = (HostMsg.HostMsgRequest.ImportV3State) obj;
          return importV3State1.item.Equals(importV3State2.item);
        case 35:
          HostMsg.HostMsgRequest.ExportV3State exportV3State1 = (HostMsg.HostMsgRequest.ExportV3State) this;
          HostMsg.HostMsgRequest.ExportV3State exportV3State2 = (HostMsg.HostMsgRequest.ExportV3State) obj;
          // The last handled tag is 35; a value with a higher tag would fall through to return
          // true, so comparing two such values would rely on tags alone.
          return exportV3State1.item.Equals(exportV3State2.item);
      }
      // Matching tags with no case above mean equal; for example, two values that both carry tag
      // 26 return true here.
      return true;
    }
    // Mismatched tags make the values unequal without any payload inspection.
    return false;
  }

  /// <summary>
  /// Sealed so no case subclass can replace it; every case's object equality goes through the same
  /// tag-then-payload logic.
  /// </summary>
  public sealed override bool Equals(object obj)
  {
    // Rejects null and non-request objects before the typed call, so Equals(object) never throws
    // for a foreign argument.
    if (!(obj is HostMsg.HostMsgRequest hostMsgRequest))
      return false;
    // Forwards to the comparer-free typed overload, so object equality and IEquatable equality
    // always give the same answer for two requests.
    return this.Equals(hostMsgRequest);
  }
}
}
