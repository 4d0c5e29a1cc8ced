using System.Collections.Generic;
using playn.core;
using solveto.tupsu.core.chapter;

namespace solveto.tupsu.core
{
    /// <summary>
    /// One screen of the game. Its layer holds an immediate layer that paints the view through
    /// ViewRenderer; the hooks do nothing unless a screen overrides them.
    /// </summary>
    public class View : java.lang.Object
    {
        /// <summary>The game, set when the view is shown.</summary>
        public Tupsu _game;
        public Display _graphics;
        public Display _view;
        public Rectangle _orthCamera;
        /// <summary>Atom kinds that a chapter world file may name, by type.</summary>
        public Dictionary<string, AtomType> tupsuObjects;
        private readonly GroupLayer _layer;
        private readonly ImmediateLayer _mainLayer;
        private Layer loadingLayer;

        public View()
        {
            this._layer = PlayN.graphics().createGroupLayer();
            this._mainLayer = PlayN.graphics().createImmediateLayer(new ViewRenderer(this));
            this._layer.add(this._mainLayer);
            this._graphics = this._view = new Display();
            this._orthCamera = new Rectangle(0, 0, PhysWorld.width, PhysWorld.height);
            this.tupsuObjects = new Dictionary<string, AtomType>();
            this.tupsuObjects["box"] = new AtomType((json, world) => new BoxAtom(json, world));
        }

        public virtual void init()
        {
        }

        public virtual void shutdown()
        {
        }

        public virtual void update(float delta)
        {
        }

        public virtual void paint(float alpha)
        {
        }

        public void paint(Surface s, float alpha)
        {
            this.paint(alpha);
        }

        public GroupLayer layer()
        {
            return this._layer;
        }

        public Layer mainLayer()
        {
            return this._mainLayer;
        }

        /// <summary>Covers the view with the loading screen, which fades out over half a second.</summary>
        public void addLoadingLayer()
        {
            this.loadingLayer = PlayN.graphics().createImageLayer(CoreRes.resources.getImage("world/loading_screen"));
            this.loadingLayer.setDepth(10);
            this._layer.add(this.loadingLayer);
        }

        internal void fadeLoadingLayer(float delta)
        {
            if (this.loadingLayer == null)
                return;
            this.loadingLayer.setAlpha(this.loadingLayer.alpha() - delta / 500f);
            if (this.loadingLayer.alpha() <= 0)
            {
                this.loadingLayer.destroy();
                this.loadingLayer = null;
            }
        }

        /// <summary>The screen's size, from PhysWorld; debug log lines go nowhere.</summary>
        public sealed class Display
        {
            public Display Fullscreen => this;

            public Display screenSize => this;

            public float width()
            {
                return PhysWorld.width;
            }

            public float height()
            {
                return PhysWorld.height;
            }

            public void addLogLine(string line)
            {
            }
        }

        /// <summary>Makes the atom of one kind from its JSON.</summary>
        public sealed class AtomType
        {
            private readonly System.Func<Json.Object, ChapterWorld, object> make;

            public AtomType(System.Func<Json.Object, ChapterWorld, object> make)
            {
                this.make = make;
            }

            public object newInstance(Json.Object json, ChapterWorld world)
            {
                return this.make(json, world);
            }
        }
    }
}
