using global::solveto.tupsu.core;

using playn.core;
using playn.core.util;

namespace solveto.tupsu.core.game
{
	/// <summary>
	/// Fades a star in during the first 20% of the ease and writes the experience text once, just
	/// after that point.
	/// </summary>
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

		internal StarPopupEasing(GameSuccessStarsView gssv, Canvas c1, Callback c2, ImageLayer il, float f1, float f2, TextLayout tl)
		{
			this.starsView = gssv;
			this.canvas = c1;
			this.callback = c2;
			this.star = il;
			this.x = f1;
			this.y = f2;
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
			this.star.setAlpha(global::System.Math.Min(1f, ease / 0.2f));
			float progress = global::System.Math.Max(0f, (ease - 0.2f) / 0.8f);
			// The started flag keeps the text from being drawn again on later frames, since the
			// canvas accumulates drawing.
			if (!this.started && progress > 0f)
			{
				this.started = true;
				this.canvas.fillText(this.text, this.x, this.y);
			}
		}
	}
}
