/*
 * Fades the stars layer in by setting its alpha to the ease value, then at the end plays the level
 * transition sound and reports success to the caller.
 */
using global::solveto.tupsu.core;

using playn.core;
using playn.core.util;

namespace solveto.tupsu.core.game
{
	internal sealed class StarsPopupAnimation : global::java.lang.Object, EasingUtils.EasingFunction
	{
		internal GameStarsView starsView;

		private Callback callback;

		internal StarsPopupAnimation(GameStarsView gsv, Callback c)
		{
			this.starsView = gsv;
			this.callback = c;
		}

		public void update(float ease)
		{
			this.starsView.layer.setAlpha(ease);
		}

		public void function()
		{
			SoundUtils.playSound(CoreRes.resources.getImmutableSound("sounds/lvlTransition"), 1f);
			this.callback.onSuccess(null);
		}
	}
}
