/*
 * Pointer listener for the drapes, of which only the end of a touch acts: it turns off touches on
 * all four drapes, then opens them through resumeClick.
 */
using playn.core;
using Object = java.lang.Object;

namespace solveto.tupsu.core.game
{
	internal sealed class DrapePointerListener : Object, Pointer.Listener
	{
		internal DrapePointerListener(GameUIDrapes owner)
		{
			Owner = owner;
		}

		public void onPointerStart(Pointer.Event @event)
		{
		}

		public void onPointerEnd(Pointer.Event @event)
		{
			// Turning touches off first keeps another tap from starting a second opening.
			Owner.setInteractive(false);
			Owner.resumeClick();
		}

		public void onPointerDrag(Pointer.Event @event)
		{
		}

		public void onPointerCancel(Pointer.Event @event)
		{
		}

		internal GameUIDrapes Owner;
	}
}
