/*
 * Defines a group of request cases nested in HostMsgRequest, each a thin wrapper around one
 * payload object from HostMsg. Every constructor passes its own fixed integer to the base
 * HostMsgRequest constructor, so a case's kind is settled when it is created, and then stores the
 * payload that Item returns. All the constructors are internal, so code outside the assembly can
 * read these cases but cannot create them. No two cases in the file share a tag: they use 21 to 25
 * and 28 to 35.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using static EltaRio.CustomJsonConverter;
using System.Numerics;
using Microsoft.FSharp.Core;

namespace CoreClient
{
    public static partial class HostMsg
    {
        public partial class HostMsgRequest
        {
            public partial class ImportReceivedSigned : HostMsgRequest
            {
                /// <summary>
                /// Passes tag 21 to the base, then keeps the payload for Item to return unchanged.
                /// </summary>
                internal ImportReceivedSigned(HostMsg.ImportReceivedSignedRequest item) : base(21)
                {
                    this.item = item;
                }
                public HostMsg.ImportReceivedSignedRequest Item => item;
            }
            public class ExportStarted : HostMsgRequest
            {
                internal readonly HostMsg.ExportStartedRequest item;
                /// <summary>
                /// ExportStarted is tagged 22. The cases that follow repeat this shape and differ
                /// only in their tag and payload type.
                /// </summary>
                internal ExportStarted(HostMsg.ExportStartedRequest item) : base(22)
                {
                    this.item = item;
                }
                public HostMsg.ExportStartedRequest Item => item;
            }
            public class ExportTokenTimeout : HostMsgRequest
            {
                /// <summary>
                /// A readonly field can only be assigned in the constructor, so the payload a case
                /// holds is fixed once it is built.
                /// </summary>
                internal readonly HostMsg.ExportTokenTimeoutRequest item;
                internal ExportTokenTimeout(HostMsg.ExportTokenTimeoutRequest item) : base(23)
                {
                    this.item = item;
                }
                public HostMsg.ExportTokenTimeoutRequest Item => item;
            }
            public class ExportRequestReceived : HostMsgRequest
            {
                internal readonly HostMsg.ExportRequestReceivedRequest item;
                internal ExportRequestReceived(HostMsg.ExportRequestReceivedRequest item) : base(24)
                {
                    this.item = item;
                }
                public HostMsg.ExportRequestReceivedRequest Item => item;
            }
            public class CheckFeatureFlags : HostMsgRequest
            {
                /// <summary>
                /// The payload type is HostMsg.CheckFeatureFlags itself, not a Request type. Inside
                /// this class the bare name CheckFeatureFlags would mean this case class, so the
                /// HostMsg prefix is what selects the payload type.
                /// </summary>
                internal readonly HostMsg.CheckFeatureFlags item;
                internal CheckFeatureFlags(HostMsg.CheckFeatureFlags item) : base(25)
                {
                    this.item = item;
                }
                public HostMsg.CheckFeatureFlags Item => item;
            }
            public class SelectCredential : HostMsgRequest
            {
                internal readonly HostMsg.SelectCredentialRequest item;
                /// <summary>
                /// SelectCredential (28) and SelectCredentialV1 (29) are separate cases with
                /// separate payload types, so code can tell them apart by the case alone, without
                /// looking at the payload.
                /// </summary>
                internal SelectCredential(HostMsg.SelectCredentialRequest item) : base(28)
                {
                    this.item = item;
                }
                public HostMsg.SelectCredentialRequest Item => item;
            }
            public class SelectCredentialV1 : HostMsgRequest
            {
                internal readonly HostMsg.SelectCredentialV1Request item;
                internal SelectCredentialV1(HostMsg.SelectCredentialV1Request item) : base(29)
                {
                    this.item = item;
                }
                public HostMsg.SelectCredentialV1Request Item => item;
            }
            public class ListenStatus : HostMsgRequest
            {
                internal readonly HostMsg.ListenStatusRequest item;
                internal ListenStatus(HostMsg.ListenStatusRequest item) : base(30)
                {
                    this.item = item;
                }
                public HostMsg.ListenStatusRequest Item => item;
            }
            public class DuplicateCredentialBehavior : HostMsgRequest
            {
                internal readonly HostMsg.DuplicateCredentialBehaviorRequest item;
                /// <summary>
                /// DuplicateCredentialBehavior is tagged 31.
                /// </summary>
                internal DuplicateCredentialBehavior(HostMsg.DuplicateCredentialBehaviorRequest item) : base(31)
                {
                    this.item = item;
                }
                public HostMsg.DuplicateCredentialBehaviorRequest Item => item;
            }
            public class AuthNCredentials : HostMsgRequest
            {
                internal readonly HostMsg.AuthNCredentialsRequest item;
                internal AuthNCredentials(HostMsg.AuthNCredentialsRequest item) : base(32)
                {
                    this.item = item;
                }
                public HostMsg.AuthNCredentialsRequest Item => item;
            }
            public class LayeredAuthUrl : HostMsgRequest
            {
                internal readonly HostMsg.LayeredAuthUrlRequest item;
                internal LayeredAuthUrl(HostMsg.LayeredAuthUrlRequest item) : base(33)
                {
                    this.item = item;
                }
                public HostMsg.LayeredAuthUrlRequest Item => item;
            }
            public class ImportV3State : HostMsgRequest
            {
                /// <summary>
                /// Same naming rule as CheckFeatureFlags: HostMsg.ImportV3State is the payload
                /// type, while the bare name inside this class would mean the case class.
                /// </summary>
                internal readonly HostMsg.ImportV3State item;
                internal ImportV3State(HostMsg.ImportV3State item) : base(34)
                {
                    this.item = item;
                }
                public HostMsg.ImportV3State Item => item;
            }
            public class ExportV3State : HostMsgRequest
            {
                internal readonly HostMsg.ExportV3State item;
                /// <summary>
                /// ExportV3State, tagged 35, follows the same rule. Its HostMsg prefix selects the
                /// payload type and not this nested class.
                /// </summary>
                internal ExportV3State(HostMsg.ExportV3State item) : base(35)
                {
                    this.item = item;
                }
                public HostMsg.ExportV3State Item => item;
            }
        }
    }
}
