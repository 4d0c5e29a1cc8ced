/*
 * Adapts a View to an immediate-layer renderer: each render call has the owning view paint onto
 * the surface at full alpha 1.0.
 */
using System;
using playn.core;

namespace solveto.tupsu.core {

	internal sealed class ViewRenderer : java.lang.Object, playn.core.ImmediateLayer.Renderer {
	
		internal View Owner;

		internal ViewRenderer (View v) : base() {
			this.Owner = v;
		}

		public void render (Surface surface) {
			this.Owner.paint (surface, 1.0f);
		}

	}

}
