using System;
using System.IO;
using playn.core;
using playn.ios;
using solveto.tupsu.core;

namespace solveto.tests
{
    /// <summary>An iOS platform on the game's assets, run frame by frame in the test's process.</summary>
    internal sealed class Device
    {
        internal readonly IOSPlatform platform;
        private readonly bool hasGame;

        /// <summary>A new platform with no game: the test drives the easing and timer clocks.</summary>
        internal Device()
        {
            this.platform = IOSPlatform.register(null, null);
        }

        /// <summary>The platform of a started game, whose update drives the clocks.</summary>
        internal Device(IOSPlatform platform)
        {
            this.platform = platform;
            this.hasGame = true;
        }

        /// <summary>Runs frames for the given seconds, advancing the game's easing and timer clocks as Tupsu does.</summary>
        internal void wait(float seconds)
        {
            for (int i = 0; i < (int)Math.Round(seconds * 60); i++)
            {
                platform.tick();
                if (hasGame)
                    continue;
                EasingUtils.updateAll(1 / 60f);
                TimerUtils.updateAll(1 / 60f);
            }
        }

        /// <summary>What `show` prints of the screen.</summary>
        internal string show()
        {
            TextWriter old = Console.Out;
            var text = new StringWriter();
            Console.SetOut(text);
            platform.gameView.Draw(default);
            Console.SetOut(old);
            return text.ToString();
        }
    }
}
