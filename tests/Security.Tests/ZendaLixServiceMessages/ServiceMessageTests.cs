using Xunit;
using ZendaLix.ServiceMessages;

namespace Security.Tests.ZendaLixServiceMessages
{
    public class ServiceMessageTests
    {
        [Fact]
        public void RequestAndResponseSurviveJson()
        {
            // Both types must keep their fields through ToJSON and FromJSON.
            var request = VerifyPIN.FromJSON(VerifyPIN.ToJSON(new VerifyPIN("S-1-5-21-1", "123456")));
            var response = VerifyPINResponse.FromJSON(VerifyPINResponse.ToJSON(new VerifyPINResponse(true)));

            Assert.Equal("S-1-5-21-1", request.SID);
            Assert.Equal("123456", request.PIN);
            Assert.True(response.ValidPIN);
        }

        [Fact]
        public void MalformedJsonGivesNull()
        {
            // Malformed or null input gives null instead of throwing.
            Assert.Null(VerifyPIN.FromJSON("{not json"));
            Assert.Null(VerifyPINResponse.FromJSON(null));
        }

        [Fact]
        public void GestureWithoutAStateReadsAsNoState()
        {
            // A missing VerificationState key reads as null, not as a default state.
            var input = BiometricGestureInput.FromJSON("{\"SID\":\"S-1-5-21-1\",\"UserPIN\":\"123456\"}");

            Assert.Equal("S-1-5-21-1", input.SID);
            Assert.Null(input.VerificationState);
        }
    }
}
