namespace solveto.tupsu.core
{
    /// <summary>
    /// Plays keyed sound effects (the keys Resources.getSound and getImmutableSound hand out)
    /// through GameMusic.
    /// </summary>
    public static class SoundUtils
    {
        /// <summary>
        /// GameMusic plays effects at their own volume, so volume is not used.
        /// </summary>
        public static void playSound(string soundKey, float volume)
        {
            GameMusic.play(soundKey);
        }
    }
}
