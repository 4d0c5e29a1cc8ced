using System;
using System.IO;
using playn.core;
using solveto.tupsu.core;
using Xunit;

namespace solveto.tests
{
    public class ResourcesTests
    {
        /// <summary>
        /// Counts loaded() callbacks.
        /// </summary>
        private sealed class Probe : Resources
        {
            internal int loads;
            internal Probe(string file) : base(file) { }
            public override void loaded() => loads++;
        }

        [Fact]
        public void AResourceListLoadsEveryAssetOrReportsWhatFailed()
        {
            // A unique directory keeps runs from seeing each other's files. It is deleted in the
            // finally block.
            string root = Path.Combine(Path.GetTempPath(), "solveto-res-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            File.Copy(Path.Combine(AppContext.BaseDirectory, "assets", "images", "star.png"), Path.Combine(root, "star.png"));
            // pop.mp3 is never written. The test still expects getSound to return the key.
            File.WriteAllText(Path.Combine(root, "good.json"), "{\"images\":[{\"key\":\"k/star\",\"path\":\"star.png\"}],\"sounds\":[{\"key\":\"k/pop\",\"path\":\"pop.mp3\"}]}");
            File.WriteAllText(Path.Combine(root, "bad.json"), "{\"images\":[{\"key\":\"k/none\",\"path\":\"none.png\"}],\"sounds\":[]}");
            TextWriter oldError = Console.Error;
            var error = new StringWriter();
            try
            {
                var device = new Device();
                // Set before the lists are created, because they load from this root. It is reset
                // to null afterwards so later tests use the default assets.
                FileAssets.rootPath = root;
                Console.SetError(error);
                var good = new Probe("good.json");
                var bad = new Probe("bad.json");
                device.wait(0.1f);
                Assert.Equal(1, good.loads);
                // The copied star.png is 64 pixels wide.
                Assert.Equal(64f, good.getImage("k/star").width());
                Assert.Equal("k/pop", good.getSound("k/pop"));
                // A list with a missing file still reports loaded once. The failure is only
                // written to stderr, naming the missing file.
                Assert.Equal(1, bad.loads);
                Assert.Contains("none.png", error.ToString());
                Assert.DoesNotContain("star.png", error.ToString());
            }
            finally
            {
                FileAssets.rootPath = null;
                Console.SetError(oldError);
                Directory.Delete(root, true);
            }
        }
    }
}
