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
        }

        internal EasingLookup()
        {
        }
    }
}
