/*
 * Drives the drapes' closing ease: each update sets the HUD table's alpha to the ease value, and
 * the end step hands the stored callback to the drapes' closeAnimationEnd.
 */
using global::solveto.tupsu.core;

using playn.core;
using playn.core.util;

namespace solveto.tupsu.core.game
{
	internal sealed class DrapeCloseAnimation : global::java.lang.Object, EasingUtils.EasingFunction
	{
		internal GameUIDrapes drapes;

		private Callback callback;

		internal DrapeCloseAnimation(GameUIDrapes drapes, Callback callback)
		{
			this.drapes = drapes;
			this.callback = callback;
		}

		public void function()
		{
			this.drapes.closeAnimationEnd(this.callback);
		}

		public void update(float ease)
		{
			// The drapes layer is shown only when ease is exactly 1, so it stays hidden on every
			// frame before that.
			this.drapes.layer.setVisible(ease == 1f);
			this.drapes.gameData.getHUDTable().setVisible(true);
			this.drapes.gameData.getHUDTable().setAlpha(ease);
		}
	}
}
