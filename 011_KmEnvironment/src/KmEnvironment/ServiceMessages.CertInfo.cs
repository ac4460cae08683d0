using System;
using ZendaLix.ServiceMessages;

namespace KmEnvironment;

public static partial class ServiceMessages
{
    /// <summary>The service's certificate answer as the app keeps it: key and salt decoded from base64.</summary>
    public static CertInfo mkCertInfo(CertificateRequestResponse r) =>
        new CertInfo(Convert.FromBase64String(r.PubKey), r.EnrollmentKey, Convert.FromBase64String(r.ResetSalt), r.PivDeviceId ?? r.InstanceId, r.Subject, r.Pin, r.RecoveryKeys);
}
