using org.jbox2d.common;
using org.jbox2d.dynamics;
using playn.core;
using solveto.tupsu.core.game.entities;

namespace solveto.tupsu.core.chapter
{
    /// <summary>
    /// The chapter screen's world: the boxes of the chapter world file and one egg per chapter,
    /// in a physics world stepped each frame. A tap on an open chapter's egg selects it, handing on
    /// the world file's "player" value: the ropes the player has in the chapter's levels.
    /// </summary>
    public class ChapterWorld : ViewWorld
    {
        public int chapter;
        public int levelCount;
        private readonly Tupsu tupsu;
        private readonly int ropes;
        private readonly World world;
        private readonly java.util.List eggs = new java.util.ArrayList();

        public ChapterWorld(float width, float height, Tupsu tupsu, int ropes)
        {
            this.tupsu = tupsu;
            this.ropes = ropes;
            this.levelCount = tupsu.countLevels;
            this.worldRect = new Rectangle(0, 0, width, height);
            this.world = new World(new Vec2(0, 10f));
            ChapterView view = (ChapterView)tupsu.currentView();
            view.layer().add(this.layer());
            for (int c = 0; c < tupsu.chaptersCount; c++)
            {
                ChapterData.ChapterInfo info = (ChapterData.ChapterInfo)tupsu.chapterData.chapters.get(c);
                float x = width * (c + 1) / (tupsu.chaptersCount + 1);
                ChapterEgg egg = new ChapterEgg(this.world, x, height / 2, info);
                egg.show(this, c, view, ropes);
                this.eggs.add(egg);
            }
        }

        public override void add(Atom atom)
        {
            ((BoxAtom)atom).createBody(this.world);
        }

        public override void update(float delta)
        {
            this.world.step(delta / 1000f, 8, 3);
            for (int i = 0; i < this.eggs.size(); i++)
                ((Atom)this.eggs.get(i)).update(delta);
        }
    }
}
