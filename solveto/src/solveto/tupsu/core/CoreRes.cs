namespace solveto.tupsu.core
{
    /// <summary>
    /// Holds the Resources whose keyed images and sounds the game screens read. The start sets it.
    /// </summary>
    public static class CoreRes
    {
        public static Resources resources;
    }
}
