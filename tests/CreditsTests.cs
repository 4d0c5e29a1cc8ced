using System;
using System.IO;
using System.Linq;
using playn.core;
using playn.ios;
using solveto.tupsu.core;
using Xunit;

namespace solveto.tests
{
    public class CreditsTests
    {
        /// <summary>
        /// Returns the image file under resources/error/ from the last fully opaque line of a
        /// screen dump. For "image resources/error/end_1.png ... alpha 1" it returns "end_1.png".
        /// </summary>
        private static string Front(string screen)
        {
            string line = screen.Split('\n').Last(l => l.Contains("resources/error/") && l.TrimEnd().EndsWith("alpha 1"));
            // 16 is the length of "resources/error/", so the substring starts at the file name.
            return line.Substring(line.IndexOf("resources/error/") + 16).Split(' ')[0];
        }

        [Fact]
        public void TheCreditsFramesComeInOrderOnTheFlowsTimerThenTheChapters()
        {
            TextWriter oldOut = Console.Out;
            try
            {
                Console.SetOut(TextWriter.Null);
                Tupsu game = AppRun.Start("wait 3\n");
                var platform = (IOSPlatform)PlayN.getPlatform();
                game.flow().play(game.TransitionView.transitionTo(Tupsu.Vista.CREDITS));
                var device = new Device(platform);
                // Waits add up, so the frames are checked at 1, 6, 14 and 24 seconds after the
                // credits start.
                device.wait(1f);
                Assert.Equal("end_1.png", Front(device.show()));
                device.wait(5f);
                Assert.Equal("end_2.png", Front(device.show()));
                device.wait(8f);
                Assert.Equal("credits.png", Front(device.show()));
                device.wait(10f);
                string back = device.show();
                Assert.Contains("images/egg.png", back);
                // Once the credits end, the chapter screen is back and no credits frame is left.
                Assert.DoesNotContain("resources/error/", back);
            }
            finally
            {
                Console.SetOut(oldOut);
            }
        }
    }
}
