/*
 * Adds JSON setup to Atom. The JSON constructor reads a shape from a "points" array.
 * initEntityLayer reads position, angle, size, visibility and userData, then builds the bounding
 * box. fixturesOf walks a physics body's fixture chain into a list.
 */
using System;
using java.util;
using playn.core;
using org.jbox2d.common;
using solveto.tupsu.core.game.entities;
using pythagoras.f;

namespace solveto.tupsu.core.game.entities {

	public class Entity : Atom {

		public static string TYPE;

		public string userData;

		public virtual void initEntityLayer (ViewWorld viewWorld, Json.Object json) {

			this.initLayer (viewWorld);
			
			this.x = (float)json.getNumber ("x");
			this.y = (float)json.getNumber ("y");

			this.angle = json.containsKey("angle") ? (float)json.getNumber ("angle") : 0;
			this.ow = json.containsKey("w") ? (float)json.getNumber ("w") : 0;
			this.oh = json.containsKey("h") ? (float)json.getNumber ("h") : 0;

			// The entity is visible only when the key exists and is true, so a missing key hides
			// it, unlike the JSON constructor, which sets visible to true.
			this.visible = (json.containsKey("visible") && json.getBoolean("visible"));

			// With w and h at 1, a new bounding box for x 40 and y 25 is (40, 25, 1, 1).
			this.w = 1;
			this.h = 1;

			if (json.containsKey ("userData"))
				this.userData = json.getString ("userData").Replace("\"", "");

			this.initBoundingBox ();		
		}

		public Entity () : base () {
		}

		/// <summary>
		/// The fixtures of a physics entity's body (none without a body).
		/// </summary>
		protected internal static java.util.List fixturesOf (org.jbox2d.dynamics.Body body) {
			java.util.List list = new java.util.ArrayList ();
			// Walks the body's linked fixture list through getNext; a null body yields an empty
			// list.
			for (org.jbox2d.dynamics.Fixture f = body == null ? null : body.getFixtureList (); f != null; f = f.getNext ())
				list.add (f);
			return list;
		}

		static Entity () {

			Entity.TYPE = "ENTITY";

		}

		public Entity (ViewWorld viewWorld, playn.core.Json.Object json) : base () {

			this.visible = true;

			this.shapePoints = new java.util.ArrayList ();
			Json.TypedArray jsonShapePoints;

			try {

				jsonShapePoints = json.getArray ("points", typeof (Json.Object));
				// The key's presence alone flips y, whatever its value, so a y of 0.25 becomes
				// 0.75.
				bool invert_y = json.containsKey ("invert_y");

				foreach (Json.Object jsonShapePoint in jsonShapePoints) {
					Vec2 point = new Vec2 ((float)jsonShapePoint.getNumber ("x"), (float)jsonShapePoint.getNumber ("y"));

					if (invert_y)
						point.y = 1 - point.y;
				
					this.shapePoints.add (point);
				}

			} catch (System.NullReferenceException e) {
				// If a null is hit while reading, the trace is printed and the points read so far
				// stay in shapePoints.
				Console.Error.WriteLine(e.StackTrace);			
			}
		}

	}

}
