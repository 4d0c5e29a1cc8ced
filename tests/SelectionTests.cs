/*
 * Drives the app with scripts of taps, drags and waits and checks the text that each "show" dumps:
 * the chapter screen opens an egg's level map, the map scrolls and keeps locked levels shut, and
 * an open level starts the game. Splitting on the "screen 1024x768" header leaves pre-dump text at
 * index 0, so screens[1] is the first dump.
 */
using Xunit;

namespace solveto.tests
{
    public class SelectionTests
    {
        /// <summary>
        /// Waiting 3 seconds lets start-up reach the chapter screen before any input is sent.
        /// </summary>
        private const string ChapterScreen = "wait 3\n";
        private const string OpenEgg = "tap 341 384\nwait 1\n";

        [Fact]
        public void ALockedEggChangesNothingAndTheOpenOneLeadsToItsLevelMap()
        {
            string output = AppRun.Play(ChapterScreen + "show\ntap 682 384\nwait 1\nshow\n" + OpenEgg + "show\n");
            string[] screens = output.Split("screen 1024x768");
            // The tap at (682, 384) must leave the chapter screen's dump unchanged.
            Assert.Equal(screens[1], screens[2]);
            string map = screens[3];
            Assert.Contains("images/map_background.png", map);
            Assert.Contains("images/level_icon.png 80x80 at (200, 300)", map);
            Assert.Contains("images/level_lock.png 80x80 at (500, 300)", map);
            Assert.Contains("text \"1\"", map);
            Assert.Contains("resources/icon/backMain2.png", map);
            Assert.DoesNotContain("egg", map);
        }

        [Fact]
        public void OnTheLevelMapADragScrollsALockedLevelStaysShutAndBackLeadsToTheChapters()
        {
            string output = AppRun.Play(ChapterScreen + OpenEgg + "drag 600 700 600 500\nwait 1\nshow\ntap 540 340\nwait 1\nshow\ntap 98 92\nwait 1\nshow\n");
            string[] screens = output.Split("screen 1024x768");
            // Dragging from y 700 to y 500 shifts the background up by the same 200 pixels.
            Assert.Contains("image images/map_background.png 1024x1024 at (0, -200)", screens[1]);
            Assert.Equal(screens[1], screens[2]);
            Assert.Contains("images/egg.png", screens[3]);
            Assert.DoesNotContain("map_background", screens[3]);
        }

        [Fact]
        public void AnOpenLevelStartsTheGameScreen()
        {
            // The tap at (240, 340) falls inside the 80x80 icon drawn at (200, 300), which spans x
            // 200 to 280 and y 300 to 380.
            string output = AppRun.Play(ChapterScreen + OpenEgg + "tap 240 340\nwait 2\nshow\n");
            string game = AppRun.LastScreen(output);
            Assert.DoesNotContain("map_background", game);
            Assert.Contains("images/level/portal.png", game);
            Assert.Contains("sound sounds/level.mp3", game);
        }
    }
}
