using Microsoft.FSharp.Core;
using Xunit;

namespace Security.Tests.part
{
    public class EitherTests
    {
        [Fact]
        public void RightIsMappedAndBoundWhileLeftShortCircuits()
        {
            var called = 0;
            // called counts calls to half. bind on Left must skip it, so only the two Right inputs
            // count.
            var half = FuncConvert.FromFunc((int n) => { called++; return n % 2 == 0 ? Either<string, int>.NewRight(n / 2) : Either<string, int>.NewLeft("odd"); });

            Assert.Equal(Either<string, int>.NewRight(2), Either.bind(half, Either<string, int>.NewRight(4)));
            // An odd number makes half return its own Left, which bind passes on.
            Assert.Equal(Either<string, int>.NewLeft("odd"), Either.bind(half, Either<string, int>.NewRight(3)));
            Assert.Equal(Either<string, int>.NewLeft("no"), Either.bind(half, Either<string, int>.NewLeft("no")));
            Assert.Equal(2, called);

            var plusOne = FuncConvert.FromFunc((int n) => n + 1);
            Assert.Equal(Either<string, int>.NewRight(5), Either.map(plusOne, Either<string, int>.NewRight(4)));
            Assert.Equal(Either<string, int>.NewLeft("no"), Either.map(plusOne, Either<string, int>.NewLeft("no")));
            Assert.Equal(4, Either.right(Either<string, int>.NewRight(4)).Value);
            // right gives Some for Right and None, seen as null, for Left.
            Assert.Null(Either.right(Either<string, int>.NewLeft("no")));
            // fold applies the first function to a Left.
            Assert.Equal("no", Either.fold(FuncConvert.FromFunc((string s) => s), FuncConvert.FromFunc((int n) => n.ToString()), Either<string, int>.NewLeft("no")));
        }
    }
}
