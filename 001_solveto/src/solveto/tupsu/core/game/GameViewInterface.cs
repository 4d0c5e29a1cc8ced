namespace solveto.tupsu.core.game
{
    /// <summary>The game screen's interface part: the level's data, its in-game interface and progress.</summary>
    public partial class GameView
    {
        internal GameUINew ui;
    }
}
