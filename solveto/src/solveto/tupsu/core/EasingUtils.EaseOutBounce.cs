/*
 * Supplies a bouncing ease-out curve for EaseTimeout, built from four parabolas that share the
 * factor 7.5625.
 */
using System.Runtime.CompilerServices;

namespace solveto.tupsu.core
{
    public partial class EasingUtils
    {
        internal sealed class EaseOutBounce : EasingUtils.EaseTimeout
        {
            internal EasingUtils easingUtils;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public EaseOutBounce(EasingUtils eu, float start, float timeout, EasingUtils.EasingFunction tf) : base(eu, start, timeout, tf)
            {
                this.easingUtils = eu;
            }

            public override float ease(float f)
            {
                // Reaches 1 at 1/2.75 of the time, then makes three ever smaller hops back from 1
                // (down to 0.75, 0.9375 and 0.984375) and ends at 1.
                double t = (double)f;
                // 7.5625 is 2.75 squared, so this first arm reaches exactly 1 at t = 1/2.75.
                if (t < 1.0 / 2.75)
                    return (float)(7.5625 * t * t);
                // Each later arm shifts t to its interval's middle before squaring, where it
                // bottoms out. Example: t = 1.5/2.75, about 0.545, gives the low point 0.75.
                if (t < 2.0 / 2.75)
                    return (float)(7.5625 * (t -= 1.5 / 2.75) * t + 0.75);
                if (t < 2.5 / 2.75)
                    return (float)(7.5625 * (t -= 2.25 / 2.75) * t + 0.9375);
                return (float)(7.5625 * (t -= 2.625 / 2.75) * t + 0.984375);
            }
        }
    }
}
