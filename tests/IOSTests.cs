using System;
using System.IO;
using solveto.tupsu.core;
using Xunit;

namespace solveto.tests
{
    public class IOSTests
    {
        [Fact]
        public void TheStartedGameOpensLinksTweetsAndTheLikePageOnTheDevice()
        {
            TextWriter oldOut = Console.Out;
            var output = new StringWriter();
            try
            {
                // Stdout is captured because the device reports its actions by printing them. The
                // finally block restores it even if a call throws.
                Console.SetOut(output);
                Tupsu game = AppRun.Start("wait 0.5\n");
                // Start is expected to return the iOS subclass.
                Assert.Equal("IOSTupsu", game.GetType().Name);
                game.openUrl("https://example.com/level");
                game.openTwitterUrl("3");
                game.openLikeUrl();
            }
            finally
            {
                Console.SetOut(oldOut);
            }
            string printed = output.ToString();
            Assert.Contains("open URL https://example.com/level", printed);
            // The tweet text carries the level number passed in.
            Assert.Contains("tweet: I solved level 3!", printed);
            Assert.Contains("open URL https://example.com/like", printed);
        }
    }
}
