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
            internal EasingUtils outEasing;
        }
    }
}
