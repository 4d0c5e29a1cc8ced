using System;

namespace solveto.tupsu.core.game
{
	sealed class FinishViewCallback2 : java.lang.Object, playn.core.util.Callback
	{
		internal GameUINew GameUI;

		internal FinishViewCallback2(GameUINew guin)
		{
			GameUI = guin;
		}

		public void onSuccess(java.lang.Void result)
		{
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

	sealed class ShowSuccessViewCallback : java.lang.Object, playn.core.util.Callback
	{
		internal GameUINew GameUI;

		internal ShowSuccessViewCallback(GameUINew guin)
		{
			GameUI = guin;
		}

		public void onSuccess(java.lang.Void result)
		{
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
