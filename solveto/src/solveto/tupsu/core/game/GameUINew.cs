using System;

namespace solveto.tupsu.core.game
{
	/// <summary>
	/// Runs once the success view is done: the next-level and back buttons follow after a short
	/// delay. Any failure is ignored.
	/// </summary>
	sealed class ShowFinishButtonsCallback : java.lang.Object, playn.core.util.Callback
	{
		internal GameUINew GameUI;

		internal ShowFinishButtonsCallback(GameUINew guin)
		{
			GameUI = guin;
		}

		public void onSuccess(java.lang.Void result)
		{
			TimerUtils.instance.addTimeoutFunc(0.5f, new ShowFinishButtonsTimer(GameUI.view));
		}

		public void onFailure(Exception cause)
		{
		}

		/// <summary>
		/// The untyped overload forwards to the typed one; anything that is not a java.lang.Void
		/// arrives as null.
		/// </summary>
		public void onSuccess(object obj)
		{
			onSuccess(obj as java.lang.Void);
		}
	}

	/// <summary>
	/// Runs once the stars view has popped up: the success view (the stars won, the experience and
	/// the level-up bar) follows. Any failure is ignored.
	/// </summary>
	sealed class ShowSuccessViewCallback : java.lang.Object, playn.core.util.Callback
	{
		internal GameUINew GameUI;

		internal ShowSuccessViewCallback(GameUINew guin)
		{
			GameUI = guin;
		}

		public void onSuccess(java.lang.Void result)
		{
			new GameSuccessStarsView(GameUI.view.gameData).create(GameUI._layer, new ShowFinishButtonsCallback(GameUI));
		}

		public void onFailure(Exception cause)
		{
		}

		/// <summary>
		/// Same forwarding as above; a non-Void result reaches the typed overload as null.
		/// </summary>
		public void onSuccess(object obj)
		{
			onSuccess(obj as java.lang.Void);
		}
	}
}
