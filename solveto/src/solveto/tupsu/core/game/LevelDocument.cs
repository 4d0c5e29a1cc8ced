using org.jbox2d.common;
using org.jbox2d.dynamics;
using playn.core;
using solveto.tupsu.core.chapter;

namespace solveto.tupsu.core.game
{
    /// <summary>
    /// A loaded level file (level.tmx.json): its layers, its objects and, for a playable level,
    /// its physics world. Level 0 of a chapter is the chapter's level map, whose objects are the
    /// level icons; the others are played.
    /// </summary>
    public class LevelDocument : java.lang.Object
    {
        /// <summary>The height of a level map, in pixels.</summary>
        public static float MAX_Y_AXIS = 1024;
        public GroupLayer layer;
        /// <summary>The folder of the level file; image names in it are relative to it.</summary>
        public string folder;
        internal Json.Object document;
        private World _world;
        private readonly java.util.List entities = new java.util.ArrayList();
        private readonly GroupLayer[] layers = new GroupLayer[3];
        internal readonly java.util.List icons = new java.util.ArrayList();
        internal readonly System.Collections.Generic.List<Body[]> closures = new System.Collections.Generic.List<Body[]>();

        private LevelDocument(string docText)
        {
            this.document = PlayN.json().parse(docText);
            this.layer = PlayN.graphics().createGroupLayer();
            for (int i = 0; i < this.layers.Length; i++)
            {
                this.layers[i] = PlayN.graphics().createGroupLayer();
                this.layers[i].setDepth(i);
                this.layer.add(this.layers[i]);
            }
        }

        /// <summary>A chapter's level map, with one icon per level of the chapter.</summary>
        public LevelDocument(string docText, Rectangle orthCamera, Tupsu tupsu, int chaptersCount) : this(docText)
        {
            LevelView view = tupsu.Levels;
            this.folder = "data/chapter" + view.chapter + "/level0/";
            this.layers[0].add(PlayN.graphics().createImageLayer(PlayN.assets().getImage(this.document.getString("image"))));
            java.util.List progress = tupsu.levelData[view.chapter].levels;
            Json.Array objects = this.document.getArray("objects");
            for (int i = 0; i < objects.length() && i < progress.size(); i++)
            {
                LevelIcon icon = new LevelIcon(objects.getObject(i), (LevelData.LevelInfo)progress.get(i));
                icon.createIcon(view, true);
                this.layers[1].add(icon.layer());
                this.icons.add(icon);
            }
        }

        /// <summary>A playable level in the given folder, with its world; gravity comes from the file.</summary>
        public LevelDocument(string folder, string docText) : this(docText)
        {
            this.folder = folder;
            float g = this.document.containsKey("gravity") ? (float)this.document.getNumber("gravity") : 10f;
            this._world = new World(new Vec2(0, g));
        }

        public virtual Json.Array objects()
        {
            return this.document.getArray("objects");
        }

        public virtual LevelDocument level()
        {
            return this;
        }

        public virtual LevelDocument functionality()
        {
            return this;
        }

        /// <summary>The two bodies stop touching each other from now on.</summary>
        public virtual void addContactClosure(Body a, Body b)
        {
            this.closures.Add(new Body[] { a, b });
        }

        public virtual GroupLayer entityLayer(int index)
        {
            return this.layers[index];
        }

        public virtual GroupLayer playerLayer()
        {
            return this.layers[solveto.tupsu.core.game.entities.EntityLayers.PLAYER_LAYER];
        }

        public virtual java.util.List entityList()
        {
            return this.entities;
        }

        public virtual World world()
        {
            return this._world;
        }

        public virtual float width()
        {
            return this.document.getInt("width") * this.tileSize().width();
        }

        public virtual float height()
        {
            return this.document.getInt("height") * this.tileSize().height();
        }

        public virtual pythagoras.f.IDimension tileSize()
        {
            return new pythagoras.f.Dimension(this.document.getInt("tilewidth"), this.document.getInt("tileheight"));
        }

        /// <summary>The pixel position of the centre of a tile.</summary>
        public virtual pythagoras.f.IPoint tileToPixelPos(Vec2 tile)
        {
            pythagoras.f.IDimension t = this.tileSize();
            return new pythagoras.f.Point((tile.x + 0.5f) * t.width(), (tile.y + 0.5f) * t.height());
        }

        /// <summary>Shows the part of the level under the camera.</summary>
        public virtual void setCamera(Rectangle rect)
        {
            this.layer.setTranslation(-rect.x1, -rect.y1);
        }
    }
}
