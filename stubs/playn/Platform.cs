// Stand-in for PlayN's core platform (playn.core Game, Platform, Log): the frame loop that a
// backend drives (next-frame deliveries, invokeLater, update, paint, immediate-layer rendering),
// pointer dispatch by hit test, and the text picture of the screen that the host's `show` prints.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace playn.core
{
    /// <summary>The game a platform runs. update gets the frame time in milliseconds.</summary>
    public interface Game
    {
        void init();
        void update(float delta);
        void paint(float alpha);
    }

    public interface Log
    {
        void debug(string msg);
        void info(string msg);
        void info(string msg, Exception e);
        void warn(string msg, Exception e);
        void error(string msg);
        void error(string msg, Exception e);
    }

    /// <summary>Writes each message to standard error, with its level and the exception's message.</summary>
    internal sealed class ErrorLog : Log
    {
        private static void write(string level, string msg, Exception e) =>
            Console.Error.WriteLine(level + ": " + msg + (e == null ? "" : " (" + e.GetType().Name + ": " + e.Message + ")"));
        public void debug(string msg) => write("debug", msg, null);
        public void info(string msg) => write("info", msg, null);
        public void info(string msg, Exception e) => write("info", msg, e);
        public void warn(string msg, Exception e) => write("warn", msg, e);
        public void error(string msg) => write("error", msg, null);
        public void error(string msg, Exception e) => write("error", msg, e);
    }

    /// <summary>
    /// A platform: the services behind the PlayN facade plus the frame loop a backend drives.
    /// Everything queued for the next frame (asset results, invokeLater) runs at the start of the
    /// next frame; work queued while those run waits one more frame.
    /// </summary>
    public abstract class Platform : java.lang.Object
    {
        /// <summary>The assets service (a field, as the game reads it).</summary>
        public Assets assets;
        /// <summary>The screen size in points.</summary>
        public pythagoras.f.IDimension dp;

        protected Game game;
        internal readonly StubGraphics gfx;
        private readonly Json _json = new Json();
        private readonly Log _log = new ErrorLog();
        private List<Action> pending = new List<Action>();
        internal readonly List<StubSound> sounds = new List<StubSound>();
        private LayerImpl pointerTarget;

        protected Platform(float width = 1024, float height = 768)
        {
            dp = new pythagoras.f.Dimension(width, height);
            gfx = new StubGraphics(width, height);
            assets = new FileAssets(this);
        }

        public abstract void run(Game game);

        // The first commit's PlayN facade forwards these two; nothing calls them, so they do nothing.
        public virtual void openURL(string url) { }
        public virtual void setLifecycleListener(PlayN.LifecycleListener listener) { }

        public virtual void invokeLater(java.lang.Runnable runnable) => later(runnable.run);
        public virtual Graphics graphics() => gfx;
        public virtual Json json() => _json;
        public virtual Log log() => _log;

        /// <summary>Queues an action for the start of the next frame.</summary>
        internal void later(Action action) => pending.Add(action);

        /// <summary>
        /// One frame: the queued deliveries, then game.update(delta), game.paint(1), and the render
        /// of every immediate layer in the visible tree.
        /// </summary>
        protected internal void frame(float delta)
        {
            List<Action> now = pending;
            pending = new List<Action>();
            foreach (Action a in now) a();
            foreach (StubSound s in sounds.ToArray()) s.advance(delta);
            if (game == null) return;
            game.update(delta);
            game.paint(1);
            renderImmediate(gfx.root, Affine.Identity);
        }

        private static void renderImmediate(LayerImpl layer, Affine parent)
        {
            if (!layer.visible()) return;
            Affine m = parent.Then(Affine.Of(layer));
            if (layer is ImmediateLayerImpl im) im.render(m);
            if (layer is GroupLayerImpl g)
                foreach (LayerImpl c in g.children.ToArray()) renderImmediate(c, m);
        }

        // Pointer dispatch: the deepest hit layer with pointer listeners (else its nearest
        // ancestor with listeners) gets the start; drag and end go to that same layer.
        protected internal void pointerStart(float x, float y)
        {
            Layer hit = gfx.root.hitTest(LayerImpl.parentToLayer(gfx.root, new pythagoras.f.Point(x, y)));
            LayerImpl target = hit as LayerImpl;
            while (target != null && target.pointerListeners.Count == 0) target = target.parentImpl;
            pointerTarget = target;
            dispatch(target, x, y, (l, e) => l.onPointerStart(e));
        }

        protected internal void pointerDrag(float x, float y) =>
            dispatch(pointerTarget, x, y, (l, e) => l.onPointerDrag(e));

        protected internal void pointerEnd(float x, float y)
        {
            LayerImpl target = pointerTarget;
            pointerTarget = null;
            dispatch(target, x, y, (l, e) => l.onPointerEnd(e));
        }

        private static void dispatch(LayerImpl target, float x, float y, Action<Pointer.Listener, Pointer.Event> call)
        {
            if (target == null) return;
            var ev = new Pointer.Event(x, y);
            foreach (Pointer.Listener l in target.pointerListeners.ToArray()) call(l, ev);
        }

        /// <summary>
        /// Prints what the screen shows: each visible layer in paint order (kind, image path, size,
        /// position of its top left corner on screen, scale, alpha), canvas texts, the shapes an
        /// immediate layer drew, playing sounds.
        /// </summary>
        protected internal void describe(TextWriter o)
        {
            o.WriteLine("screen " + F(gfx.width()) + "x" + F(gfx.height()));
            describe(o, gfx.root, Affine.Identity, 1, 1);
            foreach (StubSound s in sounds)
                if (s.isPlaying())
                    o.WriteLine("sound " + s.path + " volume " + F(s.volume()) + (s.isLooping() ? " looping" : ""));
        }

        private static void describe(TextWriter o, LayerImpl layer, Affine parent, float parentAlpha, int indent)
        {
            if (!layer.visible()) return;
            Affine m = parent.Then(Affine.Of(layer));
            float alpha = parentAlpha * layer.alpha();
            var pos = m.Apply(0, 0);
            float sx = (float)Math.Sqrt(m.a * m.a + m.b * m.b), sy = (float)Math.Sqrt(m.c * m.c + m.d * m.d);
            float rot = (float)Math.Atan2(m.b, m.a);
            string pad = new string(' ', 2 * indent);
            string where = " at (" + F(pos.x) + ", " + F(pos.y) + ") scale " + (Math.Abs(sx - sy) < 1e-4 ? F(sx) : F(sx) + "," + F(sy))
                + (Math.Abs(rot) > 1e-4 ? " rotation " + F(rot) : "") + " alpha " + F(alpha);
            o.WriteLine(pad + layer.describeKind() + where);
            if (layer is ImageLayerImpl il && il.img is StubCanvasImage ci)
                foreach (string t in ci.stubCanvas.texts) o.WriteLine(pad + "  " + t);
            if (layer is ImmediateLayerImpl im)
                foreach (string t in im.surface.shapes) o.WriteLine(pad + "  " + t);
            if (layer is GroupLayerImpl g)
                foreach (LayerImpl c in g.children) describe(o, c, m, alpha, indent + 1);
        }

        internal static string F(float v) => Math.Round(v, 2).ToString("0.##", CultureInfo.InvariantCulture);
    }

    /// <summary>A 2D affine matrix [a c tx; b d ty] for layer and surface transforms.</summary>
    internal struct Affine
    {
        public float a, b, c, d, tx, ty;
        public static Affine Identity => new Affine { a = 1, d = 1 };

        /// <summary>A layer's transform: translate, rotate, scale, then move the origin to 0,0.</summary>
        public static Affine Of(LayerImpl l)
        {
            pythagoras.f.Transform t = l.transform();
            float cos = (float)Math.Cos(t.rotation()), sin = (float)Math.Sin(t.rotation());
            var m = new Affine { a = cos * t.scaleX(), b = sin * t.scaleX(), c = -sin * t.scaleY(), d = cos * t.scaleY() };
            m.tx = t.tx() - (m.a * l.originX() + m.c * l.originY());
            m.ty = t.ty() - (m.b * l.originX() + m.d * l.originY());
            return m;
        }

        public Affine Then(Affine o) => new Affine
        {
            a = a * o.a + c * o.b, b = b * o.a + d * o.b,
            c = a * o.c + c * o.d, d = b * o.c + d * o.d,
            tx = a * o.tx + c * o.ty + tx, ty = b * o.tx + d * o.ty + ty
        };

        public (float x, float y) Apply(float x, float y) => (a * x + c * y + tx, b * x + d * y + ty);
    }
}
