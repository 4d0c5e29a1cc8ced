using System.Runtime.CompilerServices;

namespace solveto.tupsu.core
{
    /// <summary>
    /// table maps curve ordinals to the case numbers used in addTimeoutFunc.
    /// </summary>
    internal sealed class EasingLookup : java.lang.Object
    {
        internal static int[] table;

        static EasingLookup()
        {
            // One slot per curve. IN_ELASTIC has no case of its own, so its slot stays 0 and
            // addTimeoutFunc falls to the elastic default.
            EasingLookup.table = new int[EasingUtils.EasingCurve.values().Length];
            EasingLookup.table[EasingUtils.EasingCurve.LINEAR.ordinal()] = 1;
            EasingLookup.table[EasingUtils.EasingCurve.OUT_BOUNCE.ordinal()] = 2;
            EasingLookup.table[EasingUtils.EasingCurve.IN.ordinal()] = 3;
            EasingLookup.table[EasingUtils.EasingCurve.OUT.ordinal()] = 4;
            EasingLookup.table[EasingUtils.EasingCurve.IN_OUT.ordinal()] = 5;
            EasingLookup.table[EasingUtils.EasingCurve.MY_BOUNCE.ordinal()] = 6;
        }

        internal EasingLookup()
        {
        }
    }
}
