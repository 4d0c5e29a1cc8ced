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

        /// <summary>
        /// The instance the static helpers queue on. The clock counts seconds: call updateAll (or
        /// update on any instance) once per frame with the frame's delta in seconds.
        /// </summary>
        internal static EasingUtils instance;

        static EasingUtils()
        {
            EasingUtils.timeouts = new ArrayList();
            EasingUtils.instance = new EasingUtils();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EasingUtils()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void addTimeoutFunc(float delay, float sec, EasingUtils.EasingCurve curve, EasingUtils.EasingFunction tf)
        {
            // delay and sec are on the shared clock (seconds): the ease starts delay after now and
            // runs for sec.
            float start = EasingUtils.clock + delay;
            // EasingLookup.table maps the curve's ordinal to a case number. Any value other than 1
            // to 6 selects the elastic curve.
            switch (EasingLookup.table[curve.ordinal()])
            {
                case 1:
                    EasingUtils.timeouts.add(new EasingUtils.EaseLinear(this, start, sec, tf));
                    break;
                case 2:
                    EasingUtils.timeouts.add(new EasingUtils.EaseOutBounce(this, start, sec, tf));
                    break;
                case 3:
                    EasingUtils.timeouts.add(new EasingUtils.EaseIn(this, start, sec, tf));
                    break;
                case 4:
                    EasingUtils.timeouts.add(new EasingUtils.EaseOut(this, start, sec, tf));
                    break;
                case 5:
                    EasingUtils.timeouts.add(new EasingUtils.EaseInOut(this, start, sec, tf));
                    break;
                case 6:
                    EasingUtils.timeouts.add(new EasingUtils.MyBounce(this, start, sec, tf));
                    break;
                default:
                    EasingUtils.timeouts.add(new EasingUtils.EaseInElastic(this, start, sec, tf));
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
            // the list; the index then stays put so the next entry is not skipped.
            while (index < EasingUtils.timeouts.size())
            {
                EasingUtils.EaseTimeout timeout = (EasingUtils.EaseTimeout)EasingUtils.timeouts.get(index);
                timeout.update(EasingUtils.clock);
                if (index < EasingUtils.timeouts.size() && EasingUtils.timeouts.get(index) == timeout)
                    ++index;
            }
        }

        /// <summary>
        /// The per-frame call: advances the shared clock by delta seconds.
        /// </summary>
        public static void updateAll(float delta)
        {
            EasingUtils.instance.update(delta);
        }

        /// <summary>
        /// Runs f over durationMs milliseconds on the linear curve.
        /// </summary>
        public static void ease(EasingUtils.EasingFunction f, float durationMs)
        {
            EasingUtils.instance.addTimeoutFunc(0.0f, durationMs / 1000f, EasingUtils.EasingCurve.LINEAR, new EasingUtils.LayerEase(null, null, 0.0f, 1f, f));
        }

        /// <summary>
        /// Runs curve over seconds. Without f the target's alpha goes from 0 to 1; with f the
        /// eased value goes to f and the target is left to it.
        /// </summary>
        public static void easeOnce(EasingUtils.EasingCurve curve, playn.core.Layer target, float seconds, EasingUtils.EasingFunction f)
        {
            EasingUtils.instance.addTimeoutFunc(0.0f, seconds, curve, f != null ? new EasingUtils.LayerEase(null, null, 0.0f, 1f, f) : new EasingUtils.LayerEase(target, "alpha", 0.0f, 1f, null));
        }

        /// <summary>
        /// Moves prop ("translateY" or "alpha") of target from from to to over duration seconds,
        /// starting after delay seconds plus delayMs, and hands each eased value to f.
        /// easingFunction 0 is linear, any other value eases out.
        /// </summary>
        public static void addEasing(playn.core.GroupLayer target, string prop, float from, float to, float duration, float delay, int easingFunction, EasingUtils.EasingFunction f, int delayMs, string name)
        {
            EasingUtils.EasingCurve curve = easingFunction == 0 ? EasingUtils.EasingCurve.LINEAR : EasingUtils.EasingCurve.OUT;
            EasingUtils.instance.addTimeoutFunc(delay + (float)delayMs / 1000f, duration, curve, new EasingUtils.LayerEase(target, prop, from, to, f));
        }

        /// <summary>
        /// Computes from + (to - from) * ease and passes (target, value) to the static method
        /// methodName of type, which may be non-public. mode is not used.
        /// </summary>
        public static void evaluate(object target, float from, float to, float ease, System.Type type, string methodName, int mode)
        {
            float value = from + (to - from) * ease;
            System.Reflection.MethodInfo method = type.GetMethod(methodName, System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public);
            method.Invoke(null, new object[] { target, value });
        }

        /// <summary>
        /// Applies each eased value to a layer property (if any) and to f (if any). At the end it
        /// gives both the final value 1 before f.function(), so the animation ends exactly.
        /// </summary>
        private sealed class LayerEase : java.lang.Object, EasingUtils.EasingFunction
        {
            private playn.core.Layer target;
            private string prop;
            private float from;
            private float to;
            private EasingUtils.EasingFunction f;

            internal LayerEase(playn.core.Layer target, string prop, float from, float to, EasingUtils.EasingFunction f)
            {
                this.target = target;
                this.prop = prop;
                this.from = from;
                this.to = to;
                this.f = f;
            }

            public void update(float ease)
            {
                if (this.target != null)
                {
                    float value = this.from + (this.to - this.from) * ease;
                    if (this.prop == "alpha")
                        this.target.setAlpha(value);
                    else if (this.prop == "translateY")
                        this.target.setTy(value);
                }
                if (this.f != null)
                    this.f.update(ease);
            }

            public void function()
            {
                this.update(1f);
                if (this.f != null)
                    this.f.function();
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
