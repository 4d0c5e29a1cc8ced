/*
 * Supplies the elastic-in curve: EaseTimeout turns elapsed time into a fraction and this ease maps
 * it to the value handed on.
 */
using System.Runtime.CompilerServices;

namespace solveto.tupsu.core
{
    public partial class EasingUtils
    {
        internal sealed class EaseInElastic : EasingUtils.EaseTimeout
        {
            internal EasingUtils easingUtils;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public EaseInElastic(EasingUtils eu, float start, float timeout, EasingUtils.EasingFunction tf) : base(eu, start, timeout, tf)
            {
                this.easingUtils = eu;
            }

            public override float ease(float f)
            {
                // Swings around 0 with a growing amplitude and ends at exactly 1 (period 0.3).
                if (f <= 0.0f)
                    return 0.0f;
                if (f >= 1f)
                    return 1f;
                double t = (double)f - 1.0;
                // Example: f = 0.5 gives t = -0.5, 2^-5 = 0.03125 and sin(-23pi/6) = 0.5, so about
                // -0.0156.
                return (float)(-System.Math.Pow(2.0, 10.0 * t) * System.Math.Sin((t - 0.075) * 2.0 * System.Math.PI / 0.3));
            }
        }
    }
}
