/*
 * Timer function that, when it fires, calls the owner's skip with false, where the start button
 * passes true.
 */
using solveto.tupsu.core;
using Object = java.lang.Object;

namespace solveto.tupsu.core.game
{
	internal sealed class TimeoutSelectionTimer : Object, TimerUtils.TimerFunction
	{
		internal TimeoutSelectionTimer(GameUINew owner, GameData.UserSelect userSelect)
		{
			Owner = owner;
		}

		public void function()
		{
			Owner.skip(false);
		}

		internal GameUINew Owner;
	}
}
