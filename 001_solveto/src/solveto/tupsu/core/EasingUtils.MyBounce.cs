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
            internal EasingUtils bounceOwner;
        }
    }
}
