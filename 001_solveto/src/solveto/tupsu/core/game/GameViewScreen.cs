using playn.core;

namespace solveto.tupsu.core.game
{
    /// <summary>
    /// The game screen: loads the chosen level of a chapter (its art through a LevelViewLoader,
    /// its level file into a LevelDocument and a GameWorld, its GameData), runs it, and takes the
    /// world's events.
    /// </summary>
    public partial class GameView : View
    {
        internal Tupsu tupsu;
        internal int chapter;
        /// <summary>The level's index on the level map; the playable level is index + 1.</summary>
        internal int levelIndex;
        internal GameWorld world;
        internal GameData gameData;

        public GameView(Tupsu tupsu, int chapter, int levelIndex)
        {
            this.tupsu = tupsu;
            this.chapter = chapter;
            this.levelIndex = levelIndex;
        }

        internal string folder()
        {
            return "data/chapter" + this.chapter + "/level" + (this.levelIndex + 1) + "/";
        }

        public override void update(float delta)
        {
            if (this.world != null)
                this.world.update(delta);
        }

        public override void shutdown()
        {
            PlayN.assets().removePathPrefix(this.folder());
        }
    }
}
