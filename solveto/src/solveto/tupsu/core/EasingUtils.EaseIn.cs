/*
 * Quadratic ease-in timeout: EaseTimeout.update computes progress as elapsed / timeout, from 0 up
 * to just below 1, and forwards the squared value to tf.update.
 */
using System.Runtime.CompilerServices;

namespace solveto.tupsu.core
{
    public partial class EasingUtils
    {
        /// <summary>
        /// Ease-in variant, created for curve case 3.
        /// </summary>
        internal sealed class EaseIn : EasingUtils.EaseTimeout
        {
            internal EasingUtils easingUtils;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public EaseIn(EasingUtils eu, float start, float timeout, EasingUtils.EasingFunction tf) : base(eu, start, timeout, tf)
            {
                this.easingUtils = eu;
            }

            public override float ease(float f)
            {
                // Squaring starts slow: progress 0.5 gives 0.25, while 0 stays 0.
                return f * f;
            }
        }
    }
}
