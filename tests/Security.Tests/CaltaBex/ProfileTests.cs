using System;
using global::CaltaBex;
using Xunit;

namespace Security.Tests.CaltaBex
{
    public class ProfileTests
    {
        /// <summary>
        /// Each call builds a new instance, so CompareArray has to compare profiles by value.
        /// </summary>
        private static Profile NewProfile() =>
            new Profile("h1", "Corp", "", "https://corp.example/login") { Created = new DateTime(2024, 1, 2), Chain = new[] { "c1" }, RootFingerprint = "f1" };

        [Fact]
        public void ArraysOfEqualProfilesCompareEqual()
        {
            Assert.True(Profile.CompareArray(new[] { NewProfile() }, new[] { NewProfile() }));
        }
    }
}
