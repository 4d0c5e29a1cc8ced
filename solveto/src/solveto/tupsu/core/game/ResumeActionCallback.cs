using java.lang;
using playn.core.util;
using Object = java.lang.Object;

namespace solveto.tupsu.core.game
{
	/// <summary>
	/// Hides the pause panel and the closed drapes, shows the pause icon and lets the game run and
	/// the interface take touches again before chaining, so the caller sees the resumed state.
	/// </summary>
	internal sealed class ResumeActionCallback : Object, Callback
	{
		public void onSuccess(Void result)
		{
			Owner.guiPause.setVisible(false);
			Owner.iconPause.setVisible(true);
			Owner.drapes.setFrontVisible(false);
			Owner._layer.setInteractive(true);
			Owner.view.paused = false;
			if (callback != null)
			{
				callback.onSuccess(null);
			}
		}

		internal ResumeActionCallback(GameUINew owner, Callback callback)
		{
			Owner = owner;
			this.callback = callback;
		}

		/// <summary>
		/// Failures are ignored, so the chained callback never runs on failure.
		/// </summary>
		public void onFailure(System.Exception cause)
		{
		}

		public void onSuccess(object obj)
		{
			onSuccess((Void)obj);
		}

		internal GameUINew Owner;

		private Callback callback;
	}
}
