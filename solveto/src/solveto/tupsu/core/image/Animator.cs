using solveto.tupsu.core.game;

namespace solveto.tupsu.core.image
{
    /// <summary>Shows the level's end dialogs through the in-game interface.</summary>
    public static class Animator
    {
        /// <summary>Starts the star effect of a reached finish; the finish interface follows once the level ends.</summary>
        public static void showNextLevelDialog()
        {
            RenderState.starEffectOn = true;
        }
    }
}
