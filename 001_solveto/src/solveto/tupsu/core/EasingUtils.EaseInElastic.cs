using System.Runtime.CompilerServices;

namespace solveto.tupsu.core
{
    public partial class EasingUtils
    {
        /// <summary>
        /// Elastic variant, used for every curve value not mapped to cases 1 to 6.
        /// </summary>
        internal sealed class EaseInElastic : EasingUtils.EaseTimeout
        {
            internal EasingUtils elasticEasing;
        }
    }
}
