/*
 * An easing function whose step does nothing, so ty and by stay where they are; when the easing
 * finishes, the callback, if set, hears success with a null result.
 */
using solveto.tupsu.core;
using playn.core.util;
using Object = java.lang.Object;

namespace solveto.tupsu.core.game
{
	internal sealed class DrapeOpenFinishEasing : Object, EasingUtils.EasingFunction
	{
		internal DrapeOpenFinishEasing(GameUIDrapes owner, Callback callback, float top, float bottom)
		{
			Owner = owner;
			this.callback = callback;
			startTop = top;
			startBottom = bottom;
		}

		/// <summary>
		/// A null callback is simply skipped.
		/// </summary>
		public void function()
		{
			if (callback != null)
			{
				callback.onSuccess(null);
			}
		}

		public void update(float ease)
		{
		}

		internal GameUIDrapes Owner;

		private Callback callback;

		private float startTop;

		private float startBottom;
	}
}
