/*
 * Models a point one unit from origin that can be turned about origin toward a target. setPos
 * places it at angle beta plus angleOffset. correct, when the node is not fixed, nudges angle
 * toward a given point, and iterate swings pos about origin by angle minus angleOffset and then
 * records angle as the new angleOffset. A fixed node ignores correct, and fixing it resets angle
 * to 0.
 */
using org.jbox2d.common;
using System.Runtime.CompilerServices;

namespace solveto.tupsu.core
{
    public class ConstrainNode : java.lang.Object
    {
        /// <summary>
        /// Divisor used by correct: each call closes 1/DRAG of the angular gap.
        /// </summary>
        private float DRAG;
        private float DRAG_1;
        internal Vec2 pos;
        private float angle;
        private Vec2 origin;
        private Vec2 offset;
        private float angleOffset;
        private Vec2 posPrev;
        private bool @fixed;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConstrainNode(Vec2 origin, Vec2 offset, float angleOffset)
        {
            this.DRAG = 8f;
            this.DRAG_1 = this.DRAG - 1f;
            this.pos = new Vec2();
            this.angle = 0.0f;
            this.origin = new Vec2();
            this.offset = new Vec2();
            this.angleOffset = 0.0f;
            this.posPrev = new Vec2();
            // Starts fixed, so correct has no effect until setFixed(false).
            this.@fixed = true;
            this.angleOffset = angleOffset;
            // The caller's origin and offset vectors are kept, not copies, and setPos and iterate
            // write into them.
            this.origin = origin;
            this.offset = offset;
            this.setPos(this.origin, this.angle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setPos(Vec2 origin, float beta)
        {
            this.angle = beta;
            this.origin.set(origin);
            // Starts from the unit vector (1, 0), so pos ends one unit from origin. Example: beta
            // 0, angleOffset pi/2, origin (5, 5) gives offset about (0, 1) and pos about (5, 6).
            this.pos.x = 1f;
            this.pos.y = 0.0f;
            this.pos.rotateAboutLocal(beta + this.angleOffset, Vec2.zero);
            this.offset.set(this.pos);
            this.pos.addLocal(origin);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void iterate()
        {
            // Rotates by the turn made since the last call; because angleOffset then equals angle,
            // a second call without a new correct rotates by zero.
            this.pos = this.pos.rotateAboutLocal(this.angle - this.angleOffset, this.origin);
            this.angleOffset = this.angle;
            // offset becomes the per-component absolute distance between origin and pos, taken
            // through a temporary vector.
            Vec2.absToOut(Vec2.subToOut(this.origin, this.pos, new Vec2()), this.offset);
        }

        /// <summary>
        /// Turns angle by a DRAG-th of the way from this node's direction (seen from origin) to the
        /// direction of pos, the other node's position; the next iterate swings pos by that much.
        /// A fixed node does not move.
        /// </summary>
        public virtual void correct(Vec2 pos, ConstrainNode other)
        {
            if (this.@fixed)
                return;
            this.posPrev.set(this.pos);
            // IEEERemainder wraps the difference into [-pi, pi], so the node turns the short way.
            // Example: current 170 degrees and wanted -170 give +20 degrees, and with DRAG 8 angle
            // grows by 2.5 degrees.
            double current = System.Math.Atan2((double)(this.pos.y - this.origin.y), (double)(this.pos.x - this.origin.x));
            double wanted = System.Math.Atan2((double)(pos.y - this.origin.y), (double)(pos.x - this.origin.x));
            double delta = System.Math.IEEERemainder(wanted - current, 2.0 * System.Math.PI);
            this.angle += (float)(delta / (double)this.DRAG);
        }

        public virtual void setFixed(bool @fixed)
        {
            // Fixing drops any pending turn, so the next iterate rotates pos back by the old
            // angleOffset.
            if (@fixed)
                this.angle = 0.0f;
            this.@fixed = @fixed;
        }
    }
}
