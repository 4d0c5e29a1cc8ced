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
            internal EasingUtils inEasing;
        }
    }
}
