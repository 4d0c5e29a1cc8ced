using System;
using solveto.tupsu.core.game.entities;

namespace solveto.tupsu.core.game
{
	/// <summary>
	/// The interface is hidden after the pause panel's back tap: the game goes back to the level
	/// map. Failures are ignored.
	/// </summary>
	sealed class BackButtonResultCallback : java.lang.Object, playn.core.util.Callback
	{
		internal BackButtonTimerFunction Timer;

		internal BackButtonResultCallback(BackButtonTimerFunction timer)
		{
			Timer = timer;
		}

		public void onSuccess(java.lang.Void result)
		{
			Timer.View.backToMap();
		}

		public void onFailure(Exception cause)
		{
		}

		/// <summary>
		/// Forwards the untyped result; a non-Void value becomes null.
		/// </summary>
		public void onSuccess(object obj)
		{
			onSuccess(obj as java.lang.Void);
		}
	}

	/// <summary>
	/// Fires shortly after a tap on the pause panel: the interface is hidden, then the result
	/// callback leads back to the level map.
	/// </summary>
	sealed class BackButtonTimerFunction : java.lang.Object, TimerUtils.TimerFunction
	{
		internal GameView View;

		internal BackButtonTimerFunction(GameView gv)
		{
			View = gv;
		}

		public void function()
		{
			View.ui.setUIButtonsVisible(false, new BackButtonResultCallback(this));
		}
	}

	/// <summary>
	/// The level's main.json has been read into the view's GameData: the interface is built. A
	/// failure is logged and leaves the level without its interface.
	/// </summary>
	sealed class ResourceDocumentCallback : java.lang.Object, playn.core.util.Callback
	{
		internal GameView View;

		internal ResourceDocumentCallback(GameView gv)
		{
			View = gv;
		}

		public void onSuccess(java.lang.Void result)
		{
			View.buildInterface();
		}

		public void onFailure(Exception cause)
		{
			playn.core.PlayN.log().error("Level data failed", cause);
		}

		/// <summary>
		/// Forwards the untyped result; a non-Void value becomes null.
		/// </summary>
		public void onSuccess(object obj)
		{
			onSuccess(obj as java.lang.Void);
		}
	}

	sealed class LevelFinishBlock : FinishBlock
	{
		internal GameView View;

		/// <summary>
		/// The player reached the finish: the player's own finishEvent ends the world's level.
		/// </summary>
		public override void finishEvent(bool value)
		{
			if (View.world.getPlayer() != null)
				View.world.getPlayer().finishEvent(value);
		}
	}

	sealed class LevelActivatorBlock : ActivatorBlock
	{
		internal GameView View;

		public override void activatorEvent()
		{
			View.world.activatorEvent();
		}
	}

	sealed class LevelCollectBlock : CollectBlock
	{
		internal GameView View;

		/// <summary>
		/// The item leaves the level and the view counts it; a second contact in the same step
		/// finds it gone.
		/// </summary>
		public override void collectEvent()
		{
			if (View.world.removeEntity(this))
				View.itemCollected();
		}
	}

	sealed class LevelSpecialBlock : SpecialBlock
	{
		internal GameView View;
		private bool used;

		/// <summary>
		/// Every contact fires the block; its effect on the world is given once.
		/// </summary>
		public override void specialBlockEvent(string type)
		{
			if (used)
				return;
			used = true;
			View.world.specialEvent(type);
		}
	}

	sealed class NextLevelResourceCallback : java.lang.Object, playn.core.util.Callback
	{
		internal GameView View;

		internal NextLevelResourceCallback(GameView gv)
		{
			View = gv;
		}

		/// <summary>
		/// The next level's main.json is there: the level map's index moves to it and the game
		/// of the chapter starts it.
		/// </summary>
		public void onSuccess(string resource)
		{
			View.tupsu.Levels.index = View.levelIndex + 1;
			View.tupsu.flow().play(View.tupsu.TransitionView.transitionTo(Tupsu.Vista.values()[Tupsu.Vista.GAME_CHAPTER_0.ordinal() + View.chapter]));
		}

		/// <summary>
		/// Without the next level's data, the game goes back to the level map.
		/// </summary>
		public void onFailure(Exception cause)
		{
			playn.core.PlayN.log().error("Next level failed", cause);
			View.backToMap();
		}

		/// <summary>
		/// Forwards to the string overload; a non-string result arrives as null.
		/// </summary>
		public void onSuccess(object obj)
		{
			onSuccess(obj as string);
		}
	}

	/// <summary>
	/// Loads the art of the game screen's levels; once it is in, the view reads its level file.
	/// </summary>
	sealed class LevelViewLoader : Resources
	{
		internal GameView View;

		internal LevelViewLoader(GameView view, string resourceFile) : base(resourceFile)
		{
			View = view;
		}

		public override void loaded()
		{
			View.artLoaded();
		}
	}

	sealed class NextLevelIconEasing : java.lang.Object, EasingUtils.EasingFunction
	{
		internal GameView View;
		private playn.core.GroupLayer nextButton;
		private playn.core.GroupLayer backButton;

		/// <summary>
		/// Keeps both layers so the easing update can act on them as a pair.
		/// </summary>
		internal NextLevelIconEasing(GameView gv, playn.core.GroupLayer next, playn.core.GroupLayer back)
		{
			View = gv;
			nextButton = next;
			backButton = back;
		}

		/// <summary>
		/// Both buttons are in: a tap on the first goes on to the next level, one on the second
		/// back to the level map.
		/// </summary>
		public void function()
		{
			nextButton.addListener(new TapListener(View.nextLevel));
			backButton.addListener(new TapListener(() => TimerUtils.instance.addTimeoutFunc(0.1f, new BackButtonTimer(View))));
		}

		/// <summary>
		/// Receives the current easing progress on each step: both buttons fade in.
		/// </summary>
		public void update(float ease)
		{
			nextButton.setAlpha(ease);
			backButton.setAlpha(ease);
		}
	}

	sealed class ViewTransitionCallback : java.lang.Object, playn.core.util.Callback
	{
		internal BackButtonTimer Task;

		internal ViewTransitionCallback(BackButtonTimer timer)
		{
			Task = timer;
		}

		/// <summary>
		/// The drapes are closed: the game goes back to the level map. Failures are ignored.
		/// </summary>
		public void onSuccess(java.lang.Void result)
		{
			Task.View.backToMap();
		}

		public void onFailure(Exception cause)
		{
		}

		/// <summary>
		/// Forwards the untyped result; a non-Void value becomes null.
		/// </summary>
		public void onSuccess(object obj)
		{
			onSuccess(obj as java.lang.Void);
		}
	}
}
