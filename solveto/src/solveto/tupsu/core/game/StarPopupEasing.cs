/*
 * Fades in one result star and, once its ease passes 0.2, draws the experience text onto the
 * shared canvas. The end step calls the callback only for the star that was given one.
 */
using global::solveto.tupsu.core;

using playn.core;
using playn.core.util;

namespace solveto.tupsu.core.game
{
	internal sealed class StarPopupEasing : global::java.lang.Object, EasingUtils.EasingFunction
	{
		internal GameSuccessStarsView starsView;

		private Canvas canvas;

		private Callback callback;

		private ImageLayer star;

		private float x;

		private float y;

		private TextLayout text;

		internal bool started;

		internal StarPopupEasing(GameSuccessStarsView gssv, Canvas canvas, Callback callback, ImageLayer il, float x, float y, TextLayout tl)
		{
			this.starsView = gssv;
			this.canvas = canvas;
			this.callback = callback;
			this.star = il;
			this.x = x;
			this.y = y;
			this.text = tl;
			this.started = false;
		}

		public void function()
		{
			if (this.callback != null)
			{
				this.callback.onSuccess(null);
			}
		}

		public void update(float ease)
		{
			// Alpha reaches full within the first fifth of the ease: at 0.1 it is 0.5.
			this.star.setAlpha(global::System.Math.Min(1f, ease / 0.2f));
			float progress = global::System.Math.Max(0f, (ease - 0.2f) / 0.8f);
			// started keeps the text from being drawn again on later updates of the same star.
			if (!this.started && progress > 0f)
			{
				this.started = true;
				this.canvas.fillText(this.text, this.x, this.y);
			}
		}
	}
}
