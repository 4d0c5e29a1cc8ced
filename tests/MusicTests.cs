using solveto.tupsu.core;
using Xunit;

namespace solveto.tests
{
    public class MusicTests
    {
        [Fact]
        public void ATrackStartsCrossFadesToAnotherAndIsMuted()
        {
            var device = new Device();
            // Stops any track left over from another test, so only this test's sounds are dumped.
            GameMusic.musicStop();
            GameMusic.musicStart("test/menu");
            device.wait(1.5f);
            Assert.Contains("sound test/menu volume 1 looping", device.show());
            // Restarting the track that is already playing leaves it at full volume rather than
            // fading it.
            GameMusic.musicStart("test/menu");
            device.wait(0.1f);
            Assert.Contains("sound test/menu volume 1 looping", device.show());

            GameMusic.musicStart("test/level");
            device.wait(0.5f);
            string fading = device.show();
            // "volume 0." matches any fractional volume, so both tracks are mid-fade.
            Assert.Contains("sound test/menu volume 0.", fading);
            Assert.Contains("sound test/level volume 0.", fading);
            device.wait(1f);
            string faded = device.show();
            // By 1.5 s after the switch, the old track is gone.
            Assert.DoesNotContain("test/menu", faded);
            Assert.Contains("sound test/level volume 1 looping", faded);

            // While muted, neither music nor effects are dumped. Toggling back resumes the looping
            // track at full volume.
            GameMusic.toggle();
            GameMusic.play("test/pop");
            device.wait(0.1f);
            Assert.DoesNotContain("sound ", device.show());
            GameMusic.toggle();
            GameMusic.play("test/pop");
            device.wait(0.1f);
            string back = device.show();
            Assert.Contains("sound test/level volume 1 looping", back);
            Assert.Contains("sound test/pop", back);
        }
    }
}
