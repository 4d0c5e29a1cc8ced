/*
 * Declares the contract for a node in a layer tree. It exposes the node's parent group and
 * transform, and get/set pairs for visibility, interactivity, alpha, tint, origin, depth,
 * translation, scale and rotation. Every setter returns a Layer, so calls can be chained. The
 * contract also covers hit testing with a replaceable tester, pointer, mouse and touch listeners
 * that each return a Connection, and a shader. Nested types add a sized variant and the tester
 * callback.
 */
using System;

namespace playn.core {

	public interface Layer {

		void destroy ();
		bool destroyed ();
		GroupLayer parent ();
		pythagoras.f.Transform transform ();
		bool visible ();
		Layer setVisible (bool visible);
		bool interactive ();
		Layer setInteractive (bool interactive);
		float alpha ();
		Layer setAlpha (float alpha);
		int tint ();
		Layer setTint (int tint);
		float originX ();
		float originY ();
		Layer setOrigin (float x, float y);
		float depth ();
		Layer setDepth (float depth);
		float tx ();
		float ty ();
		Layer setTx (float x);
		Layer setTy (float y);
		Layer setTranslation (float x, float y);
		float scaleX ();
		float scaleY ();
		Layer setScale (float scale);
		Layer setScaleX (float scaleX);
		Layer setScaleY (float scaleY);
		Layer setScale (float scaleX, float scaleY);
		float rotation ();
		Layer setRotation (float angle);
		Layer hitTest (pythagoras.f.Point point);
		Layer hitTestDefault (pythagoras.f.Point point);
		Layer setHitTester (Layer.HitTester tester);
		Connection addListener (Pointer.Listener listener);
		Connection addListener (Mouse.LayerListener listener);
		Connection addListener (Touch.LayerListener listener);
		Layer setShader (playn.core.gl.GLShader shader);

		public class Util : java.lang.Object {

			public Util () {
			}

		}

		public interface HasSize : Layer {

			float scaledWidth ();
			float scaledHeight ();
			float width ();
			float height ();

		}

		/// <summary>
		/// The tester receives the layer being tested along with the point, so a single tester
		/// object can be handed to several layers.
		/// </summary>
		public interface HitTester {

			Layer hitTest (Layer layer, pythagoras.f.Point point);

		}

	}

}
