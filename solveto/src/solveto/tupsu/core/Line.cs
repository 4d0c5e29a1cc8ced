/*
 * Holds a segment's two endpoints together with its direction as an angle and as a unit vector,
 * both fixed when the segment is built.
 */
using System;

namespace solveto.tupsu.core
{
	using IKVM.Attributes;
	using org.jbox2d.common;

	public class Line : java.lang.Object
	{
		public float _x1;

		public float _y1;

		public float _x2;

		public float _y2;

		public float _angle;

		public Vec2 _lineVector;

		[LineNumberTable(new byte[] { 159, 139, 98, 105, 105, 105, 105, 106, 124, 121 })]
		public Line(float x1, float y1, float x2, float y2)
		{
			this._x1 = x1;
			this._y1 = y1;
			this._x2 = x2;
			this._y2 = y2;
			// Atan2 returns radians in (-π, π]; from (0,0) to (1,1) this gives π/4 and a vector of
			// about (0.707, 0.707).
			this._angle = (float)Math.Atan2((double)(y2 - y1), (double)(x2 - x1));
			// The unit vector from the first endpoint towards the second.
			this._lineVector = new Vec2((float)Math.Cos((double)this._angle), (float)Math.Sin((double)this._angle));
		}
	}
}
