/*
 * Runs the app from start, expecting the loading screen at 0.2 seconds and, 3 seconds later, the
 * chapter screen with menu music looping.
 */
using Xunit;

namespace solveto.tests
{
    public class StartTests
    {
        [Fact]
        public void StartGoesThroughLoadingToTheChapterScreen()
        {
            string output = AppRun.Play("wait 0.2\nshow\nhop 3\nwait 3\nshow\n", out string errors);
            Assert.Contains("hop 3", errors);
            // Everything before the last header holds the early loading-screen dump.
            string loading = output.Substring(0, output.LastIndexOf("screen 1024x768"));
            Assert.Contains("images/loading_screen.png", loading);
            string chapters = AppRun.LastScreen(output);
            Assert.Contains("images/egg.png", chapters);
            Assert.Contains("images/egg_locked.png", chapters);
            Assert.DoesNotContain("loading_screen", chapters);
            Assert.Contains("sound sounds/menu.mp3 volume 1 looping", chapters);
        }
    }
}
