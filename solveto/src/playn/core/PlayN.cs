/*
 * Exposes a static front over one Platform object: setPlatform stores it, and the other static
 * calls except getPlatform read that field and forward to it. setPlatform therefore has to run
 * before run, graphics, assets and the other accessors. LifecycleListener declares pause, resume
 * and exit callbacks, which setLifecycleListener hands to the platform.
 */
using System.Runtime.CompilerServices;

namespace playn.core
{
    public class PlayN : java.lang.Object
    {
        /// <summary>
        /// The single shared platform; null until setPlatform runs, and replaced by each later
        /// call.
        /// </summary>
        private static Platform platform;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void run(Game game)
        {
            PlayN.platform.run(game);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void openURL(string url)
        {
            PlayN.platform.openURL(url);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void invokeLater(java.lang.Runnable runnable)
        {
            PlayN.platform.invokeLater(runnable);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void setLifecycleListener(PlayN.LifecycleListener listener)
        {
            PlayN.platform.setLifecycleListener(listener);
        }

        public static void setPlatform(Platform platform)
        {
            PlayN.platform = platform;
        }

        /// <summary>The platform given to setPlatform.</summary>
        public static Platform getPlatform()
        {
            return PlayN.platform;
        }

        public static Graphics graphics()
        {
            return PlayN.platform.graphics();
        }

        public static Assets assets()
        {
            // Reads the platform's assets field directly, where the neighbouring accessors call a
            // method.
            return PlayN.platform.assets;
        }

        public static Json json()
        {
            return PlayN.platform.json();
        }

        public static Log log()
        {
            return PlayN.platform.log();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private PlayN()
        {
        }

        public interface LifecycleListener
        {
            void onPause();

            void onResume();

            void onExit();
        }
    }
}
