/*
 * Shows a loading screen image: init adds it fully transparent and hands it to a one-second
 * easeOut with no end step, and shutdown destroys it.
 */
using global::solveto.tupsu.core;

using playn.core;

namespace solveto.tupsu.core.game
{
	public class GameLoading : global::solveto.tupsu.core.ViewWorld
	{
		public GameLoading()
		{
		}

		public override void init()
		{
			base.init();
			ImageLayer loading = PlayN.graphics().createImageLayer(CoreRes.resources.getImage("world/loading_screen"));
			loading.setAlpha(0f);
			this.loadingLayer = loading;
			base.layer().add(loading);
			EasingUtils.easeOnce(Animate.easeOut, loading, 1f, null);
		}

		public override void shutdown()
		{
			// Assumes init ran, since loadingLayer is only set there.
			this.loadingLayer.destroy();
			base.shutdown();
		}

		private Layer loadingLayer;
	}
}
