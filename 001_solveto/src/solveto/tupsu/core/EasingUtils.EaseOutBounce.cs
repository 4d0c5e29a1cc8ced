using System.Runtime.CompilerServices;

namespace solveto.tupsu.core
{
    public partial class EasingUtils
    {
        /// <summary>
        /// Bounce variant, created for curve case 2. MyBounce covers case 6.
        /// </summary>
        internal sealed class EaseOutBounce : EasingUtils.EaseTimeout
        {
            internal EasingUtils bounceEasing;
        }
    }
}
