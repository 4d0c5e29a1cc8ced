using java.lang;
using java.util;
using System.Runtime.CompilerServices;

namespace solveto.tupsu.core
{
    public partial class EasingUtils : java.lang.Object
    {
        /// <summary>
        /// Both fields are static, so every EasingUtils instance shares one queue and one clock.
        /// </summary>
        private static List timeouts;
        private static float clock;

        static EasingUtils()
        {
            EasingUtils.timeouts = new ArrayList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EasingUtils()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void addTimeoutFunc(float delay, float sec, EasingUtils.EasingCurve curve, EasingUtils.EasingFunction tf)
        {
            // EasingLookup.table maps the curve's ordinal to a case number. Any value other than 1
            // to 6 selects the elastic curve.
            switch (EasingLookup.table[curve.ordinal()])
            {
                case 1:
                    // delay becomes the start time, measured on the shared clock.
                    EasingUtils.timeouts.add(new EasingUtils.EaseLinear(this, delay, sec, tf));
                    break;
                case 2:
                    EasingUtils.timeouts.add(new EasingUtils.EaseOutBounce(this, delay, sec, tf));
                    break;
                case 3:
                    EasingUtils.timeouts.add(new EasingUtils.EaseIn(this, delay, sec, tf));
                    break;
                case 4:
                    EasingUtils.timeouts.add(new EasingUtils.EaseOut(this, delay, sec, tf));
                    break;
                case 5:
                    EasingUtils.timeouts.add(new EasingUtils.EaseInOut(this, delay, sec, tf));
                    break;
                case 6:
                    EasingUtils.timeouts.add(new EasingUtils.MyBounce(this, delay, sec, tf));
                    break;
                default:
                    EasingUtils.timeouts.add(new EasingUtils.EaseInElastic(this, delay, sec, tf));
                    break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void update(float delta)
        {
            // Each timeout receives the running total of the clock, not delta.
            EasingUtils.clock += delta;
            int index = 0;
            // size() is read again on each pass because a finishing timeout removes itself from
            // the list.
            while ((double)index < (double)EasingUtils.timeouts.size())
            {
                ((EasingUtils.EaseTimeout)EasingUtils.timeouts.get(index)).update(EasingUtils.clock);
                ++index;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void clear()
        {
            // Drops pending timeouts without calling their function(). The clock is not reset.
            EasingUtils.timeouts.clear();
        }
    }
}
