/*
 * Collectible block. Contact from a body with more than one fixture fires collectEvent. update
 * pulses a scale from a sine of a running phase, and paint draws the layer centred and rotated at
 * that scale.
 */
using System;
using org.jbox2d.dynamics;
using org.jbox2d.dynamics.contacts;
using playn.core;
using java.util;
using pythagoras.f;
using solveto.tupsu.core.game;
using solveto.tupsu.core.image;
using playn.core.util;

namespace solveto.tupsu.core.game.entities {

	public abstract class CollectBlock : DynamicBlock, PhysicsEntity.HasContactListener {
		public static String TYPE = "COLLECT";

		private float scale;
		private float phase;
		private float life;

		public abstract void collectEvent();
		
		public virtual void contact (PhysicsEntity other, Contact c) {
			// Only bodies with more than one fixture count. Setting life to 1 puts it past the 0.6
			// limit, so under the star effect the block is then drawn at scale zero.
			if (other.getAllFixtures().size() > 1) {
				life = 1;
				collectEvent();
			}
		}
		
		/// <summary>
		/// Resets the pulse state after the base layer setup, so each block starts at scale 0.15
		/// with phase 0. The block shows only as paint draws it: the base's image layer is hidden.
		/// </summary>
		public override void initEntityLayer (ViewWorld viewWorld, Json.Object json) {
			base.initEntityLayer(viewWorld, json);
			layer().setVisible(false);
			scale = 0.15F;
			phase = 0.00F;
			life = 0;
		}
		
		public override void paint (Surface surface,float a) {
			surface.saveTx();
			surface.concatTranslate(getLayer().displayWidth() / 2 + 0,
					getLayer().displayHeight() / 2);
			// Rotation is interpolated between the previous and current step by a.
			surface.concatRotate(getPrevRotation() 
					+ (getRotation() - getPrevRotation())*a);
			surface.concatScale(scale, scale);
			getLayer().paint(surface);
			surface.restoreTx();
		}
		
		public override void update (float delta) {
			if (!RenderState.starEffectOn) {
				// Normal pulse: at phase 0 the scale is 0.28, and it swings between about 0.113
				// and 0.447 because sin/6 spans ±0.167.
				scale = 0.28F + ((float) (YFunc.Sin(phase * 0.40F) / 6F));
				phase += 0.00025F * delta;
			} else {
                if (life < 0.6f)
                {
                    scale = 0.15F + ((float) (YFunc.Sin(phase * life * 0.40F) / 6F));
                    life += 0.0010F * delta;
                }
                else
                {
                    scale = 0.0F;
                }
				phase -= 0.0005F * delta;
			}
		}
	}
}
