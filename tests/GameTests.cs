using Xunit;

namespace solveto.tests
{
    public class GameTests
    {
        /// <summary>From the start: chapter 0, its first level, until the player has hatched.</summary>
        private const string FirstLevel = "wait 3\ntap 341 384\nwait 2\ntap 240 340\nwait 8\n";
        /// <summary>
        /// Two drags that finish the level when played right after FirstLevel; the waits let each
        /// move settle.
        /// </summary>
        private const string Win = "drag 120 720 800 300\nwait 3\ndrag 512 388 1009 704\nwait 4\n";

        [Fact]
        public void ThePlayerHatchesAndRopesItToTheFinishToWin()
        {
            string output = AppRun.Play(FirstLevel + "show\n" + Win + "show\n");
            // Element 0 is the output before the first "show", so screens[1] is the first dumped
            // screen.
            string[] screens = output.Split("screen 1024x768");
            // Positions and numbers are matched exactly as printed, so any layout or number-format
            // change breaks these strings.
            Assert.Contains("image images/level/player.png 32x32 at (104, 703.52) scale 1 alpha 1", screens[1]);
            Assert.Contains("draw images/level/hostile.png box (460, 684, 40, 40)", screens[1]);
            // No win overlay appears before the winning moves.
            Assert.DoesNotContain("alternativeStars", screens[1]);
            Assert.Contains("image data/chapter0/level1/hint_tap.png 30x30 at (110, 656.75) scale 1 rotation 0.86 alpha 0.7", screens[1]);
            // The win scores 3 of 3 and plays the star sound.
            Assert.Contains("text \"3/3\" at (984.96, 3.84) color #FFFFFFFF", screens[2]);
            Assert.Contains("sound sounds/star_animation.mp3", screens[2]);
        }

        [Fact]
        public void TouchingTheHostileBlockLosesAndTheLevelStartsAgain()
        {
            // The drag ends at (480, 704), inside the hostile box spanning x 460–500 and y
            // 684–724.
            string output = AppRun.Play(FirstLevel + "drag 120 720 480 704\nwait 1\nshow\nwait 8\nshow\n");
            string[] screens = output.Split("screen 1024x768");
            Assert.Contains("images/level/player.png 32x32", screens[1]);
            // After the restart the player is back at the same start position the win test sees.
            Assert.Contains("images/level/player.png 32x32 at (104, 703.52) scale 1 alpha 1", screens[2]);
            Assert.DoesNotContain("alternativeStars", screens[2]);
        }

        [Fact]
        public void PauseClosesTheDrapesATapResumesAndAWinOpensTheNextLevel()
        {
            // The first tap pauses, the tap at (512, 100) resumes, and the tap after the win goes
            // to the level map.
            string output = AppRun.Play(FirstLevel + "tap 976 48\nwait 1\nshow\ntap 512 100\nwait 1\nshow\n" + Win + "wait 4\ntap 416 512\nwait 2\nshow\n");
            string[] screens = output.Split("screen 1024x768");
            Assert.Contains("images/game_ui_closed_top.png", screens[1]);
            Assert.Contains("images/gui_pause.png", screens[1]);
            Assert.DoesNotContain("game_ui_closed_top", screens[2]);
            Assert.DoesNotContain("gui_pause", screens[2]);
            Assert.Contains("images/level_icon.png 80x80 at (500, 300)", screens[3]);
            // The level icon at (500, 300), locked on a fresh map, is now open.
            Assert.DoesNotContain("level_lock", screens[3]);
            Assert.Contains("images/level_star.png", screens[3]);
            Assert.Contains("sound sounds/menu.mp3", screens[3]);
        }
    }
}
