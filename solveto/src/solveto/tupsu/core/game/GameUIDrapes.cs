using solveto.tupsu.core;
using playn.core;
using playn.core.util;
using Object = java.lang.Object;

namespace solveto.tupsu.core.game
{
	/// <summary>
	/// Four drape layers, two "front" closed drapes and two open drapes, and the group of the
	/// middle strip that the easings move are built in create and must exist before paint,
	/// closeAnimationStart or the easings run.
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

		/// <summary>
		/// Opens the closed drapes; resumeCallback hears when they are open.
		/// </summary>
		public virtual void resumeClick()
		{
			openAnimation(resumeCallback);
		}

		/// <summary>
		/// Enabled drapes take touches, as setInteractive(true) makes them.
		/// </summary>
		public virtual void setEnabled(bool enable)
		{
			setInteractive(enable);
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
			if (_layer != null)
			{
				_layer.destroy();
				_layer = null;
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
		/// create runs again. Each drape is a group at the screen's left edge: the top images hang
		/// above their group's origin, which update puts at ty, and the bottom images lie below
		/// theirs, which update puts at by above the screen's bottom.
		/// </summary>
		public virtual void create(bool closed, GroupLayer mainLayer)
		{
			Platform platform = App.platform();
			screenWidth = platform.dp.width();
			screenHeight = platform.dp.height();
			_drapeTopFront = playn.core.util.Layers.groupLayer();
			mainLayer.add(_drapeTopFront);
			_drapeBottomFront = playn.core.util.Layers.groupLayer();
			mainLayer.add(_drapeBottomFront);
			_drapeTop = playn.core.util.Layers.groupLayer();
			playn.core.util.Layers.makeScaleY(_drapeTop);
			mainLayer.add(_drapeTop);
			_drapeBottom = playn.core.util.Layers.groupLayer();
			playn.core.util.Layers.makeScaleY(_drapeBottom);
			mainLayer.add(_drapeBottom);
			// The middle strip and the easings' target, above the drapes.
			_layer = playn.core.util.Layers.groupLayer();
			mainLayer.add(_layer);
			ImageLayer closedTop = platform.assets.getImageLayer("images/game_ui_closed_top.png");
			closedTop.setOrigin(0f, closedTop.height());
			ImageLayer closedTopBorder = platform.assets.getImageLayer("images/game_ui_closed_top_border.png");
			// Places the border along the bottom edge of the top image.
			closedTopBorder.setOrigin(0f, closedTopBorder.height());
			_drapeTopFront.add(closedTop);
			_drapeTopFront.add(closedTopBorder);
			// Front drapes show only when created closed, and the plain drapes only when open, so
			// just one pair is visible at a time.
			_drapeTopFront.setVisible(closed);
			ImageLayer closedBottom = platform.assets.getImageLayer("images/game_ui_closed_bottom.png");
			ImageLayer closedBottomBorder = platform.assets.getImageLayer("images/game_ui_closed_bottom_border.png");
			_drapeBottomFront.add(closedBottom);
			_drapeBottomFront.add(closedBottomBorder);
			_drapeBottomFront.setVisible(closed);
			ImageLayer top = platform.assets.getImageLayer("images/game_ui_top.png");
			top.setOrigin(0f, top.height());
			ImageLayer topBorder = platform.assets.getImageLayer("images/game_ui_top_border.png");
			topBorder.setOrigin(0f, topBorder.height());
			_drapeTop.add(top);
			_drapeTop.add(topBorder);
			_drapeTop.setVisible(!closed);
			ImageLayer bottom = platform.assets.getImageLayer("images/game_ui_bottom.png");
			ImageLayer bottomBorder = platform.assets.getImageLayer("images/game_ui_bottom_border.png");
			_drapeBottom.add(bottom);
			_drapeBottom.add(bottomBorder);
			_drapeBottom.setVisible(!closed);
			// Closed, each drape reaches the middle (ty and by are h/2); open, only a twentieth of
			// the height shows at each edge. For h 768, that is 384, or 38.4.
			if (closed)
			{
				ty = screenHeight / 2f;
				by = screenHeight / 2f;
			}
			else
			{
				ty = screenHeight / 20f;
				by = screenHeight / 20f;
			}
			prevTY = prevBY = -1f;
			update(0f);
			isHalfTranslated = false;
			// A tap on either closed drape resumes. All drapes start out ignoring touches, so the
			// tap listener fires only after setInteractive(true).
			DrapePointerListener listener = new DrapePointerListener(this);
			_drapeTopFront.addListener(listener);
			_drapeBottomFront.addListener(listener);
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
				// Centred on the screen while _layer is at rest; the close easing slides it in.
				_middleLayer.setTranslation(0.0f, (screenHeight - height) / 2f);
				// The strip is added to _layer, which create makes, so create must run first.
				_layer.add(_middleLayer);
			}
			// drapeSpeed is set only here. closeAnimationEnd and openAnimation use it as their
			// duration, so this method must run before them.
			drapeSpeed = defaultDrapeSpeed;
			// The closed drapes show; the tap listener create added waits for setInteractive.
			setFrontVisible(true);
		}

		public virtual void closeAnimationEnd(Callback callback)
		{
			// The delay equals the duration in milliseconds. 0.08 s gives 80 ms.
			int delayMS = (int)(1000f * drapeSpeed);
			int easingFunction = 0;
			// The strip slides down into the middle while both drapes close to h/2.
			EasingUtils.addEasing(_layer, "translateY", (0.0f - screenHeight) / 2f, 0f, drapeSpeed, 0f, easingFunction, new DrapeCloseEasing(this, callback, ty, screenHeight / 2f), delayMS, "Close Animation");
		}

		public virtual void openAnimation(Callback callback)
		{
			int easingFunction = 22;
			// The strip slides down off the screen while both drapes open to h/20. Easing 22
			// differs from the close easing, which is 0.
			EasingUtils.addEasing(_layer, "translateY", 0f, screenHeight, drapeSpeed, 0f, easingFunction, new DrapeOpenEasing(this, callback, ty, screenHeight / 20f), 0, null);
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

		/// <summary>
		/// Moves the drapes to ty and by when the easings have changed them.
		/// </summary>
		public virtual void update(float delta)
		{
			if (_drapeTopFront == null || (ty == prevTY && by == prevBY))
			{
				return;
			}
			prevTY = ty;
			prevBY = by;
			_drapeTopFront.setTy(ty);
			_drapeTop.setTy(ty);
			_drapeBottomFront.setTy(screenHeight - by);
			_drapeBottom.setTy(screenHeight - by);
		}

		/// <summary>
		/// The strip's group, which DrapeCloseAnimation shows when the drapes start to close.
		/// </summary>
		internal GroupLayer layer
		{
			get { return _layer; }
		}

		/// <summary>
		/// The level's data, whose HUD table DrapeCloseAnimation fades in.
		/// </summary>
		internal GameData gameData;

		/// <summary>
		/// Hears when resumeClick has opened the drapes.
		/// </summary>
		internal Callback resumeCallback;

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
