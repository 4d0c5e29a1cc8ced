using solveto.tupsu.core;
using playn.core.util;
using Object = java.lang.Object;

namespace solveto.tupsu.core.game
{
	/// <summary>
	/// Fires the callback when the easing ends. Each step moves ty and by together from the
	/// drapes' reach when the easing was made (top) to the closed reach (bottom).
	/// </summary>
	internal sealed class DrapeCloseEasing : Object, EasingUtils.EasingFunction
	{
		internal DrapeCloseEasing(GameUIDrapes owner, Callback callback, float top, float bottom)
		{
			Owner = owner;
			this.callback = callback;
			startTop = top;
			startBottom = bottom;
		}

		/// <summary>
		/// A null callback is allowed, and the easing then just ends.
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
			// Both drapes move alike, so ty and by receive the same eased value.
			EasingUtils.evaluate(Owner, startTop, startBottom, ease, typeof(GameUIDrapes), "ApplyTopDrape", 0);
			EasingUtils.evaluate(Owner, startTop, startBottom, ease, typeof(GameUIDrapes), "ApplyBottomDrape", 0);
		}

		internal GameUIDrapes Owner;

		private Callback callback;

		private float startTop;

		private float startBottom;
	}
}
