/*
 * Links two ConstrainNodes so that each turns toward the other: iterate frees both, corrects each
 * angle toward the other's position, then applies both turns.
 */
using System.Runtime.CompilerServices;

namespace solveto.tupsu.core
{
    public class Constrain : java.lang.Object
    {
        private ConstrainNode src;
        private ConstrainNode dst;
        internal float DISTANCE_SQ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Constrain(ConstrainNode src, ConstrainNode dst)
        {
            this.DISTANCE_SQ = 0.0f;
            this.src = src;
            this.dst = dst;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void iterate()
        {
            this.src.setFixed(false);
            this.dst.setFixed(false);
            // Both corrections run before either node moves, so dst aims at src's position from
            // before this step.
            this.src.correct(this.dst.pos, this.dst);
            this.dst.correct(this.src.pos, this.src);
            this.src.iterate();
            this.dst.iterate();
        }
    }
}
