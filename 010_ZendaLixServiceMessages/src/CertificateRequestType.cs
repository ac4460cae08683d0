/*
 * Lists four kinds of certificate request, numbered 0 to 3 in declaration order.
 */
namespace ZendaLix.ServiceMessages {
    public enum CertificateRequestType {
        Legacy,
        CreateVSC,
        FidoIdPv1,
        AzureADLogon
    }
}
