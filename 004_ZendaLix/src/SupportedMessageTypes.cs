/*
 * Fixed GUID strings that tie each message content type to its processor through InstanceId and
 * BIMessage.ProcessorId.
 */
namespace ZendaLix
{
    public static class SupportedMessageTypes
    {
        public static readonly string CertificateGenerator = "64dcf8fc-1901-4936-add2-60eb6b0acd8e";
        public static readonly string ServicePing = "4E6876A1-E56A-4BA0-AAF0-F169D0D7C46A";
        public static readonly string Rollback = "C4F0EDCD-C562-4DF8-9055-0B4F618CC241";
        public static readonly string PinChange = "E65E2304-7F99-4872-BB51-916D05E5ACC2";
    }
}
