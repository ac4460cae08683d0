using Xunit;
using Convert = global::ALLATIA.Convert;

namespace Security.Tests.ALLATIA
{
    public class ConvertTests
    {
        [Fact]
        public void ToTypeConvertsThroughTypeConvertersAndNullableTargets()
        {
            Assert.Equal(5, Convert.toType(typeof(int), "5").Value);
            Assert.Equal(5, Convert.toType(typeof(int?), "5").Value);
            Assert.Equal("7", Convert.toType(typeof(string), 7).Value);
        }

        [Fact]
        public void ToTypeGivesNoneWhereNoValueFits()
        {
            Assert.Null(Convert.toType(typeof(int), null));
            Assert.Null(Convert.toType(typeof(int), "five"));
            Assert.Null(Convert.toType(null, "5"));
            Assert.Null(Convert.toType(typeof(int?), null).Value);
            Assert.Null(Convert.toTypeCast<int>("x"));
        }
    }
}
