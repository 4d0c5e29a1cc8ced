// Stand-in for PlayN's scene graph (playn.core GroupLayer, ImageLayer, ImmediateLayer,
// SurfaceLayer, Pointer, Mouse, Touch, Connection): layers with transforms, depth-ordered groups,
// hit testing, and pointer listeners. Nothing is drawn; the platform prints the tree on `show`.
using System;
using System.Collections.Generic;
using pythagoras.f;

namespace playn.core
{
    public interface Connection
    {
        void disconnect();
    }

    public interface GroupLayer : Layer
    {
        void add(Layer layer);
        void addAt(Layer layer, float tx, float ty);
        void remove(Layer layer);
        void removeAll();
        void destroyAll();
        int size();
        Layer get(int index);
    }

    public interface ImageLayer : Layer.HasSize
    {
        Image image();
        ImageLayer setImage(Image image);
        ImageLayer setSize(float width, float height);
        ImageLayer setWidth(float width);
        ImageLayer setHeight(float height);
        /// <summary>Moves the layer: the same as setTx.</summary>
        ImageLayer setX(float x);
        /// <summary>Moves the layer: the same as setTy.</summary>
        ImageLayer setY(float y);
    }

    public interface ImmediateLayer : Layer
    {
        ImmediateLayer.Renderer renderer();

        public interface Renderer
        {
            void render(Surface surface);
        }
    }

    public interface SurfaceLayer : Layer.HasSize
    {
        Surface surface();
    }

    public class Pointer : java.lang.Object
    {
        public interface Listener
        {
            void onPointerStart(Pointer.Event @event);
            void onPointerEnd(Pointer.Event @event);
            void onPointerDrag(Pointer.Event @event);
            void onPointerCancel(Pointer.Event @event);
        }

        public class Adapter : java.lang.Object, Listener
        {
            public virtual void onPointerStart(Pointer.Event @event) { }
            public virtual void onPointerEnd(Pointer.Event @event) { }
            public virtual void onPointerDrag(Pointer.Event @event) { }
            public virtual void onPointerCancel(Pointer.Event @event) { }
        }

        /// <summary>x/y are screen coordinates; localX/localY are in the listening layer's space.</summary>
        public class Event : java.lang.Object
        {
            private readonly float _x, _y, _localX, _localY;
            private readonly Layer _hit;
            public Event(float x, float y, float localX, float localY, Layer hit)
            {
                _x = x; _y = y; _localX = localX; _localY = localY; _hit = hit;
            }
            public float x() => _x;
            public float y() => _y;
            public float localX() => _localX;
            public float localY() => _localY;
            public Layer hit() => _hit;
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

    internal sealed class ListenerConnection : Connection
    {
        private readonly Action undo;
        internal ListenerConnection(Action undo) { this.undo = undo; }
        public void disconnect() => undo();
    }

    /// <summary>The state every layer shares: transform, origin, flags, depth, listeners.</summary>
    internal abstract class LayerImpl : java.lang.Object, Layer
    {
        private readonly Transform xf = new Transform();
        private float _originX, _originY, _alpha = 1, _depth;
        private bool _visible = true, _interactive, _destroyed;
        private int _tint = unchecked((int)0xFFFFFFFF);
        private Layer.HitTester tester;
        internal GroupLayerImpl parentImpl;
        internal readonly List<Pointer.Listener> pointerListeners = new List<Pointer.Listener>();
        internal readonly List<object> otherListeners = new List<object>();
        internal gl.GLShader shader;

        internal abstract string describeKind();

        public virtual void destroy()
        {
            parentImpl?.remove(this);
            _destroyed = true;
        }
        public bool destroyed() => _destroyed;
        public GroupLayer parent() => parentImpl;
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
        public int tint() => _tint;
        public Layer setTint(int tint) { _tint = tint; return this; }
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
        public Layer setScaleX(float scaleX) { xf.setScaleX(scaleX); return this; }
        public Layer setScaleY(float scaleY) { xf.setScaleY(scaleY); return this; }
        public Layer setScale(float scaleX, float scaleY) { xf.setScale(scaleX, scaleY); return this; }
        public float rotation() => xf.rotation();
        public Layer setRotation(float angle) { xf.setRotation(angle); return this; }

        /// <summary>The point is in this layer's own space.</summary>
        public Layer hitTest(Point point) => tester != null ? tester.hitTest(this, point) : hitTestDefault(point);
        public virtual Layer hitTestDefault(Point point) => covers(point) ? this : null;
        /// <summary>Whether the point (in this layer's space) falls on what the layer shows.</summary>
        internal abstract bool covers(Point point);
        public Layer setHitTester(Layer.HitTester tester) { this.tester = tester; return this; }

        public Connection addListener(Pointer.Listener listener)
        {
            pointerListeners.Add(listener);
            setInteractive(true);
            return new ListenerConnection(() => pointerListeners.Remove(listener));
        }
        public Connection addListener(Mouse.LayerListener listener) => addOther(listener);
        public Connection addListener(Touch.LayerListener listener) => addOther(listener);
        private Connection addOther(object listener)
        {
            otherListeners.Add(listener);
            setInteractive(true);
            return new ListenerConnection(() => otherListeners.Remove(listener));
        }
        public Layer setShader(gl.GLShader shader) { this.shader = shader; return this; }

        /// <summary>Moves a point from the parent's space into the layer's own space.</summary>
        internal static Point parentToLayer(Layer layer, IPoint p)
        {
            Point local = layer.transform().inverseTransform(p, new Point());
            return local.set(local.x() + layer.originX(), local.y() + layer.originY());
        }

        /// <summary>The matrix from the layer's own space to the screen.</summary>
        internal static Affine screenMatrix(LayerImpl layer)
        {
            Affine m = Affine.Of(layer);
            for (LayerImpl p = layer.parentImpl; p != null; p = p.parentImpl) m = Affine.Of(p).Then(m);
            return m;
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

        public void remove(Layer layer)
        {
            var child = layer as LayerImpl;
            if (child == null || child.parentImpl != this) return;
            children.Remove(child);
            child.parentImpl = null;
        }

        public void removeAll()
        {
            foreach (LayerImpl c in children) c.parentImpl = null;
            children.Clear();
        }

        public void destroyAll()
        {
            foreach (LayerImpl c in children.ToArray()) c.destroy();
        }

        public override void destroy()
        {
            destroyAll();
            base.destroy();
        }

        public int size() => children.Count;
        public Layer get(int index) => children[index];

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
        private Image img;
        private float w = -1, h = -1;

        internal ImageLayerImpl(Image image) { img = image; }

        internal override string describeKind()
        {
            string what = img == null ? "(no image)" : img is StubCanvasImage ? "canvas" : img.path();
            string state = img is StubImage si && si.error != null ? " (missing)" : img != null && !img.isReady() ? " (loading)" : "";
            return "image " + what + " " + Platform.F(width()) + "x" + Platform.F(height()) + state;
        }

        public Image image() => img;
        public ImageLayer setImage(Image image) { img = image; return this; }
        public ImageLayer setSize(float width, float height) { w = width; h = height; return this; }
        public ImageLayer setWidth(float width) { w = width; return this; }
        public ImageLayer setHeight(float height) { h = height; return this; }
        public ImageLayer setX(float x) { setTx(x); return this; }
        public ImageLayer setY(float y) { setTy(y); return this; }
        public float width() => w >= 0 ? w : img == null ? 0 : img.width();
        public float height() => h >= 0 ? h : img == null ? 0 : img.height();
        public float scaledWidth() => width() * scaleX();
        public float scaledHeight() => height() * scaleY();
        internal override bool covers(Point point) => inside(point, width(), height());
    }

    /// <summary>Renders through its renderer on every frame while it is in the visible tree.</summary>
    internal sealed class ImmediateLayerImpl : LayerImpl, ImmediateLayer
    {
        private readonly ImmediateLayer.Renderer _renderer;
        internal readonly StubSurface surface;
        private readonly bool clipped;

        internal ImmediateLayerImpl(float width, float height, bool clipped, ImmediateLayer.Renderer renderer)
        {
            _renderer = renderer;
            surface = new StubSurface(width, height);
            this.clipped = clipped;
        }

        internal override string describeKind() => "immediate " + Platform.F(surface.width()) + "x" + Platform.F(surface.height());

        public ImmediateLayer.Renderer renderer() => _renderer;

        internal void render(Affine screen)
        {
            surface.reset(screen);
            _renderer.render(surface);
        }

        /// <summary>An unclipped layer may draw anywhere, so it counts as covering the screen.</summary>
        internal override bool covers(Point point) => !clipped || inside(point, surface.width(), surface.height());
    }

    internal sealed class SurfaceLayerImpl : LayerImpl, SurfaceLayer
    {
        private readonly StubSurface surf;
        internal SurfaceLayerImpl(float width, float height) { surf = new StubSurface(width, height); }
        internal override string describeKind() => "surface " + Platform.F(width()) + "x" + Platform.F(height());
        public Surface surface() => surf;
        public float width() => surf.width();
        public float height() => surf.height();
        public float scaledWidth() => width() * scaleX();
        public float scaledHeight() => height() * scaleY();
        internal override bool covers(Point point) => inside(point, width(), height());
    }
}
