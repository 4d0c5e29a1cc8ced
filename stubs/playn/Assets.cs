// Stand-in for PlayN's asset loading (playn.core Assets and the future that getText returns):
// text and images are read from the assets folder beside the program, and every result is
// delivered at the start of the next frame, as a platform does. An image's size comes from its
// PNG or JPEG header; a missing file reports failure. Sounds need no file.
using System;
using System.Collections.Generic;
using System.IO;
using playn.core.util;

namespace playn.core
{
    public interface Assets
    {
        Image getImage(string path);
        ImageLayer getImageLayer(string path);
        Sound getSound(string path);
        TextFuture getText(string path);
        void getText(string path, Callback callback);
        /// <summary>Forgets the cached assets whose path starts with the prefix.</summary>
        void removePathPrefix(string prefix);
    }

    /// <summary>
    /// The text of an asset, once read. Handlers added after the result are called at once.
    /// The Json.Object overload parses the text; a parse error goes to the failure handlers
    /// (or to the log when there are none).
    /// </summary>
    public class TextFuture : java.lang.Object
    {
        private bool done;
        private string value;
        private Exception error;
        private readonly List<Action<string>> successes = new List<Action<string>>();
        private readonly List<Action<Exception>> failures = new List<Action<Exception>>();

        public TextFuture onSuccess(Action<string> handler)
        {
            if (!done) successes.Add(handler);
            else if (error == null) handler(value);
            return this;
        }

        public TextFuture onSuccess(Action<Json.Object> handler) => onSuccess((string text) =>
        {
            Json.Object doc;
            try { doc = PlayN.json().parse(text); }
            catch (json.JsonParserException e)
            {
                if (failures.Count == 0) PlayN.log().error("JSON parse failed", e);
                foreach (Action<Exception> f in failures.ToArray()) f(e);
                return;
            }
            handler(doc);
        });

        public TextFuture onFailure(Action<Exception> handler)
        {
            if (!done) failures.Add(handler);
            else if (error != null) handler(error);
            return this;
        }

        internal void succeed(string text)
        {
            done = true;
            value = text;
            foreach (Action<string> s in successes.ToArray()) s(text);
        }

        internal void fail(Exception e)
        {
            done = true;
            error = e;
            if (failures.Count == 0) PlayN.log().warn("Text asset failed", e);
            foreach (Action<Exception> f in failures.ToArray()) f(e);
        }
    }

    /// <summary>Reads assets from <see cref="rootPath"/> (by default the assets folder beside the program).</summary>
    public sealed class FileAssets : Assets
    {
        /// <summary>Where asset paths are resolved; null means AppContext.BaseDirectory/assets.</summary>
        public static string rootPath { get; set; }

        private readonly Platform platform;
        private readonly Dictionary<string, StubImage> images = new Dictionary<string, StubImage>();

        internal FileAssets(Platform platform) { this.platform = platform; }

        internal static string resolve(string path) =>
            Path.Combine(rootPath ?? Path.Combine(AppContext.BaseDirectory, "assets"), path);

        public Image getImage(string path)
        {
            if (images.TryGetValue(path, out StubImage cached)) return cached;
            var image = new StubImage(path);
            images[path] = image;
            platform.later(() =>
            {
                string file = resolve(path);
                if (!File.Exists(file)) image.fail(new java.lang.RuntimeException("Image not found: " + path));
                else
                {
                    var (w, h) = imageSize(file);
                    image.succeed(w, h);
                }
            });
            return image;
        }

        public ImageLayer getImageLayer(string path) => platform.graphics().createImageLayer(getImage(path));

        public Sound getSound(string path) => new StubSound(platform, path);

        public TextFuture getText(string path)
        {
            var future = new TextFuture();
            platform.later(() =>
            {
                string text;
                try { text = File.ReadAllText(resolve(path)); }
                catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
                {
                    future.fail(new java.lang.RuntimeException("Text not found: " + path, e));
                    return;
                }
                future.succeed(text);
            });
            return future;
        }

        public void getText(string path, Callback callback) =>
            getText(path).onSuccess((string text) => callback.onSuccess(text))
                .onFailure(e => callback.onFailure(e as java.lang.Throwable ?? new java.lang.RuntimeException(e.Message, e)));

        public void removePathPrefix(string prefix)
        {
            foreach (string key in new List<string>(images.Keys))
                if (key.StartsWith(prefix, StringComparison.Ordinal)) images.Remove(key);
        }

        /// <summary>Width and height from a PNG's IHDR or a JPEG's SOF marker; 0 x 0 if neither reads.</summary>
        internal static (float, float) imageSize(string file)
        {
            byte[] b;
            try { b = File.ReadAllBytes(file); }
            catch (IOException) { return (0, 0); }
            if (b.Length >= 24 && b[0] == 0x89 && b[1] == 'P' && b[2] == 'N' && b[3] == 'G')
                return (be32(b, 16), be32(b, 20));
            if (b.Length >= 4 && b[0] == 0xFF && b[1] == 0xD8)
            {
                int i = 2;
                while (i + 9 < b.Length)
                {
                    if (b[i] != 0xFF) { i++; continue; }
                    byte marker = b[i + 1];
                    if (marker == 0xFF) { i++; continue; }
                    if (marker == 0xD8 || marker == 0x01 || (marker >= 0xD0 && marker <= 0xD7)) { i += 2; continue; }
                    int len = (b[i + 2] << 8) | b[i + 3];
                    bool sof = marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC;
                    if (sof) return ((b[i + 7] << 8) | b[i + 8], (b[i + 5] << 8) | b[i + 6]);
                    if (marker == 0xD9 || marker == 0xDA) break;
                    i += 2 + len;
                }
            }
            return (0, 0);
        }

        private static long be32(byte[] b, int i) => ((long)b[i] << 24) | ((long)b[i + 1] << 16) | ((long)b[i + 2] << 8) | b[i + 3];
    }
}
