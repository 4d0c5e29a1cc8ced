/*
 * Identity-curve timeout: EaseTimeout.update computes progress as elapsed / timeout and tf.update
 * receives it unchanged.
 */
using System.Runtime.CompilerServices;

namespace solveto.tupsu.core
{
    public partial class EasingUtils
    {
        /// <summary>
        /// Linear variant, created for curve case 1.
        /// </summary>
        internal sealed class EaseLinear : EasingUtils.EaseTimeout
        {
            internal EasingUtils easingUtils;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public EaseLinear(EasingUtils eu, float start, float timeout, EasingUtils.EasingFunction tf) : base(eu, start, timeout, tf)
            {
                this.easingUtils = eu;
            }

            public override float ease(float f)
            {
                // Example: start 1, timeout 2 and clock 1.5 give progress 0.25, passed on as 0.25.
                return f;
            }
        }
    }
}
