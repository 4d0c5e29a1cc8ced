/*
 * Callback that, on success, switches the owner to the finish interface; failures are ignored.
 */
using java.lang;
using playn.core.util;
using Object = java.lang.Object;

namespace solveto.tupsu.core.game
{
	internal sealed class FinishViewCallback : Object, Callback
	{
		public void onSuccess(Void result)
		{
			Owner.setFinishInterface();
		}

		internal FinishViewCallback(GameUINew owner)
		{
			Owner = owner;
		}

		public void onFailure(System.Exception cause)
		{
		}

		/// <summary>
		/// The untyped overload casts to Void and forwards, so a non-Void argument throws.
		/// </summary>
		public void onSuccess(object obj)
		{
			onSuccess((Void)obj);
		}

		internal GameUINew Owner;
	}
}
