/*
 * Supplies the symmetric quadratic in-out curve that EaseTimeout applies to elapsed fractions.
 */
using System.Runtime.CompilerServices;

namespace solveto.tupsu.core
{
    public partial class EasingUtils
    {
        internal sealed class EaseInOut : EasingUtils.EaseTimeout
        {
            internal EasingUtils easingUtils;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public EaseInOut(EasingUtils eu, float start, float timeout, EasingUtils.EasingFunction tf) : base(eu, start, timeout, tf)
            {
                this.easingUtils = eu;
            }

            public override float ease(float f)
            {
                // Quadratic in for the first half, quadratic out for the second; 0.5 maps to 0.5.
                if (f < 0.5f)
                    return 2f * f * f;
                // Example: f = 0.25 gives 0.125 and f = 0.75 gives 0.875; both halves have slope 2
                // at 0.5, so they join smoothly.
                return (float)(1.0 - 2.0 * (1.0 - (double)f) * (1.0 - (double)f));
            }
        }
    }
}
