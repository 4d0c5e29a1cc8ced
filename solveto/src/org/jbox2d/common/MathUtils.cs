/*
 * Supplies float constants for pi, its multiples and degree–radian conversion, and clamps vectors
 * per component.
 */
using java.lang;
using System.Runtime.CompilerServices;

namespace org.jbox2d.common
{
    public class MathUtils : java.lang.Object
    {
        public static float[] sinLUT;
        public static float[] cosLUT;
        public const float PI = 3.1415927f;
        public const float TWOPI = 6.2831855f;
        public const float INV_PI = 0.31830987f;
        public const float HALF_PI = 1.5707964f;
        public const float QUARTER_PI = 0.7853982f;
        public const float THREE_HALVES_PI = 4.712389f;
        public const float DEG2RAD = 0.017453292f;
        public const float RAD2DEG = 57.295776f;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MathUtils()
        {
        }

        /// <summary>
        /// Takes the smaller of a and high per component, then the larger of that and low, so low
        /// wins if the bounds cross. Example: a = (5, -3), low = (0, 0), high = (4, 4) gives (4,
        /// 0).
        /// </summary>
        public static void clampToOut(Vec2 a, Vec2 low, Vec2 high, Vec2 dest)
        {
            Vec2.minToOut(a, high, dest);
            Vec2.maxToOut(dest, low, dest);
        }
    }
}
