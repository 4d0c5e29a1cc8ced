/*
 * Callback with the same work as ShowUIElementsCallback, showing the owner's UI buttons on success
 * and ignoring failure. CameraToggleButton passes it to skipCoverView when the cover view turns
 * off.
 */
using java.lang;
using playn.core.util;
using Object = java.lang.Object;

namespace solveto.tupsu.core.game
{
	internal sealed class ShowUIElementsDoneCallback : Object, Callback
	{
		public void onSuccess(Void result)
		{
			Owner.setUIButtonsVisible(true, null);
		}

		internal ShowUIElementsDoneCallback(GameUINew owner)
		{
			Owner = owner;
		}

		public void onFailure(System.Exception cause)
		{
		}

		public void onSuccess(object obj)
		{
			onSuccess((Void)obj);
		}

		internal GameUINew Owner;
	}
}
