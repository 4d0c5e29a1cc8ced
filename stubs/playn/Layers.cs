// Stand-in for PlayN's scene graph (playn.core GroupLayer, ImageLayer, ImmediateLayer,
// SurfaceLayer, Pointer, Mouse, Touch, Connection): layers with transforms, depth-ordered groups,
// hit testing, and pointer listeners. Nothing is drawn; the platform prints the tree on `show`.
// Layer members that nothing calls have bare bodies.
using System.Collections.Generic;
using pythagoras.f;

namespace playn.core
{
    /// <summary>What addListener returns; nothing disconnects a listener, so it has no members.</summary>
    public interface Connection
    {
    }

    public interface GroupLayer : Layer
    {
        void add(Layer layer);
        void addAt(Layer layer, float tx, float ty);
    }

    public interface ImageLayer : Layer.HasSize
    {
        ImageLayer setSize(float width, float height);
        ImageLayer setWidth(float width);
        /// <summary>Moves the layer: the same as setTx.</summary>
        ImageLayer setX(float x);
    }

    public interface ImmediateLayer : Layer
    {
        public interface Renderer
        {
            void render(Surface surface);
        }
    }

    /// <summary>Named by a game field that nothing sets; no surface layer is ever made.</summary>
    public interface SurfaceLayer : Layer.HasSize
    {
    }

    public class Pointer : java.lang.Object
    {
        public interface Listener
        {
            void onPointerStart(Pointer.Event @event);
            void onPointerEnd(Pointer.Event @event);
            void onPointerDrag(Pointer.Event @event);
        }

        public class Adapter : java.lang.Object, Listener
        {
            public virtual void onPointerStart(Pointer.Event @event) { }
            public virtual void onPointerEnd(Pointer.Event @event) { }
            public virtual void onPointerDrag(Pointer.Event @event) { }
        }

        /// <summary>x/y are screen coordinates.</summary>
        public class Event : java.lang.Object
        {
            private readonly float _x, _y;
            public Event(float x, float y) { _x = x; _y = y; }
            public float x() => _x;
            public float y() => _y;
        }
    }

    /// <summary>Mouse input (none on the device): the listener type only.</summary>
    public class Mouse : java.lang.Object
    {
        public interface LayerListener { }
    }

    /// <summary>Per-layer touch listeners; touches reach layers as pointer events instead.</summary>
    public class Touch : java.lang.Object
    {
        public interface LayerListener { }
    }

    /// <summary>The state every layer shares: transform, origin, flags, depth, pointer listeners.</summary>
    internal abstract class LayerImpl : java.lang.Object, Layer
    {
        private readonly Transform xf = new Transform();
        private float _originX, _originY, _alpha = 1, _depth;
        private bool _visible = true, _interactive;
        internal GroupLayerImpl parentImpl;
        internal readonly List<Pointer.Listener> pointerListeners = new List<Pointer.Listener>();

        internal abstract string describeKind();

        public virtual void destroy() => parentImpl?.remove(this);
        public bool destroyed() => false;
        public GroupLayer parent() => null;
        public Transform transform() => xf;
        public bool visible() => _visible;
        public Layer setVisible(bool visible) { _visible = visible; return this; }
        public bool interactive() => _interactive;
        /// <summary>Making a layer interactive makes its parents interactive too, as PlayN does.</summary>
        public Layer setInteractive(bool interactive)
        {
            _interactive = interactive;
            if (interactive && parentImpl != null && !parentImpl.interactive()) parentImpl.setInteractive(true);
            return this;
        }
        public float alpha() => _alpha;
        public Layer setAlpha(float alpha) { _alpha = alpha; return this; }
        public int tint() => 0;
        public Layer setTint(int tint) => this;
        public float originX() => _originX;
        public float originY() => _originY;
        public Layer setOrigin(float x, float y) { _originX = x; _originY = y; return this; }
        public float depth() => _depth;
        public Layer setDepth(float depth)
        {
            _depth = depth;
            parentImpl?.reorder(this);
            return this;
        }
        public float tx() => xf.tx();
        public float ty() => xf.ty();
        public Layer setTx(float x) { xf.setTx(x); return this; }
        public Layer setTy(float y) { xf.setTy(y); return this; }
        public Layer setTranslation(float x, float y) { xf.setTranslation(x, y); return this; }
        public float scaleX() => xf.scaleX();
        public float scaleY() => xf.scaleY();
        public Layer setScale(float scale) { xf.setScale(scale, scale); return this; }
        public Layer setScaleX(float scaleX) => this;
        public Layer setScaleY(float scaleY) { xf.setScaleY(scaleY); return this; }
        public Layer setScale(float scaleX, float scaleY) { xf.setScale(scaleX, scaleY); return this; }
        public float rotation() => 0;
        public Layer setRotation(float angle) { xf.setRotation(angle); return this; }

        /// <summary>The point is in this layer's own space.</summary>
        public Layer hitTest(Point point) => hitTestDefault(point);
        public virtual Layer hitTestDefault(Point point) => covers(point) ? this : null;
        /// <summary>Whether the point (in this layer's space) falls on what the layer shows.</summary>
        internal abstract bool covers(Point point);
        public Layer setHitTester(Layer.HitTester tester) => this;

        /// <summary>Makes the layer interactive; no connection is handed out, as nothing disconnects.</summary>
        public Connection addListener(Pointer.Listener listener)
        {
            pointerListeners.Add(listener);
            setInteractive(true);
            return null;
        }
        public Connection addListener(Mouse.LayerListener listener) => null;
        public Connection addListener(Touch.LayerListener listener) => null;
        public Layer setShader(gl.GLShader shader) => this;

        /// <summary>Moves a point from the parent's space into the layer's own space.</summary>
        internal static Point parentToLayer(Layer layer, IPoint p)
        {
            Point local = layer.transform().inverseTransform(p, new Point());
            return local.set(local.x() + layer.originX(), local.y() + layer.originY());
        }

        internal static bool inside(Point p, float w, float h) => p.x() >= 0 && p.y() >= 0 && p.x() < w && p.y() < h;
    }

    /// <summary>Children kept in depth order; equal depths keep the order they were added in.</summary>
    internal sealed class GroupLayerImpl : LayerImpl, GroupLayer
    {
        internal readonly List<LayerImpl> children = new List<LayerImpl>();

        internal override string describeKind() => "group";

        public void add(Layer layer)
        {
            var child = (LayerImpl)layer;
            child.parentImpl?.remove(child);
            insert(child);
            child.parentImpl = this;
            if (child.interactive()) setInteractive(true);
        }

        public void addAt(Layer layer, float tx, float ty)
        {
            layer.setTranslation(tx, ty);
            add(layer);
        }

        internal void remove(Layer layer)
        {
            var child = layer as LayerImpl;
            if (child == null || child.parentImpl != this) return;
            children.Remove(child);
            child.parentImpl = null;
        }

        public override void destroy()
        {
            foreach (LayerImpl c in children.ToArray()) c.destroy();
            base.destroy();
        }

        internal void reorder(LayerImpl child)
        {
            if (children.Remove(child)) insert(child);
        }

        private void insert(LayerImpl child)
        {
            int i = children.Count;
            while (i > 0 && children[i - 1].depth() > child.depth()) i--;
            children.Insert(i, child);
        }

        /// <summary>
        /// The topmost visible, interactive child that is hit. A group with pointer listeners of its
        /// own is also hit wherever any of its visible contents is, so its listeners hear touches
        /// on children that have none.
        /// </summary>
        public override Layer hitTestDefault(Point point)
        {
            for (int i = children.Count - 1; i >= 0; i--)
            {
                LayerImpl c = children[i];
                if (!c.visible() || !c.interactive()) continue;
                Layer hit = c.hitTest(parentToLayer(c, point));
                if (hit != null) return hit;
            }
            return pointerListeners.Count > 0 && covers(point) ? this : null;
        }

        internal override bool covers(Point point)
        {
            foreach (LayerImpl c in children)
                if (c.visible() && c.covers(parentToLayer(c, point))) return true;
            return false;
        }
    }

    internal sealed class ImageLayerImpl : LayerImpl, ImageLayer
    {
        internal readonly Image img;
        private float w = -1, h = -1;

        internal ImageLayerImpl(Image image) { img = image; }

        internal override string describeKind()
        {
            string what = img == null ? "(no image)" : img is StubCanvasImage ? "canvas" : img.path();
            string state = img is StubImage si && si.error != null ? " (missing)" : img != null && !img.isReady() ? " (loading)" : "";
            return "image " + what + " " + Platform.F(width()) + "x" + Platform.F(height()) + state;
        }

        public ImageLayer setSize(float width, float height) { w = width; h = height; return this; }
        public ImageLayer setWidth(float width) { w = width; return this; }
        public ImageLayer setX(float x) { setTx(x); return this; }
        public float width() => w >= 0 ? w : img == null ? 0 : img.width();
        public float height() => h >= 0 ? h : img == null ? 0 : img.height();
        public float scaledWidth() => 0;
        public float scaledHeight() => 0;
        internal override bool covers(Point point) => inside(point, width(), height());
    }

    /// <summary>Renders through its renderer on every frame while it is in the visible tree.</summary>
    internal sealed class ImmediateLayerImpl : LayerImpl, ImmediateLayer
    {
        private readonly ImmediateLayer.Renderer _renderer;
        internal readonly StubSurface surface;

        internal ImmediateLayerImpl(float width, float height, ImmediateLayer.Renderer renderer)
        {
            _renderer = renderer;
            surface = new StubSurface(width, height);
        }

        internal override string describeKind() => "immediate " + Platform.F(surface.width()) + "x" + Platform.F(surface.height());

        internal void render(Affine screen)
        {
            surface.reset(screen);
            _renderer.render(surface);
        }

        /// <summary>It may draw anywhere, so it counts as covering the screen.</summary>
        internal override bool covers(Point point) => true;
    }
}
