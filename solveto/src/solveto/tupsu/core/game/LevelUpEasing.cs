/*
 * Animates the level-up bar's horizontal scale, then reports completion through the stored
 * callback.
 */
using global::solveto.tupsu.core;

using playn.core;
using playn.core.util;

namespace solveto.tupsu.core.game
{
	internal sealed class LevelUpEasing : global::java.lang.Object, EasingUtils.EasingFunction
	{
		internal GameSuccessStarsView levelUpView;

		private Callback callback;

		private ImageLayer bar;

		private float from;

		private float to;

		internal LevelUpEasing(GameSuccessStarsView gssv, Callback c, ImageLayer il, float from, float to)
		{
			this.levelUpView = gssv;
			this.callback = c;
			this.bar = il;
			this.from = from;
			this.to = to;
		}

		public void function()
		{
			this.callback.onSuccess(null);
		}

		public void update(float ease)
		{
			// Maps ease linearly onto the scale range while keeping the height at 1: from 0 to 1,
			// an ease of 0.3 gives a scale of 0.3.
			this.bar.setScale(this.from + (this.to - this.from) * ease, 1f);
		}
	}
}
