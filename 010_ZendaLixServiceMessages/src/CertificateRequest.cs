/*
 * Bundles the user, domain, device, PIN and credential details of a certificate request, plus an
 * optional Azure tenant id and a request type. Callers build it with one of the two public
 * constructors, which differ only in whether a tenant id is supplied, and send it with ToJSON. The
 * receiving side rebuilds it with FromJSON. Both conversions return null on any exception rather
 * than throwing.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace ZendaLix.ServiceMessages
{
    [DataContract]
    public class CertificateRequest
    {
        [DataMember]
        public String SID { get; set; }

        [DataMember]
        public String UserPrincipalName { get; set; }


        [DataMember]
        public string UserName { get; set; }


        [DataMember]
        public string DomainName { get; set; }

        [DataMember]
        public string DeviceId { get; set; }

        [DataMember]
        public string UserPIN { get; set; }

        [DataMember]
        public string DName { get; set; }

        [DataMember]
        public string Handle { get; set; }

        [DataMember]
        public string CredentialId { get; set; }

        /// <summary>
        /// The parameterless constructor defaults this to Legacy; both public constructors take it
        /// as an argument.
        /// </summary>
        [DataMember]
        public CertificateRequestType Type { get; set; }

        /// <summary>
        /// May be null. The parameterless constructor and the ten-argument constructor both leave
        /// it null, and only the eleven-argument constructor sets it from its argument.
        /// </summary>
        [DataMember]
        public string AzureTenantId { get; set; }

        /// <summary>
        /// Creates new CertificateRequest object to be populated later via 
        /// serialization or property assignment
        /// </summary>
        private CertificateRequest()
        { 
            // Every string defaults to empty except AzureTenantId. Code reading a partly filled
            // request therefore sees "" rather than null for those fields until they are assigned.
            SID = "";
            UserPrincipalName = "";
            UserName = "";
            DomainName = "";
            DeviceId = "";
            UserPIN = ""; 
            DName = "";
            Handle = "";
            CredentialId = "";
            // A missing tenant id is null rather than empty, the same as in the ten-argument
            // constructor.
            AzureTenantId = null;
            Type = CertificateRequestType.Legacy;
        }

        /// <summary>
        /// Creates new CertificateRequest with passed configuration
        /// </summary>
        /// <param name="sid"></param>
        /// <param name="upn"></param>
        /// <param name="user"></param>
        /// <param name="domain"></param>
        /// <param name="device"></param>
        /// <param name="pin"></param>
        /// <param name="dname"></param>
        /// <param name="handle"></param>
        /// <param name="credentialId"></param>
        /// <param name="azure"></param>
        /// <param name="type"></param>
        public CertificateRequest(String sid, String upn, String user, String domain, String device, String pin, String dname, string handle, String credentialId, string azure, CertificateRequestType type)
        {
            // Copies each argument into its property unchanged; no argument is checked for null or
            // format.
            SID = sid;
            UserPrincipalName = upn;
            UserName = user;
            DomainName = domain;
            DeviceId = device;
            UserPIN = pin;
            DName = dname;
            Handle = handle;
            CredentialId = credentialId;
            AzureTenantId = azure;
            Type = type;
        }

        /// <summary>
        /// Behaves like the eleven-argument constructor called with azure as null. All ten
        /// string-like arguments share a type, so swapped arguments compile without error.
        /// </summary>
        public CertificateRequest(String sid, String upn, String user, String domain, String device, String pin, String dname, string handle, String credentialId, CertificateRequestType type)
        {
            SID = sid;
            UserPrincipalName = upn;
            UserName = user;
            DomainName = domain;
            DeviceId = device;
            UserPIN = pin;
            DName = dname;
            Handle = handle;
            CredentialId = credentialId;
            AzureTenantId = null;
            Type = type;
        }

        /// <summary>
        /// Returns null when Json.NET throws, so a null result covers malformed JSON and any other
        /// deserialization error alike.
        /// </summary>
        public static CertificateRequest FromJSON(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<CertificateRequest>(json);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns null instead of throwing if serialization fails; a null query gives the text
        /// null.
        /// </summary>
        public static string ToJSON(CertificateRequest query)
        {
            try
            {
                return JsonConvert.SerializeObject(query);
            }
            catch
            {
                return null;
            }
        }
    }
}
