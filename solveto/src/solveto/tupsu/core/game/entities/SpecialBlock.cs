/*
 * Static block drawn inside a bubble image: paint draws the block at innerScale and the bubble at
 * outerScale, both offset and turned by the bubble layer's rotation. A contact records the block's
 * type in RenderState and passes it to specialBlockEvent, after which update grows the bubble
 * until life runs out.
 */
using System;
using org.jbox2d.dynamics;
using org.jbox2d.dynamics.contacts;
using playn.core;
using solveto.tupsu.core.game;
using solveto.tupsu.core.image;
using playn.core.util;

namespace solveto.tupsu.core.game.entities {

	public abstract class SpecialBlock : StaticBlock, PhysicsEntity.HasContactListener {
		public static String TYPE = "SPECIAL";
		private String blockType;
		private float outerScale;
		private ViewWorld _viewWorld;
		private Image bubble;
		private float innerScale;
		private float life;
		private BoxVertexLayer bubbleLayer;

		public abstract void specialBlockEvent(string blockType);
		
		/// <summary>
		/// The block, then its bubble around it, at rest: inner scale
		/// 0.4 and outer scale 1.
		/// </summary>
		public override void initEntityLayer (ViewWorld viewWorld, Json.Object json) {
			base.initEntityLayer(viewWorld, json);
			_viewWorld = viewWorld;
			bubble = PlayN.assets().getImage("images/level/bubble.png");
			bubbleLayer = new BoxVertexLayer(0, 0, bubble.width(), bubble.height());
			bubbleLayer.setPattern(bubble);
			innerScale = 0.4f;
			outerScale = 1;
			blockType = json.getString("specialBlockType")+"";
			life = 1;
		}
		
		public virtual void contact (PhysicsEntity other, Contact c) {
			// Nothing here stops repeated contacts, so each one sets the flags and calls
			// specialBlockEvent again.
			RenderState.specialBlockActivated = true;
			RenderState.specialBlockTypeActivated = blockType;
			specialBlockEvent(blockType);
		}
		
		public override void paint (Surface surface,float a) {
			surface.saveTx();
			surface.concatTranslate(getLayer().displayWidth() / 2 + bubbleLayer.displayWidth()/2,
					getLayer().displayHeight() / 2);
			surface.concatRotate(bubbleLayer.transform().rotation());
			surface.concatScale(innerScale, innerScale);
			getLayer().paint(surface);
			surface.restoreTx();
            
            surface.saveTx();
			surface.concatTranslate(getLayer().displayWidth() / 2 + bubbleLayer.displayWidth()/2,
					getLayer().displayHeight() / 2);
			surface.concatRotate(bubbleLayer.transform().rotation());
			surface.concatScale(outerScale, outerScale);
            bubbleLayer.paint(surface);
            surface.restoreTx();
		}
		
		public override void update (float delta) {
			// Starts once RenderState.specialBlockActivated is set, and stops after life falls
			// from 1 to 0 at 0.001 per delta unit, which takes 1000 units of delta.
			if(RenderState.specialBlockActivated && life > 0)
			{
				float targetOuterScale = outerScale;
				if(innerScale==0){
					targetOuterScale = 1;
				}else{
					// At the rest value innerScale 0.4 the target is (1-0.4)/0.6 = 1, and it falls
					// as innerScale grows. innerScale is then nudged by how far outerScale has run
					// past the target.
					targetOuterScale = (1-innerScale)/ (1 - 0.4f);
				}
				outerScale += 0.045f*delta;
				innerScale += (outerScale-targetOuterScale)*(delta/1000f);
				life -= 0.0010F * delta;
			}
		}
	}
}
