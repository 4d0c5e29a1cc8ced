namespace solveto.tupsu.core.game.entities
{
    /// <summary>The level's layers that entities are drawn in, back to front.</summary>
    public static class EntityLayers
    {
        public const int BACK_LAYER = 0;
        public const int KEY_LAYER = 1;
        public const int PLAYER_LAYER = 2;
    }
}
