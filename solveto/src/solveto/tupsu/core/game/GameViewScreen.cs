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
        /// <summary>While set (the interface pauses the game), the world stands still.</summary>
        internal bool paused;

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

        /// <summary>Starts the level music and loads the art; the level file follows.</summary>
        public override void init()
        {
            this.addLoadingLayer();
            GameMusic.musicStart("music/level");
            new LevelViewLoader(this, "data/resources.json");
        }

        internal void artLoaded()
        {
            PlayN.assets().getText(this.folder() + "level.tmx.json").onSuccess((string text) => this.levelLoaded(text));
        }

        /// <summary>Builds the world of the level file, takes the screen's touches for it, then the interface.</summary>
        internal void levelLoaded(string text)
        {
            LevelWorld w = new LevelWorld();
            w.View = this;
            this.world = w;
            this.layer().add(w.layer());
            w.load(new LevelDocument(this.folder(), text), this);
            this.layer().addListener(new GameWorld.Controls(w));
            this.initInterface();
        }

        /// <summary>The level is lost: it starts again (the level map still holds its index).</summary>
        internal void restartLevel()
        {
            this.tupsu.flow().play(this.tupsu.TransitionView.transitionTo(Tupsu.Vista.values()[Tupsu.Vista.GAME_CHAPTER_0.ordinal() + this.chapter]));
        }

        public override void update(float delta)
        {
            if (this.world != null && !this.paused)
                this.world.update(delta);
            this.updateInterface(delta);
        }

        public override void shutdown()
        {
            if (this.world != null)
                this.world.shutdown();
            PlayN.assets().removePathPrefix(this.folder());
        }
    }
}
