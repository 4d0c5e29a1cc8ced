/*
 * Mutable point kept in public fields; the IPoint constructor copies another point's x and y.
 */
using System;

namespace pythagoras.f {

	[System.Serializable]
	public partial class Point : AbstractPoint {

		public float CoordX;
		public float CoordY;

		public Point () {
		}

		public Point (float x, float y) {
			this.CoordX = x;
			this.CoordY = y;
		}

		public Point (IPoint p) : this (p.x (), p.y ()) {
		}

	}

}
