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
            internal EasingUtils linearEasing;
        }
    }
}
