/*
 * Links the end of the star popup to the level-up bar: success starts PlayLevelUp with the stored
 * callback and layer, and failure goes straight to the stored callback.
 */
using playn.core;
using playn.core.util;

namespace solveto.tupsu.core.game
{
	internal sealed class StarsSuccessCallback : global::java.lang.Object, Callback
	{
		internal GameSuccessStarsView successView;

		private Callback callback;

		private GroupLayer mainLayer;

		public void onSuccess(global::java.lang.Void result)
		{
			GameSuccessStarsView.PlayLevelUp(this.successView, this.callback, this.mainLayer);
		}

		internal StarsSuccessCallback(GameSuccessStarsView gssv, Callback c, GroupLayer gl)
		{
			this.successView = gssv;
			this.callback = c;
			this.mainLayer = gl;
		}

		public void onFailure(global::System.Exception cause)
		{
			this.callback.onFailure(cause);
		}

		public void onSuccess(object obj)
		{
			// The untyped overload casts and forwards to the typed one.
			this.onSuccess((global::java.lang.Void)obj);
		}
	}
}
