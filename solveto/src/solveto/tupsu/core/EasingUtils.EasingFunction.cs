/*
 * Receives each eased value through update and the end through function.
 */
using System.Runtime.CompilerServices;

namespace solveto.tupsu.core
{
    public partial class EasingUtils
    {
        public interface EasingFunction
        {
            void function();

            void update(float f);
        }
    }
}
