using java.lang;
using playn.core.util;
using Object = java.lang.Object;

namespace solveto.tupsu.core.game
{
	/// <summary>
	/// Runs once the pause view has opened. It brings back the UI buttons, the pause panel's
	/// touches and the drapes' (a tap on them resumes), then chains to the callback.
	/// </summary>
	internal sealed class PauseViewCallback : Object, Callback
	{
		public void onSuccess(Void result)
		{
			Owner.setUIButtonsVisible(true, null);
			Owner.guiPause.setInteractive(true);
			Owner.drapes.setInteractive(true);
			if (callback != null)
			{
				callback.onSuccess(null);
			}
		}

		internal PauseViewCallback(GameUINew owner, Callback callback)
		{
			Owner = owner;
			this.callback = callback;
		}

		public void onFailure(System.Exception cause)
		{
		}

		/// <summary>
		/// Untyped bridge for the Java Callback interface. It casts to Void, so a non-Void result
		/// throws.
		/// </summary>
		public void onSuccess(object obj)
		{
			onSuccess((Void)obj);
		}

		internal GameUINew Owner;

		private Callback callback;
	}
}
