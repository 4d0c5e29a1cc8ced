/*
 * Holds one stars image. create centres and hides it, popupAnimation fades it in through
 * StarsPopupAnimation and then hands control to a callback, and destroy removes it. popupAnimation
 * needs create to have run.
 */
using global::solveto.tupsu.core;

using playn.core;
using playn.core.util;

namespace solveto.tupsu.core.game
{
	public class GameStarsView : global::java.lang.Object
	{
		public virtual void destroy()
		{
			if (this.layer == null)
			{
				return;
			}
			this.layer.destroy();
			this.layer = null;
		}

		public GameStarsView(GameData gameData)
		{
			this.gameData = gameData;
		}

		public virtual void create(GroupLayer mainLayer)
		{
			Image star = CoreRes.resources.getImage("world/gameoverStars/star");
			// The width of three stars with four gaps of 1% of the screen width; the image's left
			// edge is placed so that a strip of this width is centred.
			float starsWidth = star.width() * 3f + 4f * Global.width * 0.01f;
			this.layer = PlayN.graphics().createImageLayer(CoreRes.resources.getImage("images/alternativeStars"));
			this.layer.setX((Global.width - starsWidth) / 2f);
			this.layer.setAlpha(0f);
			this.layer.setDepth(1f);
			mainLayer.add(this.layer);
		}

		public virtual void popupAnimation(float duration, Callback callback)
		{
			this.layer.setVisible(true);
			EasingUtils.easeOnce(Animate.easeOut, this.layer, duration, new StarsPopupAnimation(this, callback));
		}

		internal ImageLayer layer;

		private GameData gameData;
	}
}
