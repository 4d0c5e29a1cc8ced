/*
 * Quadratic ease-out timeout, chosen by addEasing for any easingFunction other than 0.
 * EaseTimeout.update hands tf.update the mirrored square, which rises fast and slows near the end.
 */
using System.Runtime.CompilerServices;

namespace solveto.tupsu.core
{
    public partial class EasingUtils
    {
        /// <summary>
        /// Ease-out variant, created for curve case 4.
        /// </summary>
        internal sealed class EaseOut : EasingUtils.EaseTimeout
        {
            internal EasingUtils easingUtils;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public EaseOut(EasingUtils eu, float start, float timeout, EasingUtils.EasingFunction tf) : base(eu, start, timeout, tf)
            {
                this.easingUtils = eu;
            }

            public override float ease(float f)
            {
                // Example: progress 0.5 gives 1 - 0.5 * 0.5 = 0.75.
                return (float)(1.0 - (1.0 - (double)f) * (1.0 - (double)f));
            }
        }
    }
}
