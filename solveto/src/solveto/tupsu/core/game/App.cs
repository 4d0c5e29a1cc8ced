using playn.core;

namespace solveto.tupsu.core.game
{
    /// <summary>The platform the game runs on.</summary>
    public static class App
    {
        public static Platform platform()
        {
            return PlayN.getPlatform();
        }
    }
}
