/*
 * Plays the level-complete sequence. create draws the getMaxStars text, then pops up the stars
 * earned this time. After the last star finishes, StarsSuccessCallback swaps the stars for a
 * level-up progress bar, and the end of the bar calls the caller's callback. The stars and the
 * "+experience" text go into one group layer and one canvas, which create makes and
 * popupStarsAnimation and StarPopupEasing share. The static helpers let the callback class reach
 * the private steps.
 */
using global::solveto.tupsu.core;

using playn.core;
using playn.core.util;

namespace solveto.tupsu.core.game
{
	public class GameSuccessStarsView : global::java.lang.Object
	{
		internal static void PlayLevelUp(GameSuccessStarsView gssv, Callback c, GroupLayer gl)
		{
			gssv.levelUpAnimation(c, gl);
		}

		internal static void PopupStarsOnCanvas(GameSuccessStarsView gssv, Canvas canvas, Callback callback)
		{
			gssv.popupStarsAnimation(canvas, callback);
		}

		private void popupStarsAnimation(Canvas expImageCanvas, Callback callback)
		{
			// With no stars earned, the callback fires at once, so the level-up step still
			// follows.
			if (this.starsToShow <= 0)
			{
				callback.onSuccess(null);
				return;
			}
			Image star = CoreRes.resources.getImage("world/gameoverStars/star");
			float spacing = Global.width * 0.01f;
			// Centres a row of three stars with two gaps, whatever the count shown: at a width of
			// 500 with 100-wide stars, spacing is 5 and start is 95.
			float start = (Global.width - (star.width() * 3f + 2f * spacing)) / 2f;
			TextLayout expText = PlayN.graphics().layoutText("+" + this.userExp, this.textFormat);
			for (int i = 0; i < this.starsToShow; i++)
			{
				ImageLayer starLayer = PlayN.graphics().createImageLayer(star);
				starLayer.setAlpha(0f);
				starLayer.setTranslation(start + i * (star.width() + spacing), 0f);
				this.starGroupLayer.add(starLayer);
				// Each star lasts longer than the one before: 0.5, 0.75 and 1 second for three
				// stars. Only the last star gets the callback, so it fires after every star has
				// finished.
				float duration = 0.25f + (i + 1) * 0.25f;
				Callback last = (i == this.starsToShow - 1) ? callback : null;
				// Every star is given the same text and point, just below the star row, so each
				// star's easing draws the experience text at the same place.
				EasingUtils.easeOnce(Animate.easeOut, starLayer, duration, new StarPopupEasing(this, expImageCanvas, last, starLayer, start, star.height() + 2 * Global.height / 350f, expText));
			}
			SoundUtils.playSound(CoreRes.resources.getImmutableSound("sounds/star_animation"), 1f);
		}

		private void showLvlUpAnimation(Callback callback, GroupLayer mainLayer)
		{
			// The bar is 75% of the screen wide and offset by 12.5%, so it is centred: at a width
			// of 800 it is 600 wide and starts at 100.
			float barWidth = Global.width - 0.25f * Global.width;
			GroupLayer barGroup = PlayN.graphics().createGroupLayer();
			barGroup.setTranslation(Global.width * 0.125f, Global.height * 0.12f);
			mainLayer.add(barGroup);
			ImageLayer background = PlayN.graphics().createImageLayer(CoreRes.resources.getImage("images/up_progressbar"));
			background.setWidth(barWidth);
			barGroup.add(background);
			ImageLayer text = PlayN.graphics().createImageLayer(CoreRes.resources.getImage("images/txt_progress"));
			text.setTranslation(0.5f * (barWidth - text.width()), 0.45f * background.height());
			barGroup.add(text);
			ImageLayer icon = PlayN.graphics().createImageLayer(CoreRes.resources.getImage("images/icon_star02"));
			icon.setVisible(false);
			mainLayer.add(icon);
			ImageLayer bar = PlayN.graphics().createImageLayer(CoreRes.resources.getImage("images/progress_up_bar"));
			// The bar starts at zero width with its origin on the left edge, so LevelUpEasing
			// grows it to the right up to full width over one second.
			bar.setScale(0f, 1f);
			bar.setOrigin(0f, bar.height() / 2f);
			barGroup.add(bar);
			EasingUtils.easeOnce(Animate.easeOut, bar, 1f, new LevelUpEasing(this, callback, bar, 0f, 1f));
			SoundUtils.playSound(CoreRes.resources.getSound("sounds/lvlup"), 1f);
		}

		private void levelUpAnimation(Callback callback, GroupLayer mainLayer)
		{
			// Hides the stars and experience text before the bar appears.
			this.starGroupLayer.setVisible(false);
			this.showLvlUpAnimation(callback, mainLayer);
		}

		public GameSuccessStarsView(GameData gameData)
		{
			this.starGroupLayer = PlayN.graphics().createGroupLayer();
			this.textFormat = new TextFormat();
			this.gameData = gameData;
		}

		public virtual void create(GroupLayer mainLayer, Callback callback)
		{
			// Stars come from getStars(0) and experience from the extras. Both are read only here,
			// so create must run before the popup.
			this.starsToShow = this.gameData.getLevel().getStars(0);
			this.userExp = (int)this.gameData.getExtras().getNumber("event_experience");
			GameUI gameUI = Global.gameUI;
			if (gameUI != null)
			{
				gameUI.clear();
			}
			CanvasImage expImage = PlayN.graphics().createImage(Global.width, Global.height * 0.1f);
			Canvas expImageCanvas = expImage.canvas();
			// The white fill is set once and also applies to the experience text that
			// StarPopupEasing draws later on this canvas.
			expImageCanvas.setFillColor(unchecked((int)0xFFFFFFFF));
			TextLayout starsText = PlayN.graphics().layoutText(this.gameData.getLevel().getMaxStars() + "/3", this.textFormat);
			// Right-aligns the text at 99% of the width, near the top of the canvas.
			expImageCanvas.fillText(starsText, Global.width * 0.99f - starsText.width(), Global.height * 0.005f);
			this.starGroupLayer.add(PlayN.graphics().createImageLayer(expImage));
			mainLayer.add(this.starGroupLayer);
			this.popupStarsAnimation(expImageCanvas, new StarsSuccessCallback(this, callback, mainLayer));
			SoundUtils.playSound(CoreRes.resources.getImmutableSound("sounds/lvlTransition"), 1f);
		}

		private int starsToShow;

		private GameData gameData;

		private GroupLayer starGroupLayer;

		private TextFormat textFormat;

		private int userExp;
	}
}
