using System.Runtime.CompilerServices;

namespace solveto.tupsu.core
{
    public partial class EasingUtils
    {
        /// <summary>
        /// Ease-in-out variant, created for curve case 5.
        /// </summary>
        internal sealed class EaseInOut : EasingUtils.EaseTimeout
        {
            internal EasingUtils inOutEasing;
        }
    }
}
