/*
 * Shows a chapter's level map, scrolled with a slider, and lets the player pick a level. init
 * reads font settings, adds the slider and requests resources/chapters.json. That handler stores
 * the level and chapter counts, builds the menu button and requests the chapter's level0 map. The
 * map handler builds the LevelDocument, takes its icons and wires map drags to the slider. Until a
 * selection, update moves the document camera after the slider.
 */
using System;
using java.util;
using playn.core;
using pythagoras.f;
using org.jbox2d.common;
using solveto.tupsu.core.game;

namespace solveto.tupsu.core.chapter {

	public class LevelView : ViewWorld {

		public int chapter;

		private string fontFamily;
		internal int index;
		internal LevelView self;

		private java.util.List icons;


		/// <summary>
		/// Every selection path sets this flag; once it is true, update stops moving the camera, so
		/// the chosen framing stays.
		/// </summary>
		private bool alreadySelected;
		private int initialTransition;

		/// <summary>
		/// cx starts at 0 and nothing in this class changes it, so the camera only moves
		/// vertically.
		/// </summary>
		private float cx;
		private float cy;

		/// <summary>
		/// Holds the last camera position sent to the document, so setCamera runs only when the
		/// slider position changes.
		/// </summary>
		private Vec2 cameraPrev;

		private Tupsu tupsu;
		internal int userRopesCount;
		private Rectangle cameraRect;
		private Rectangle levelRect;

		public float levelSpace;

		private float fontBig;
		private float fontMiddle;
		private float fontMiddleSmall;
		private float fontSmall;

		private playn.core.GroupLayer mainLayer;
		private float bgScale;
		private float bgHeight;
		private float bgWidth;
		private playn.core.GroupLayer layer;
		private ViewSlider slider;
		private int levelCount;
		private LevelDocument levelData;
		private GameButton mainMenuButton;
		private int chaptersCount;
		private playn.core.Pattern backgroundPattern;


		public LevelView (Tupsu tupsu, int userRopesCount) : base() {

			this.tupsu = tupsu;
			this.userRopesCount = userRopesCount;

			initialTransition = 0;
			cx = 0;
			cy = 0;

			cameraPrev = new Vec2 (0, 0);
		
		}

		public virtual void setChapter (int chapter) {

			this.chapter = chapter;
		
		}

		/// <summary>
		/// These static entry points give other code in the assembly access to the private click,
		/// load and selection handlers.
		/// </summary>
		internal static void SetAlreadySelected (LevelView view, bool selected) {

			view.alreadySelected = selected;

		}

		internal static void ClickIcon (LevelView view, int clickedIndex, float x, float y) {

			view.viewClick (clickedIndex, x, y);

		}

		internal static void ApplyLevelFile (LevelView view, string levelText) {

			view.levelDocumentLoaded (levelText);

		}

		internal static void ApplyResourceDocument (LevelView view, Json.Object document) {

			view.resourceDocumentLoaded (document);

		}

		internal static void SelectIndex (LevelView view, int level) {

			view.userSelects (level);

		}

		private float magicTransition = 0f;

		private void viewClick (int clickedIndex, float x, float y) {

			this.alreadySelected = true;
			this.index = clickedIndex;

			// Frames the clicked icon with x = (getX*100 + 20 + 10*description length) *
			// levelSpace/400, less half the view width. For example, getX 2, a 5-character
			// description, levelSpace 400 and an 800-wide view give 270 - 400 = -130. y uses
			// getY*100 + 10*length on the same scale.
			this.levelData.setCamera (new Rectangle ((((LevelIcon)this.icons.get(clickedIndex)).getX () * 100 + 20 + 10 * (float)((LevelIcon)this.icons.get(clickedIndex)).getDescription ().Length) * this.levelSpace / 400 - 0 - this._view.width () / 2, (((LevelIcon)this.icons.get(clickedIndex)).getY () * 100 + 10 * (float)((LevelIcon)this.icons.get(clickedIndex)).getDescription ().Length) * this.levelSpace / 400, this._view.width (), this._view.height ()));

			// Vista index here is 8 + chapter, two above the 6 + chapter used in ChapterView.
			Tupsu.Vista transition = Tupsu.Vista.values () [7 + this.chapter + 1];
			this.tupsu.flow ().play (this.tupsu.TransitionView.transitionTo (transition));

			this.tupsu.Levels.userRopesCount = this.userRopesCount;
			this.tupsu.Levels.setChapter (this.chapter);

		}

		private void userViewClick (int clickedIndex, float x, float y) {

			this.alreadySelected = true;

			// Works like viewClick, but x is spaced by the icon score and y adds a fixed 80. The
			// vista index for chapter 1 and clickedIndex 0 is values()[11].
			this.levelData.setCamera (new Rectangle ((((LevelIcon)this.icons.get(clickedIndex)).getX () * 100 + 20 + 10 * ((LevelIcon)this.icons.get(clickedIndex)).getScore ()) * this.levelSpace / 400f - this._view.width () / 2, (((LevelIcon)this.icons.get(clickedIndex)).getY () * 100 + 80) * this.levelSpace / 400f, this._view.width (), this._view.height ()));
			
			Tupsu.Vista transition = Tupsu.Vista.values () [8 + this.chapter + 2 + clickedIndex];
			this.tupsu.flow ().play (this.tupsu.TransitionView.transitionTo (transition));

			this.tupsu.Levels.userRopesCount = this.userRopesCount;
			this.tupsu.Levels.setChapter (this.chapter);

		}

		private void levelDocumentLoaded (string levelText) {
		
			this.icons = new java.util.ArrayList ();
			// chaptersCount is set here because resourceDocumentLoaded reads the counts before
			// requesting this file.
			this.levelData = new LevelDocument (levelText, this._orthCamera, this.tupsu, this.chaptersCount);
			this.icons = this.levelData.icons;
			this.levelData.layer.addListener (new MapDragListener (this.slider));
			base.layer ().add (this.levelData.layer);

		}

		private void userSelects (int level) {
			this.alreadySelected = true;
			this.index = level;
			// The game vista is chosen by ordinal from GAME_CHAPTER_0, so chapter 3 is three
			// entries past it.
			this.tupsu.flow ().play (this.tupsu.TransitionView.transitionTo (Tupsu.Vista.values () [Tupsu.Vista.GAME_CHAPTER_0.ordinal () + this.chapter]));
		}

		public override void init () {

			this.addLoadingLayer ();

			// Fonts come from the fontGFX group, with the defaults given as fallbacks; beginGroup
			// and endGroup stay paired.
			tupsu.settings ().beginGroup ("fontGFX");

			this.fontFamily = tupsu.settings ().value ("fontFamily", "Berlin Sans FB");
			this.fontBig = (float)tupsu.settings ().value ("fontBig", 32);
			this.fontMiddle = (float)tupsu.settings ().value ("fontMiddle", 20);
			this.fontMiddleSmall = (float)tupsu.settings ().value ("fontMiddleSmall", 15);
			this.fontSmall = (float)tupsu.settings ().value ("fontSmall", 11);

			tupsu.settings ().endGroup ();

			this.slider = new ViewSlider ();
			// Slider height follows LevelDocument.MAX_Y_AXIS less 250.
			this.slider.init (10, 10, 10, LevelDocument.MAX_Y_AXIS - 250, 370);
			this.slider.layer ().setDepth (4);
			base.layer ().add (this.slider.layer ());
			
			PlayN.assets ().getText ("resources/chapters.json").onSuccess (this.resourceDocumentLoaded);
		
		}

		private void resourceDocumentLoaded (playn.core.Json.Object document) {
		
			this.levelCount = document.getInt ("countLevels");
			this.chaptersCount = document.getInt ("chapters");

			this.mainMenuButton = new GameButton (this.tupsu, new RelativePosition (50, 60), 6, 10, 28, this.fontFamily, 32, new TransitionBackground (2), new PositionAction (), new ActionTransition (11), "resources/icon/backMain2.png", false);

			// Only the chapter's first map is loaded; for example, chapter 2 reads
			// data/chapter2/level0/level.tmx.json.
			string levelFile = "data/chapter" + this.chapter + "/level0/level.tmx.json";

			PlayN.assets ().getText (levelFile).onSuccess (this.levelDocumentLoaded);

		}

		public override void shutdown () {

			PlayN.assets ().removePathPrefix ("data/chapter" + this.chapter + "/level0/");
			PlayN.assets ().removePathPrefix ("gfx/chapter" + this.chapter + "/");
			PlayN.assets ().removePathPrefix ("gfx_def/chapter" + this.chapter + "/");
			PlayN.assets ().removePathPrefix ("box2d_def/chapter" + this.chapter + "/");

		}

		public override void paint (float delta) {

			if (this.levelData == null) {
				return;
			}

			this._view.addLogLine (cx + ", " + cy);

		}

		public override void update (float delta) {
			// The camera follows the slider down the map, once the map is there.
			if (this.levelData == null || this.alreadySelected) {
				return;
			}
			// The clamp keeps the view's bottom at MAX_Y_AXIS. With MAX_Y_AXIS 2000 and a 600-high
			// view, a slider value of 1800 gives 1400.
			this.cy = System.Math.Min (this.slider.getValue (), LevelDocument.MAX_Y_AXIS - this._view.height ());
			if (this.cx != this.cameraPrev.x || this.cy != this.cameraPrev.y) {
				this.levelData.setCamera (new Rectangle (this.cx, this.cy, this._view.width (), this._view.height ()));
				this.cameraPrev.set (this.cx, this.cy);
			}
		}

		public virtual void setTransition (int level) {

			this.initialTransition = level;

		}


	}

}
