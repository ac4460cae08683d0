/*
 * Gives host message requests a total ordering so that they can be sorted or used as ordered keys.
 * Two requests are first ordered by their case tag. Only when the tags match is the case payload
 * compared: case 0 compares its string ordinally, and the other listed cases pass F#'s generic
 * comparer into the payload's own CompareTo. Null sorts before any instance. The untyped overload
 * casts its argument and then uses the typed comparison.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Core;

namespace CoreClient;

public static partial class HostMsg {
  public partial class HostMsgRequest : IEquatable<HostMsgRequest>, IStructuralEquatable, IComparable<HostMsgRequest>, IComparable, IStructuralComparable {
    /// <summary>
    /// Follows the usual sign convention: negative when this request sorts first, zero when equal,
    /// positive when it sorts after obj.
    /// </summary>
    public int CompareTo(HostMsgRequest obj) {
        // A non-null receiver is handled here; the branch at the end covers a null receiver.
        if (this != null)
        {
            // A non-null receiver against a null obj falls through and returns 1, so null always
            // sorts first.
            if (obj != null)
            {
                // Cases are ordered by tag before any payload is examined. For example, tag 3
                // against tag 9 returns 3 - 9 = -6, so the tag-3 request sorts first whatever
                // their payloads.
                int a = _tag;
                int b = obj._tag;
                // Equal tags mean both casts in the chosen arm succeed. CompareOrdinal orders by
                // UTF-16 code units regardless of culture. Tags without an arm, such as 6, 7, 26
                // and 27, make two requests with the same tag compare as equal.
                return a == b ? Tag switch
                {
                    0 => string.CompareOrdinal(((NotImplemented)this).item, ((NotImplemented)obj).item),
                    1 => ((DeleteKey)this).item.CompareTo(((DeleteKey)obj).item, LanguagePrimitives.GenericComparer),
                    2 => ((DeleteCerts)this).item.CompareTo(((DeleteCerts)obj).item, LanguagePrimitives.GenericComparer),
                    3 => ((Ask)this).item.CompareTo(((Ask)obj).item, LanguagePrimitives.GenericComparer),
                    4 => ((VerifyUser)this).item.CompareTo(((VerifyUser)obj).item, LanguagePrimitives.GenericComparer),
                    5 => ((VerifyPivPin)this).item.CompareTo(((VerifyPivPin)obj).item, LanguagePrimitives.GenericComparer),
                    8 => ((Log)this).item.CompareTo(((Log)obj).item, LanguagePrimitives.GenericComparer),
                    9 => ((GetCert)this).item.CompareTo(((GetCert)obj).item, LanguagePrimitives.GenericComparer),
                    10 => ((PutCert)this).item.CompareTo(((PutCert)obj).item, LanguagePrimitives.GenericComparer),
                    11 => ((AuthenticationPrompt)this).item.CompareTo(((AuthenticationPrompt)obj).item, LanguagePrimitives.GenericComparer),
                    12 => ((GetFilePath)this).item.CompareTo(((GetFilePath)obj).item, LanguagePrimitives.GenericComparer),
                    13 => ((Sign)this).item.CompareTo(((Sign)obj).item, LanguagePrimitives.GenericComparer),
                    14 => ((Encrypt)this).item.CompareTo(((Encrypt)obj).item, LanguagePrimitives.GenericComparer),
                    15 => ((Decrypt)this).item.CompareTo(((Decrypt)obj).item, LanguagePrimitives.GenericComparer),
                    16 => ((NewKey)this).item.CompareTo(((NewKey)obj).item, LanguagePrimitives.GenericComparer),
                    17 => ((PublicKey)this).item.CompareTo(((PublicKey)obj).item, LanguagePrimitives.GenericComparer),
                    18 => ((ImportStarted)this).item.CompareTo(((ImportStarted)obj).item, LanguagePrimitives.GenericComparer),
                    19 => ((ImportManifestReceived)this).item.CompareTo(((ImportManifestReceived)obj).item, LanguagePrimitives.GenericComparer),
                    20 => ((ImportRequestsToSign)this).item.CompareTo(((ImportRequestsToSign)obj).item, LanguagePrimitives.GenericComparer),
                    21 => ((ImportReceivedSigned)this).item.CompareTo(((ImportReceivedSigned)obj).item, LanguagePrimitives.GenericComparer),
                    22 => ((ExportStarted)this).item.CompareTo(((ExportStarted)obj).item, LanguagePrimitives.GenericComparer),
                    23 => ((ExportTokenTimeout)this).item.CompareTo(((ExportTokenTimeout)obj).item, LanguagePrimitives.GenericComparer),
                    24 => ((ExportRequestReceived)this).item.CompareTo(((ExportRequestReceived)obj).item, LanguagePrimitives.GenericComparer),
                    25 => ((CheckFeatureFlags)this).item.CompareTo(((CheckFeatureFlags)obj).item, LanguagePrimitives.GenericComparer),
                    28 => ((SelectCredential)this).item.CompareTo(((SelectCredential)obj).item, LanguagePrimitives.GenericComparer),
                    29 => ((SelectCredentialV1)this).item.CompareTo(((SelectCredentialV1)obj).item, LanguagePrimitives.GenericComparer),
                    30 => ((ListenStatus)this).item.CompareTo(((ListenStatus)obj).item, LanguagePrimitives.GenericComparer),
                    31 => ((DuplicateCredentialBehavior)this).item.CompareTo(((DuplicateCredentialBehavior)obj).item, LanguagePrimitives.GenericComparer),
                    32 => ((AuthNCredentials)this).item.CompareTo(((AuthNCredentials)obj).item, LanguagePrimitives.GenericComparer),
                    33 => ((LayeredAuthUrl)this).item.CompareTo(((LayeredAuthUrl)obj).item, LanguagePrimitives.GenericComparer),
                    34 => ((ImportV3State)this).item.CompareTo(((ImportV3State)obj).item, LanguagePrimitives.GenericComparer),
                    35 => ((ExportV3State)this).item.CompareTo(((ExportV3State)obj).item, LanguagePrimitives.GenericComparer),
                    _ => 0,
                } : a - b;
            }
            // Any non-null request sorts after a null one.
            return 1;
        }
        // Two nulls compare as equal, and a null receiver sorts before any instance.
        return obj == null ? 0 : -1;
    }

    /// <summary>
    /// A null argument is passed through, so a non-null receiver returns 1. An argument of any
    /// other type makes the cast throw InvalidCastException.
    /// </summary>
    public int CompareTo(object obj) => CompareTo((HostMsgRequest)obj);
  }
}
