using System.Security;
using DalriLio;
using Xunit;

namespace Security.Tests.App
{
    public class SecureStringExtensionsTests
    {
        private static SecureString Secure(string text)
        {
            var secure = new SecureString();
            foreach (char c in text) secure.AppendChar(c);
            return secure;
        }

        [Fact]
        public void CompareMatchesOnlyTheSameCharacters()
        {
            Assert.True(SecureStringExtensions.Compare(Secure("Pin123"), Secure("Pin123")));
            Assert.False(SecureStringExtensions.Compare(Secure("Pin123"), Secure("pin123")));
            Assert.False(SecureStringExtensions.Compare(Secure("Pin123"), Secure("Pin1234")));
        }
    }
}
