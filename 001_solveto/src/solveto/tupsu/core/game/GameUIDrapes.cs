using solveto.tupsu.core;
using playn.core;
using playn.core.util;
using Object = java.lang.Object;

namespace solveto.tupsu.core.game
{
	/// <summary>
	/// Four drape layers, two "front" closed drapes and two open drapes, are built in create and
	/// must exist before paint, closeAnimationStart or the easings run.
	/// </summary>
	public class GameUIDrapes : Object
	{
		/// <summary>
		/// Called by name through EasingUtils.evaluate, so renaming this method breaks the close
		/// and open easings without a compile error.
		/// </summary>
		internal static void ApplyTopDrape(GameUIDrapes drapes, float value)
		{
			drapes.ty = value;
		}

		/// <summary>
		/// Called by name through EasingUtils.evaluate, so it must keep this exact name and its
		/// static signature.
		/// </summary>
		internal static void ApplyBottomDrape(GameUIDrapes drapes, float value)
		{
			drapes.by = value;
		}

		public virtual void resumeClick()
		{
		}

		/// <summary>
		/// Each layer is nulled after destroy, so a second call does nothing and setFrontVisible
		/// and setInteractive then return early.
		/// </summary>
		public virtual void destroy()
		{
			if (_drapeTopFront != null)
			{
				_drapeTopFront.destroy();
				_drapeTopFront = null;
			}
			if (_drapeBottomFront != null)
			{
				_drapeBottomFront.destroy();
				_drapeBottomFront = null;
			}
			if (_drapeTop != null)
			{
				_drapeTop.destroy();
				_drapeTop = null;
			}
			if (_drapeBottom != null)
			{
				_drapeBottom.destroy();
				_drapeBottom = null;
			}
			if (_middleLayer != null)
			{
				_middleLayer.destroy();
				_middleLayer = null;
			}
		}

		public GameUIDrapes()
		{
			screenWidth = 0f;
			screenHeight = 0f;
			// The values -2 and 2 only hold until create, which overwrites ty and by from the
			// screen height.
			ty = -2f;
			by = 2f;
			defaultDrapeSpeed = 0.08f;
			isHalfTranslated = false;
		}

		/// <summary>
		/// Reads the screen size once, so a later change of screen size is not picked up until
		/// create runs again.
		/// </summary>
		public virtual void create(bool closed, GroupLayer mainLayer)
		{
			Platform platform = App.platform();
			screenWidth = platform.dp.width();
			screenHeight = platform.dp.height();
			_drapeTopFront = playn.core.util.Layers.groupLayer();
			// A negative half-size origin puts the layer's local origin at its centre. For a 320
			// by 480 screen the origin is (-160, -240).
			_drapeTopFront.setOrigin((0.0f - screenWidth) / 2f, (0.0f - screenHeight) / 2f);
			_drapeTopFront.setTranslation((prevTY = screenHeight / 2f), (prevBY = screenHeight / 2f + screenHeight / 2f));
			mainLayer.add(_drapeTopFront);
			_drapeTopFront.setVisible(false);
			_drapeBottomFront = playn.core.util.Layers.groupLayer();
			_drapeBottomFront.setOrigin((0.0f - screenWidth) / 2f, (0.0f - screenHeight) / 2f);
			// Dividing by 200 puts the front bottom drape almost at x 0. On a 480-high screen that
			// is 2.4.
			_drapeBottomFront.setTranslation((prevTY = screenHeight / 200f), (prevBY = screenHeight + screenHeight / 2f));
			mainLayer.add(_drapeBottomFront);
			_drapeBottomFront.setVisible(false);
			_drapeTop = playn.core.util.Layers.groupLayer();
			playn.core.util.Layers.makeScaleY(_drapeTop);
			_drapeTop.setOrigin((0.0f - screenWidth) / 2f, (0.0f - screenHeight) / 2f);
			_drapeTop.setTranslation((prevTY = screenHeight / 2f), (prevBY = screenHeight / 2f + screenHeight / 2f));
			mainLayer.add(_drapeTop);
			_drapeTop.setVisible(false);
			_drapeBottom = playn.core.util.Layers.groupLayer();
			playn.core.util.Layers.makeScaleY(_drapeBottom);
			_drapeBottom.setOrigin((0.0f - screenWidth) / 2f, (0.0f - screenHeight) / 2f);
			_drapeBottom.setTranslation((prevTY = screenHeight + screenHeight / 200f), (prevBY = screenHeight + screenHeight / 2f));
			mainLayer.add(_drapeBottom);
			_drapeBottom.setVisible(false);
			ImageLayer closedTop = platform.assets.getImageLayer("images/game_ui_closed_top.png");
			closedTop.setOrigin((0.0f - closedTop.width()) / 2f, (0.0f - closedTop.height()) / 2f);
			ImageLayer closedTopBorder = platform.assets.getImageLayer("images/game_ui_closed_top_border.png");
			closedTopBorder.setOrigin((0.0f - closedTopBorder.width()) / 2f, (0.0f - closedTopBorder.height()) / 2f);
			// Places the border at the bottom edge of the top image. For a 100-high image and a
			// 10-high border, the y is -50 + 100 - 10 = 40.
			closedTopBorder.setTranslation((0.0f - closedTop.width()) / 2f, (0.0f - closedTop.height()) / 2f + closedTop.height() - closedTopBorder.height());
			_drapeTopFront.add(closedTop);
			_drapeTopFront.add(closedTopBorder);
			// Front drapes show only when created closed, and the plain drapes only when open, so
			// just one pair is visible at a time.
			_drapeTopFront.setVisible(closed);
			ImageLayer closedBottom = platform.assets.getImageLayer("images/game_ui_closed_bottom.png");
			closedBottom.setOrigin((0.0f - closedBottom.width()) / 2f, (0.0f - closedBottom.height()) / 2f);
			ImageLayer closedBottomBorder = platform.assets.getImageLayer("images/game_ui_closed_bottom_border.png");
			closedBottomBorder.setOrigin((0.0f - closedBottomBorder.width()) / 2f, (0.0f - closedBottomBorder.height()) / 2f);
			closedBottomBorder.setTranslation((0.0f - closedBottom.width()) / 2f, (0.0f - closedBottom.height()) / 2f);
			_drapeBottomFront.add(closedBottom);
			_drapeBottomFront.add(closedBottomBorder);
			_drapeBottomFront.setVisible(closed);
			ImageLayer top = platform.assets.getImageLayer("images/game_ui_top.png");
			top.setOrigin((0.0f - top.width()) / 2f, (0.0f - top.height()) / 2f);
			ImageLayer topBorder = platform.assets.getImageLayer("images/game_ui_top_border.png");
			topBorder.setOrigin((0.0f - topBorder.width()) / 2f, (0.0f - topBorder.height()) / 2f);
			topBorder.setTranslation((0.0f - top.width()) / 2f, (0.0f - top.height()) / 2f + top.height() - topBorder.height());
			_drapeTop.add(top);
			_drapeTop.add(topBorder);
			_drapeTop.setVisible(!closed);
			ImageLayer bottom = platform.assets.getImageLayer("images/game_ui_bottom.png");
			bottom.setOrigin((0.0f - bottom.width()) / 2f, (0.0f - bottom.height()) / 2f);
			ImageLayer bottomBorder = platform.assets.getImageLayer("images/game_ui_bottom_border.png");
			bottomBorder.setOrigin((0.0f - bottomBorder.width()) / 2f, (0.0f - bottomBorder.height()) / 2f);
			bottomBorder.setTranslation((0.0f - bottom.width()) / 2f, (0.0f - bottom.height()) / 2f);
			_drapeBottom.add(bottom);
			_drapeBottom.add(bottomBorder);
			_drapeBottom.setVisible(!closed);
			// Closed: ty is -h/2 and by is h/2. Open: ty is -h/20 and by is h. For h 480, that is
			// -240 and 240, or -24 and 480.
			if (closed)
			{
				ty = -screenHeight / 2f;
				by = screenHeight / 2f;
			}
			else
			{
				ty = -screenHeight / 2f * 0.1f;
				by = screenHeight / 2f + screenHeight / 2f;
			}
			isHalfTranslated = false;
			// All drapes start out ignoring touches. The tap listener fires only after
			// setInteractive(true).
			_drapeTopFront.setInteractive(false);
			_drapeBottomFront.setInteractive(false);
			_drapeTop.setInteractive(false);
			_drapeBottom.setInteractive(false);
			if (_middleLayer != null)
			{
				_middleLayer.setInteractive(false);
			}
		}

		public virtual void closeAnimationStart(bool addMiddleLayer, Callback callback)
		{
			// Any earlier middle strip is destroyed first, so repeated calls never stack more than
			// one strip.
			if (_middleLayer != null)
			{
				_middleLayer.destroy();
				_middleLayer = null;
			}
			if (addMiddleLayer)
			{
				float width = App.platform().dp.width();
				// The strip is a quarter of the screen high. For a 480 screen that is 120.
				float height = App.platform().dp.height() * 0.25f;
				_middleLayer = playn.core.GraphicsUtils.createSolidImageLayer(width, height, 1668316806);
				_middleLayer.setOrigin((0.0f - width) / 2f, (0.0f - height) / 2f);
				_middleLayer.setTranslation(0.0f, (0.0f - screenHeight) / 2f);
				// The strip is added to _layer, so _layer must be set before this call or it
				// throws.
				_layer.add(_middleLayer);
			}
			// drapeSpeed is set only here. closeAnimationEnd and openAnimation use it as their
			// duration, so this method must run before them.
			drapeSpeed = defaultDrapeSpeed;
			// A new listener is added on every call, so each repeated close adds one more
			// resumeClick per tap.
			_drapeTopFront.addListener(new DrapePointerListener(this));
		}

		public virtual void closeAnimationEnd(Callback callback)
		{
			// The delay equals the duration in milliseconds. 0.08 s gives 80 ms.
			int delayMS = (int)(1000f * drapeSpeed);
			int easingFunction = 0;
			EasingUtils.addEasing(_layer, "translateY", 0f, ty, drapeSpeed, 0f, easingFunction, new DrapeCloseEasing(this, callback, ty, by), delayMS, "Open Animation");
		}

		public virtual void openAnimation(Callback callback)
		{
			int easingFunction = 22;
			// The start value is screenHeight/200, which is 2.4 on a 480 screen. Easing 22 differs
			// from the close easing, which is 0.
			EasingUtils.addEasing(_layer, "translateY", screenHeight / 200f, ty, drapeSpeed, 0f, easingFunction, new DrapeOpenEasing(this, callback, ty, by), 0, null);
		}

		public virtual void setFrontVisible(bool enable)
		{
			// Only the top front drape is checked. The bottom one is assumed to live and die with
			// it.
			if (_drapeTopFront == null)
			{
				return;
			}
			_drapeTopFront.setVisible(enable);
			_drapeBottomFront.setVisible(enable);
		}

		public virtual void setInteractive(bool enable)
		{
			if (_drapeTopFront != null)
			{
				_drapeTopFront.setInteractive(enable);
				_drapeBottomFront.setInteractive(enable);
				_drapeTop.setInteractive(enable);
				_drapeBottom.setInteractive(enable);
			}
		}

		public virtual void paint(float alpha)
		{
			// Maps 0 to 1 onto 0.05 to 1, so the drapes never go fully transparent. An alpha of 0
			// gives 0.05.
			alpha = 0.05f + 0.95f * alpha;
			_drapeTopFront.setAlpha(alpha);
			_drapeBottomFront.setAlpha(alpha);
			_drapeTop.setAlpha(alpha);
			_drapeBottom.setAlpha(alpha);
			if (_middleLayer != null)
			{
				_middleLayer.setAlpha(alpha);
			}
		}

		internal GroupLayer layer => _layer;
		internal GameData gameData;
		public virtual void setEnabled(bool enable)
		{
		}
		public virtual void update(float delta)
		{
		}

		private float screenWidth;

		private float screenHeight;

		private float defaultDrapeSpeed;

		private float drapeSpeed;

		private float prevTY;

		private float prevBY;

		private float ty;

		private float by;

		private float ity;

		private float iby;

		private GroupLayer _layer;

		private GroupLayer _drapeTopFront;

		private GroupLayer _drapeBottomFront;

		private GroupLayer _drapeTop;

		private GroupLayer _drapeBottom;

		private bool isHalfTranslated;

		private ImageLayer _middleLayer;
	}
}
