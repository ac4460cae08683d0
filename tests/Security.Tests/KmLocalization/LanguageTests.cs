using System.Globalization;
using KmLocalization;
using KmLocalization.Plurals;
using Xunit;

namespace Security.Tests.KmLocalization
{
    public class LanguageTests
    {
        /// <summary>
        /// An unknown language such as "xx" falls back to OTHER.
        /// </summary>
        [Theory]
        [InlineData("en", 1, PluralTypeEnum.ONE)]
        [InlineData("en", 2, PluralTypeEnum.OTHER)]
        [InlineData("pl", 22, PluralTypeEnum.FEW)]
        [InlineData("pl", 12, PluralTypeEnum.MANY)]
        [InlineData("pl", 2.5, PluralTypeEnum.OTHER)]
        [InlineData("ru", 21, PluralTypeEnum.ONE)]
        [InlineData("ar", 0, PluralTypeEnum.ZERO)]
        [InlineData("ar", 103, PluralTypeEnum.FEW)]
        [InlineData("ar", 11, PluralTypeEnum.MANY)]
        [InlineData("cs", 1.5, PluralTypeEnum.MANY)]
        [InlineData("fr", 1.5, PluralTypeEnum.ONE)]
        [InlineData("xx", 1, PluralTypeEnum.OTHER)]
        [InlineData("gd", 0, PluralTypeEnum.OTHER)]
        [InlineData("si", 1.1, PluralTypeEnum.OTHER)]
        [InlineData("hr", 3000000021, PluralTypeEnum.ONE)]
        public void PluralChooserFollowsTheLanguageRules(string lang, double n, PluralTypeEnum expected)
        {
            // InlineData cannot hold decimal, so the double is cast. The cast keeps 15 significant
            // digits, so 1.1 stays 1.1, and 3000000021 exceeds the int range.
            Assert.Equal(expected, PluralHelper.GetPluralChooser(lang).ComputePlural((decimal)n));
        }

        [Fact]
        public void LookupsReturnTheEnglishTextWithItsPlaceholder()
        {
            // A German culture is set to show that lookups still return the English text.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            Assert.Equal("The update failed: disk full", string.Format(Localization.updateExecuteFailed, "disk full"));
            Assert.Equal("1 credential", string.Format(Localization.credentialViewCount(1), 1));
            Assert.Equal("3 credentials", string.Format(Localization.credentialViewCount(3), 3));
            // An unknown key gives null, not the key itself.
            Assert.Null(Language.GetLocalizedString("noSuchKey"));
        }
    }
}
