/*
 * Each easing curve is a fixed shared instance that carries the number it was built with, and
 * values hands callers a copy of all the curves in that numbered order.
 */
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
            public static readonly EasingUtils.EasingCurve LINEAR = new EasingUtils.EasingCurve(0);
            public static readonly EasingUtils.EasingCurve OUT_BOUNCE = new EasingUtils.EasingCurve(1);
            public static readonly EasingUtils.EasingCurve IN = new EasingUtils.EasingCurve(2);
            public static readonly EasingUtils.EasingCurve OUT = new EasingUtils.EasingCurve(3);
            public static readonly EasingUtils.EasingCurve IN_OUT = new EasingUtils.EasingCurve(4);
            public static readonly EasingUtils.EasingCurve MY_BOUNCE = new EasingUtils.EasingCurve(5);
            public static readonly EasingUtils.EasingCurve IN_ELASTIC = new EasingUtils.EasingCurve(6);
            /// <summary>
            /// Entries are in ordinal order (LINEAR 0 through IN_ELASTIC 6), so
            /// values()[n].ordinal() equals n; a new curve must go in at its ordinal's index.
            /// </summary>
            private static readonly EasingUtils.EasingCurve[] VALUES = { LINEAR, OUT_BOUNCE, IN, OUT, IN_OUT, MY_BOUNCE, IN_ELASTIC };

            private readonly int _ordinal;

            /// <summary>
            /// Being private, the constructor leaves the seven instances above as the only ones, so
            /// curves can be compared by reference.
            /// </summary>
            private EasingCurve(int ordinal)
            {
                this._ordinal = ordinal;
            }

            public int ordinal()
            {
                return this._ordinal;
            }

            public static EasingUtils.EasingCurve[] values()
            {
                // The shallow clone keeps callers from reordering the shared array, while the
                // curve objects stay shared.
                return (EasingUtils.EasingCurve[])EasingUtils.EasingCurve.VALUES.Clone();
            }
        }
    }
}
