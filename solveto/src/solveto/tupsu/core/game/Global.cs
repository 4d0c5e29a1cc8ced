namespace solveto.tupsu.core.game
{
    /// <summary>The screen size (from PhysWorld) and the game screen's interface, for the interface parts.</summary>
    public static class Global
    {
        public static GameUIDrapes gameUIDrapes;
        public static GameUI gameUI;

        public static float width => PhysWorld.width;

        public static float height => PhysWorld.height;
    }
}
