using solveto.tupsu.core;
using playn.core.util;
using Object = java.lang.Object;

namespace solveto.tupsu.core.game
{
	/// <summary>
	/// Same as the close easing but used when opening, from the closed reach (top) to the open one
	/// (bottom). The values are copied at creation, so later changes to ty and by are not seen.
	/// </summary>
	internal sealed class DrapeOpenEasing : Object, EasingUtils.EasingFunction
	{
		internal DrapeOpenEasing(GameUIDrapes owner, Callback callback, float top, float bottom)
		{
			Owner = owner;
			this.callback = callback;
			startTop = top;
			startBottom = bottom;
		}

		/// <summary>
		/// Runs once the open easing finishes. A null callback is skipped.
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
			EasingUtils.evaluate(Owner, startTop, startBottom, ease, typeof(GameUIDrapes), "ApplyTopDrape", 0);
			EasingUtils.evaluate(Owner, startTop, startBottom, ease, typeof(GameUIDrapes), "ApplyBottomDrape", 0);
		}

		internal GameUIDrapes Owner;

		private Callback callback;

		private float startTop;

		private float startBottom;
	}
}
