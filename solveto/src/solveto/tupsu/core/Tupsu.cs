using System.Collections.Generic;
using playn.core;
using solveto.tupsu.core.chapter;
using solveto.tupsu.core.game;

namespace solveto.tupsu.core
{
    /// <summary>
    /// The game: loads its settings and resources, then shows one view at a time. Views change
    /// through the flow, a queue of steps played in order.
    /// </summary>
    public abstract class Tupsu : java.lang.Object, Game
    {
        public LevelView Levels;
        public Transition TransitionView;
        /// <summary>Progress of every chapter and of the levels of each one.</summary>
        public ChapterData chapterData;
        public LevelData[] levelData;
        public int chaptersCount;
        public int countLevels;
        private View current;
        private readonly Flow _flow = new Flow();
        private readonly Settings _settings = new Settings();

        public Tupsu()
        {
            this.TransitionView = new Transition(this);
        }

        public abstract void openUrl(string url);

        public abstract void openTwitterUrl(string levelname);

        public abstract void openLikeUrl();

        public virtual Flow flow()
        {
            return this._flow;
        }

        public virtual Settings settings()
        {
            return this._settings;
        }

        public virtual Assets assetManager()
        {
            return PlayN.assets();
        }

        public virtual View currentView()
        {
            return this.current;
        }

        public virtual void init()
        {
            PhysWorld.reinit();
            this.Levels = new LevelView(this, 0);
            PlayN.assets().getText("resources/settings.json").onSuccess((Json.Object s) => this._settings.document = s);
            PlayN.assets().getText("resources/chapters.json").onSuccess((Json.Object c) => this.initProgress(c));
            CoreRes.resources = new CoreResources(this, "resources/core.json");
        }

        /// <summary>Every chapter but the first starts locked, and in each one every level but the first.</summary>
        private void initProgress(Json.Object chapters)
        {
            this.chaptersCount = chapters.getInt("chapters");
            this.countLevels = chapters.getInt("countLevels");
            this.chapterData = new ChapterData(this.chaptersCount);
            this.levelData = new LevelData[this.chaptersCount];
            for (int c = 0; c < this.chaptersCount; c++)
            {
                this.levelData[c] = new LevelData(c, this.countLevels);
                ((LevelData.LevelInfo)this.levelData[c].levels.get(0)).locked = false;
            }
        }

        /// <summary>The core resources are in: show the loading screen, then the chapters.</summary>
        internal virtual void coreLoaded()
        {
            this._flow.play(this.TransitionView.transitionTo(Vista.LOADING));
            this._flow.play(this._flow.delay(1500));
            this._flow.play(this.TransitionView.transitionTo(Vista.CHAPTERS));
        }

        /// <summary>A fresh level map with the chapter, level and ropes the old one was given.</summary>
        internal LevelView newLevels()
        {
            LevelView next = new LevelView(this, this.Levels.userRopesCount);
            next.setChapter(this.Levels.chapter);
            next.index = this.Levels.index;
            this.Levels = next;
            return next;
        }

        /// <summary>delta is in milliseconds; the easings and timers count seconds.</summary>
        public virtual void update(float delta)
        {
            this._flow.update(delta);
            EasingUtils.updateAll(delta / 1000f);
            TimerUtils.updateAll(delta / 1000f);
            if (this.current != null)
            {
                this.current.fadeLoadingLayer(delta);
                this.current.update(delta);
            }
        }

        /// <summary>The current view paints through its immediate layer when the platform renders.</summary>
        public virtual void paint(float alpha)
        {
        }

        /// <summary>Shuts the current view down and starts the next one on the root layer.</summary>
        internal virtual void show(View next)
        {
            if (this.current != null)
            {
                this.current.shutdown();
                this.current.layer().destroy();
            }
            this.current = next;
            next._game = this;
            // The menu screens play the menu track; the game screen starts the level's.
            if (!(next is GameView))
                GameMusic.musicStart("music/menu");
            PlayN.graphics().rootLayer().add(next.layer());
            next.init();
        }

        /// <summary>
        /// The screens, as a Java enum: 6 + chapter is a chapter's level map and 8 + chapter the
        /// game of that chapter, so the game ships two chapters.
        /// </summary>
        public sealed class Vista
        {
            public static readonly Vista LOADING = new Vista(0), CHAPTERS = new Vista(1), CREDITS = new Vista(2),
                LEVELS = new Vista(3), GAME = new Vista(4), NEXT_LEVEL = new Vista(5),
                LEVELS_CHAPTER_0 = new Vista(6), LEVELS_CHAPTER_1 = new Vista(7),
                GAME_CHAPTER_0 = new Vista(8), GAME_CHAPTER_1 = new Vista(9),
                GAME_LEVEL = new Vista(10), MAIN_MENU = new Vista(11);
            private static readonly Vista[] all = { LOADING, CHAPTERS, CREDITS, LEVELS, GAME, NEXT_LEVEL, LEVELS_CHAPTER_0,
                LEVELS_CHAPTER_1, GAME_CHAPTER_0, GAME_CHAPTER_1, GAME_LEVEL, MAIN_MENU };
            private readonly int _ordinal;

            private Vista(int ordinal)
            {
                this._ordinal = ordinal;
            }

            public static Vista[] values()
            {
                return (Vista[])all.Clone();
            }

            public int ordinal()
            {
                return this._ordinal;
            }
        }

        /// <summary>Makes the step that moves the game to a screen.</summary>
        public sealed class Transition
        {
            private readonly Tupsu tupsu;

            internal Transition(Tupsu tupsu)
            {
                this.tupsu = tupsu;
            }

            public Flow.Step transitionTo(Vista vista)
            {
                return new Flow.ActionStep(() => this.tupsu.show(this.viewFor(vista)));
            }

            private View viewFor(Vista vista)
            {
                if (vista == Vista.LOADING)
                    return new GameLoading();
                if (vista == Vista.CREDITS)
                    return new CreditsView(this.tupsu);
                if (vista == Vista.LEVELS || vista == Vista.LEVELS_CHAPTER_0 || vista == Vista.LEVELS_CHAPTER_1)
                    return this.tupsu.newLevels();
                if (vista == Vista.GAME || vista == Vista.NEXT_LEVEL || vista == Vista.GAME_CHAPTER_0 || vista == Vista.GAME_CHAPTER_1 || vista == Vista.GAME_LEVEL)
                    return new GameView(this.tupsu, this.tupsu.Levels.chapter, this.tupsu.Levels.index);
                return new ChapterView(this.tupsu);
            }
        }

        /// <summary>A queue of steps played one after another; a delay holds the queue for its milliseconds.</summary>
        public sealed class Flow
        {
            private readonly Queue<Step> steps = new Queue<Step>();

            public abstract class Step
            {
                /// <summary>Runs the step for dt milliseconds; true once it is over.</summary>
                internal abstract bool advance(ref float dt);
            }

            internal sealed class ActionStep : Step
            {
                private readonly System.Action action;

                internal ActionStep(System.Action action)
                {
                    this.action = action;
                }

                internal override bool advance(ref float dt)
                {
                    this.action();
                    return true;
                }
            }

            private sealed class DelayStep : Step
            {
                private float left;

                internal DelayStep(float ms)
                {
                    this.left = ms;
                }

                internal override bool advance(ref float dt)
                {
                    float used = System.Math.Min(dt, this.left);
                    this.left -= used;
                    dt -= used;
                    return this.left <= 0;
                }
            }

            public sealed class Then
            {
                public Step action(java.lang.Runnable runnable)
                {
                    return new ActionStep(runnable.run);
                }
            }

            public void play(Step step)
            {
                this.steps.Enqueue(step);
            }

            public Step delay(float ms)
            {
                return new DelayStep(ms);
            }

            public Then then()
            {
                return new Then();
            }

            internal void update(float dt)
            {
                while (this.steps.Count > 0 && this.steps.Peek().advance(ref dt))
                    this.steps.Dequeue();
            }
        }

        /// <summary>Settings from resources/settings.json; keys are read inside the current group.</summary>
        public sealed class Settings
        {
            internal Json.Object document;
            private Json.Object group;

            public void beginGroup(string name)
            {
                this.group = this.document != null && this.document.containsKey(name) ? this.document.getObject(name) : null;
            }

            public void endGroup()
            {
                this.group = null;
            }

            private Json.Object scope()
            {
                return this.group ?? this.document;
            }

            public string value(string key, string def)
            {
                Json.Object s = this.scope();
                return s != null && s.containsKey(key) ? s.getString(key) : def;
            }

            public int value(string key, int def)
            {
                Json.Object s = this.scope();
                return s != null && s.containsKey(key) ? s.getInt(key) : def;
            }
        }

        /// <summary>The core resource list; once it is in, the start goes on.</summary>
        private sealed class CoreResources : Resources
        {
            private readonly Tupsu tupsu;

            internal CoreResources(Tupsu tupsu, string file) : base(file)
            {
                this.tupsu = tupsu;
            }

            public override void loaded()
            {
                this.tupsu.coreLoaded();
            }
        }
    }
}
