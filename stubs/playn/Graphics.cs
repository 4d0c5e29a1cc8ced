// Stand-in for PlayN's graphics and audio (playn.core Graphics, Image, CanvasImage, Canvas,
// TextLayout, TextFormat.Alignment, Font, Pattern, Surface, Sound, GraphicsUtils,
// playn.core.gl.GLShader, playn.core.util Callback and Layers). Nothing is drawn or heard: images
// know their size, canvases keep the texts drawn on them, surfaces keep their transform stack, and
// sounds keep their playing, looping and volume state.
using System;
using System.Collections.Generic;
using playn.core.util;

namespace playn.core
{
    public interface Graphics
    {
        GroupLayer rootLayer();
        int width();
        int height();
        GroupLayer createGroupLayer();
        ImageLayer createImageLayer(Image image);
        ImmediateLayer createImmediateLayer(ImmediateLayer.Renderer renderer);
        CanvasImage createImage(float width, float height);
        /// <summary>Lays out text; the size is estimated from the text length and the font size.</summary>
        TextLayout layoutText(string text, TextFormat format);
    }

    internal sealed class StubGraphics : Graphics
    {
        private readonly float w, h;
        internal readonly GroupLayerImpl root = new GroupLayerImpl();
        internal StubGraphics(float width, float height) { w = width; h = height; }

        public GroupLayer rootLayer() => root;
        public int width() => (int)w;
        public int height() => (int)h;
        public GroupLayer createGroupLayer() => new GroupLayerImpl();
        public ImageLayer createImageLayer(Image image) => new ImageLayerImpl(image);
        public ImmediateLayer createImmediateLayer(ImmediateLayer.Renderer renderer) => new ImmediateLayerImpl(w, h, renderer);
        public CanvasImage createImage(float width, float height) => new StubCanvasImage(width, height);

        public TextLayout layoutText(string text, TextFormat format)
        {
            float size = format?.font?.size() ?? 16f;
            string[] lines = (text ?? "").Split('\n');
            int longest = 0;
            foreach (string l in lines) longest = Math.Max(longest, l.Length);
            return new StubTextLayout(text, longest * size * 0.6f, lines.Length * size * 1.2f);
        }
    }

    /// <summary>Only its size is kept: the text layout estimates from it.</summary>
    public class Font : java.lang.Object
    {
        public enum Style { BOLD }
        private readonly float _size;
        public Font(string name, Style style, float size) { _size = size; }
        public float size() => _size;
    }

    public partial class TextFormat
    {
        public enum Alignment { CENTER }
    }

    public interface TextLayout
    {
        string text();
        float width();
        float height();
    }

    internal sealed class StubTextLayout : TextLayout
    {
        private readonly string _text;
        private readonly float w, h;
        internal StubTextLayout(string text, float width, float height)
        {
            _text = text; w = width; h = height;
        }
        public string text() => _text;
        public float width() => w;
        public float height() => h;
    }

    public interface Image
    {
        float width();
        float height();
        bool isReady();
        /// <summary>Called at once if the image is already loaded (or failed), else when it is.</summary>
        void addCallback(Callback callback);
        Pattern createPattern();
        string path();
    }

    /// <summary>An image from the assets folder; loaded (or failed) at the next frame.</summary>
    internal class StubImage : Image
    {
        private readonly string _path;
        protected float w, h;
        private bool ready;
        internal java.lang.Throwable error;
        private List<Callback> callbacks = new List<Callback>();

        internal StubImage(string path) { _path = path; }

        public float width() => w;
        public float height() => h;
        public bool isReady() => ready;
        public string path() => _path;
        public Pattern createPattern() => new StubPattern(this);

        public void addCallback(Callback callback)
        {
            if (ready) callback.onSuccess(this);
            else if (error != null) callback.onFailure(error);
            else callbacks.Add(callback);
        }

        internal void succeed(float width, float height)
        {
            w = width; h = height; ready = true;
            foreach (Callback c in take()) c.onSuccess(this);
        }

        internal void fail(java.lang.Throwable e)
        {
            error = e;
            foreach (Callback c in take()) c.onFailure(e);
        }

        private List<Callback> take()
        {
            List<Callback> now = callbacks;
            callbacks = new List<Callback>();
            return now;
        }
    }

    public interface CanvasImage : Image
    {
        Canvas canvas();
    }

    internal sealed class StubCanvasImage : StubImage, CanvasImage
    {
        internal readonly StubCanvas stubCanvas;
        internal StubCanvasImage(float width, float height) : base(null)
        {
            stubCanvas = new StubCanvas();
            succeed(width, height);
        }
        public Canvas canvas() => stubCanvas;
    }

    public interface Canvas
    {
        Canvas setFillColor(int color);
        Canvas fillRect(float x, float y, float width, float height);
        Canvas fillText(TextLayout layout, float x, float y);
    }

    /// <summary>Keeps a line for each text drawn on it, with the fill colour it was drawn in.</summary>
    internal sealed class StubCanvas : Canvas
    {
        private int fill = unchecked((int)0xFF000000);
        internal readonly List<string> texts = new List<string>();

        public Canvas setFillColor(int color) { fill = color; return this; }
        public Canvas fillRect(float x, float y, float width, float height) => this;
        public Canvas fillText(TextLayout layout, float x, float y)
        {
            texts.Add("text \"" + layout.text() + "\" at (" + Platform.F(x) + ", " + Platform.F(y) + ") color #" + fill.ToString("X8"));
            return this;
        }
    }

    public interface Pattern
    {
        float displayWidth();
        float displayHeight();
    }

    /// <summary>A repeating fill of an image; its size follows the image's (known once loaded).</summary>
    internal sealed class StubPattern : Pattern
    {
        internal readonly Image img;
        internal StubPattern(Image image) { img = image; }
        public float displayWidth() => img.width();
        public float displayHeight() => img.height();
    }

    /// <summary>A drawing target. Setters return the surface; nothing is drawn.</summary>
    public interface Surface
    {
        Surface saveTx();
        Surface restoreTx();
        Surface translate(float x, float y);
        Surface concatTranslate(float x, float y);
        Surface concatScale(float sx, float sy);
        Surface concatRotate(float angle);
        Surface setAlpha(float alpha);
        Surface drawImage(Image image, float x, float y, float w, float h);
        Surface drawImage(Image image, float dx, float dy, float dw, float dh, float sx, float sy, float sw, float sh);
        /// <summary>Triangles textured by the pattern; count is passed through as the caller gives it.</summary>
        Surface drawTriangles(Pattern pattern, float[] xys, int[] indices, int count);
    }

    /// <summary>
    /// Keeps its transform stack, and a line for each shape drawn in a render: its image and the
    /// box on the screen around its points; alpha is not kept, as nothing reads it.
    /// </summary>
    internal sealed class StubSurface : Surface
    {
        private readonly float w, h;
        private readonly Stack<Affine> saved = new Stack<Affine>();
        private Affine transform = Affine.Identity;
        internal readonly List<string> shapes = new List<string>();

        internal StubSurface(float width, float height) { w = width; h = height; }

        internal void reset(Affine start)
        {
            saved.Clear();
            transform = start;
            shapes.Clear();
        }

        public float width() => w;
        public float height() => h;
        public Surface saveTx() { saved.Push(transform); return this; }
        public Surface restoreTx()
        {
            if (saved.Count == 0) throw new InvalidOperationException("restoreTx without saveTx");
            transform = saved.Pop();
            return this;
        }
        public Surface translate(float x, float y) => concatTranslate(x, y);
        public Surface concatTranslate(float x, float y) { transform = transform.Then(new Affine { a = 1, d = 1, tx = x, ty = y }); return this; }
        public Surface concatScale(float sx, float sy) { transform = transform.Then(new Affine { a = sx, d = sy }); return this; }
        public Surface concatRotate(float angle)
        {
            float c = (float)Math.Cos(angle), s = (float)Math.Sin(angle);
            transform = transform.Then(new Affine { a = c, b = s, c = -s, d = c });
            return this;
        }
        public Surface setAlpha(float alpha) => this;
        public Surface drawImage(Image image, float x, float y, float w, float h) => drew(image, x, y, x + w, y, x + w, y + h, x, y + h);
        public Surface drawImage(Image image, float dx, float dy, float dw, float dh, float sx, float sy, float sw, float sh) => drawImage(image, dx, dy, dw, dh);
        public Surface drawTriangles(Pattern pattern, float[] xys, int[] indices, int count) => drew(((StubPattern)pattern).img, xys);

        private Surface drew(Image image, params float[] xys)
        {
            float x1 = float.MaxValue, y1 = float.MaxValue, x2 = float.MinValue, y2 = float.MinValue;
            for (int i = 0; i + 1 < xys.Length; i += 2)
            {
                var p = transform.Apply(xys[i], xys[i + 1]);
                x1 = Math.Min(x1, p.x); y1 = Math.Min(y1, p.y); x2 = Math.Max(x2, p.x); y2 = Math.Max(y2, p.y);
            }
            shapes.Add("draw " + image.path() + " box (" + Platform.F(x1) + ", " + Platform.F(y1) + ", "
                + Platform.F(x2 - x1) + ", " + Platform.F(y2 - y1) + ")");
            return this;
        }
    }

    public interface Sound
    {
        bool play();
        void stop();
        void setLooping(bool looping);
        void setVolume(float volume);
        bool isPlaying();
        void addCallback(Callback callback);
    }

    /// <summary>
    /// A silent sound. It is loaded at the next frame. A sound that does not loop counts as
    /// playing for one second of frames (a nominal length, as no file is read); a looping one
    /// plays until stopped.
    /// </summary>
    internal sealed class StubSound : Sound
    {
        internal const float OneShotMs = 1000f;
        internal readonly string path;
        private bool loaded, playing, looping;
        private float vol = 1, playedMs;
        private List<Callback> callbacks = new List<Callback>();

        internal StubSound(Platform platform, string path)
        {
            this.path = path;
            platform.sounds.Add(this);
            platform.later(() =>
            {
                loaded = true;
                List<Callback> now = callbacks;
                callbacks = new List<Callback>();
                foreach (Callback c in now) c.onSuccess(this);
            });
        }

        public bool play()
        {
            playing = true;
            playedMs = 0;
            return true;
        }
        public void stop() => playing = false;
        public void setLooping(bool looping) => this.looping = looping;
        public float volume() => vol;
        public void setVolume(float volume) => vol = Math.Clamp(volume, 0f, 1f);
        public bool isPlaying() => playing;
        public bool isLooping() => looping;
        public void addCallback(Callback callback)
        {
            if (loaded) callback.onSuccess(this);
            else callbacks.Add(callback);
        }

        internal void advance(float deltaMs)
        {
            if (!playing || looping) return;
            playedMs += deltaMs;
            if (playedMs >= OneShotMs) playing = false;
        }
    }

    public static class GraphicsUtils
    {
        /// <summary>An image layer showing a canvas of the given size filled with one colour.</summary>
        public static ImageLayer createSolidImageLayer(float width, float height, int color)
        {
            CanvasImage image = PlayN.graphics().createImage(width, height);
            image.canvas().setFillColor(color).fillRect(0, 0, width, height);
            return PlayN.graphics().createImageLayer(image);
        }
    }
}

namespace playn.core.gl
{
    /// <summary>A shader handed to Layer.setShader; the stand-in renderer ignores it.</summary>
    public class GLShader : java.lang.Object { }
}

namespace playn.core.util
{
    /// <summary>
    /// The result of an asynchronous call. Failures may arrive as either exception type; the
    /// Throwable one hands on to the System.Exception one unless an implementor takes it itself.
    /// </summary>
    public interface Callback
    {
        void onSuccess(object result);
        void onFailure(System.Exception cause) { }
        void onFailure(java.lang.Throwable cause) { onFailure((System.Exception)cause); }
    }

    public static class Layers
    {
        public static GroupLayer groupLayer() => PlayN.graphics().createGroupLayer();

        /// <summary>Gives the layer a y scale equal to its x scale, so easing scaleY starts from it.</summary>
        public static GroupLayer makeScaleY(GroupLayer layer)
        {
            layer.setScaleY(layer.scaleX());
            return layer;
        }
    }
}
