/*
 * Represents a mutable 2D float vector and the operations on it. Methods ending in Local change
 * this vector and return it, methods ending in ToOut write into a vector the caller supplies so
 * objects can be reused, and sub and mul allocate new vectors. The static zero is one shared
 * instance, and creationCount counts vectors built through the (x, y) constructor while
 * watchCreations is on.
 */
using System.Runtime.CompilerServices;

namespace org.jbox2d.common
{
    public class Vec2 : java.lang.Object
    {
        public float x;
        public float y;
        /// <summary>
        /// When true, the (x, y) constructor increments creationCount; the copy and no-argument
        /// constructors never count.
        /// </summary>
        public static bool watchCreations;
        public static int creationCount;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vec2(float x, float y)
        {
            this.x = x;
            this.y = y;
            if (!Vec2.watchCreations)
                return;
            ++Vec2.creationCount;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vec2()
        {
            this.x = 0.0f;
            this.y = 0.0f;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vec2(Vec2 toCopy)
        {
            this.x = toCopy.x;
            this.y = toCopy.y;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void absToOut(Vec2 a, Vec2 @out)
        {
            @out.x = System.Math.Abs(a.x);
            @out.y = System.Math.Abs(a.y);
        }

        public void setZero()
        {
            this.x = 0.0f;
            this.y = 0.0f;
        }

        public static void crossToOut(Vec2 a, float s, Vec2 @out)
        {
            // a.x is saved first because out may be a, and out.x is written before the y result
            // needs the old x.
            float x = a.x;
            // Result is (s * a.y, -s * a.x), the opposite of s x a. Example: a = (1, 0), s = 2
            // gives (0, -2).
            @out.x = (float)((double)a.y * (double)s);
            @out.y = (float)((double)x * -(double)s);
        }

        public static void crossToOut(float s, Vec2 a, Vec2 @out)
        {
            // The new x is held in newX until y is written, so out may be the same object as a.
            // Example: s = 2, a = (0, 1) gives (-2, 0).
            float newX = -s * a.y;
            @out.y = s * a.x;
            @out.x = newX;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void absLocal()
        {
            this.x = System.Math.Abs(this.x);
            this.y = System.Math.Abs(this.y);
        }

        /// <summary>
        /// Each component is chosen on its own, so the result can mix a's x with b's y. Example: a
        /// = (1, 5), b = (3, 2) gives (1, 2).
        /// </summary>
        public static void minToOut(Vec2 a, Vec2 b, Vec2 @out)
        {
            @out.x = a.x < b.x ? a.x : b.x;
            @out.y = a.y < b.y ? a.y : b.y;
        }

        /// <summary>
        /// Example: a = (1, 5), b = (3, 2) gives (3, 5).
        /// </summary>
        public static void maxToOut(Vec2 a, Vec2 b, Vec2 @out)
        {
            @out.x = a.x > b.x ? a.x : b.x;
            @out.y = a.y > b.y ? a.y : b.y;
        }

        public static void negateToOut(Vec2 a, Vec2 @out)
        {
            @out.x = -a.x;
            @out.y = -a.y;
        }

        /// <summary>Shared (0, 0); callers must not change it.</summary>
        public static readonly Vec2 zero = new Vec2();

        public Vec2 @set(Vec2 v)
        {
            this.x = v.x;
            this.y = v.y;
            return this;
        }

        public Vec2 @set(float x, float y)
        {
            this.x = x;
            this.y = y;
            return this;
        }

        public Vec2 addLocal(Vec2 v)
        {
            this.x += v.x;
            this.y += v.y;
            return this;
        }

        public Vec2 mulLocal(float a)
        {
            this.x *= a;
            this.y *= a;
            return this;
        }

        /// <summary>
        /// Unlike the Local and ToOut methods, sub and mul allocate a new vector and leave this
        /// unchanged.
        /// </summary>
        public Vec2 sub(Vec2 v) { return new Vec2(this.x - v.x, this.y - v.y); }

        public Vec2 mul(float a) { return new Vec2(this.x * a, this.y * a); }

        /// <summary>
        /// Squares in double before the root, then narrows to float. Example: (3, 4) gives 5.
        /// </summary>
        public float length() { return (float)System.Math.Sqrt((double)this.x * this.x + (double)this.y * this.y); }

        /// <summary>Turns this point by angle (radians, counter-clockwise) about center; returns this.</summary>
        public Vec2 rotateAboutLocal(float angle, Vec2 center)
        {
            float c = (float)System.Math.Cos(angle), s = (float)System.Math.Sin(angle);
            // dx and dy are taken before x is written, so the new y still uses the old x. Example:
            // (2, 1) turned by pi/2 about (1, 1) has dx = 1, dy = 0 and ends at (1, 2).
            float dx = this.x - center.x, dy = this.y - center.y;
            this.x = center.x + c * dx - s * dy;
            this.y = center.y + s * dx + c * dy;
            return this;
        }

        /// <summary>out = a - b; returns out.</summary>
        public static Vec2 subToOut(Vec2 a, Vec2 b, Vec2 @out)
        {
            @out.x = a.x - b.x;
            @out.y = a.y - b.y;
            return @out;
        }

        /// <summary>
        /// Example: (0, 0) to (6, 8) gives 10.
        /// </summary>
        public static float dist(float x1, float y1, float x2, float y2)
        {
            float dx = x2 - x1, dy = y2 - y1;
            return (float)System.Math.Sqrt((double)dx * dx + (double)dy * dy);
        }

        static Vec2()
        {
            Vec2.watchCreations = false;
            Vec2.creationCount = 0;
        }
    }
}
