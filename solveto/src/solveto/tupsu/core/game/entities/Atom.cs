/*
 * Base game object holding position, size, angle, visibility and alpha. It has empty virtual hooks
 * for update, paint, culling, pause and shutdown for subclasses. The image constructor also
 * creates a scaled image layer and adds it to the view's root layer.
 */
using System;
using java.util;
using pythagoras.f;
using playn.core;
using solveto.tupsu.core.game.entities;

namespace solveto.tupsu.core.game.entities {

	public class Atom : java.lang.Object {

		public float x;
		public float y;
		
		public float w;
		public float h;
		
		/// <summary>
		/// ow and oh keep the w and h read from JSON by Entity, which sets w and h themselves to 1.
		/// </summary>
		public float ow;
		public float oh;

		public float angle;

		public int layerIndex;
		public VertexLayer vertexLayer;

		public bool visible;
		public float alpha;
		
		protected internal Rectangle boundingBox;
		protected internal java.util.List shapePoints;
		protected internal bool isIce;

		public playn.core.Image image;

		protected internal string type = "ATOM";

		public virtual void setVisible (bool visible) {
			this.visible = visible;
		}

		public Atom () : base() {
		
			this.boundingBox = null;
			this.x = 0;
			this.y = 0;
			this.w = 0;
			this.h = 0;
			this.ow = 0;
			this.oh = 0;
			this.angle = 0;

			this.layerIndex = - 1;

			this.visible = true;
			this.alpha = 1.0f;

			this.shapePoints = new java.util.ArrayList ();
			this.isIce = false;
		}

		/// <summary>
		/// A sprite atom: the image in its own layer on the view, scaled by sx and sy.
		/// </summary>
		public playn.core.ImageLayer layer;

		/// <summary>
		/// A uniform scale passes the same factor for both axes.
		/// </summary>
		public Atom (ViewWorld viewWorld, playn.core.Image image, float scale) : this (viewWorld, image, scale, scale) {
		}

		public Atom (ViewWorld viewWorld, playn.core.Image image, float sx, float sy) : this () {
			this.image = image;
			this.layer = PlayN.graphics ().createImageLayer (image);
			this.layer.setScale (sx, sy);
			// initLayer runs before the layer joins the view, so overrides see it still detached.
			this.initLayer (viewWorld);
			viewWorld.layer ().add (this.layer);
		}

		public virtual void initLayer (ViewWorld viewWorld) {

		}

		/// <summary>
		/// The surface is ignored and drawing goes through paint(alpha).
		/// </summary>
		public virtual void paint (Surface surface, float a) {

			this.paint (a);
		
		}

		public virtual void paint (float alpha) {

		}


		public virtual void update (float delta) {

		}

		public virtual void setAngle (float a) {

			this.angle = a;
		}

		public virtual void setPos (float x, float y) {

			this.x = x;
			this.y = y;

		}

		public virtual void setAlpha (float a) {

			this.alpha = a;
		
		}

		public virtual void cullEntity (Rectangle camera) {

		}

		public virtual void initBoundingBox () {

			// The box is built only once, from the current x, y, w and h; a subclass that sets
			// boundingBox first keeps its own.
			if (this.boundingBox == null) { // can be overriden

				this.boundingBox = new Rectangle (this.x, this.y, this.w, this.h);
			
			}
		
		}

		public virtual void shutdown () {

		}

		public virtual void pause () {

		}

	}


}
