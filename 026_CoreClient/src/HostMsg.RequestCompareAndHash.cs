/*
 * Gives HostMsgRequest union values a structural ordering and hash in which values are first told
 * apart by their integer tag, and only values with the same tag look at their item field.
 * CompareTo orders by tag difference, then casts both sides to the matching case type and hands
 * off to the item's own comparison with the comparer passed in. GetHashCode follows the same
 * switch, hashing the item and mixing in the tag through HashWithTag. The parameterless
 * GetHashCode goes through the F# generic equality comparer. Case 0 holds a plain string and uses
 * ordinal comparison and the string's own hash, not the comparer.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Core;

namespace CoreClient
{
    public static partial class HostMsg
    {
        public partial class HostMsgRequest : IEquatable<HostMsgRequest>, IStructuralEquatable, IComparable<HostMsgRequest>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// Returns a negative, zero or positive number as this value sorts before, with or
            /// after obj. The cast runs before the null check, so a null obj gets through, but a
            /// non-null object of another type throws InvalidCastException.
            /// </summary>
            public int CompareTo(object obj, IComparer comp)
            {
                HostMsgRequest other = (HostMsgRequest)obj;
                // A null other sorts below every value, so any instance compares as greater.
                if (other == null)
                {
                    return 1;
                }

                int thisTag = _tag;
                int otherTag = other._tag;
                // Different cases are ordered by tag alone, and their items are never compared.
                // For example, tag 3 against tag 10 returns -7, and callers only use its sign.
                if (thisTag != otherTag)
                {
                    return thisTag - otherTag;
                }

                // Past the tag check both sides share a tag, so in each case the cast of other to
                // the same case type as this holds.
                switch (Tag)
                {
                    case 0:
                        // Ordinal comparison works on UTF-16 code units and ignores comp. A null
                        // string sorts before any non-null string, and two nulls compare equal.
                        return string.CompareOrdinal(((NotImplemented)this).item, ((NotImplemented)other).item);
                    case 1:
                        // Each remaining case passes comp through, so nested structural comparison
                        // uses the same comparer as the caller.
                        return ((DeleteKey)this).item.CompareTo(((DeleteKey)other).item, comp);
                    case 2:
                        return ((DeleteCerts)this).item.CompareTo(((DeleteCerts)other).item, comp);
                    case 3:
                        return ((Ask)this).item.CompareTo(((Ask)other).item, comp);
                    case 4:
                        return ((VerifyUser)this).item.CompareTo(((VerifyUser)other).item, comp);
                    case 5:
                        return ((VerifyPivPin)this).item.CompareTo(((VerifyPivPin)other).item, comp);
                    case 8:
                        return ((Log)this).item.CompareTo(((Log)other).item, comp);
                    case 9:
                        return ((GetCert)this).item.CompareTo(((GetCert)other).item, comp);
                    case 10:
                        return ((PutCert)this).item.CompareTo(((PutCert)other).item, comp);
                    case 11:
                        return ((AuthenticationPrompt)this).item.CompareTo(((AuthenticationPrompt)other).item, comp);
                    case 12:
                        return ((GetFilePath)this).item.CompareTo(((GetFilePath)other).item, comp);
                    case 13:
                        return ((Sign)this).item.CompareTo(((Sign)other).item, comp);
                    case 14:
                        return ((Encrypt)this).item.CompareTo(((Encrypt)other).item, comp);
                    case 15:
                        return ((Decrypt)this).item.CompareTo(((Decrypt)other).item, comp);
                    case 16:
                        return ((NewKey)this).item.CompareTo(((NewKey)other).item, comp);
                    case 17:
                        return ((PublicKey)this).item.CompareTo(((PublicKey)other).item, comp);
                    case 18:
                        return ((ImportStarted)this).item.CompareTo(((ImportStarted)other).item, comp);
                    case 19:
                        return ((ImportManifestReceived)this).item.CompareTo(((ImportManifestReceived)other).item, comp);
                    case 20:
                        return ((ImportRequestsToSign)this).item.CompareTo(((ImportRequestsToSign)other).item, comp);
                    case 21:
                        return ((ImportReceivedSigned)this).item.CompareTo(((ImportReceivedSigned)other).item, comp);
                    case 22:
                        return ((ExportStarted)this).item.CompareTo(((ExportStarted)other).item, comp);
                    case 23:
                        return ((ExportTokenTimeout)this).item.CompareTo(((ExportTokenTimeout)other).item, comp);
                    case 24:
                        return ((ExportRequestReceived)this).item.CompareTo(((ExportRequestReceived)other).item, comp);
                    case 25:
                        return ((CheckFeatureFlags)this).item.CompareTo(((CheckFeatureFlags)other).item, comp);
                    case 28:
                        return ((SelectCredential)this).item.CompareTo(((SelectCredential)other).item, comp);
                    case 29:
                        return ((SelectCredentialV1)this).item.CompareTo(((SelectCredentialV1)other).item, comp);
                    case 30:
                        return ((ListenStatus)this).item.CompareTo(((ListenStatus)other).item, comp);
                    case 31:
                        return ((DuplicateCredentialBehavior)this).item.CompareTo(((DuplicateCredentialBehavior)other).item, comp);
                    case 32:
                        return ((AuthNCredentials)this).item.CompareTo(((AuthNCredentials)other).item, comp);
                    case 33:
                        return ((LayeredAuthUrl)this).item.CompareTo(((LayeredAuthUrl)other).item, comp);
                    case 34:
                        return ((ImportV3State)this).item.CompareTo(((ImportV3State)other).item, comp);
                    case 35:
                        return ((ExportV3State)this).item.CompareTo(((ExportV3State)other).item, comp);
                    // A tag with no case of its own compares as equal once the tags match, because
                    // no item is inspected.
                    default:
                        return 0;
                }
            }

            /// <summary>
            /// Hashes the value under comp so that values comparing equal give equal hashes. The
            /// switch mirrors the cases in CompareTo, and the tag is mixed into each hash so that
            /// different cases holding equal items still tend to differ.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                switch (Tag)
                {
                    case 0:
                    {
                        // The string case ignores comp. A null item hashes as 0 before the tag is
                        // mixed in, so it never dereferences null.
                        string text = ((NotImplemented)this).item;
                        return HashWithTag(0, text == null ? 0 : text.GetHashCode());
                    }
                    case 1:
                        // The tag passed to HashWithTag is written out in each case and matches
                        // the case label, so changing a label means changing both numbers.
                        return HashWithTag(1, ((DeleteKey)this).item.GetHashCode(comp));
                    case 2:
                        return HashWithTag(2, ((DeleteCerts)this).item.GetHashCode(comp));
                    case 3:
                        return HashWithTag(3, ((Ask)this).item.GetHashCode(comp));
                    case 4:
                        return HashWithTag(4, ((VerifyUser)this).item.GetHashCode(comp));
                    case 5:
                        return HashWithTag(5, ((VerifyPivPin)this).item.GetHashCode(comp));
                    case 8:
                        return HashWithTag(8, ((Log)this).item.GetHashCode(comp));
                    case 9:
                        return HashWithTag(9, ((GetCert)this).item.GetHashCode(comp));
                    case 10:
                        return HashWithTag(10, ((PutCert)this).item.GetHashCode(comp));
                    case 11:
                        return HashWithTag(11, ((AuthenticationPrompt)this).item.GetHashCode(comp));
                    case 12:
                        return HashWithTag(12, ((GetFilePath)this).item.GetHashCode(comp));
                    case 13:
                        return HashWithTag(13, ((Sign)this).item.GetHashCode(comp));
                    case 14:
                        return HashWithTag(14, ((Encrypt)this).item.GetHashCode(comp));
                    case 15:
                        return HashWithTag(15, ((Decrypt)this).item.GetHashCode(comp));
                    case 16:
                        return HashWithTag(16, ((NewKey)this).item.GetHashCode(comp));
                    case 17:
                        return HashWithTag(17, ((PublicKey)this).item.GetHashCode(comp));
                    case 18:
                        return HashWithTag(18, ((ImportStarted)this).item.GetHashCode(comp));
                    case 19:
                        return HashWithTag(19, ((ImportManifestReceived)this).item.GetHashCode(comp));
                    case 20:
                        return HashWithTag(20, ((ImportRequestsToSign)this).item.GetHashCode(comp));
                    case 21:
                        return HashWithTag(21, ((ImportReceivedSigned)this).item.GetHashCode(comp));
                    case 22:
                        return HashWithTag(22, ((ExportStarted)this).item.GetHashCode(comp));
                    case 23:
                        return HashWithTag(23, ((ExportTokenTimeout)this).item.GetHashCode(comp));
                    case 24:
                        return HashWithTag(24, ((ExportRequestReceived)this).item.GetHashCode(comp));
                    case 25:
                        return HashWithTag(25, ((CheckFeatureFlags)this).item.GetHashCode(comp));
                    case 28:
                        return HashWithTag(28, ((SelectCredential)this).item.GetHashCode(comp));
                    case 29:
                        return HashWithTag(29, ((SelectCredentialV1)this).item.GetHashCode(comp));
                    case 30:
                        return HashWithTag(30, ((ListenStatus)this).item.GetHashCode(comp));
                    case 31:
                        return HashWithTag(31, ((DuplicateCredentialBehavior)this).item.GetHashCode(comp));
                    case 32:
                        return HashWithTag(32, ((AuthNCredentials)this).item.GetHashCode(comp));
                    case 33:
                        return HashWithTag(33, ((LayeredAuthUrl)this).item.GetHashCode(comp));
                    case 34:
                        return HashWithTag(34, ((ImportV3State)this).item.GetHashCode(comp));
                    case 35:
                        return HashWithTag(35, ((ExportV3State)this).item.GetHashCode(comp));
                    // A tag with no case of its own hashes to the bare tag with no mixing, so all
                    // such values with the same tag share one hash.
                    default:
                        return _tag;
                }
            }

            /// <summary>
            /// The comparer passed in is F#'s generic equality comparer, so the plain hash takes
            /// the same path as structural hashing. The sealed modifier keeps derived case classes
            /// from overriding it again.
            /// </summary>
            public sealed override int GetHashCode()
            {
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Adds the tag shifted left by 6 and right by 2 to the item hash, then adds a fixed
            /// offset. For example, tag 10 gives 640 + 2 = 642, so an item hash of 100 yields
            /// -1640531527 + 742 = -1640530785. Tags 0 to 3 have a zero right shift, so for them
            /// only the left shift counts. Large item hashes wrap around in int arithmetic under
            /// the default unchecked context.
            /// </summary>
            private static int HashWithTag(int tag, int itemHash)
            {
                return -1640531527 + (itemHash + ((tag << 6) + (tag >> 2)));
            }
        }
    }
}
