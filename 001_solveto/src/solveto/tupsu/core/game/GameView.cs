using System;
using solveto.tupsu.core.game.entities;

namespace solveto.tupsu.core.game
{
	sealed class BackButtonResultCallback : java.lang.Object, playn.core.util.Callback
	{
		internal BackButtonTimerFunction Timer;

		internal BackButtonResultCallback(BackButtonTimerFunction gv)
		{
			Timer = gv;
		}

		public void onSuccess(java.lang.Void result)
		{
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

	sealed class BackButtonTimerFunction : java.lang.Object, TimerUtils.TimerFunction
	{
		internal GameView View;

		internal BackButtonTimerFunction(GameView gv)
		{
			View = gv;
		}

		public void function()
		{
		}
	}

	sealed class ResourceDocumentCallback : java.lang.Object, playn.core.util.Callback
	{
		internal GameView View;

		internal ResourceDocumentCallback(GameView gv)
		{
			View = gv;
		}

		public void onSuccess(java.lang.Void result)
		{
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

	sealed class LevelFinishBlock : FinishBlock
	{
		internal GameView View;

		public override void finishEvent(bool value)
		{
		}
	}

	sealed class LevelActivatorBlock : ActivatorBlock
	{
		internal GameView View;

		public override void activatorEvent()
		{
		}
	}

	sealed class LevelCollectBlock : CollectBlock
	{
		internal GameView View;

		public override void collectEvent()
		{
		}
	}

	sealed class LevelSpecialBlock : SpecialBlock
	{
		internal GameView View;

		public override void specialBlockEvent(string type)
		{
		}
	}

	sealed class NextLevelResourceCallback : java.lang.Object, playn.core.util.Callback
	{
		internal GameView View;

		internal NextLevelResourceCallback(GameView gv)
		{
			View = gv;
		}

		public void onSuccess(string resource)
		{
		}

		public void onFailure(Exception cause)
		{
		}

		/// <summary>
		/// Forwards to the string overload; a non-string result arrives as null.
		/// </summary>
		public void onSuccess(object obj)
		{
			onSuccess(obj as string);
		}
	}

	sealed class LevelViewLoader : Resources
	{
		internal GameView View;

		public override void loaded()
		{
		}
	}

	sealed class NextLevelIconEasing : java.lang.Object, EasingUtils.EasingFunction
	{
		internal GameView View;
		private playn.core.GroupLayer firstLayer;
		private playn.core.GroupLayer secondLayer;

		/// <summary>
		/// Keeps both layers so the easing update can act on them as a pair.
		/// </summary>
		internal NextLevelIconEasing(GameView gv, playn.core.GroupLayer gl1, playn.core.GroupLayer gl2)
		{
			View = gv;
			firstLayer = gl1;
			secondLayer = gl2;
		}

		public void function()
		{
		}

		/// <summary>
		/// Receives the current easing progress on each step.
		/// </summary>
		public void update(float ease)
		{
		}
	}

	sealed class ViewTransitionCallback : java.lang.Object, playn.core.util.Callback
	{
		internal BackButtonTimer Task;

		internal ViewTransitionCallback(BackButtonTimer gv)
		{
			Task = gv;
		}

		public void onSuccess(java.lang.Void result)
		{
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
