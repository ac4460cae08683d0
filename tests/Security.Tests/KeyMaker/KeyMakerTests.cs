using DorraFen.EndPointVars;
using KeyMaker;
using Xunit;

namespace Security.Tests.KeyMaker
{
    public class KeyMakerTests
    {
        [Fact]
        public void LimitedQueue_KeepsOnlyTheNewestItems()
        {
            // CoreClient's cache of handled URLs: a URL seen within the last pushes counts as a repeat.
            var queue = new LimitedQueue<string>(2);
            queue.Push("a");
            queue.Push("b");
            // The third push drops the oldest item, "a", to keep the count at 2.
            queue.Push("c");
            Assert.Equal(2, queue.Count);
            Assert.False(queue.Contains("a"));
            Assert.Equal("b", queue.Pop());
            // After "b" is popped, one item is left. The second Pop is made on an empty queue and
            // throws.
            Assert.Throws<System.InvalidOperationException>(() => { queue.Pop(); queue.Pop(); });
        }

        [Fact]
        public void CommandLine_TakesASchemeLinkOrTheOptions()
        {
            EndPointVars.InitJsonConfig();
            var link = new CommandLine();
            // A scheme link as the argument is the URL, and the options after it are not read, so
            // ShowUI stays false.
            link.Parse(new[] { "app", EndPointVars.KeyMakerURIScheme + "://bind?token=X", "-showui" });
            Assert.Equal(EndPointVars.KeyMakerURIScheme + "://bind?token=X", link.URL);
            Assert.False(link.ShowUI);

            var options = new CommandLine();
            // A bare "-url" with no value leaves the earlier URL in place.
            options.Parse(new[] { "app", "-url=https://a/?b=c", "-showui", "-url" });
            Assert.Equal("https://a/?b=c", options.URL);
            Assert.True(options.ShowUI);
        }

        [Fact]
        public void QRCode_ReadsTheImportCodeFromATextOrALink()
        {
            EndPointVars.InitJsonConfig();
            // A code is nine letters or digits: eight is too short and a hyphen is refused.
            // Lowercase tokens are not parsed.
            Assert.True(QRCode.IsValidCode("AB12CD34E"));
            Assert.False(QRCode.IsValidCode("AB12-D34E"));
            Assert.False(QRCode.IsValidCode("AB12CD34"));
            Assert.Equal("AB12CD34E", QRCode.ParseCode("https://x/import?token=AB12CD34E&y=1"));
            Assert.Null(QRCode.ParseCode("https://x/import?token=ab12cd34e"));
            Assert.True(QRCode.IsSchemeURL(EndPointVars.KeyMakerURIScheme + "://bind?shortcode=AB12CD34E"));
        }
    }
}
