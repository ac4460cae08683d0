using global::CaltaBex;
using Microsoft.FSharp.Core;
using Xunit;

namespace Security.Tests.CaltaBex
{
    public class ResultTests
    {
        [Fact]
        public void ConvertsToAndFromFSharpResult()
        {
            // Result converts implicitly to FSharpResult, and NewResult becomes Ok.
            FSharpResult<int, string> ok = Result<int, string>.NewResult(5);
            Assert.True(ok.IsOk);
            Assert.Equal(5, ok.ResultValue);

            var error = Result<int, string>.NewError("bad").ToFSharp();
            Assert.True(error.IsError);
            Assert.Equal("bad", error.ErrorValue);

            // The implicit conversion back maps Ok to Success and Error to Error.
            Result<int, string> back = FSharpResult<int, string>.NewOk(7);
            Assert.True(back.IsSuccess);
            Assert.Equal(7, back.Success);

            var backError = Result<int, string>.FromFSharp(FSharpResult<int, string>.NewError("no"));
            Assert.True(backError.IsError);
            Assert.Equal("no", backError.Error);
        }
    }
}
