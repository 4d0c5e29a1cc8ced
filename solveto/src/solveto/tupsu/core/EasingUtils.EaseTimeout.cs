using System.Runtime.CompilerServices;

namespace solveto.tupsu.core
{
    public partial class EasingUtils
    {
        /// <summary>
        /// Base for one timed animation: ease maps progress to a curve value, which is then passed
        /// to tf.
        /// </summary>
        internal abstract class EaseTimeout : java.lang.Object
        {
            internal float timeout;
            internal EasingUtils.EasingFunction tf;
            internal EasingUtils owner;
            private float start;

            public abstract float ease(float f);

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual void update(float time)
            {
                // Progress is (time - start) / timeout. Example: start 1, timeout 2 and time 2
                // give 0.5. Before start nothing happens.
                float elapsed = (float)((double)time - (double)this.start);
                if (elapsed < 0.0f)
                    return;
                if (elapsed >= this.timeout)
                {
                    // Once the elapsed time reaches the timeout, function() is called instead of
                    // update, and the entry then leaves the shared list.
                    this.tf.function();
                    EasingUtils.timeouts.remove(this);
                }
                else
                    this.tf.update(this.ease(elapsed / this.timeout));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public EaseTimeout(EasingUtils eu, float start, float timeout, EasingUtils.EasingFunction tf)
            {
                this.owner = eu;
                this.start = start;
                this.timeout = timeout;
                this.tf = tf;
            }
        }
    }
}
