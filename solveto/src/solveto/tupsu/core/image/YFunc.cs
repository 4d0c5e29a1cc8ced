namespace solveto.tupsu.core.image
{
    /// <summary>Curve functions for the pulsing blocks.</summary>
    public static class YFunc
    {
        public static double Sin(float x)
        {
            return System.Math.Sin(x);
        }
    }
}
