/*
 * Abstract point base: subclasses supply the x and y coordinates.
 */
using System;

namespace pythagoras.f {

	public abstract partial class AbstractPoint : java.lang.Object, XY, IPoint {

		public abstract float x ();

		public abstract float y ();

		public AbstractPoint () {
		}

	}

}
