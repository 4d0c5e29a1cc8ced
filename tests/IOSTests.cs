using System;
using System.IO;
using System.Reflection;
using playn.core;
using solveto.tupsu.core;
using Xunit;

namespace solveto.tests
{
    public class IOSTests
    {
        [Fact]
        public void TheStartedGameOpensLinksTweetsAndTheLikePageOnTheDevice()
        {
            TextReader oldIn = Console.In;
            TextWriter oldOut = Console.Out;
            var output = new StringWriter();
            try
            {
                Console.SetIn(new StringReader("wait 0.5\n"));
                Console.SetOut(output);
                typeof(solveto.tupsu.ios.AppDelegate).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
                var game = (Tupsu)typeof(Platform).GetField("game", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(PlayN.getPlatform());
                Assert.Equal("IOSTupsu", game.GetType().Name);
                game.openUrl("https://example.com/level");
                game.openTwitterUrl("3");
                game.openLikeUrl();
            }
            finally
            {
                Console.SetIn(oldIn);
                Console.SetOut(oldOut);
            }
            string printed = output.ToString();
            Assert.Contains("open URL https://example.com/level", printed);
            Assert.Contains("tweet: I solved level 3!", printed);
            Assert.Contains("open URL https://example.com/like", printed);
        }
    }
}
