namespace solveto.tupsu.core.image
{
    /// <summary>
    /// What the level's drawing shows at the moment: whether the player is alive, whether the
    /// finish is reached, and the special block and star effects.
    /// </summary>
    public static class RenderState
    {
        public static bool alive = true;
        public static bool finishReached;
        public static bool specialBlockActivated;
        public static bool starEffectOn;
        public static string specialBlockTypeActivated;

        /// <summary>Back to the state of a level that has just started.</summary>
        public static void reset()
        {
            alive = true;
            finishReached = false;
            specialBlockActivated = false;
            starEffectOn = false;
            specialBlockTypeActivated = null;
        }
    }
}
