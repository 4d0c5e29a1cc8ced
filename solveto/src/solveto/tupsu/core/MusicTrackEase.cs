using System.Runtime.CompilerServices;

namespace solveto.tupsu.core
{
    /// <summary>
    /// Easing callback that carries the music file name given when it is constructed.
    /// </summary>
    internal sealed class MusicTrackEase : java.lang.Object, EasingUtils.EasingFunction
    {
        private string musicFile;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal MusicTrackEase(string musicFile)
        {
            this.musicFile = musicFile;
        }

        /// <summary>
        /// Starts its track once the easing ends (after a fade, for instance).
        /// </summary>
        public void function()
        {
            GameMusic.musicStart(this.musicFile);
        }

        public void update(float ease)
        {
        }
    }
}
