using System.Runtime.CompilerServices;

namespace solveto.tupsu.core
{
    public partial class EasingUtils
    {
        /// <summary>
        /// The curves an easing can follow, as a Java-style enum: fixed instances, each with its
        /// ordinal. EasingLookup maps the ordinal to the case in addTimeoutFunc.
        /// </summary>
        public sealed class EasingCurve : java.lang.Object
        {
            public static readonly EasingUtils.EasingCurve LINEAR = new EasingUtils.EasingCurve("LINEAR", 0);
            public static readonly EasingUtils.EasingCurve OUT_BOUNCE = new EasingUtils.EasingCurve("OUT_BOUNCE", 1);
            public static readonly EasingUtils.EasingCurve IN = new EasingUtils.EasingCurve("IN", 2);
            public static readonly EasingUtils.EasingCurve OUT = new EasingUtils.EasingCurve("OUT", 3);
            public static readonly EasingUtils.EasingCurve IN_OUT = new EasingUtils.EasingCurve("IN_OUT", 4);
            public static readonly EasingUtils.EasingCurve MY_BOUNCE = new EasingUtils.EasingCurve("MY_BOUNCE", 5);
            public static readonly EasingUtils.EasingCurve IN_ELASTIC = new EasingUtils.EasingCurve("IN_ELASTIC", 6);
            private static readonly EasingUtils.EasingCurve[] VALUES = { LINEAR, OUT_BOUNCE, IN, OUT, IN_OUT, MY_BOUNCE, IN_ELASTIC };

            private readonly string _name;
            private readonly int _ordinal;

            private EasingCurve(string name, int ordinal)
            {
                this._name = name;
                this._ordinal = ordinal;
            }

            public int ordinal()
            {
                return this._ordinal;
            }

            public string name()
            {
                return this._name;
            }

            public override string ToString()
            {
                return this._name;
            }

            public static EasingUtils.EasingCurve[] values()
            {
                return (EasingUtils.EasingCurve[])EasingUtils.EasingCurve.VALUES.Clone();
            }
        }
    }
}
