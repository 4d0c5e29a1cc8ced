using System.Runtime.CompilerServices;

namespace solveto.tupsu.core
{
    public partial class EasingUtils
    {
        /// <summary>
        /// Second bounce variant, created for curve case 6, separate from EaseOutBounce.
        /// </summary>
        internal sealed class MyBounce : EasingUtils.EaseTimeout
        {
            internal EasingUtils easingUtils;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public MyBounce(EasingUtils eu, float start, float timeout, EasingUtils.EasingFunction tf) : base(eu, start, timeout, tf)
            {
                this.easingUtils = eu;
            }

            public override float ease(float f)
            {
                // Rises to 1 at f = 0.2 and touches it again at 0.6 and 1, with dips that shrink as
                // (1 - f) squared.
                double t = (double)f;
                return (float)(1.0 - System.Math.Abs(System.Math.Cos(t * 2.5 * System.Math.PI)) * (1.0 - t) * (1.0 - t));
            }
        }
    }
}
