namespace solveto.tupsu.core
{
    /// <summary>
    /// Named curves for EasingUtils.easeOnce.
    /// </summary>
    public static class Animate
    {
        public static readonly EasingUtils.EasingCurve easeOut = EasingUtils.EasingCurve.OUT;
    }
}
