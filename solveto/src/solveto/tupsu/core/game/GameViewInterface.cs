using playn.core;
using solveto.tupsu.core.chapter;

namespace solveto.tupsu.core.game
{
    /// <summary>The game screen's interface part: the level's data, its in-game interface and progress.</summary>
    public partial class GameView
    {
        internal GameUINew ui;
        internal GameHint hint;
        /// <summary>Inventory items placed in this play; each costs the star for a level played without them.</summary>
        internal int itemsUsed;
        private bool collected;

        /// <summary>The level is loaded: its main.json is read, then the interface is built.</summary>
        internal void initInterface()
        {
            GameDataSelectHandler data = new GameDataSelectHandler();
            data.View = this;
            this.gameData = data;
            data.load(this.folder() + "main.json", this.levelIndex + 1, new ResourceDocumentCallback(this));
        }

        internal void buildInterface()
        {
            if (this.world.levelData() != null)
                this.ui = new GameUINew(this);
        }

        internal void updateInterface(float delta)
        {
            if (this.ui != null)
                this.ui.update(delta);
            if (this.hint != null && !this.paused)
                this.hint.update(delta);
        }

        /// <summary>The player has hatched: the level's hints start, in a layer over the level's entities.</summary>
        internal void playerReady(entities.Player p)
        {
            GroupLayer hints = PlayN.graphics().createGroupLayer();
            hints.setDepth(3);
            this.world.levelData().layer.add(hints);
            this.hint = new GameHint(this.world, this.folder() + "main.json", p, hints);
        }

        private LevelData.LevelInfo info(int chapter, int index)
        {
            return (LevelData.LevelInfo)this.tupsu.levelData[chapter].levels.get(index);
        }

        internal void itemCollected()
        {
            LevelData.LevelInfo info = this.info(this.chapter, this.levelIndex);
            info.containsItem = true;
            info.itemCollected = true;
            this.collected = true;
        }

        /// <summary>
        /// Keeps the progress (one star for the finish, one for the collected item, one for using
        /// no inventory item; the next level opens, or after the chapter's last level the next
        /// chapter), then shows the finish interface.
        /// </summary>
        internal void levelWon()
        {
            LevelData.LevelInfo info = this.info(this.chapter, this.levelIndex);
            int stars = 1 + (this.collected ? 1 : 0) + (this.itemsUsed == 0 ? 1 : 0);
            int exp = this.gameData.main == null ? 0 : (int)this.gameData.getExtras().getNumber("event_experience");
            info.finished = true;
            info.stars = System.Math.Max(info.stars, stars);
            info.score = System.Math.Max(info.score, stars * exp);
            this.gameData.level.stars = stars;
            this.gameData.level.maxStars = info.stars;
            if (this.levelIndex + 1 < this.tupsu.levelData[this.chapter].levels.size())
                this.info(this.chapter, this.levelIndex + 1).locked = false;
            else
            {
                java.util.List chapters = this.tupsu.chapterData.chapters;
                ((ChapterData.ChapterInfo)chapters.get(this.chapter)).finished = true;
                if (this.chapter + 1 < chapters.size())
                    ((ChapterData.ChapterInfo)chapters.get(this.chapter + 1)).locked = false;
            }
            if (this.ui != null)
                this.ui.finish();
        }

        /// <summary>The next-level and back buttons fade in at the middle of the screen.</summary>
        internal void showFinishButtons()
        {
            if (this.ui == null)
                return;
            GroupLayer next = this.finishButton("images/button_next.png", Global.width / 2f + 32f);
            GroupLayer back = this.finishButton("images/button_back.png", Global.width / 2f - 160f);
            EasingUtils.ease(new NextLevelIconEasing(this, next, back), 400f);
        }

        private GroupLayer finishButton(string image, float x)
        {
            GroupLayer g = PlayN.graphics().createGroupLayer();
            g.add(PlayN.graphics().createImageLayer(PlayN.assets().getImage(image)));
            g.setTranslation(x, Global.height / 2f + 64f);
            g.setAlpha(0f);
            this.ui._layer.add(g);
            return g;
        }

        /// <summary>
        /// On to the next level of the chapter once its data is found; after the chapter's last
        /// level to the next chapter's level map, and after the last chapter to the credits.
        /// </summary>
        internal void nextLevel()
        {
            if (this.levelIndex + 1 < this.tupsu.levelData[this.chapter].levels.size())
                PlayN.assets().getText("data/chapter" + this.chapter + "/level" + (this.levelIndex + 2) + "/main.json", new NextLevelResourceCallback(this));
            else if (this.chapter + 1 < this.tupsu.chaptersCount)
            {
                this.tupsu.Levels.setChapter(this.chapter + 1);
                this.tupsu.flow().play(this.tupsu.TransitionView.transitionTo(Tupsu.Vista.values()[Tupsu.Vista.LEVELS_CHAPTER_0.ordinal() + this.chapter + 1]));
            }
            else
                this.tupsu.flow().play(this.tupsu.TransitionView.transitionTo(Tupsu.Vista.CREDITS));
        }

        internal void backToMap()
        {
            this.tupsu.Levels.setChapter(this.chapter);
            this.tupsu.flow().play(this.tupsu.TransitionView.transitionTo(Tupsu.Vista.values()[Tupsu.Vista.LEVELS_CHAPTER_0.ordinal() + this.chapter]));
        }
    }
}
