/*
 * Loads a chapter world in two asynchronous steps, then steps it each frame. init requests
 * resources/chapters.json. That handler reads the level path from "file" and requests that text.
 * The second handler parses it, builds the ChapterWorld with its blocking atoms and sets
 * _worldLoaded. update and shutdown both check that flag, so _chapterWorld is not touched before
 * it exists.
 */
using System;
using pythagoras.f;
using playn.core;
using org.jbox2d.common;

namespace solveto.tupsu.core.chapter {

	public class ChapterView : View {

		private bool _worldLoaded = false;
		private int _transition = - 1;

		private Tupsu _tupsu;
		private ChapterWorld _chapterWorld;

		public ChapterView (Tupsu tupsu) : base() {

			this._tupsu = tupsu;
		}

		public virtual void setTransition (int chapter) {

			this._transition = chapter;
		}

		public virtual void userSelects (int chapter, int userRopesCount) {

			this._tupsu.Levels.userRopesCount = userRopesCount;

			// Vistas are picked by ordinal offset, so chapter 2 gives values()[8]. The enum must
			// keep the chapter vistas contiguous from index 6.
			Tupsu.Vista transition = Tupsu.Vista.values () [6 + chapter];
			this._tupsu.Levels.setChapter (chapter);
			this._tupsu.flow ().play (this._tupsu.TransitionView.transitionTo (transition));
		}

		/// <summary>
		/// These static entry points let other code in the assembly hand loaded text or a document
		/// to the private handlers.
		/// </summary>
		internal static void ApplyLevelFile (ChapterView view, string levelText) {

			view.levelDocumentLoaded (levelText);
		}

		internal static void ApplyResourceDocument (ChapterView view, Json.Object document) {

			view.resourceDocumentLoaded (document);
		}

		public virtual void parseWorld (Json.Object document) {

			Json.Object jsonWorld = document.getObject ("world");

			Vec2 zeroOffset = new Vec2 (0, 0);

			this._chapterWorld = new ChapterWorld (
				(float)jsonWorld.getNumber ("width"), 
				(float)jsonWorld.getNumber ("height"), 
				_game, 
				jsonWorld.getInt ("player"));
			
			// Each blocking entry is built by the factory registered under its "type". Entries
			// whose type has no factory are skipped.
			foreach (Json.Object json in jsonWorld.getArray ("blocking", typeof(Json.Object))) {

				if (tupsuObjects.ContainsKey (json.getString ("type"))) {

					BoxAtom box = (BoxAtom)tupsuObjects [json.getString ("type")].newInstance (json, _chapterWorld);

					// The shift is written back into the entry after the box is built from it. For
					// example, x 10 with centre (3, 4) and a zero offset becomes 13, and y gains
					// 4.
					setToCenter (json, zeroOffset, box.centerPoint);
					_chapterWorld.add (box);
				
				}

			}
		
		}

		private void setToCenter (Json.Object json, Vec2 offset, Vec2 newOffset) {

			if (json.containsKey ("x")) {

				json.put ("x", (float)json.getNumber ("x") + newOffset.x - offset.x);
				json.put ("y", (float)json.getNumber ("y") + newOffset.y - offset.y);
			
			}
		}

		private void levelDocumentLoaded (string levelText) {

			Json.Object document = PlayN.json ().parse (levelText);
			this.parseWorld (document);
			this._worldLoaded = true;
		
		}

		private void resourceDocumentLoaded (Json.Object document) {

			string levelFile = document.getString ("file");
			// In this chain the level text is requested only after the resource document names it.
			this._game.assetManager ().getText (levelFile).onSuccess (this.levelDocumentLoaded);
		
		}

		public override void init () {

			this.layer ().setInteractive (false);
			this.mainLayer ().setVisible (true);

			this.addLoadingLayer ();

			this._tupsu.flow ().play (this._tupsu.flow ().delay (0.5f));

			this._game.assetManager ().getText ("resources/chapters.json").onSuccess (this.resourceDocumentLoaded);

		}

		public override void paint (float alpha) {

		}

		public override void update (float delta) {
			// The chapter world steps once the world file is parsed.
			if (this._worldLoaded) {
				this._chapterWorld.update (delta);
			}
		}

		public override void shutdown () {

			// The prefixes name the parsed world's chapter; before the world is loaded there are none.
			if (!this._worldLoaded) {
				return;
			}
			this._game.assetManager ().removePathPrefix ("gfx/chapter" + this._chapterWorld.chapter + "/");
			// The bound is inclusive: with levelCount 3, the prefixes level0 through level3 are
			// removed, four in all.
			for (int i = 0; i <= this._chapterWorld.levelCount; i++) {

				this._game.assetManager ().removePathPrefix ("data/chapter" + this._chapterWorld.chapter + "/level" + i + "/");
					
			}
			this._game.assetManager ().removePathPrefix ("data/chapter" + this._chapterWorld.chapter + "/");	
		
		}

	}

}
